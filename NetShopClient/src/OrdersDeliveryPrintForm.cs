/*
 * Prints delivery bills for orders chosen elsewhere. BindGrid loads each order's buyer and
 * receiver data and the seller's delivery address, and Load restores the saved printer, merge and
 * orientation choices. Print and Preview turn the per-order arrays into billDetaiDt, one row per
 * bill, and pDoc's events then draw one bill per page, fetching that bill's goods into
 * printedTable each time, with dto deciding which blocks appear. curIndex and goodsBeginRow carry
 * progress between PrintPage calls, and BeginPrint resets both. A real print calls
 * ModifyIsDeliveryPrint, writes each bill's send date and closes the form; a preview does neither.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.Common;
using NetShopEngine;
using NetShop.Stock.Client;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.OrderCommon;

namespace NetShop.Client
{
    public partial class OrdersDeliveryPrintForm : BaseForm
    {
        /// <summary>
        /// Goods rows of the bill being drawn. PrintPage clears it and refills it on every page
        /// through AfterBindOrderGoodsList, which may also replace the instance with a table
        /// returned by the controller.
        /// </summary>
        private DataTable printedTable = new DataTable();
        /// <summary>
        /// One row per bill to print, rebuilt by ReadLogisticsInfor before each print or preview;
        /// PrintPage reads the row at curIndex and stops when curIndex reaches its row count.
        /// </summary>
        private DataTable billDetaiDt = new DataTable();
        /// <summary>
        /// Replaced on every page, first by the title font and then by the content font from dto;
        /// IsStrTooLong measures with whichever font is current at the time.
        /// </summary>
        private Font printFont = new Font("宋体", 12);
        private SolidBrush brush = new SolidBrush(Color.Black);
        //默认纸张的宽度为A4纸
        private int maxWidth = 800;

        //可打印区域的打印宽度
        private Rectangle? defaultPageSettingsBound = null;
        /// <summary>
        /// Reads the printer's default page bounds on first use and caches them.
        /// btnSetPrinter_Click overwrites the cache after a printer change, so later layouts use
        /// the new paper. PrintPage swaps Right and Bottom from these bounds when isTransverse is
        /// set.
        /// </summary>
        private Rectangle DefaultPageSettingsBound
        {
            get
            {
                if (!defaultPageSettingsBound.HasValue)
                {
                    this.defaultPageSettingsBound =
                        pDoc.PrinterSettings.DefaultPageSettings.Bounds;
                }
                return defaultPageSettingsBound.Value;
            }
            set
            {
                defaultPageSettingsBound = value;
            }
        }

        /// <summary>
        /// sysId is passed to the goods lookup, the content settings form and the address editor,
        /// and one enum value hides the buyer account and mobile on the bill. The PrintDocument
        /// events are wired here; the designer code does not wire them.
        /// </summary>
        public OrdersDeliveryPrintForm(int sysId)
        {
            InitializeComponent();

            this.Icon = LoginOnLine.GetIcon();
            this.SysId = sysId;
            controller = new DeleverBillPrintController();
            orderController = new OrderListController();

            this.pDoc.BeginPrint += new PrintEventHandler(pDoc_BeginPrint);
            this.pDoc.PrintPage += new PrintPageEventHandler(pDoc_PrintPage);
            this.pDoc.EndPrint += new PrintEventHandler(pDoc_EndPrint);
            curIndex = 0;
        }

        private DeleverBillPrintController controller;
        private LogisiticsBillPrintSettingDTO dto;
        private OrderListController orderController;
        /// <summary>
        /// Index into billDetaiDt of the bill being drawn; PrintPage advances it only after that
        /// bill's last goods row has been printed.
        /// </summary>
        private int curIndex;
        /// <summary>
        /// First goods row for the next page of the same bill; 0 means the current bill's goods are
        /// finished.
        /// </summary>
        private int goodsBeginRow;
        /// <summary>
        /// Set by the preview button and cleared by beginPrintingPage; while it is true, PrintPage
        /// writes no send dates and EndPrint leaves the form open.
        /// </summary>
        private bool isPreview;
        /// <summary>
        /// Follows robPrintCombine. It decides whether ReadLogisticsInfor builds one combined row
        /// or one row per order, and whether AfterBindOrderGoodsList merges goods tables.
        /// </summary>
        private bool isCombine;

        /// <summary>
        /// 合并打印后合并单的数量
        /// </summary>
        private int combinedBills;

        /// <summary>
        /// 选中订单的总数
        /// </summary>
        private int totalBills;

        /// <summary>
        /// 实际要打印的单子的数量，是个变量
        /// </summary>
        private int actualBills;
        private int length;

        /// <summary>
        /// 默认发货地址的ID
        /// </summary>
        private string deliveryAddressId;
        /// <summary>
        /// Shop id of the last order BindGrid read; it is passed with deliveryAddressId to the
        /// address lookup and to the address editor.
        /// </summary>
        private string shopId;
        private int SysId;
        /// <summary>
        /// 选中订单的ID
        /// </summary>
        private string[] orderID = null;
        /// <summary>
        /// Comma-joined order ids built by BindGrid. Load splits it into orderID, and
        /// beginPrintingPage passes the whole string to ModifyIsDeliveryPrint.
        /// </summary>
        private string orderIds;
        /// <summary>
        /// Split from orderCode in Load. Index j lines up with orderID[j] and the per-order arrays
        /// because all of them follow BindGrid's row order.
        /// </summary>
        private string[] orderCodes = null;
        /// <summary>
        /// Comma-joined codes of all bound orders, printed as the order number of a combined bill.
        /// </summary>
        private string totalOrderCode;
        private DataTable GetdtAddress;
        /// <summary>
        /// True for landscape. It is set by the orientation radio buttons and applied to the page
        /// in BeginPrint.
        /// </summary>
        private bool isTransverse;

        /// <summary>
        /// Per-order values indexed by BindGrid row. Separate mode prints row j of each array,
        /// combined mode only index 0.
        /// </summary>
        private string[] buyerNames = null;
        private string[] buyerAccounts = null;
        private string[] receiverPhones = null;
        private string[] recMobiles = null;
        private string[] rcStreetAddress = null;
        private string[] deliveryTimes = null;
        /// <summary>
        /// orderCode first holds the comma-joined codes from BindGrid and is later overwritten in
        /// PrintPage with the current bill row's code; the scalar buyer fields below likewise hold
        /// the values of the page being drawn.
        /// </summary>
        private string orderCode;
        private string deliveryTime;
        private string buyerName;
        private string buyerAccount;
        private string buyerMessage;
        private string receiverPhone;
        private string recMobile;
        private string receiverStreetAddress;

        /// <summary>
        /// Filled by AfterGetDeliveryAddress or btnChoose_Click, copied into every bill row by
        /// ReadLogisticsInfor, then reassigned from that row in PrintPage.
        /// </summary>
        private string sellerName;
        private string sellerAccount;
        private string sellerMessage;
        private string sellerPhone;
        private string sellerMobile;
        private string sellerShopName;
        private string deliveryAddress;
        private string deliveryCity;
        private string sellerZip;


        /// <summary>
        /// BindGrid must run first, because orderCode and orderIds are split here and a null string
        /// would throw. combinedBills is set to 1 here and nowhere else. Checking a radio button
        /// raises its CheckedChanged handler, which already sets isCombine and isTransverse.
        /// </summary>
        private void OrdersDeliveryPrintForm_Load(object sender, System.EventArgs e)
        {
            //合并的所有订单信息，用逗号连接起来
            orderCodes = orderCode.Split(',');
            orderID = orderIds.Split(',');
            combinedBills = 1;
            totalBills = orderID.Length;
            string userName = LoginOnLine.CurLoginUser.UserName.Trim();
            // A saved printer name is shown in the text box and used for printing. When none is
            // saved, the text box shows the document's current printer instead.
            string PrinterName = UserConfig.GetUserConfig("NetShopClient", "DeliveryPrint", "Printer", "", userName);
            if (string.IsNullOrEmpty(PrinterName))
            {
                txtPrinter.Text = string.IsNullOrEmpty(pDoc.PrinterSettings.PrinterName) ? "" : pDoc.PrinterSettings.PrinterName;
            }
            else
            {
                txtPrinter.Text = PrinterName;
                pDoc.PrinterSettings.PrinterName = PrinterName;
            }

            // The default "true" gives combined printing to a user with no saved choice, and an
            // empty stored value also falls back to combined.
            string isMergePrint = UserConfig.GetUserConfig("NetShopClient", "DeliveryPrint", "MergePrint", "true", userName);
            if (!string.IsNullOrEmpty(isMergePrint))
            {
                if (DataConvert.ToBoolean(isMergePrint))
                {
                    robPrintCombine.Checked = true;
                }
                else
                {
                    robPrintSeparate.Checked = true;
                }
            }
            else
            {
                robPrintCombine.Checked = true;
            }

            // Only "horizontal", in any letter case, selects landscape; any other non-empty value,
            // such as the "Vertical" written by SaveDataOfUserConfig, selects portrait.
            string direction = UserConfig.GetUserConfig("NetShopClient", "DeliveryPrint", "Direction", "Horizontal", userName);
            if (!string.IsNullOrEmpty(direction))
            {
                if (direction.ToLower() == "horizontal")
                {
                    robTransverse.Checked = true;
                }
                else
                {
                    robLongitudinal.Checked = true;
                }
            }
            else
            {
                robTransverse.Checked = true;
            }

            actualBills = robPrintCombine.Checked ? combinedBills : totalBills;
            isCombine = robPrintCombine.Checked;
            // PrintPage reads dto's flags on every page, so it has to be loaded before printing;
            // on failure AfterGettingSettings leaves it unchanged.
            GetSettings();
        }

        /// <summary>
        /// Each row's id is looked up as a bill_order entity, and its buyer and receiver values
        /// fill the arrays at the same index. deliveryAddressId, shopId, buyerMessage and
        /// sellerMessage keep the last row's values. orderIds and orderCode are only appended to,
        /// so rows with codes A and B give "A,B". A null list returns before any array is
        /// allocated.
        /// </summary>
        internal void BindGrid(List<DataRow> rows)
        {
            if (rows == null)
            {
                return;
            }

            buyerNames = new string[rows.Count];
            buyerAccounts = new string[rows.Count];
            receiverPhones = new string[rows.Count];
            recMobiles = new string[rows.Count];
            rcStreetAddress = new string[rows.Count];
            deliveryTimes = new string[rows.Count];

            for (int i = 0; i < rows.Count; i++)
            {
                int orderId = DataConvert.ToInt(rows[i]["id"]);
                Entity entity = new Entity("bill_order").FindByKey(orderId);
                int addressId = entity.GetInt("deliveryAddressId");
                // A non-positive address id becomes an empty string, which skips the address
                // lookup below for this row.
                if (addressId > 0)
                {
                    this.deliveryAddressId = addressId.ToString();
                }
                else
                {
                    this.deliveryAddressId = string.Empty;
                }
                this.shopId = entity.GetString("shopid");
                if (string.IsNullOrEmpty(orderIds))
                {
                    orderIds = orderId.ToString();
                }
                else
                {
                    orderIds = orderIds + "," + orderId.ToString();
                }
                buyerNames[i] = entity.GetString("buyerName");
                deliveryTimes[i] = entity.GetString("deliveryTime");
                buyerAccounts[i] = entity.GetString("buyerAccount");
                receiverPhones[i] = entity.GetString("receiverPhone");
                recMobiles[i] = entity.GetString("receiverMobile");
                rcStreetAddress[i] = entity.GetString("receiverStreetAddress");
                buyerMessage = entity.GetString("buyerMessage");
                sellerMessage = entity.GetString("sellerMessage");

                if (string.IsNullOrEmpty(orderCode))
                {
                    orderCode = rows[i]["orderCode"].ToString();
                    totalOrderCode = orderCode;
                }
                else
                {
                    //合并打印后所有订单的编号，用逗号连接起来，显示到发货单上
                    orderCode = orderCode + "," + rows[i]["orderCode"].ToString();
                    totalOrderCode = orderCode;
                }

                // The lookup runs for each row that has an address, and each call may overwrite
                // the seller fields and the sender text box.
                if (!string.IsNullOrEmpty(this.deliveryAddressId))
                {
                    DataTable dtAddress = new DataTable();
                    Exception ex = null;
                    controller.OnGetDeliveryAddress(this.deliveryAddressId, this.shopId, ref dtAddress, ref ex);
                    this.AfterGetDeliveryAddress(dtAddress, ex);
                }
            }
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        public void beginPrintingPage()
        {
            OrderListController controller = new OrderListController();
            isPreview = false;
            try
            {
                pDoc.DocumentName = "发货单" + DateTime.Now;
                ReadLogisticsInfor();
                // The orders are flagged before Print runs, so an exception thrown from Print
                // leaves them flagged.
                controller.ModifyIsDeliveryPrint(orderIds);
                // Print raises BeginPrint, then PrintPage once per page, then EndPrint, which
                // closes the form because isPreview is false here.
                pDoc.Print();
            }
            catch (InvalidPrinterException ex)
            {
                MessageBox.Show("无效的打印机，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印出错，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取发货单详细信息
        /// </summary>
        private void ReadLogisticsInfor()
        {
            // Columns are cleared and added again on each call, so repeated previews and prints
            // start from an empty table of the same shape.
            billDetaiDt.Columns.Clear();
            billDetaiDt.Rows.Clear();
            billDetaiDt.Columns.Add("orderCode");
            billDetaiDt.Columns.Add("deliveryTime");
            billDetaiDt.Columns.Add("buyerName");
            billDetaiDt.Columns.Add("buyerAccount");
            billDetaiDt.Columns.Add("receiverPhone");
            billDetaiDt.Columns.Add("recMobile");
            billDetaiDt.Columns.Add("receiverStreetAddress");

            billDetaiDt.Columns.Add("sellerName");
            billDetaiDt.Columns.Add("sellerPhone");
            billDetaiDt.Columns.Add("sellerMobile");
            billDetaiDt.Columns.Add("sellerShopName");
            billDetaiDt.Columns.Add("sellerMessage");
            billDetaiDt.Columns.Add("buyerMsg");

            // combinedBills is 1 after Load, so the outer body runs once. Separate mode adds one
            // row per order from the arrays; combined mode adds one row with all codes and the
            // first order's buyer data. With three orders, separate mode yields three rows, so
            // three bills, and combined mode yields one.
            for (int i = 0; i < combinedBills; i++)
            {
                if (!isCombine)
                {
                    // Needs orderCodes and the arrays to hold at least orderID.Length entries,
                    // which is the case when BindGrid ran once for the same rows.
                    for (int j = 0; j < orderID.Length; j++)
                    {
                        LogisiticsBillDetailDTO dto = new LogisiticsBillDetailDTO();
                        DataRow drNew = billDetaiDt.NewRow();
                        drNew["orderCode"] = orderCodes[j].ToString();
                        drNew["deliveryTime"] = deliveryTimes[j].ToString();
                        drNew["buyerName"] = buyerNames[j].ToString();
                        drNew["buyerAccount"] = buyerAccounts[j].ToString();
                        drNew["receiverStreetAddress"] = rcStreetAddress[j].ToString();
                        drNew["receiverPhone"] = receiverPhones[j].ToString();
                        drNew["recMobile"] = recMobiles[j].ToString();
                        drNew["sellerName"] = sellerName;
                        drNew["sellerPhone"] = sellerPhone;
                        drNew["sellerMobile"] = sellerMobile;
                        drNew["sellerShopName"] = sellerShopName;
                        drNew["sellerMessage"] = sellerMessage;
                        drNew["buyerMsg"] = buyerMessage;
                        billDetaiDt.Rows.Add(drNew);
                    }
                    i = i + 1;
                }
                else
                {
                    LogisiticsBillDetailDTO dto= new LogisiticsBillDetailDTO();
                    DataRow drNew = billDetaiDt.NewRow();
                    drNew["orderCode"] = totalOrderCode;
                    // Only index 0 is used. Both print buttons require matching buyer names and
                    // street addresses before a combined run, so the first order stands for all of
                    // them.
                    drNew["deliveryTime"] = deliveryTimes[0].ToString();
                    drNew["buyerName"] = buyerNames[0].ToString();
                    drNew["buyerAccount"] = buyerAccounts[0].ToString();
                    drNew["receiverStreetAddress"] = rcStreetAddress[0].ToString();
                    drNew["receiverPhone"] = receiverPhones[0].ToString();
                    drNew["recMobile"] = recMobiles[0].ToString();
                    drNew["sellerName"] = sellerName;
                    drNew["sellerPhone"] = sellerPhone;
                    drNew["sellerMobile"] = sellerMobile;
                    drNew["sellerShopName"] = sellerShopName;
                    drNew["sellerMessage"] = sellerMessage;
                    drNew["buyerMsg"] = buyerMessage;
                    billDetaiDt.Rows.Add(drNew);
                }
            }
        }

        /// <summary>
        /// 判断字符串是否大于一行所能容纳的范围
        /// </summary>
        /// <param name="str">指定字符串</param>
        /// <param name="e">打印事件参数</param>
        /// <returns>true：大于一行，false：不大于</returns>
        private bool IsStrTooLong(string str, PrintPageEventArgs e)
        {
            // Convert.ToInt16 rounds the width and throws OverflowException above 32767. The width
            // is compared with the fixed maxWidth of 800, not with the page width.
            return Convert.ToInt16(e.Graphics.MeasureString(str, printFont).Width) > maxWidth;
        }

        /// <summary>
        /// 获取计算机本地存储的打印设置信息
        /// </summary>
        private void GetSettings()
        {
            // The controller fills dto by reference and reports a failure through ex, which
            // AfterGettingSettings checks.
            LogisiticsBillPrintSettingDTO dto = new LogisiticsBillPrintSettingDTO();
            Exception ex = null;
            controller.OnGetSettings(ref dto, ref ex);
            this.AfterGettingSettings(dto, ex);
        }
        
        private void pDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // A fresh PageSettings carries only the orientation choice, and assigning it replaces
            // pDoc's default page for this run.
            System.Drawing.Printing.PageSettings page = new System.Drawing.Printing.PageSettings();
            page.Landscape = this.isTransverse;

            pDoc.DefaultPageSettings = page;
            pDoc.DefaultPageSettings.Margins.Top = 0;
            pDoc.DefaultPageSettings.Margins.Left = 0;
            // Resetting both counters lets the same document be previewed and then printed, each
            // run starting at the first bill and its first goods row.
            curIndex = 0;
            goodsBeginRow = 0;
        }
        
        /// <summary>
        /// Draws one page of the bill at curIndex: title, buyer blocks, goods table, seller blocks
        /// and page number. Blocks above the table add their height to ExpandHeight, blocks below
        /// it to height. When goods overflow, goodsBeginRow records where to continue and the same
        /// bill is drawn again on the next page; otherwise curIndex moves on. Column widths are
        /// locals, recomputed on every call.
        /// </summary>
        private void pDoc_PrintPage(object sender, PrintPageEventArgs e)
        {

            // intYAxis, 40, serves as both the top and the left margin; intXAxis also starts at
            // 40, copied from intPageLines. intStringX and intSpacingHeight are 15-unit gaps.
            int intPageCount = 0, intPageLines = 40, intYAxis = 40;
            int intBeginCell = 0, intBeginRow = goodsBeginRow;
            int intXAxis, yAxis, intSpacingHeight, intStringX;
            int height = yAxis = intYAxis;
            intXAxis = intPageLines;
            intStringX = intSpacingHeight = 15;
            int ExpandHeight = 0;
            int height2 = intYAxis;
            // For landscape the cached bounds are swapped: with bounds of 827 by 1169, width
            // becomes 1169 and height3 becomes 827.
            int width = isTransverse ? DefaultPageSettingsBound.Bottom : DefaultPageSettingsBound.Right;
            int height3 = isTransverse ? DefaultPageSettingsBound.Right : DefaultPageSettingsBound.Bottom;
            //对每张发货单备注进行设置
            orderCode = billDetaiDt.Rows[curIndex]["orderCode"].ToString();
            deliveryTime = billDetaiDt.Rows[curIndex]["deliveryTime"].ToString();
            buyerName = billDetaiDt.Rows[curIndex]["buyerName"].ToString();
            buyerAccount = billDetaiDt.Rows[curIndex]["buyerAccount"].ToString();
            buyerMessage = "";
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

            #region 获取订单中商品列表

            // Clear drops rows only. For a combined bill with codes A,B, A's goods table replaces
            // printedTable and B's is merged into it. The split drops empty entries.
            printedTable.Clear();
            string[] orderCodes = orderCode.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string code in orderCodes)
            {
                DataTable dt = new DataTable();
                controller.BindOrderGoodsList(code, ref dt, SysId);
                this.AfterBindOrderGoodsList(dt);
            }
            // Every width starts at zero and is filled below from cell and header widths.
            int[] arrColWidth = new int[printedTable.Columns.Count];
            #endregion

            // The title is centered on the page width. titleSize must parse as an integer or
            // int.Parse throws. A title wider than maxWidth is wrapped instead, in a box 800 wide
            // and two lines tall at the left margin.
            if (dto.showTitle)
            {
                string text = dto.titlecCntent;
                printFont = new Font("宋体", int.Parse(dto.titleSize), FontStyle.Bold);
                this.length = DefaultPageSettingsBound.Width /
                    Convert.ToInt16(e.Graphics.MeasureString("啊", printFont).Width);

                int xAxis = Convert.ToInt16(DefaultPageSettingsBound.Width / 2 
                    - e.Graphics.MeasureString(dto.titlecCntent, printFont).Width / 2);
                if (IsStrTooLong(text, e))
                {
                    RectangleF boungdsRect = new RectangleF(intXAxis, yAxis,
                        maxWidth, printFont.Height * 2);
                    e.Graphics.DrawString(dto.titlecCntent, printFont, brush, boungdsRect);
                }
                else
                {
                    e.Graphics.DrawString(dto.titlecCntent, printFont, brush, xAxis, yAxis);
                }

                // Title block height is 40 + font height + 15, for example 40 + 20 + 15 = 75 with
                // a 20-unit font.
                ExpandHeight += intYAxis + printFont.Height + intStringX;
            }

            // contentSize must also parse as an integer, and all later text on the page uses this
            // font.
            printFont = new Font("宋体", int.Parse(dto.contentSize), FontStyle.Regular);
            this.length = DefaultPageSettingsBound.Width /
                 Convert.ToInt16(e.Graphics.MeasureString("啊", printFont).Width);

            //打印姓名、账号
            int middlePositionX = DefaultPageSettingsBound.Width / 2;

            // The name goes in the left half and the account in the right half, starting at
            // middlePositionX. Account and mobile are skipped when SysId equals the enum value
            // tested, yet the line's height is still added.
            if (dto.showBuyerName || dto.showBuyerAccount)
            {
                if (dto.showBuyerName)
                {
                    RectangleF boungdsRect = new RectangleF(intXAxis, intStringX + ExpandHeight,
                        middlePositionX, printFont.Height);
                    e.Graphics.DrawString("买家姓名：" + buyerName, printFont, brush, boungdsRect);
                }
                if (SysId != (int)SysInfoEnum.Amazon && dto.showBuyerAccount)
                {
                    RectangleF boungdsRect = new RectangleF(middlePositionX, intStringX + ExpandHeight,
                        middlePositionX, printFont.Height);
                    e.Graphics.DrawString("会员名：" + buyerAccount, printFont, brush, boungdsRect);
                }
                ExpandHeight += printFont.Height + intStringX;
            }

            //打印电话、手机
            if (dto.showBuyerPhone || dto.showBuyerMobile)
            {
                if (dto.showBuyerPhone)
                {
                    RectangleF boungdsRect = new RectangleF(intXAxis, intStringX + ExpandHeight,
                        middlePositionX, printFont.Height);
                    e.Graphics.DrawString("电话：" + receiverPhone, printFont, brush, boungdsRect);
                }
                if (SysId != (int)SysInfoEnum.Amazon && dto.showBuyerMobile)
                {
                    RectangleF boungdsRect = new RectangleF(middlePositionX, intStringX + ExpandHeight,
                        middlePositionX, printFont.Height);
                    e.Graphics.DrawString("手机：" + recMobile, printFont, brush, boungdsRect);
                }
                ExpandHeight += printFont.Height + intStringX;
            }
            //打印收货地址
            if (dto.showBuyerAddress)
            {
                string text = "收货地址：" + receiverStreetAddress;

                RectangleF boungdsRect = new RectangleF(intXAxis, intStringX + ExpandHeight,
                    maxWidth, printFont.Height * 2);
                e.Graphics.DrawString(text, printFont, brush, boungdsRect);
                ExpandHeight += printFont.Height + intStringX;
            }

            // intPageCount is 0 here, so widths are measured on every page. Data columns from
            // index 2 get their widest cell plus 10, while columns 0 and 1 are fixed at 470 and
            // 190 when the table has rows.
            Pen p = new Pen(Brushes.Black, 1F);
            if (intPageCount == 0)
            {
                foreach (DataRow dr in printedTable.Rows)
                {
                    for (int loop1 = 2; loop1 < printedTable.Columns.Count; loop1++)
                    {
                        int width2 = Convert.ToInt16(e.Graphics.MeasureString(dr[loop1].ToString().Trim(), printFont).Width) + 10;
                        if (width2 > arrColWidth[loop1]) arrColWidth[loop1] = width2;
                    }
                    arrColWidth[0] = 470;
                    arrColWidth[1] = 190;
                }
            }

            int cellIndex;
            // Headers are drawn left to right until one would cross the page width. With width
            // 827: 40 + 470 = 510, + 190 = 700; a 100-wide column reaches 800 and is drawn, and a
            // further 60-wide one would reach 860, so the loop stops.
            for (cellIndex = intBeginCell; cellIndex < printedTable.Columns.Count; cellIndex++)
            {
                string value = printedTable.Columns[cellIndex].ColumnName.Trim();
                if (intPageCount == 0)
                {
                    int width2 = Convert.ToInt16(e.Graphics.MeasureString(value, printFont).Width); ;
                    if (width2 > arrColWidth[cellIndex]) arrColWidth[cellIndex] = width2;
                }

                if (intXAxis + arrColWidth[cellIndex] > width)
                {
                    break;
                }
                else
                {
                    e.Graphics.DrawString(value, printFont, Brushes.Black, intXAxis, yAxis + intStringX + ExpandHeight);
                    intXAxis += arrColWidth[cellIndex];
                }
            }
            // height2 is reused as the first drawn column and intBeginCell becomes one past the
            // last drawn column; the row and separator loops cover only that range.
            height2 = intBeginCell;
            if (cellIndex >= printedTable.Columns.Count)
            {
                intBeginCell = printedTable.Columns.Count;
            }
            else
            {
                intBeginCell = cellIndex;
                e.HasMorePages = true;
            }
            // Lines at the top and bottom of the header run from the left margin to the right edge
            // of the last drawn column.
            e.Graphics.DrawLine(p, intYAxis, height + ExpandHeight, intXAxis, height + ExpandHeight);  //上划线横线
            yAxis = yAxis + intStringX + printFont.Height + intSpacingHeight + ExpandHeight;
            e.Graphics.DrawLine(p, intYAxis, yAxis, intXAxis, yAxis);
            int nRowHeight;
            int loop2;
            // Each cell box is two font lines tall, so with any column drawn a row advances 15 +
            // two lines + 15, which is 70 for a 20-unit font. The loop stops after the row that
            // pushes yAxis past height3 minus font height minus 30.
            for (loop2 = intBeginRow; loop2 < printedTable.Rows.Count; loop2++)
            {
                intXAxis = intYAxis;
                nRowHeight = printFont.Height;
                //每行的最大高度
                for (int loop1 = height2; loop1 < intBeginCell; loop1++)
                {
                    RectangleF boungdsRect = new RectangleF(intXAxis, yAxis + intStringX, arrColWidth[loop1], printFont.Height * 2);
                    e.Graphics.DrawString(printedTable.Rows[loop2][loop1].ToString().Trim(), printFont, Brushes.Black, boungdsRect);
                    intXAxis = intXAxis + arrColWidth[loop1];
                    if (nRowHeight < DataConvert.ToInt(boungdsRect.Height))
                        nRowHeight = DataConvert.ToInt(boungdsRect.Height);

                }
                yAxis = yAxis + intStringX + nRowHeight + intSpacingHeight;
                e.Graphics.DrawLine(p, intYAxis, yAxis, intXAxis, yAxis);
                if (yAxis > (height3 - printFont.Height - 30)) { break; }

            }
            // After a break at row k with rows left, the next page starts at k + 1; finishing the
            // table, or breaking on its last row, gives 0. With 10 rows and a break at row 6,
            // goodsBeginRow becomes 7.
            goodsBeginRow = loop2 + 1 < printedTable.Rows.Count ? loop2 + 1 : 0;
            intXAxis = intYAxis;
            // Vertical separators run at the right edge of each drawn column except the last, from
            // the header top down to the last row line.
            for (int loop1 = height2; loop1 < intBeginCell; loop1++)
            {
                intXAxis = intXAxis + arrColWidth[loop1];
                if (loop1 != intBeginCell - 1)
                    e.Graphics.DrawLine(p, intXAxis, height + ExpandHeight, intXAxis, yAxis);
            }
            // A full page requests another page; whether it continues this bill or starts the next
            // is settled by goodsBeginRow and curIndex below.
            if (yAxis > (height3 - printFont.Height - 30))
            {
                intPageCount++;
                if (height2 != 0)
                    intBeginRow = loop2 + 1;
                if (!e.HasMorePages)
                    intBeginCell = 0;
                e.HasMorePages = true;
            }
            // Seller and order blocks start below the table and are tracked in height instead of
            // ExpandHeight.
            height = yAxis;
            intXAxis = intYAxis;
            //打印卖家姓名、账号、地址
            if (dto.showSellerName || dto.showSellerAccount)
            {
                if (dto.showSellerName)
                {
                    RectangleF boungdsRect = new RectangleF(intXAxis, intStringX + height,
                        middlePositionX, printFont.Height);
                    e.Graphics.DrawString("卖家姓名：" + sellerName, printFont, brush, boungdsRect);
                }
                if (dto.showSellerAccount)
                {
                    RectangleF boungdsRect = new RectangleF(middlePositionX, intStringX + height,
                        middlePositionX, printFont.Height);
                    e.Graphics.DrawString("卖家会员名：" + sellerAccount, printFont, brush, boungdsRect);
                }
                height += printFont.Height + intStringX;
            }

            //打印卖家电话、手机
            if (dto.showSellerPhone || dto.showSellerMobile)
            {
                if (dto.showSellerPhone)
                {
                    RectangleF boungdsRect = new RectangleF(intXAxis, intStringX + height,
                        middlePositionX, printFont.Height);
                    e.Graphics.DrawString("卖家电话：" + sellerPhone, printFont, brush, boungdsRect);
                }
                if (dto.showSellerMobile)
                {
                    RectangleF boungdsRect = new RectangleF(middlePositionX, intStringX + height,
                        middlePositionX, printFont.Height);
                    e.Graphics.DrawString("卖家手机：" + sellerMobile, printFont, brush, boungdsRect);
                }
                height += printFont.Height + intStringX;
            }

            //打印订单号
            if (dto.showTradeCode)
            {
                string text = "交易订单号：" + orderCode;


                float textWidth = e.Graphics.MeasureString(orderCode, printFont).Width;
                int line = Convert.ToInt32(Math.Floor(textWidth / DefaultPageSettingsBound.Width));

                RectangleF boungdsRect = new RectangleF(intXAxis, intStringX + height,
                    maxWidth, printFont.Height * (2 + line));
                e.Graphics.DrawString(text, printFont, brush, boungdsRect);
                if (line == 0)
                {
                    height += printFont.Height + intStringX;
                }
                else
                {
                    height += printFont.Height + intStringX + printFont.Height * line + 20;
                }
            }

            //打印发货日期
            if (dto.showSendTime)
            {
                // With no stored delivery time the current time is printed, and on a real print
                // that same string is written as the send date below.
                if (string.IsNullOrEmpty(deliveryTime))
                {
                    deliveryTime = DateTime.Now.ToString();
                }
                string text = "发货日期：" + deliveryTime;
                e.Graphics.DrawString(text, printFont, brush,
                    intXAxis, intStringX + height);
                height += printFont.Height + intStringX;
            }

            //打印卖家店铺
            if (dto.showSellerShop)
            {
                string text = "卖家店铺：" + sellerShopName;
                e.Graphics.DrawString(text, printFont, brush,
                       intXAxis, intStringX + height);
                height += printFont.Height + intStringX;
            }

            //打印卖家备注
            if (dto.showSellerMessage)
            {
                string text = "卖家备注：" + sellerMessage;

                RectangleF boungdsRect = new RectangleF(intXAxis, intStringX + height,
                    maxWidth, printFont.Height * 3);
                e.Graphics.DrawString(text, printFont, brush, boungdsRect);
                height += printFont.Height * 2 + intStringX;
            }

            //打印买家备注
            if (dto.showBuyerMessage)
            {
                string text = "买家留言：" + buyerMessage;

                RectangleF boungDsrect = new RectangleF(intXAxis, intStringX + height,
                    maxWidth, printFont.Height * 3);
                e.Graphics.DrawString(text, printFont, brush, boungDsrect);
                height += printFont.Height * 2 + intStringX;
            }

            if (dto.showPage)
            {
                // The number is curIndex + 1, the bill's position, so every continuation page of
                // one bill shows the same number.
                string text = "第 " + (curIndex + 1) + " 页";
                int xAxis = System.Convert.ToInt16(DefaultPageSettingsBound.Width / 2
                    - e.Graphics.MeasureString(text, printFont).Width / 2);
                e.Graphics.DrawString(text, printFont, brush, xAxis, DefaultPageSettingsBound.Height - 50);
            }

            // Goods remain, so the method returns before curIndex advances and before send dates
            // are written; those are written once per bill, on its last page.
            if (goodsBeginRow > 0)
            {
                e.HasMorePages = true;
                return;
            }

            if (!isPreview)
            {
                // In combined mode every order on the bill gets the send date. In separate mode
                // this relies on billDetaiDt rows being in the same order as orderID. int.Parse
                // throws a FormatException on a non-numeric id.
                string[] sentIds = isCombine ? orderID : new string[] { orderID[curIndex] };
                foreach (string sentId in sentIds)
                {
                    LogisiticsBillDetailDTO detailDto=new LogisiticsBillDetailDTO();
                    detailDto.id =int.Parse(sentId);
                    detailDto.sendDate = deliveryTime;

                    Exception ex2 = null;
                    // Only a real print writes the send date to the store; a preview does not.
                    controller.OnEditLogisticsDetail(detailDto, ref ex2);
                }
            }
            // Moving past the last bill row ends the document; otherwise another page follows for
            // the next bill.
            curIndex++;
            if (curIndex >= billDetaiDt.Rows.Count)
            {
                e.HasMorePages = false;
                return;
            }
             e.HasMorePages = true;
        }

        /// <summary>
        /// Closing happens only after a real print; after a preview the form stays open for another
        /// preview or a print.
        /// </summary>
        private void pDoc_EndPrint(object sender, PrintEventArgs e)
        {
            if (!isPreview)
            {
                this.Close();
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// An invalid printer stops here before settings or orders are touched. In combined mode
        /// each order is compared with the next by buyer name and street address, and since
        /// equality carries along the chain, all orders must match. A settings save error is shown,
        /// but printing still goes on.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            if (!pDoc.PrinterSettings.IsValid)
            {
                MessageBox.Show("无效的打印机，请重新选择打印机", "错误提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (robPrintCombine.Checked)
            {
                for (int index = 0; index < buyerNames.Length; index++)
                {
                    if (index < (buyerNames.Length - 1))
                    {
                        if (!buyerNames[index].Equals(buyerNames[index + 1]) || !rcStreetAddress[index].Equals(rcStreetAddress[index + 1]))
                        {
                            MessageBox.Show("买家账号和收货人信息不完全相同,请选择分开打印", "提示信息",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
            }

            this.SaveDataOfUserConfig();
            beginPrintingPage();
        }

        /// <summary>
        /// Writes the three values that Load reads, committing them together and rolling back on
        /// any exception. MergePrint is stored as Boolean.ToString, that is "True" or "False".
        /// </summary>
        private void SaveDataOfUserConfig()
        {
            IDbHelper disposableDb = DbHelperFactory.GetDbHelper();
            try
            {
                disposableDb.BeginTransaction();
                UserConfig.SetUserConfig(disposableDb, "NetShopClient", "DeliveryPrint",
                    "Printer", txtPrinter.Text.Trim());
                UserConfig.SetUserConfig(disposableDb, "NetShopClient", "DeliveryPrint",
                    "MergePrint", robPrintCombine.Checked.ToString());

                string userConstPrint = robTransverse.Checked ? "Horizontal" : "Vertical";
                UserConfig.SetUserConfig(disposableDb, "NetShopClient", "DeliveryPrint",
                    "Direction", userConstPrint);
                disposableDb.Commit();
            }
            catch (Exception ex)
            {
                disposableDb.Rollback();
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// isPreview is set before the printer check, so it stays true even if the check returns
        /// early. The combine check matches printing; then billDetaiDt is rebuilt and the modal
        /// preview form drives pDoc with that row count. This handler saves no user config and
        /// flags no orders.
        /// </summary>
        private void btnPrintPreview_Click(object sender, System.EventArgs e)
        {
            this.isPreview = true;
            if (!pDoc.PrinterSettings.IsValid)
            {
                MessageBox.Show("无效的打印机，请重新选择打印机", "错误提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (robPrintCombine.Checked)
            {
                for (int index = 0; index < buyerNames.Length; index++) 
                {
                    if (index < (buyerNames.Length - 1))
                    {
                        if (!buyerNames[index].Equals(buyerNames[index + 1]) || !rcStreetAddress[index].Equals(rcStreetAddress[index + 1]))
                        {
                            MessageBox.Show("买家账号和收货人信息不完全相同,请选择分开打印", "提示信息",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
            }

           

            ReadLogisticsInfor();
            int billsCount = billDetaiDt.Rows.Count;
            DeleverBillPrintPreviewForm form = new DeleverBillPrintPreviewForm(this.pDoc, billsCount);
            form.WindowState = FormWindowState.Maximized;

            form.ShowDialog(this);
        }

        /// <summary>
        /// Cancelling leaves the printer unchanged. On OK the cached page bounds are refreshed so
        /// the layout follows the new printer's paper.
        /// </summary>
        private void btnSetPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog dialog = new PrintDialog();
            DialogResult res = dialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                pDoc.PrinterSettings = dialog.PrinterSettings;
                this.txtPrinter.Text = dialog.PrinterSettings.PrinterName;
                this.DefaultPageSettingsBound = pDoc.PrinterSettings.DefaultPageSettings.Bounds;
            }
        }

        /// <summary>
        /// dto is reloaded only when the settings form returns OK, so the pages drawn after that
        /// use the new content choices.
        /// </summary>
        private void btnCntSetting_Click(object sender, EventArgs e)
        {
            NetShop.OrderCommon.DeleverBillSetCntForm form = new NetShop.OrderCommon.DeleverBillSetCntForm(this.SysId);
            if (form.ShowDialog() == DialogResult.OK)
            {
                GetSettings();
            }
        }

        /// <summary>
        /// The radio buttons in myPanel1 exclude each other, and a change raises both handlers;
        /// each acts only when its own button becomes checked. With 3 orders this label reads "分开打印
        /// 3 单".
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
        /// combinedBills is 1, so this label shows 1 bill after merging.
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

        #region 视图回调

        /// <summary>
        /// On error dto keeps its previous value, which is null before the first successful load.
        /// </summary>
        public void AfterGettingSettings(LogisiticsBillPrintSettingDTO dto, Exception ex)
        {
            if (ex == null)
            {
                this.dto = dto;
                return;
            }
            MessageBox.Show("读取打印内容设置失败" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void AfterBinding(DataSet ds, Exception ex)
        {

        }

        /// <summary>
        /// The first table of a page replaces printedTable because PrintPage has just cleared its
        /// rows. Later tables merge only in combined mode; in separate mode each one replaces the
        /// one before.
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

        /// <summary>
        /// Rows flagged isDefault set all seller fields, the last such row winning. The first-row
        /// fallback runs only while name, street address and city are all still empty, and it fills
        /// only empty fields, so values from an earlier order or an earlier call are kept. An empty
        /// result clears the sender box but keeps the seller fields.
        /// </summary>
        public void AfterGetDeliveryAddress(DataTable dtAddress, Exception ex)
        {
            this.GetdtAddress = dtAddress;
            if (ex == null)
            {
                if (dtAddress != null && dtAddress.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtAddress.Rows)
                    {
                        if (DataConvert.ToBoolean(dr["isDefault"]))
                        {
                            sellerName = dr["deliveryName"].ToString() ;
                            deliveryAddress = dr["streetAddress"].ToString();
                            sellerZip = dr["zip"].ToString();
                            sellerPhone = dr["telephone"].ToString();
                            sellerMobile = dr["mobile"].ToString();
                            sellerShopName = dr["companyName"].ToString();
                            // Columns p, c and d are joined with two spaces each, so this string
                            // is never empty once a default row is found, which prevents the
                            // fallback below.
                            deliveryCity = dr["p"].ToString() + "  " + dr["c"].ToString() + "  " + dr["d"].ToString();
                        }
                    }

                    // 如果发货地址里没有默认地址
                    if (string.IsNullOrEmpty(sellerName)
                        && string.IsNullOrEmpty(deliveryAddress)
                        && string.IsNullOrEmpty(deliveryCity))
                    {
                        DataRow dr = dtAddress.Rows[0];

                        if (string.IsNullOrEmpty(sellerName))
                        {
                            sellerName = dr["deliveryName"].ToString();
                        }
                        if (string.IsNullOrEmpty(deliveryAddress))
                        {
                            deliveryAddress = dr["streetAddress"].ToString();
                        }
                        if (string.IsNullOrEmpty(sellerZip))
                        {
                            sellerZip = dr["zip"].ToString();
                        }
                        if (string.IsNullOrEmpty(sellerPhone))
                        {
                            sellerPhone = dr["telephone"].ToString();
                        }
                        if (string.IsNullOrEmpty(sellerMobile))
                        {
                            sellerMobile = dr["mobile"].ToString();
                        }
                        if (string.IsNullOrEmpty(sellerShopName))
                        {
                            sellerShopName = dr["companyName"].ToString();
                        }
                        if (string.IsNullOrEmpty(deliveryCity))
                        {
                            deliveryCity = dr["p"].ToString() + "  " + dr["c"].ToString() + "  " + dr["d"].ToString();
                        }
                    }

                    this.tbBatchPost.Text = "姓名：" + sellerName + "        所在地区：" + deliveryCity + "\r\n电话："
                       + sellerPhone + "        手机：" + sellerMobile
                       + "      邮编：" + sellerZip+ "\r\n详细地址：" + deliveryAddress;
                }
                else
                {
                    this.tbBatchPost.Text = "";
                }
            }
            else
            {
                MessageBox.Show("获取发货地址出错！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// Only the newly checked button updates isTransverse; the other button's handler sees
        /// Checked false and does nothing.
        /// </summary>
        private void robTransverse_CheckedChanged(object sender, EventArgs e)
        {
            if (robTransverse.Checked)
            {
                this.isTransverse = true;
            }
        }

        private void robLongitudinal_CheckedChanged(object sender, EventArgs e)
        {
            if (robLongitudinal.Checked)
            {
                this.isTransverse = false;
            }
        }

        /// <summary>
        /// Opens the address editor with the current address id ("0" if never set), shopId, and
        /// SysId as text. On OK the returned address becomes the printed sender and is written to
        /// every selected order. On any other result the Tag is still read and the fields are
        /// updated, with the name taken from Contact, but nothing is written to the orders. A null
        /// Tag clears the box and keeps the old seller fields.
        /// </summary>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            if (this.deliveryAddressId == null)
            {
                this.deliveryAddressId = "0";
            }
            string addType = this.SysId.ToString();
            EditDeliveryAddressFrom f;
            f = new EditDeliveryAddressFrom(DataConvert.ToInt(this.deliveryAddressId),
                DataConvert.ToInt(this.shopId), addType);
            if (f.ShowDialog() == DialogResult.OK)
            {
                DeliveryAddressDTO dtoAddress =
                    f.Tag as DeliveryAddressDTO;
                f.Close();
                if (dtoAddress == null)
                {
                    this.tbBatchPost.Text = null;
                    return;
                }
                this.sellerName = dtoAddress.DeliveryName;
                this.deliveryAddress = dtoAddress.StreetAddress;
                this.sellerZip = dtoAddress.Zip;
                this.sellerPhone = dtoAddress.Telephone;
                this.sellerMobile = dtoAddress.Mobile;
                this.sellerShopName = dtoAddress.CompanyName;
                this.deliveryCity = dtoAddress.Address;
                this.deliveryAddressId = DataConvert.ToString(dtoAddress.ID);
                this.tbBatchPost.Text = "姓名：" + this.sellerName + "        所在地区：" + this.deliveryCity + "\r\n电话："
                    + this.sellerPhone + "        手机：" + this.sellerMobile
                    + "      邮编：" + this.sellerZip + "\r\n详细地址：" + this.deliveryAddress;

                LogisiticsBillDetailDTO dto = new LogisiticsBillDetailDTO();
                
                // Format: Address and StreetAddress separated by a space, followed by zip, name,
                // phone and mobile, each separated by a comma.
                string senderInfo = dtoAddress.Address + " " + dtoAddress.StreetAddress + "," +
                    this.sellerZip + "," + this.sellerName + "," + this.sellerPhone + "," + this.sellerMobile;

                dto.senderAddress = senderInfo;
                dto.deliveryAddressId = DataConvert.ToInt(this.deliveryAddressId);

                // One DTO instance is reused and only id changes, so every order receives the same
                // sender text and address id.
                foreach (string billId in orderID)
                {
                    dto.id = DataConvert.ToInt(billId);
                    Exception ex = null;
                    controller.OnEditLogisticsDetail(dto, ref ex);
                }
            }
            else
            {
                DeliveryAddressDTO dtoAddress =
                    f.Tag as DeliveryAddressDTO;
                f.Close();
                if (dtoAddress == null)
                {
                    tbBatchPost.Text = null;
                    return;
                }
                this.sellerName = dtoAddress.Contact;
                this.deliveryAddress = dtoAddress.StreetAddress;
                this.sellerZip = dtoAddress.Zip;
                this.sellerPhone = dtoAddress.Telephone;
                this.sellerMobile = dtoAddress.Mobile;
                this.sellerShopName = dtoAddress.CompanyName;
                this.deliveryCity = dtoAddress.Address;
                this.deliveryAddressId = DataConvert.ToString(dtoAddress.ID);

                this.deliveryCity = dtoAddress.Address;
                this.tbBatchPost.Text = "姓名：" + this.sellerName + "        所在地区：" + this.deliveryCity + "\r\n电话："
                    + this.sellerPhone + "        手机：" + this.sellerMobile
                    + "      邮编：" + this.sellerZip + "\r\n详细地址：" + this.deliveryAddress;
            }
        }
    }
}
