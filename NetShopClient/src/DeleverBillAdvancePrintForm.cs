/*
 * Prints delivery slips for the orders grouped on its owner OrderBatchPostPrdForm, one slip per
 * billDetaiDt row. ReadLogisticsInfor turns the owner's logistics controls into billDetaiDt rows:
 * one row per logistics group with its order codes joined when combining, or one row per order
 * when printing separately. pDoc_BeginPrint then resets the paging state, and pDoc_PrintPage draws
 * one page per call, looking up each slip's goods through DeleverBillPrintController. The layout
 * comes from the dto settings loaded by GetSettings, the orientation from isTransverse, and the
 * page size from DefaultPageSettingsBound. A slip whose goods table is too wide or too tall spans
 * several pages, tracked through curIndex, goodsBeginRow and goodsBeginColumn. The form must be
 * shown with an OrderBatchPostPrdForm as its Owner and must be loaded before printing, because
 * Load counts the groups and reads the settings.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using NetShop.Client;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.Stock.Client;
using NetShop.OrderCommon;

namespace NetShop.Client
{
    public partial class DeleverBillAdvancePrintForm : BaseForm
    {
        /// <summary>
        /// Goods of the slip being printed, rebuilt from the controller on every page by
        /// pDoc_PrintPage; its first two columns get fixed widths and the others are measured.
        /// </summary>
        private DataTable printedTable = new DataTable();
        /// <summary>
        /// Holds one row per slip and is filled by ReadLogisticsInfor; its row count is the number
        /// of slips and the page count handed to the preview.
        /// </summary>
        DataTable billDetaiDt = new DataTable();//发货单打印信息
        /// <summary>
        /// Replaced on every page, first with the title font and then with the content font from
        /// dto, so any measurement made with it depends on which font is current.
        /// </summary>
        private Font printFont = new Font("宋体", 12);
        private SolidBrush brush = new SolidBrush(Color.Black);
        /// <summary>
        /// Width used to wrap the title, address, order code and notes, and the limit that
        /// IsStrTooLong tests against; it does not follow the page size.
        /// </summary>
        private int maxWidth = 800;//实际打印区域的最大宽度
        private DeleverBillPrintController deleverBillPrintController;
        /// <summary>
        /// Print content settings, null until GetSettings succeeds; pDoc_PrintPage reads them on
        /// every page.
        /// </summary>
        private LogisiticsBillPrintSettingDTO dto;
        private OrderListController orderController;
        /// <summary>
        /// Codes passed in by the caller, used here only for ModifyIsDeliveryPrint before a real
        /// print; the codes printed on the slips come from the owner form.
        /// </summary>
        private ArrayList orderCodes;
        /// <summary>
        /// True during a preview run, so pDoc_EndPrint keeps the form open; beginPrintingPage
        /// clears it.
        /// </summary>
        private bool isPreview;
        /// <summary>
        /// Index into billDetaiDt of the slip drawn on the current page; plus one, it is also the
        /// page number that gets printed.
        /// </summary>
        private int curIndex;
        /// <summary>
        /// Goods row and column the slip at curIndex goes on from on the next page; 0 when the
        /// next page starts a slip.
        /// </summary>
        private int goodsBeginRow;
        private int goodsBeginColumn;
        private bool isCombine;//是否合并订单打印
        /// <summary>
        /// Number of logistics controls on the owner, which is also how many groups
        /// ReadLogisticsInfor walks.
        /// </summary>
        private int combinedBills;//合并订单打印后的订单数
        /// <summary>
        /// Number of order controls on the owner, shown as the total on the separate-print button.
        /// </summary>
        private int totalBills;//订单总数
        private int actualBills;//实际打印的订单数
        /// <summary>
        /// Platform id; MoGuJie changes which buyer fields are drawn, and the id is passed to the
        /// goods lookup and to the settings form.
        /// </summary>
        private int sysId;

        /// <summary>
        /// Cached printable bounds, null until the first read through DefaultPageSettingsBound
        /// fills it from the printer's default page settings.
        /// </summary>
        Rectangle? defaultPageSettingsBound = null;

        /// <summary>
        /// The three print events are wired once here, so every Print or preview run goes through
        /// BeginPrint, then PrintPage until HasMorePages is false, then EndPrint.
        /// </summary>
        public DeleverBillAdvancePrintForm(ArrayList orderCodes, int sysId)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();

            this.sysId = sysId;
            deleverBillPrintController = new DeleverBillPrintController();
            this.pDoc.BeginPrint += new PrintEventHandler(pDoc_BeginPrint);
            this.pDoc.PrintPage += new PrintPageEventHandler(pDoc_PrintPage);
            this.pDoc.EndPrint += new PrintEventHandler(pDoc_EndPrint);
            curIndex = 0;
            orderController = new OrderListController();
            this.orderCodes = orderCodes;
        }

        /// <summary>
        /// ModifyIsDeliveryPrint runs first, so it has already been called when reading the slips
        /// or printing throws later. Errors go to a message box and are not rethrown;
        /// InvalidPrinterException is caught before the general case. Unlike btnPrint_Click, this
        /// method does not check PrinterSettings.IsValid.
        /// </summary>
        public void beginPrintingPage()
        {
            isPreview = false;
            try
            {
                // Appending the current time makes the job name differ on each run.
                pDoc.DocumentName = "发货单" + DateTime.Now;
                orderController.ModifyIsDeliveryPrint(orderCodes);
                // The slips are rebuilt before Print so that they follow the current combine or
                // separate choice.
                ReadLogisticsInfor();
                pDoc.Print();
            }
            catch (InvalidPrinterException pe)
            {
                System.Windows.Forms.MessageBox.Show("无效的打印机，" + pe.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("打印出错，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both counts must be set before the radio buttons are checked, because the CheckedChanged
        /// handlers put combinedBills and totalBills into the button texts.
        /// </summary>
        private void DeleverBillAdvancePrintForm_Load(object sender, EventArgs e)
        {
            txtPrinter.Text = pDoc.PrinterSettings.PrinterName;
            // The cast throws if the owner is not an OrderBatchPostPrdForm; with no owner, f is
            // null and the next line throws.
            OrderBatchPostPrdForm f = (OrderBatchPostPrdForm)this.Owner;

            // Find with true also searches nested controls, so these lines count every logistics
            // group and every order control; for example, three groups holding five orders give 3
            // and 5.
            combinedBills = f.Controls.Find("batchLogisticsUcl", true).Length;
            totalBills = f.Controls.Find("batchOrderUcl", true).Length;

            // Checking these buttons fires their CheckedChanged handlers, which makes combine and
            // portrait the defaults.
            robPrintCombine.Checked = true;
            robLongitudinal.Checked = true;
            actualBills = combinedBills;
            isCombine = true;
            // Settings are read after the defaults are set; if the read fails, dto stays as it
            // was.
            GetSettings();
        }

        /// <summary>
        /// Walks the first combinedBills logistics controls of the owner and adds rows to
        /// billDetaiDt. A group gets one row per order when it holds more than one order and
        /// combining is off; otherwise it gets one row for the whole group. Columns and rows are
        /// cleared on each call, so the method can run before every print or preview.
        /// </summary>
        private void ReadLogisticsInfor()
        {
            #region 新打印发货单所需列表

            billDetaiDt.Columns.Clear();
            billDetaiDt.Rows.Clear();
            billDetaiDt.Columns.Add("orderCode");
            billDetaiDt.Columns.Add("deliveryTime");
            billDetaiDt.Columns.Add("buyerName");
            billDetaiDt.Columns.Add("buyerAccount");
            billDetaiDt.Columns.Add("receiverPhone");
            billDetaiDt.Columns.Add("recMobile");
            billDetaiDt.Columns.Add("receiverStreetAddress");
            billDetaiDt.Columns.Add("receiverDistrict");
            billDetaiDt.Columns.Add("sellerName");
            billDetaiDt.Columns.Add("sellerPhone");
            billDetaiDt.Columns.Add("sellerMobile");
            billDetaiDt.Columns.Add("sellerShopName");
            billDetaiDt.Columns.Add("sellerMessage");
            billDetaiDt.Columns.Add("buyerMsg");
            #endregion

            #region 读取界面上的信息
            OrderBatchPostPrdForm f = (OrderBatchPostPrdForm)this.Owner;
            for (int i = 0; i < combinedBills; i++)
            {
                // The controls are found again on each pass; cs[i] relies on Find returning the
                // groups in the same order and returning at least combinedBills of them.
                Control[] cs = f.Controls.Find("batchLogisticsUcl", true);
                BatchLogisticsUCL batchLogisticsUCL = cs[i] as BatchLogisticsUCL;

                #region 将订单再次多订单非合并 单个打印

                // A group with exactly one order takes the else branch even when printing
                // separately, and still yields one slip for its one order.
                if ((batchLogisticsUCL.Controls.Find("batchOrderUcl", true).Length > 1) && !isCombine)
                {
                    for (int j = 0; j < batchLogisticsUCL.Controls.Find("batchOrderUcl", true).Length; j++)
                    {
                        //处理发货信息部分
                        BatchLogisticsUclDTO addressValue =
                            batchLogisticsUCL.GetValue();

                        // Both strings are split on the full-width comma '，', not on ','.
                        // ReceiverInfo gives the street address at index 0, the buyer name at 2,
                        // the phone at 3 and the mobile at 4. For example, 'Road 1，x，Li' gives the
                        // name Li and an empty phone and mobile. DeliveryAddress gives the seller
                        // name at 0, the mobile at 1 and the phone at 2.
                        string[] address = addressValue.DeliveryAddress.Split(new char[] { '，' });
                        string[] receiver = addressValue.ReceiverInfo.Split(new char[] { '，' });
                        billDetaiDt.Rows.Add();
                        // Index of the row just added, which the lines below fill field by field.
                        int number = billDetaiDt.Rows.Count - 1;

                        billDetaiDt.Rows[number]["deliveryTime"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        if (receiver.Length > 2)
                        {
                            billDetaiDt.Rows[number]["buyerName"] = receiver[2];
                            billDetaiDt.Rows[number]["receiverPhone"] = receiver.Length > 3 ? receiver[3] : "";
                            billDetaiDt.Rows[number]["recMobile"] = receiver.Length > 4 ? receiver[4] : "";
                        }
                        else
                        {
                            billDetaiDt.Rows[number]["buyerName"] = "";
                            billDetaiDt.Rows[number]["receiverPhone"] = "";
                            billDetaiDt.Rows[number]["recMobile"] = "";
                        }
                        // buyerAccount is set to empty in both branches, so the member name prints
                        // blank.
                        billDetaiDt.Rows[number]["buyerAccount"] = "";
                        billDetaiDt.Rows[number]["receiverStreetAddress"] = receiver[0];

                        // Seller fields are filled only when a delivery address is chosen and not
                        // empty; address[2] then needs at least three comma-separated parts.
                        if (addressValue.DeliveryAddressId != 0 && !string.IsNullOrEmpty(addressValue.DeliveryAddress))
                        {
                            billDetaiDt.Rows[number]["sellerName"] = address[0];
                            billDetaiDt.Rows[number]["sellerPhone"] = address[2];
                            billDetaiDt.Rows[number]["sellerMobile"] = address[1];
                            billDetaiDt.Rows[number]["sellerShopName"] = "";
                        }
                        else
                        {
                            billDetaiDt.Rows[number]["sellerName"] = null;
                            billDetaiDt.Rows[number]["sellerPhone"] = null;
                            billDetaiDt.Rows[number]["sellerMobile"] = null;
                            billDetaiDt.Rows[number]["sellerShopName"] = null;
                        }
                        // The j-th order of the group supplies this row's messages and its single
                        // order code, which is stored without a trailing comma.
                        BatchOrderUCL batchOrderUcl =
                           batchLogisticsUCL.Controls.Find("batchOrderUcl", true)[j] as BatchOrderUCL;
                        billDetaiDt.Rows[number]["sellerMessage"] = batchOrderUcl.GetSellerMessage();
                        billDetaiDt.Rows[number]["buyerMsg"] = batchOrderUcl.GetBuyerMsg();
                        billDetaiDt.Rows[number]["orderCode"] = batchOrderUcl.GetOrderCode();
                    }
                }

                #endregion

                else
                {
                    #region 将物流信息放于返回值中
                    // Collects every order code of the group as 'A,B,' with a trailing comma;
                    // pDoc_PrintPage splits the string with RemoveEmptyEntries.
                    string orderCode = string.Empty;
                    BatchLogisticsUclDTO addressValue =
                        batchLogisticsUCL.GetValue();

                    string[] address = addressValue.DeliveryAddress.Split(new char[] { '，' });
                    string[] receiver = addressValue.ReceiverInfo.Split(new char[] { '，' });
                    billDetaiDt.Rows.Add();
                    int number = billDetaiDt.Rows.Count - 1;

                    billDetaiDt.Rows[number]["deliveryTime"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    if (receiver.Length > 2)
                    {
                        billDetaiDt.Rows[number]["buyerName"] = receiver[2];
                        billDetaiDt.Rows[number]["buyerAccount"] = "";
                        billDetaiDt.Rows[number]["receiverPhone"] = receiver.Length > 3 ? receiver[3] : "";
                        billDetaiDt.Rows[number]["recMobile"] = receiver.Length > 4 ? receiver[4] : "";
                    }
                    else
                    {
                        billDetaiDt.Rows[number]["buyerName"] = "";
                        billDetaiDt.Rows[number]["buyerAccount"] = "";
                        billDetaiDt.Rows[number]["receiverPhone"] = "";
                        billDetaiDt.Rows[number]["recMobile"] = "";
                    }
                    billDetaiDt.Rows[number]["receiverStreetAddress"] = receiver[0];

                    if (addressValue.DeliveryAddressId != 0 && !string.IsNullOrEmpty(addressValue.DeliveryAddress))
                    {
                        billDetaiDt.Rows[number]["sellerName"] = address[0];
                        billDetaiDt.Rows[number]["sellerPhone"] = address[2];
                        billDetaiDt.Rows[number]["sellerMobile"] = address[1];
                        billDetaiDt.Rows[number]["sellerShopName"] = "";
                    }
                    else
                    {
                        billDetaiDt.Rows[number]["sellerName"] = null;
                        billDetaiDt.Rows[number]["sellerPhone"] = null;
                        billDetaiDt.Rows[number]["sellerMobile"] = null;
                        billDetaiDt.Rows[number]["sellerShopName"] = null;
                    }

                    // The messages of all orders in the group are joined, each followed by a line
                    // break, the last one included.
                    string sellerMessage = string.Empty;
                    string buyerMessage = string.Empty;
                    for (int j = 0; j < batchLogisticsUCL.Controls.Find("batchOrderUcl", true).Length; j++)
                    {
                        BatchOrderUCL batchOrderUcl =
                            batchLogisticsUCL.Controls.Find("batchOrderUcl", true)[j] as BatchOrderUCL;
                        string orderCodeItem = batchOrderUcl.GetOrderCode();

                        orderCode += orderCodeItem + ",";

                        sellerMessage += batchOrderUcl.GetSellerMessage() + "\r\n";
                        buyerMessage += batchOrderUcl.GetBuyerMsg() + "\r\n";
                    }
                    billDetaiDt.Rows[number]["sellerMessage"] = sellerMessage;
                    billDetaiDt.Rows[number]["buyerMsg"] = buyerMessage;
                    billDetaiDt.Rows[number]["orderCode"] = orderCode;
                    #endregion
                }
            }
            #endregion
        }

        /// <summary>
        /// Measures str in the current printFont, so the caller must set the font first. Returns
        /// true when the width is above maxWidth, for example 820 against 800.
        /// </summary>
        private bool IsStrTooLong(string str, PrintPageEventArgs e)
        {
            int strWidth = Convert.ToInt16(e.Graphics.MeasureString(str, printFont).Width);
            if (strWidth > maxWidth)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Reads the settings synchronously through the controller and passes the result and any
        /// error to AfterGettingSettings.
        /// </summary>
        private void GetSettings()
        {
            // This local hides the field; only AfterGettingSettings copies the result into
            // this.dto.
            LogisiticsBillPrintSettingDTO dto = new LogisiticsBillPrintSettingDTO();
            Exception ex = null;
            deleverBillPrintController.OnGetSettings(ref dto, ref ex);
            AfterGettingSettings(dto, ex);
        }
        #region 打印相关方法

        /// <summary>
        /// Runs at the start of each print or preview run. A new PageSettings with Landscape taken
        /// from isTransverse replaces the document defaults, and its bounds are cached for the
        /// layout, replacing any bounds set by btnSetPrinter_Click. Resetting curIndex and the
        /// goods positions makes every run start at the first row of the first slip.
        /// </summary>
        void pDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            PageSettings pageSettings = new PageSettings();
            pageSettings.Landscape = isTransverse;//横向
            pDoc.DefaultPageSettings = pageSettings;
            DefaultPageSettingsBound = pDoc.DefaultPageSettings.Bounds;
            curIndex = 0;
            goodsBeginRow = 0;
            goodsBeginColumn = 0;
        }

        private int length;

        /// <summary>
        /// Read only in pDoc_BeginPrint, so a change of orientation applies from the next run.
        /// </summary>
        private bool isTransverse = false;

        //当前订单快照。主表
        private string orderCode;
        private string deliveryTime;
        private string buyerName;
        private string buyerAccount;
        private string buyerMessage; 
        private string receiverPhone;
        private string recMobile;
        private string receiverStreetAddress;
        private string sellerName;
        /// <summary>
        /// Always empty, because it is set to an empty string on every page.
        /// </summary>
        private string sellerAccount;
        private string sellerMessage;
        private string sellerPhone;
        private string sellerMobile;
        private string sellerShopName;
 
        /// <summary>
        /// 真正执行打印的方法，传送一页内容打印一次，
        /// 若HasMorePages为true，则抛出PrintPE事件，继续传送一页内容，
        /// 否则执行endPrint事件，打印结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            //rowConunt控制 单页面打印条目
            int rowCount = goodsBeginRow;//控制行打印
            // rowCount2 is later set to the first goods column drawn on this page, despite its
            // name. columnCount2 starts at 0 on every page, so the column widths are measured
            // again on each page.
            int rowCount2 = 0;//记录异常行
            int columnCount = goodsBeginColumn;// 控制打印页数
            int columnCount2 = 0;//记录页数
            int x = 40;// 单个项目起始坐标
            int y = 40;//上边界
            int margin1 = 15;
            int margin2 = 15;

            // Height taken so far by the header lines; after the table it is set to the bottom of
            // the goods table.
            int headHeight = 0;//上边界  记录表头
            int yc = y;//标头y轴位置
            // The bounds carry the orientation set in pDoc_BeginPrint; landscape gives a larger
            // xe, so more goods columns fit on a page.
            int ye = DefaultPageSettingsBound.Bottom;//下边界
            int xe = DefaultPageSettingsBound.Right;//右边界
            #region 准备数据
            // Each page prints the row at curIndex, one slip per row; a slip whose goods do not fit
            // goes on on the next pages.
            orderCode = billDetaiDt.Rows[curIndex]["orderCode"].ToString();
            deliveryTime = billDetaiDt.Rows[curIndex]["deliveryTime"].ToString();
            buyerName = billDetaiDt.Rows[curIndex]["buyerName"].ToString();
            buyerAccount = billDetaiDt.Rows[curIndex]["buyerAccount"].ToString();
            receiverPhone = billDetaiDt.Rows[curIndex]["receiverPhone"].ToString();
            recMobile = billDetaiDt.Rows[curIndex]["recMobile"].ToString();
            receiverStreetAddress = billDetaiDt.Rows[curIndex]["receiverStreetAddress"].ToString();
            sellerName = billDetaiDt.Rows[curIndex]["sellerName"].ToString();
            sellerAccount = "";
            sellerMessage = billDetaiDt.Rows[curIndex]["sellerMessage"].ToString();
            buyerMessage = billDetaiDt.Rows[curIndex]["buyerMsg"].ToString();
            sellerPhone = billDetaiDt.Rows[curIndex]["sellerPhone"].ToString();
            sellerMobile = billDetaiDt.Rows[curIndex]["sellerMobile"].ToString();
            sellerShopName = billDetaiDt.Rows[curIndex]["sellerShopName"].ToString();

            // A combined slip holds several codes. RemoveEmptyEntries drops the empty piece after
            // the trailing comma, so 'A1,A2,' gives two lookups.
            string[] orderCodes = orderCode.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Clear removes rows only. For the first code, AfterBindOrderGoodsList replaces the
            // table because it has no rows; later codes are merged in when combining.
            printedTable.Clear();
            int[] colLengths; // 每列最佳长度

            foreach (string item in orderCodes)
            {
                DataTable tab = new DataTable();
                // The goods lookup runs on every page, continuation pages of the same slip
                // included.
                deleverBillPrintController.BindOrderGoodsList(item, ref tab, sysId);
                AfterBindOrderGoodsList(tab);
            }
            // One width per goods column, all zero until they are measured below.
            colLengths = new int[printedTable.Columns.Count];
            #endregion
            #region 打印各项信息，
            #region 标题
            // The title is centred on the page width. When it is wider than maxWidth, it is
            // instead drawn from the left margin into a box two lines tall, where it wraps.
            if (dto.showTitle)
            {
                string titleCnt = dto.titlecCntent;
                printFont = new Font("宋体", int.Parse(dto.titleSize), FontStyle.Bold);
                length = DefaultPageSettingsBound.Width /
                               Convert.ToInt16(e.Graphics.MeasureString("啊", printFont).Width);//打印长度限制

                int titleX = Convert.ToInt16(DefaultPageSettingsBound.Width / 2 -
                                   e.Graphics.MeasureString(dto.titlecCntent, printFont).Width / 2);//居中显示打印信息
                if (IsStrTooLong(titleCnt, e))
                {
                    //标题过长
                    RectangleF tRect = new RectangleF(x, y, maxWidth, printFont.Height * 2);
                    e.Graphics.DrawString(dto.titlecCntent, printFont, brush, tRect);
                }
                else
                {
                    e.Graphics.DrawString(dto.titlecCntent, printFont, brush, titleX, y);
                }
                // Header space used by the title: the top 40, one bold line and the margin of 15.
                // Without a title, headHeight stays 0.
                headHeight = 40 + printFont.Height + margin1;
            }
            #endregion
            //重新设置打印长度
            printFont = new Font("宋体", int.Parse(dto.contentSize), FontStyle.Regular);
            length = DefaultPageSettingsBound.Width /
                            Convert.ToInt16(e.Graphics.MeasureString("啊", printFont).Width);//打印长度限制

            // The right-hand item of each header line starts at the middle of the page, and both
            // items are clipped to boxes halfLength wide.
            int halfLength = DefaultPageSettingsBound.Width / 2;

            #region 买家姓名 账户
            if (dto.showBuyerName || dto.showBuyerAccount)
            {
                if (dto.showBuyerName)
                {
                    RectangleF bnRect = new RectangleF(x, margin1 + headHeight, halfLength, printFont.Height);
                    e.Graphics.DrawString("买家姓名：" + buyerName, printFont, brush, bnRect);
                }
                // Slips for MoGuJie leave out the member name.
                if ((sysId != PlatformType.MoGuJie) && dto.showBuyerAccount)//mgj买家账户为空
                {
                    RectangleF baRect = new RectangleF(halfLength, margin1 + headHeight, halfLength, printFont.Height);
                    e.Graphics.DrawString("会员名：" + buyerAccount, printFont, brush, baRect);
                }
                headHeight += printFont.Height + margin1;
            }
            #endregion
            #region 买家电话 手机
            if (dto.showBuyerPhone || dto.showBuyerMobile)
            {
                if (dto.showBuyerPhone)
                {
                    // For MoGuJie the phone slot shows the mobile number, and the separate mobile
                    // slot is skipped.
                    if (sysId != PlatformType.MoGuJie)//mgj买家账户为空
                    {
                        RectangleF bpRect = new RectangleF(x, margin1 + headHeight, halfLength, printFont.Height);
                        e.Graphics.DrawString("电话：" + receiverPhone, printFont, brush, bpRect);
                    }
                    else
                    {
                        RectangleF bpRect = new RectangleF(x, margin1 + headHeight, halfLength, printFont.Height);
                        e.Graphics.DrawString("电话：" + recMobile, printFont, brush, bpRect);
                    }
                }
                if ((sysId != PlatformType.MoGuJie) && dto.showBuyerMobile)//mgj买家账户为空
                {
                    RectangleF bmRect = new RectangleF(halfLength, margin1 + headHeight, halfLength, printFont.Height);
                    e.Graphics.DrawString("手机：" + recMobile, printFont, brush, bmRect);
                }
                headHeight += printFont.Height + margin1;
            }
            #endregion
            #region 收货地址
            if (dto.showBuyerAddress)
            {
                string bAdrsStr = "收货地址：" + receiverStreetAddress;
                // The box is two lines tall, so a long address wraps at maxWidth.
                RectangleF bAdrsRect = new RectangleF(x, margin1 + headHeight, maxWidth, printFont.Height * 2);
                e.Graphics.DrawString(bAdrsStr, printFont, brush, bAdrsRect);
                headHeight += printFont.Height + margin1;

            }
            #endregion

            Pen linePen = new Pen(Brushes.Black, 1);
            int i;
            #region 长度分配计算
            // Each column from index 2 gets the width of its widest trimmed cell text; columns 0
            // and 1 get the fixed widths 490 and 190 whenever the table has rows.
            if (columnCount2 == 0)
            {
                foreach (DataRow dr in printedTable.Rows)//列宽重新分配
                {
                    for (i = 2; i < printedTable.Columns.Count; i++)//2   不然会显示dt第一列第二列，显示orderID
                    {
                        int strWidth = Convert.ToInt16(e.Graphics.MeasureString(dr[i].ToString().Trim(), printFont).Width);
                        //colLengths为宽度数组，出现更宽的就替换，遍历打印内容
                        //而printedTable.Columns.Count明确控制列数，e.Graphics.MeasureString控制宽度不溢出
                        if (strWidth > colLengths[i])
                        {
                            colLengths[i] = strWidth;
                        }
                    }
                    // These are set inside the row loop, so with no goods rows they stay 0 and
                    // only the header widths count.
                    colLengths[0] = 490;
                    colLengths[1] = 190;
                }
            }
            #endregion

            #region 精确打印流程控制
            // Draws headers from the first column not yet printed for this slip; a header wider
            // than its cells widens the column. The loop stops at the first column that would
            // cross the right edge. For example, with an edge at 827 and widths 490, 190, 60 and
            // 80, x goes 40, 530, 720, 780, and 780 + 80 > 827 stops at column 3.
            for (i = columnCount; i < printedTable.Columns.Count; i++)
            {

                #region columnCount2牵制
                string cStr = printedTable.Columns[i].ColumnName.Trim();
                //第一页才计算剩余数据的宽度即后几页的打印信息

                if (columnCount2 == 0)
                {
                    int strWidth = Convert.ToInt16(e.Graphics.MeasureString(cStr, printFont).Width);
                    if (strWidth > colLengths[i])
                    {
                        colLengths[i] = strWidth;
                    }
                }
                // 一个列头超长！
                if (x + colLengths[i] > xe)
                {
                    break;
                }
                #endregion

                e.Graphics.DrawString(cStr, printFont, Brushes.Black, x, y + margin1 + headHeight);

                x = x + colLengths[i];


            }
            // The columns drawn on this page run from rowCount2 up to, but not including,
            // columnCount.
            rowCount2 = columnCount;
            //判断是否走到下一页
            if (i < printedTable.Columns.Count)
            {
                // The later columns go to the next page, for the same rows.
                columnCount = i;
                e.HasMorePages = true;//单个列位置溢出
            }
            else
            {
                columnCount = printedTable.Columns.Count;
            }
            // Line above the header row; yc is the top margin, 40.
            e.Graphics.DrawLine(linePen, 40, yc + headHeight, x, yc + headHeight);


            // Moves y below the header row by two margins of 15 plus one line.
            y = y + margin1 + printFont.Height + margin2 + headHeight;

            e.Graphics.DrawLine(linePen, 40, y, x, y);


            #region 遍历数据打印
            // Rows start at goodsBeginRow, and each cell box is two lines tall so long text wraps.
            // The loop stops after the row that brings y within one line plus 30 of the bottom
            // bound, so that row is still drawn.
            for (i = rowCount; i < printedTable.Rows.Count; i++)
            {
                x = 40;
                for (int j = rowCount2; j < columnCount; j++)
                {
                    RectangleF cellF = new RectangleF(x, y + margin1, colLengths[j], printFont.Height * 2);
                    e.Graphics.DrawString(printedTable.Rows[i][j].ToString().Trim(), printFont, Brushes.Black, cellF);


                    x = x + colLengths[j];
                }
                y = y + margin1 + printFont.Height + margin2;
                e.Graphics.DrawLine(linePen, 40, y, x, y);
                if (y > ye - printFont.Height - 30)//空出打印空间
                {
                    break;
                }
            }
            // Vertical borders: one at the left edge, then one after each drawn column.
            e.Graphics.DrawLine(linePen, 40, yc + headHeight, 40, y);

            x = 40;

            for (int j = rowCount2; j < columnCount; j++)
            {
                x = x + colLengths[j];
                e.Graphics.DrawLine(linePen, x, yc + headHeight, x, y);
            }
            #endregion

            #region 跨页流程控制
            // If the bottom was reached and all columns fit, the next page starts at the row after
            // the last one drawn, from column 0. If the columns also overflowed, the rows stay
            // where they were, so the next page finishes the columns of those rows first.
            if (y > ye - printFont.Height - 30)//空出打印空间
            {
                columnCount2++;
                if (!e.HasMorePages)
                {
                    rowCount = i + 1;
                    columnCount = 0;
                }
                e.HasMorePages = true;
            }
            #endregion

            // The seller lines start below the table.
            headHeight = y;
            #endregion

            #region 我的打印信息
            x = 40;
            //卖家姓名 账户
            if (dto.showSellerName || dto.showSellerAccount)
            {
                if (dto.showSellerName)
                {
                    RectangleF snRect = new RectangleF(x, margin1 + headHeight, halfLength, printFont.Height);
                    e.Graphics.DrawString("卖家姓名：" + sellerName, printFont, brush, snRect);
                }
                if (dto.showSellerAccount)
                {
                    RectangleF saRect = new RectangleF(halfLength, margin1 + headHeight, halfLength, printFont.Height);
                    e.Graphics.DrawString("卖家会员名：" + sellerAccount, printFont, brush, saRect);
                }
                headHeight += printFont.Height + margin1;
            }
            #region 卖家电话 手机
            if (dto.showSellerPhone || dto.showSellerMobile)
            {
                if (dto.showSellerPhone)
                {
                    RectangleF spRect = new RectangleF(x, margin1 + headHeight, halfLength, printFont.Height);
                    e.Graphics.DrawString("卖家电话：" + sellerPhone, printFont, brush, spRect);
                }
                if (dto.showSellerMobile)
                {
                    RectangleF smRect = new RectangleF(halfLength, margin1 + headHeight, halfLength, printFont.Height);
                    e.Graphics.DrawString("卖家手机：" + sellerMobile, printFont, brush, smRect);
                }
                headHeight += printFont.Height + margin1;
            }
            #endregion
            #region 交易订单号
            // orderCode is the raw joined string, so a combined slip prints something like
            // 'A1,A2,' with its trailing comma.
            if (dto.showTradeCode)
            {
                //交易订单号
                string tradeOrderCode = "交易订单号：" + orderCode;
                RectangleF sTCRect = new RectangleF(x, margin1 + headHeight, maxWidth, printFont.Height * 2);
                e.Graphics.DrawString(tradeOrderCode, printFont, brush, sTCRect);
                headHeight += printFont.Height + margin1;
            }
            #endregion
            #region 发货时间
            if (dto.showSendTime)
            {
                string outDepotTime = "发货日期：" + deliveryTime;
                e.Graphics.DrawString(outDepotTime, printFont, brush, x, margin1 + headHeight);
                headHeight += printFont.Height + margin1;
            }
            #endregion
            #region 卖家店铺
            if (dto.showSellerShop)
            {
                string seRsm = "卖家店铺：" + sellerShopName;
                e.Graphics.DrawString(seRsm, printFont, brush, x, margin1 + headHeight);
                headHeight += printFont.Height + margin1;
            }
            #endregion
            #region 卖家备注
            // The note box is three lines tall for wrapped or joined messages, while headHeight
            // moves down two lines plus the margin.
            if (dto.showSellerMessage)
            {
                string seNsm = "卖家备注：" + sellerMessage;
                RectangleF seNRect = new RectangleF(x, margin1 + headHeight, maxWidth, printFont.Height * 3);
                e.Graphics.DrawString(seNsm, printFont, brush, seNRect);
                headHeight += printFont.Height * 2 + margin1;
            }
            #endregion
            #region 买家留言
            if (dto.showBuyerMessage)
            {
                string buyerNsm = "买家留言：" + buyerMessage;
                RectangleF buyerNRect = new RectangleF(x, margin1 + headHeight, maxWidth, printFont.Height * 3);
                e.Graphics.DrawString(buyerNsm, printFont, brush, buyerNRect);
                headHeight += printFont.Height * 2 + margin1;
            } 
            #endregion

            #region 页数
            // The number is curIndex + 1, the slip's position, so all pages of one slip show the
            // same number. It is centred and drawn 50 above the bottom bound.
            if (dto.showPage)
            {
                string tempStr = "第 " + (curIndex + 1) + " 页";
                int spaceine = Convert.ToInt16(DefaultPageSettingsBound.Width / 2 -
                                               e.Graphics.MeasureString(tempStr, printFont).Width / 2);

                e.Graphics.DrawString(tempStr, printFont, brush, spaceine,
                                      DefaultPageSettingsBound.Height - 50);
                
            }
            // A slip with goods rows or columns left keeps its place for the next page; otherwise
            // the next row of billDetaiDt is printed there, if any.
            if (e.HasMorePages && rowCount < printedTable.Rows.Count)
            {
                // Saved for the next call. curIndex stays the same, so the same slip is read again
                // and its goods are looked up again.
                goodsBeginRow = rowCount;
                goodsBeginColumn = columnCount;
                return;
            }
            // The slip is finished, so the next page starts the next slip at its first goods row
            // and column.
            goodsBeginRow = 0;
            goodsBeginColumn = 0;
            curIndex++;
            // Setting HasMorePages to false ends the run, and EndPrint follows.
            if (curIndex >= billDetaiDt.Rows.Count)
            {
                e.HasMorePages = false;
            }
            else
            {
                e.HasMorePages = true;
            } 
            #endregion

            #endregion
            #endregion
        }

        /// <summary>
        /// 打印结束后，非预览时关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pDoc_EndPrint(object sender, PrintEventArgs e)
        {
            // A preview leaves the form open so the user can still print; a real print closes the
            // form.
            if (!isPreview)
            {
                this.Close();
            }
        }
        #endregion

        #region 按钮事件

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Checked here before any work is done, because beginPrintingPage does not check the
            // printer.
            if (!pDoc.PrinterSettings.IsValid)
            {
                System.Windows.Forms.MessageBox.Show("无效的打印机，请重新选择打印机", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            beginPrintingPage();
        }

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            // Set before the validity check, so it stays true even when the preview is refused.
            isPreview = true;
            if (!pDoc.PrinterSettings.IsValid)
            {
                MessageBox.Show("无效的打印机，请重新选择打印机", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Slip data is rebuilt from the owner form on every preview, so a change between
            // combine and separate takes effect; one page per row, and more for a slip whose goods
            // do not fit on one.
            ReadLogisticsInfor();
            //此处预览从第一页开始，打印至最后一页
            int pageCount = billDetaiDt.Rows.Count;
            DeleverBillPrintPreviewForm viewForm = new DeleverBillPrintPreviewForm(pDoc, pageCount);
            viewForm.WindowState = FormWindowState.Maximized;
            viewForm.ShowDialog(this);
        }

        /// <summary>
        /// On OK, the chosen printer replaces pDoc's and its default bounds are cached;
        /// pDoc_BeginPrint replaces those bounds again when a run starts.
        /// </summary>
        private void btnSetPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog printDlg = new PrintDialog();

            DialogResult result = printDlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                pDoc.PrinterSettings = printDlg.PrinterSettings;
                txtPrinter.Text = printDlg.PrinterSettings.PrinterName;

                DefaultPageSettingsBound = pDoc.PrinterSettings.DefaultPageSettings.Bounds;
            }
        }
        /// <summary>
        /// Lazily read printable bounds. The first read takes them from the printer's default page
        /// settings, and later reads return the cached value until the setter stores a new one.
        /// </summary>
        Rectangle DefaultPageSettingsBound
        {
            get
            {
                if (defaultPageSettingsBound == null)
                    defaultPageSettingsBound = pDoc.PrinterSettings.DefaultPageSettings.Bounds;
                return defaultPageSettingsBound.Value;
            }
            set { defaultPageSettingsBound = value; }
        }
        #endregion

        /// <summary>
        /// Settings are reloaded only when the dialog returns OK; the pages drawn after that use
        /// them.
        /// </summary>
        private void btnCntSetting_Click(object sender, EventArgs e)
        {
            NetShop.OrderCommon.DeleverBillSetCntForm form = new NetShop.OrderCommon.DeleverBillSetCntForm(sysId);
            if (form.ShowDialog() == DialogResult.OK)
            {
                GetSettings();
            }
        }

        /// <summary>
        /// Separate mode: the button shows the total order count and isCombine is cleared.
        /// ReadLogisticsInfor reads the new mode on the next print or preview.
        /// </summary>
        private void robPrintSeparate_CheckedChanged(object sender, EventArgs e)
        {
            if (robPrintSeparate.Checked)
            {
                lblMsg.Visible = false;
                robPrintSeparate.Text = "分开打印 " + totalBills + " 单";
                robPrintCombine.Text = "合并打印";

                actualBills = totalBills;
                isCombine = false;
            }
        }

        /// <summary>
        /// Combine mode: shows the hint label and the group count; isCombine also makes
        /// AfterBindOrderGoodsList merge the goods of a group's orders.
        /// </summary>
        private void robPrintCombine_CheckedChanged(object sender, EventArgs e)
        {
            if (robPrintCombine.Checked)
            {
                lblMsg.Visible = true;
                robPrintCombine.Text = "合并后打印 " + combinedBills + " 单";
                robPrintSeparate.Text = "分开打印";

                actualBills = combinedBills;
                isCombine = true;
            }
        }

        #region 回调方法

        /// <summary>
        /// On error the message is shown and the previous dto is kept; on success the new settings
        /// apply from the next page drawn.
        /// </summary>
        public void AfterGettingSettings(LogisiticsBillPrintSettingDTO dto, Exception ex)
        {
            if (ex != null)
            {
                MessageBox.Show("读取打印内容设置失败" + ex.Message, "错误提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                this.dto = dto;
            }
        }

        public void AfterBinding(DataSet ds, Exception ex)
        {

        }

        /// <summary>
        /// When rows are already present and combining is on, dt's rows are merged into
        /// printedTable through DataTable.Merge. Otherwise printedTable becomes dt itself, so an
        /// empty first table is replaced by the next one.
        /// </summary>
        public void AfterBindOrderGoodsList(DataTable dt)
        {
            if (printedTable.Rows.Count != 0 && isCombine)
            {
                printedTable.Merge(dt);
            }
            else
            {
                printedTable = dt;
            }
        }
        #endregion

        /// <summary>
        /// Only the button that becomes checked sets isTransverse; the event of the button being
        /// unchecked does nothing.
        /// </summary>
        private void robTransverse_CheckedChanged(object sender, EventArgs e)
        {
            if (robTransverse.Checked)
            {
                isTransverse = true;
            }
        }

        private void robLongitudinal_CheckedChanged(object sender, EventArgs e)
        {
            if (robLongitudinal.Checked)
            {
                isTransverse = false;
            }
        }

    }
}
