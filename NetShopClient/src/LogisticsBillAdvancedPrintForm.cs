/*
 * Prints courier waybills for a batch of orders shown on an owning OrderBatchPostPrdForm, either
 * one bill per order or one bill per group of orders that share buyer account, receiver name and
 * street address. The two mode radio handlers fill dicCombineEntList. The print and preview
 * buttons turn it into billDetaiDt (one row per page) plus proItems. The PrintDocument handlers
 * then draw each row using the label layout in dt, loaded from the chosen template. Page state
 * lives in fields: curIndex walks billDetaiDt and is reset to 0 before each print or preview. A
 * real print also stores each page's previewed waybill number and courier, copies them back into
 * the owner's controls, and closes the form when printing ends.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using DataUtil;
using System.Data;
using Renrafen.CommonUtil;
using System.Collections;
using NetShop.Controls;
using System.Collections.Generic;
using System.Text;
using NetShop.OrderCommon;
namespace NetShop.Client
{
    /// <summary>
    /// 打印发货单
    /// </summary>
    public partial class LogisticsBillAdvancedPrintForm : BaseForm
    {
        #region Fields
        /// <summary>
        /// Stays false until AfterLoadTmp has bound the template list, so selection events raised
        /// while the combo is being bound do not fetch a template early.
        /// </summary>
        private bool loadComplete = false;
        private StringBuilder sbIds = new StringBuilder();
        /// <summary>
        /// Template size read from Tables[0]; the preview draws the background image at three times
        /// these values.
        /// </summary>
        private int imgWidth = 0;
        private int imgHeight = 0;
        /// <summary>
        /// Full path of the template background: AppConfig.CurrentDomainDirectory plus the stored
        /// relative path. It is drawn only in preview and only when the file exists.
        /// </summary>
        private string imgPath;
        private int tmpId = 0;
        /// <summary>
        /// Courier of the loaded template. When really printing it is written into each bill's
        /// detail and selected in the owner's courier combo.
        /// </summary>
        private int shipCompanyId = 0;
        private string shipCompanyName;
        private string shipCompanyURL;
        /// <summary>
        /// Label rows of the current template (Tables[1]), one per printable field, each with font,
        /// colour, position, box size, a show flag and a name that pDoc_PrintPage matches.
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// Rebuilt by SaveDataToTempDataTable before every print or preview; row i is drawn on page
        /// i.
        /// </summary>
        private DataTable billDetaiDt = new DataTable();
        /// <summary>
        /// Row of billDetaiDt and line of txtCodePrev for the page being drawn; set to 0 before a
        /// print or preview and advanced once per page.
        /// </summary>
        private int curIndex = 0;
        private int combinedBills; //可以被合并在一起打单的运单数量
        private int totalBills; //总的运单数
        /// <summary>
        /// Number of waybill numbers SetDeleverCodePreview generates; both mode radio handlers set
        /// it to the dictionary count.
        /// </summary>
        private int actualBills; //实际被打印的运单数量
        private bool isCombine = false; //是否合并打单
        private string[] billIds;
        /// <summary>
        /// Switches pDoc_PrintPage between preview (draw background, save nothing, page count from
        /// billDetaiDt) and real printing (save numbers, write back to the owner, close the form at
        /// the end).
        /// </summary>
        private bool isPreview = false;
        /// <summary>
        /// Copied into PageSettings.Landscape in pDoc_BeginPrint; set by the two orientation
        /// radios.
        /// </summary>
        private bool isTransverse = true; 
        /// <summary>
        /// User offsets converted from millimetres to pixels at print start and added to every
        /// label position.
        /// </summary>
        private double marginLeft = 0;
        private double marginTop = 0;
        /// <summary>
        /// Order codes passed in by the caller; each one is looked up in bill_order by its
        /// ordercode column.
        /// </summary>
        private ArrayList orderCodes;
        /// <summary>
        /// Products of the bills being printed, each tagged with its bill id so pDoc_PrintPage can
        /// pick out those belonging to the current page's group.
        /// </summary>
        private List<NetShop.Client.DTO.LoginsiticsBillProDTO> proItems = new List<LoginsiticsBillProDTO>();

        /// <summary>
        /// Per-page values, copied out of billDetaiDt by pDoc_PrintPage (or from an entity by
        /// BindLogisticsBillDetail) and matched to template labels by name.
        /// </summary>
        private string deliveryTime;
        private string buyerName;
        private string buyerAccount;
        private string receiverPhone;
        private string recMobile;
        private string receiverStreetAddress;
        private string buyerZip;
        private string buyerCity;
        private string buyerProCityCounty;//收货人省+市+区县
        private string buyerCityCounty;//收货人市+区县
        private string sellerName;
        private string sellerPhone;
        private string sellerMobile;
        private string sellerShopName;
        private string deliveryAddress;
        private string deliveryCity;
        private string sellerZip;
        private string senderSingner;
        //买家自定义
        private string buyerCustom1;
        private string buyerCustom2;
        private string buyerCustom3;
        //卖家自定义
        private string salerCustom1;
        private string salerCustom2;
        private string salerCustom3;

        //直接打印
        private string printOne; 
        /// <summary>
        /// Together with printOne and printThree, fixed text for the 直接打印 labels, taken from each
        /// label's remark column in AfterGetLogisticsTemplate.
        /// </summary>
        private string printTwo; 
        private string printThree;

        /// <summary>
        /// Passed to the controller's delivery-address query while the print rows are built.
        /// </summary>
        private int deliveryaddressId = 0;//运单地址ID

        private string tag; //便签
        private string billId;//运单ID
        private string sellerTag; //卖家留言
        private string buyerTag;//买家留言

        /// <summary>
        /// Grouping of bills to print. The key is a bill id in separate mode, or
        /// buyerAccount&amp;receiverName&amp;streetAddress in combined mode. The value lists the
        /// bill_order ids printed on that one bill. It is rebuilt whenever a mode radio becomes
        /// checked, and print rows are built in its key enumeration order.
        /// </summary>
        private Dictionary<string, List<int>> dicCombineEntList;

        private LogisiticsBillAdvancedPrintController Controller;
        /// <summary>
        /// Its GetBillOrderPros supplies each bill's product rows, and ModifyPrint is called with
        /// orderCodes before a real print.
        /// </summary>
        private OrderListController orderController;
        #endregion

        #region Cosntructors

        /// <summary>
        /// The form must be shown with an OrderBatchPostPrdForm as Owner. Load, row building and
        /// printing all cast Owner to that type and search it for controls named batchLogisticsUcl.
        /// </summary>
        public LogisticsBillAdvancedPrintForm(ArrayList orderCodes, int deliveryAddressId)
        {
            this.InitializeComponent();//必须先调用，用于设置控件的可用性
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
            this.orderCodes = orderCodes;
            this.deliveryaddressId = deliveryAddressId;
            this.Controller = new LogisiticsBillAdvancedPrintController();
            this.orderController = new OrderListController();

            // Every print and preview of pDoc goes through these three handlers.
            this.pDoc.BeginPrint += new PrintEventHandler(pDoc_BeginPrint);
            this.pDoc.PrintPage += new PrintPageEventHandler(pDoc_PrintPage);
            this.pDoc.EndPrint += new PrintEventHandler(pDoc_EndPrint);
        }
        #endregion
        
        /// <summary>
        /// 开始打印，若数据库错误，则给出提示，终止打印
        /// </summary>
        public void beginPrintingPage()
        {
            isPreview = false;
            // Builds a detail DTO for each of the owner's bill groups from the owner's controls
            // before the template check.
            AddNewLogisticsBills();
            try
            {
                // dt is the label table of the loaded template. With no labels nothing could be
                // drawn, so printing stops before any order is marked printed.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("系统中不存在该快递公司的模板信息。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                //记录打印状态，将订单标记为已打印
            this.orderController.ModifyPrint(this.orderCodes);
            // pDoc_PrintPage reads row curIndex and advances it once per page, so it must restart
            // at 0 here.
            this.curIndex = 0;
            this.isPreview = false;
            this.pDoc.DocumentName = "快递单" + System.DateTime.Now.ToString();
            // Print raises BeginPrint, then PrintPage until HasMorePages is false, then EndPrint,
            // which closes this form. An invalid printer surfaces as InvalidPrinterException in
            // the handler below.
            this.pDoc.Print();
            }
            catch (InvalidPrinterException ex)
            {
                MessageBox.Show("无效的打印机，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印出错，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 弹出发货单打印页面时初始化
        /// </summary>
        private void LogisticsBillAdvancedPrintForm_Load(object sender, System.EventArgs e)
        {
            // Shows pDoc's current printer name until the user picks another one through
            // btnSetPrinter.
            this.txtPrinter.Text = string.IsNullOrEmpty(this.pDoc.PrinterSettings.PrinterName) ? "" : this.pDoc.PrinterSettings.PrinterName;

            // The counts come from a name search over the owner's whole control tree: totalBills
            // counts order rows and combinedBills counts bill groups.
            OrderBatchPostPrdForm OrderPost = (OrderBatchPostPrdForm)this.Owner;
            combinedBills = OrderPost.Controls.Find("batchLogisticsUcl", true).Length;
            totalBills = OrderPost.Controls.Find("batchOrderUcl", true).Length;
            // Checking this raises robPrintCombine_CheckedChanged, which builds dicCombineEntList
            // and sets combinedBills and actualBills to its count before the next lines run.
            this.robPrintCombine.Checked = true;
            this.robTransverse.Checked = true;
            actualBills = combinedBills;
            isCombine = true;

            // Selecting increment 1 raises cobRude_SelectedIndexChanged, which refreshes the
            // number preview.
            cobRude.SelectedIndex = 0;

            List<LogisticsTemplateDTO> lstLgstTmpDTO = new List<LogisticsTemplateDTO>();
            Exception ex = null;
            // Templates are bound first. AfterLoadTmp also copies the owner's first bill number
            // into txtLgstNum and may select the template matching that bill's courier.
            Controller.OnGetLgstTmpDTO(ref lstLgstTmpDTO, ref ex);
            AfterLoadTmp(lstLgstTmpDTO, ex);

            // The template named by the selected combo text is then fetched explicitly. This fills
            // dt, the background image and the courier fields.
            ex = null;
            DataSet ds = new DataSet();
            //获取模板的信息
            Controller.OnGetLogisticsTemplate(cobTmpList.Text, ref ds, ref ex);
           AfterGetLogisticsTemplate(ds, ex);
        }

        /// <summary>
        /// 在原始批量物流页面上添加新的运单信息
        /// </summary>
        private void AddNewLogisticsBills()
        {
            // Owner is cast as in Load; every lookup below searches the owner's whole tree by
            // control name.
            OrderBatchPostPrdForm OrderPost = (OrderBatchPostPrdForm)this.Owner;
            // This loop takes each of the owner's batchLogisticsUcl controls in turn, whatever the
            // number of groups.
            for (int i = 0; i < OrderPost.Controls.Find("batchLogisticsUcl", true).Length; i++)
            {
                string lctName = "batchLogisticsUcl";
                Control[] LgsUcls = OrderPost.Controls.Find(lctName, true);
                BatchLogisticsUCL newLgsUcl = LgsUcls[i] as BatchLogisticsUCL;
                // In separate mode a group holding several orders gets one DTO per order;
                // otherwise one DTO per group lists all of its order ids.
                if (newLgsUcl.Controls.Find("batchOrderUcl", true).Length > 1 && !isCombine)
                {
                    for (int k = 0; k < newLgsUcl.Controls.Find("batchOrderUcl", true).Length; k++)
                    {
                        BatchLogisticsUclDTO valueDTO = newLgsUcl.GetValue();
                        // Both strings are split on the full-width comma '，'. DeliveryAddress
                        // reads as name, mobile, phone, address, zip. ReceiverInfo reads as
                        // address, zip, name, then optional phone and mobile.
                        string[] DeliveryAddress = valueDTO.DeliveryAddress.Split(new char[1] { '，' });
                        string[] ReceiverInfo = valueDTO.ReceiverInfo.Split(new char[1] { '，' });
                        LogisiticsBillDetailDTO billdDetailDTO = new LogisiticsBillDetailDTO();
                        Entity shopent = Controller.GetShopInfoByShopId(valueDTO.ShopId);
                        billdDetailDTO.sys_name = Controller.GetSysNameBySysId(shopent.GetInt("sysId"));
                        billdDetailDTO.shopName = shopent.GetString("name");
                        billdDetailDTO.shipCompanyId = 0;
                        billdDetailDTO.shipCompanyName = "";
                        billdDetailDTO.shipCompanyURL = "";
                        billdDetailDTO.logisticsNo = "";
                        // Fewer than three receiver parts leave every receiver field empty.
                        // Example: "Addr，100000，Name" fills name Name, address Addr and zip
                        // 100000, with phone and mobile empty.
                        if (ReceiverInfo.Length > 2)
                        {
                            billdDetailDTO.receiverName = ReceiverInfo[2];
                            billdDetailDTO.receiverAddress = ReceiverInfo[0];
                            billdDetailDTO.receiverPhone = ReceiverInfo.Length > 3 ? ReceiverInfo[3] : "";
                            billdDetailDTO.receiverMobile = ReceiverInfo.Length > 4 ? ReceiverInfo[4] : "";
                            billdDetailDTO.receiverZip = ReceiverInfo[1];
                        }
                        else
                        {
                            billdDetailDTO.receiverName = "";
                            billdDetailDTO.receiverAddress = "";
                            billdDetailDTO.receiverPhone = "";
                            billdDetailDTO.receiverMobile = "";
                            billdDetailDTO.receiverZip = "";
                        }
                        billdDetailDTO.receiverCompanyName = "";
                        billdDetailDTO.receiverCity = "";
                        billdDetailDTO.buyerAccount = "";
                        // Sender fields are filled only when the group has a non-zero delivery
                        // address id and non-empty text; indices 0 to 4 must then exist.
                        if (valueDTO.DeliveryAddressId != 0 && !string.IsNullOrEmpty(valueDTO.DeliveryAddress))
                        {
                            billdDetailDTO.senderName = DeliveryAddress[0];
                            billdDetailDTO.senderPhone = DeliveryAddress[2];
                            billdDetailDTO.senderMobile = DeliveryAddress[1];
                            billdDetailDTO.senderCompanyName = "";
                            billdDetailDTO.senderAddress = DeliveryAddress[3];
                            billdDetailDTO.senderZip = DeliveryAddress[4];
                            billdDetailDTO.startCity = "";
                            billdDetailDTO.sendDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            billdDetailDTO.senderSingner = DeliveryAddress[0];
                        }
                        List<LogisticsBillOrderDTO> lstBillOrders = new List<LogisticsBillOrderDTO>();
                        // Picks the k-th order control inside this group, so each DTO carries just
                        // that one order's id.
                        BatchOrderUCL orderUcl = newLgsUcl.Controls.Find("batchOrderUcl", true)[k] as BatchOrderUCL;
                        int tempOrderId = orderUcl.GetOrderId();
                        LogisticsBillOrderDTO tempOrderDTO = new LogisticsBillOrderDTO();
                        tempOrderDTO.billOrderId = tempOrderId;
                        lstBillOrders.Add(tempOrderDTO);
                        billdDetailDTO.lstBllDetail = lstBillOrders;
                    }
                }
                else
                {
                    // One-DTO path: same parsing as above, but the sender fields are blanked when
                    // there is no delivery address.
                    BatchLogisticsUclDTO valueDTO = newLgsUcl.GetValue();
                    string[] DeliveryAddress = valueDTO.DeliveryAddress.Split(new char[1] { '，' });
                    string[] ReceiverInfo = valueDTO.ReceiverInfo.Split(new char[1] { '，' });//收件人
                    LogisiticsBillDetailDTO billdDetailDTO = new LogisiticsBillDetailDTO();
                    Entity shopent = Controller.GetShopInfoByShopId(valueDTO.ShopId);
                    billdDetailDTO.sys_name = Controller.GetSysNameBySysId(shopent.GetInt("sysId"));
                    billdDetailDTO.shopName = shopent.GetString("name");
                    billdDetailDTO.shipCompanyId = 0;
                    billdDetailDTO.shipCompanyName = "";
                    billdDetailDTO.shipCompanyURL = "";
                    billdDetailDTO.logisticsNo = "";
                    if (ReceiverInfo.Length > 2)
                    {
                        billdDetailDTO.receiverName = ReceiverInfo[2];
                        billdDetailDTO.receiverAddress = ReceiverInfo[0];
                        billdDetailDTO.receiverPhone = ReceiverInfo.Length > 3 ? ReceiverInfo[3] : "";
                        billdDetailDTO.receiverMobile = ReceiverInfo.Length > 4 ? ReceiverInfo[4] : "";
                        billdDetailDTO.receiverZip = ReceiverInfo[1];
                    }
                    else
                    {
                        billdDetailDTO.receiverName = "";
                        billdDetailDTO.receiverAddress = "";
                        billdDetailDTO.receiverPhone = "";
                        billdDetailDTO.receiverMobile = "";
                        billdDetailDTO.receiverZip = "";
                    }
                    billdDetailDTO.receiverCompanyName = "";
                    billdDetailDTO.receiverCity = "";
                    billdDetailDTO.buyerAccount = "";
                    //如果用户默认发货地址为空，则取供货商信息；为避免前后台不统一，特别加判断
                    if (valueDTO.DeliveryAddressId != 0 && !string.IsNullOrEmpty(valueDTO.DeliveryAddress))
                    {
                        billdDetailDTO.senderName = DeliveryAddress[0];
                        billdDetailDTO.senderPhone = DeliveryAddress[2];
                        billdDetailDTO.senderMobile = DeliveryAddress[1];
                        billdDetailDTO.senderCompanyName = "";
                        billdDetailDTO.senderAddress = DeliveryAddress[3];
                        billdDetailDTO.senderZip = DeliveryAddress[4];
                        billdDetailDTO.startCity = "";
                        billdDetailDTO.sendDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        billdDetailDTO.senderSingner = DeliveryAddress[0];
                    }
                    else
                    {
                        billdDetailDTO.senderName = "";
                        billdDetailDTO.senderPhone = "";
                        billdDetailDTO.senderMobile = "";
                        billdDetailDTO.senderCompanyName = "";
                        billdDetailDTO.senderAddress = "";
                        billdDetailDTO.senderZip = "";
                        billdDetailDTO.startCity = "";
                        billdDetailDTO.sendDate = "";
                        billdDetailDTO.senderSingner = "";
                    }
                    List<LogisticsBillOrderDTO> lstBillOrders = new List<LogisticsBillOrderDTO>();
                    // Every order control in the group adds its id to the single DTO.
                    for (int j = 0; j < newLgsUcl.Controls.Find("batchOrderUcl", true).Length; j++)
                    {
                        BatchOrderUCL orderUcl = newLgsUcl.Controls.Find("batchOrderUcl", true)[j] as BatchOrderUCL;
                        int tempOrderId = orderUcl.GetOrderId();
                        LogisticsBillOrderDTO tempOrderDTO = new LogisticsBillOrderDTO();
                        tempOrderDTO.billOrderId = tempOrderId;
                        lstBillOrders.Add(tempOrderDTO);
                    }
                    billdDetailDTO.lstBllDetail = lstBillOrders;
                }
            }
        }

        /// <summary>
        /// 为更改过后的信息创建新的数据表
        /// </summary>
        private void SaveDataToTempDataTable()
        {
            // Columns are cleared and re-added on every call, so the table has the same layout
            // whatever ran before. pDoc_PrintPage reads these columns by name.
            try
            {
                //重置billDetailTable数据表的结构，重新进行列增加
                billDetaiDt.Columns.Clear();
                billDetaiDt.Rows.Clear();
                billDetaiDt.Columns.Add("receiverName");
                billDetaiDt.Columns.Add("receiverAddress");
                billDetaiDt.Columns.Add("receiverCompanyName");
                billDetaiDt.Columns.Add("receiverPhone");
                billDetaiDt.Columns.Add("receiverMobile");
                billDetaiDt.Columns.Add("receiverZip");
                billDetaiDt.Columns.Add("receiverCity");
                billDetaiDt.Columns.Add("buyerAccount");

                billDetaiDt.Columns.Add("buyerCustom1");//买家自定义
                billDetaiDt.Columns.Add("buyerCustom2");//买家自定义
                billDetaiDt.Columns.Add("buyerCustom3");//买家自定义

                billDetaiDt.Columns.Add("senderName");
                billDetaiDt.Columns.Add("senderPhone");
                billDetaiDt.Columns.Add("senderMobile");
                billDetaiDt.Columns.Add("senderCompanyName");
                billDetaiDt.Columns.Add("senderAddress");
                billDetaiDt.Columns.Add("senderZip");
                billDetaiDt.Columns.Add("startCity");
                billDetaiDt.Columns.Add("sendDate");
                billDetaiDt.Columns.Add("senderSingner");

                billDetaiDt.Columns.Add("salerCustom1");//卖家自定义
                billDetaiDt.Columns.Add("salerCustom2");//卖家自定义
                billDetaiDt.Columns.Add("salerCustom3");//卖家自定义
                billDetaiDt.Columns.Add("sellerTag");
                billDetaiDt.Columns.Add("buyerTag");
                billDetaiDt.Columns.Add("tag");
                billDetaiDt.Columns.Add("billId");
                billDetaiDt.Columns.Add("receiverProCityCounty");//收货人省+市+区县
                billDetaiDt.Columns.Add("receiverCityCounty");//收货人市+区县

                // Sender data comes from the owner's first batchLogisticsUcl for every row,
                // whichever group the row belongs to.
                OrderBatchPostPrdForm orderBatchForm = (OrderBatchPostPrdForm)this.Owner;
                string lctName = "batchLogisticsUcl";
                Control[] crls = orderBatchForm.Controls.Find(lctName, true);
                BatchLogisticsUCL lgistUcl = crls[0] as BatchLogisticsUCL;
                // Separate mode adds one row per bill id in dicCombineEntList. Combined mode (the
                // else branch) adds one row per key: the key's first bill supplies receiver and
                // message fields, and all of its bills supply products.
                if (orderCodes.Count >= 1 && !isCombine)
                {
                    // proItems is rebuilt from scratch, so products from an earlier print or
                    // preview do not mix into this one.
                    if (proItems != null)
                    {
                        proItems.Clear();
                    }
                    foreach (string key in dicCombineEntList.Keys)
                    {
                        foreach (var item in dicCombineEntList[key])
                        {
                            // Each bill is re-read from bill_order by id; receiver, custom and
                            // message fields come from that record rather than from the owner's
                            // controls.
                            Entity ent = new DataUtil.Entity("bill_order").FindByKey(item);
                            BatchLogisticsUclDTO valueDTO = lgistUcl.GetValue();
                            string[] DeliveryAddress = valueDTO.DeliveryAddress.Split(new char[1] { '，' });
                            LogisiticsBillDetailDTO divider = new LogisiticsBillDetailDTO();
                            // The row is appended first and then addressed as the last row through
                            // index.
                            billDetaiDt.Rows.Add();
                            if (ent == null)
                            {
                                break;
                            }
                            //买家地址ID-不必使用当前的买家地址
                            Entity entqq = new DataUtil.Entity("bill_deliveryAddress").FindByKey(ent.GetString("deliveryAddressId"));
                            DataTable dtAddress = null;
                            Exception ex = null;
                            Controller.OnGetDeliveryAddress(deliveryaddressId + "", ent.GetString("shopid"), ref dtAddress, ref ex);

                            int index = billDetaiDt.Rows.Count - 1;

                            // billId ties this row to its dictionary key in separate mode;
                            // pDoc_PrintPage compares the two as strings.
                            billDetaiDt.Rows[index]["billId"] = item.ToString();//运单ID
                            billDetaiDt.Rows[index]["receiverProCityCounty"] = string.Empty;//收货人-省+市+区县
                            billDetaiDt.Rows[index]["receiverCityCounty"] = string.Empty;//收货人-市+区县
                            billDetaiDt.Rows[index]["receiverName"] = ent.GetString("receiverName");//收件人
                            billDetaiDt.Rows[index]["receiverAddress"] = ent.GetString("receiverStreetAddress");
                            billDetaiDt.Rows[index]["receiverPhone"] = ent.GetString("receiverPhone");
                            billDetaiDt.Rows[index]["receiverMobile"] = ent.GetString("receiverMobile");
                            billDetaiDt.Rows[index]["receiverZip"] = ent.GetString("receiverZip");
                            billDetaiDt.Rows[index]["receiverCompanyName"] = "";
                            // The receiverCity column is filled from the bill's receiverDistrict
                            // value.
                            billDetaiDt.Rows[index]["receiverCity"] = ent.GetString("receiverDistrict");
                            billDetaiDt.Rows[index]["buyerAccount"] = ent.GetString("buyerAccount");

                            if (ent != null)
                            {
                                billDetaiDt.Rows[index]["buyerCustom1"] = ent.GetString("buyerCustom1");
                                billDetaiDt.Rows[index]["buyerCustom2"] = ent.GetString("buyerCustom2");
                                billDetaiDt.Rows[index]["buyerCustom3"] = ent.GetString("buyerCustom3");
                            }
                            //如果默认发货地址为空，则取用户默认信息
                            if (valueDTO.DeliveryAddressId != 0 && !string.IsNullOrEmpty(valueDTO.DeliveryAddress))
                            {
                                // Indices follow the layout described in AddNewLogisticsBills.
                                // sendDate is today's date as yyyy-MM-dd, and the signature
                                // repeats the sender name.
                                billDetaiDt.Rows[index]["senderName"] = DeliveryAddress[0];
                                billDetaiDt.Rows[index]["senderPhone"] = DeliveryAddress[2];
                                billDetaiDt.Rows[index]["senderMobile"] = DeliveryAddress[1];
                                billDetaiDt.Rows[index]["senderCompanyName"] = ent.GetString("sellerCompany");
                                billDetaiDt.Rows[index]["senderAddress"] = DeliveryAddress[3];
                                billDetaiDt.Rows[index]["senderZip"] = DeliveryAddress[4];
                                billDetaiDt.Rows[index]["startCity"] = "";
                                billDetaiDt.Rows[index]["sendDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                                billDetaiDt.Rows[index]["senderSingner"] = DeliveryAddress[0];
                            }
                            else
                            {
                                billDetaiDt.Rows[index]["senderName"] = null;
                                billDetaiDt.Rows[index]["senderPhone"] = null;
                                billDetaiDt.Rows[index]["senderMobile"] = null;
                                billDetaiDt.Rows[index]["senderCompanyName"] = null;
                                billDetaiDt.Rows[index]["senderAddress"] = null;
                                billDetaiDt.Rows[index]["senderZip"] = null;
                                billDetaiDt.Rows[index]["startCity"] = null;
                                billDetaiDt.Rows[index]["sendDate"] = null;
                                billDetaiDt.Rows[index]["senderSingner"] = null;
                            }
                            if (ent != null)
                            {
                                billDetaiDt.Rows[index]["salerCustom1"] = ent.GetString("salerCustom1");
                                billDetaiDt.Rows[index]["salerCustom2"] = ent.GetString("salerCustom2");
                                billDetaiDt.Rows[index]["salerCustom3"] = ent.GetString("salerCustom3");
                            }
                            // The 便签 column takes the buyer memo, while buyer and seller messages
                            // fill buyerTag and sellerTag.
                            billDetaiDt.Rows[index]["buyerTag"] = ent.GetString("buyerMessage");
                            billDetaiDt.Rows[index]["sellerTag"] = ent.GetString("sellerMessage");
                            billDetaiDt.Rows[index]["tag"] = ent.GetString("buyerMemo");
                            // This local dt hides the template field dt. Each product row keeps
                            // its bill_order_id, so the page can filter products by bill.
                            DataTable dt = orderController.GetBillOrderPros(ent.GetString("orderCode"));
                            foreach (DataRow dr in dt.Rows)
                            {
                                NetShop.Client.DTO.LoginsiticsBillProDTO proDTO = new LoginsiticsBillProDTO();
                                proDTO.proCode = DataConvert.ToString(dr["code"]);
                                proDTO.proName = DataConvert.ToString(dr["productname"]);
                                proDTO.proNums = DataConvert.ToString(dr["nums"]);
                                proDTO.proSellProperty = DataConvert.ToString(dr["productsellproperty"]);
                                proDTO.proShortName = DataConvert.ToString(dr["shorttitle"]);
                                proDTO.id = DataConvert.ToString(dr["id"]);
                                proDTO.billId = DataConvert.ToString(dr["bill_order_id"]);
                                proItems.Add(proDTO);
                            }

                        }
                    }
                }
                else
                {
                    if (proItems != null)
                    {
                        proItems.Clear();
                    }
                    foreach (string key in dicCombineEntList.Keys)
                    {
                        // Receiver and message fields come from the group's first bill; the key
                        // guarantees the other bills share buyer account, receiver name and street
                        // address.
                        Entity ent = new DataUtil.Entity("bill_order").FindByKey(dicCombineEntList[key][0].ToString());
                        BatchLogisticsUclDTO valueDTO = lgistUcl.GetValue();
                        string[] DeliveryAddress = valueDTO.DeliveryAddress.Split(new char[1] { '，' });
                        LogisiticsBillDetailDTO divider = new LogisiticsBillDetailDTO();
                        billDetaiDt.Rows.Add();
                        if (ent == null)
                        {
                            return;
                        }
                        int index = billDetaiDt.Rows.Count - 1;
                        //买家地址ID-不必使用当前的买家地址
                        Entity entqq = new DataUtil.Entity("bill_deliveryAddress").FindByKey(ent.GetString("deliveryAddressId"));
                        DataTable dtAddress = null;
                        Exception ex = null;
                        Controller.OnGetDeliveryAddress(deliveryaddressId + "", ent.GetString("shopid"), ref dtAddress, ref ex);

                        billDetaiDt.Rows[index]["receiverName"] = ent.GetString("receiverName");
                        billDetaiDt.Rows[index]["receiverAddress"] = ent.GetString("receiverStreetAddress");
                        billDetaiDt.Rows[index]["receiverPhone"] = ent.GetString("receiverPhone");
                        billDetaiDt.Rows[index]["receiverMobile"] = ent.GetString("receiverMobile");
                        billDetaiDt.Rows[index]["receiverZip"] = ent.GetString("receiverZip");
                        billDetaiDt.Rows[index]["receiverCompanyName"] = "";
                        billDetaiDt.Rows[index]["receiverProCityCounty"] = string.Empty;//收货人-省+市+区县
                        billDetaiDt.Rows[index]["receiverCityCounty"] = string.Empty;//收货人-市+区县
                        billDetaiDt.Rows[index]["receiverCity"] = ent.GetString("receiverDistrict");
                        billDetaiDt.Rows[index]["buyerAccount"] = ent.GetString("buyerAccount");

                        if (ent != null)
                        {
                            //买家自定义
                            billDetaiDt.Rows[index]["buyerCustom1"] = ent.GetString("buyerCustom1");
                            billDetaiDt.Rows[index]["buyerCustom2"] = ent.GetString("buyerCustom2");
                            billDetaiDt.Rows[index]["buyerCustom3"] = ent.GetString("buyerCustom3");
                        }

                        //如果默认发货地址为空，则取用户默认信息
                        if (valueDTO.DeliveryAddressId != 0 && !string.IsNullOrEmpty(valueDTO.DeliveryAddress))
                        {
                            billDetaiDt.Rows[index]["senderName"] = DeliveryAddress[0];
                            billDetaiDt.Rows[index]["senderPhone"] = DeliveryAddress[2];
                            billDetaiDt.Rows[index]["senderMobile"] = DeliveryAddress[1];
                            billDetaiDt.Rows[index]["senderCompanyName"] = ent.GetString("sellerCompany");
                            billDetaiDt.Rows[index]["senderAddress"] = DeliveryAddress[3];
                            billDetaiDt.Rows[index]["senderZip"] = DeliveryAddress[4];
                            billDetaiDt.Rows[index]["startCity"] = "";
                            billDetaiDt.Rows[index]["sendDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                            billDetaiDt.Rows[index]["senderSingner"] = DeliveryAddress[0];
                        }
                        else
                        {
                            billDetaiDt.Rows[index]["senderName"] = null;
                            billDetaiDt.Rows[index]["senderPhone"] = null;
                            billDetaiDt.Rows[index]["senderMobile"] = null;
                            billDetaiDt.Rows[index]["senderCompanyName"] = null;
                            billDetaiDt.Rows[index]["senderAddress"] = null;
                            billDetaiDt.Rows[index]["senderZip"] = null;
                            billDetaiDt.Rows[index]["startCity"] = null;
                            billDetaiDt.Rows[index]["sendDate"] = null;
                            billDetaiDt.Rows[index]["senderSingner"] = null;
                        }
                        if (ent != null)
                        {
                            billDetaiDt.Rows[index]["salerCustom1"] = ent.GetString("salerCustom1");
                            billDetaiDt.Rows[index]["salerCustom2"] = ent.GetString("salerCustom2");
                            billDetaiDt.Rows[index]["salerCustom3"] = ent.GetString("salerCustom3");
                        }
                        billDetaiDt.Rows[index]["buyerTag"] = ent.GetString("buyerMessage");
                        billDetaiDt.Rows[index]["sellerTag"] = ent.GetString("sellerMessage");
                        billDetaiDt.Rows[index]["tag"] = ent.GetString("buyerMemo");
                        // Products of every bill in the group are collected, so the combined page
                        // lists all of them.
                        for (int i = 0; i < dicCombineEntList[key].Count; i++)
                        {
                            Entity ent1 = new DataUtil.Entity("bill_order").FindByKey(dicCombineEntList[key][i].ToString());
                            DataTable dt = orderController.GetBillOrderPros(ent1.GetString("orderCode"));
                            foreach (DataRow dr in dt.Rows)
                            {
                                NetShop.Client.DTO.LoginsiticsBillProDTO proDTO = new LoginsiticsBillProDTO();
                                proDTO.proCode = DataConvert.ToString(dr["code"]);
                                proDTO.proName = DataConvert.ToString(dr["productname"]);
                                proDTO.proNums = DataConvert.ToString(dr["nums"]);
                                proDTO.proSellProperty = DataConvert.ToString(dr["productsellproperty"]);
                                proDTO.proShortName = DataConvert.ToString(dr["shorttitle"]);

                                proDTO.id = DataConvert.ToString(dr["id"]);
                                proDTO.billId = DataConvert.ToString(dr["bill_order_id"]);
                                proItems.Add(proDTO);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed build leaves no rows, so neither caller prints or previews a partial set.
                billDetaiDt.Rows.Clear();
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        //重新构建LogisiticsBillDetailDTO
        private void BindLogisticsBillDetail(Entity ent)
        {
            // Copies a bill detail entity into the per-page fields and blanks the province and
            // city-county texts. pDoc_PrintPage overwrites the same fields from billDetaiDt on
            // every page.
            deliveryTime = ent.GetDate("sendDate").ToShortDateString();
            buyerName = ent.GetString("receiverName");
            buyerAccount = ent.GetString("buyerAccount");
            buyerZip = ent.GetString("receiverZip");
            buyerCity = ent.GetString("receiverCity");
            buyerProCityCounty = "";
            buyerCityCounty = "";
            receiverPhone = ent.GetString("receiverPhone");
            recMobile = ent.GetString("receiverMobile");
            receiverStreetAddress = ent.GetString("receiverAddress");

            sellerName = ent.GetString("senderName");
            sellerZip = ent.GetString("senderZip");
            sellerPhone = ent.GetString("senderPhone");
            sellerMobile = ent.GetString("senderMobile");
            sellerShopName = ent.GetString("senderCompanyName");
            deliveryAddress = ent.GetString("senderAddress");
            deliveryCity = ent.GetString("startCity");
            senderSingner = ent.GetString("senderSingner");
        }

        /// <summary>
        /// 毫米转换为像素
        /// </summary>
        public static double MillimetersToPixelsWidth(double length)
        {
            // The new Panel only supplies a window handle for a screen device context, so the
            // ratio is screen pixels per millimetre.
            Panel pl = new Panel();
            Graphics g = Graphics.FromHwnd(pl.Handle);
            IntPtr hdc = g.GetHdc(); //获取设备上下文的句柄 
            int widthMillimetres = GetDeviceCaps(hdc, 4); //水平宽度（毫米），4代表HORZSIZE 
            int widthPixels = GetDeviceCaps(hdc, 8); //水平宽度（像素），8代表HORZRES 
            g.ReleaseHdc(hdc); //释放设备上下文的句柄 

            // The two widths give pixels per millimetre, so this returns pixels per millimetre
            // times length. Example: 1920 pixels over 480 mm gives
            // 4, so 5 mm becomes 20.
            return ((double)widthPixels / (double)widthMillimetres) * length;
        }
        /// <summary>
        /// GDI GetDeviceCaps returns the capability selected by Index for the given device context.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int Index);
        /// <summary>
        /// 重新预览运单号
        /// </summary>
        private void Preview()
        {
            // An empty start number clears the preview; otherwise the whole list is regenerated.
            // Runs on changes to the start number, the increment and the print mode.
            if (!string.IsNullOrEmpty(txtLgstNum.Text))
            {
                SetDeleverCodePreview();
            }
            else
            {
                txtCodePrev.Text = "";
            }
        }

        /// <summary>
        /// 设置运单编号预览
        /// </summary>
        private void SetDeleverCodePreview()
        {
            // Generates actualBills numbers from txtLgstNum by adding the cobRude increment to its
            // last run of digits, keeping the text around the run and the run's width. Example:
            // AB0099X with increment 1 and three bills gives AB0099X, AB0100X, AB0101X.
            this.txtCodePrev.Text = "";
            string lastNum = txtLgstNum.Text;//最后的单据号码
            // cobRude is a drop-down list of 1 to 9, and Load selects index 0 before txtLgstNum is
            // filled.
            int increment = int.Parse(cobRude.Text);
            int numLastPos = 0;
            int numFirstPos = 0;
            try
            {
                // Finds the index of the last digit; with no digit at all, numLastPos stays 0.
                for (int nLoop = lastNum.Length - 1; nLoop >= 0; nLoop--)
                {
                    if (Char.IsDigit(lastNum, nLoop))
                    {
                        numLastPos = nLoop;
                        break;
                    }
                }
                // Walks back from that digit to the first non-digit before the run. numFirstPos
                // stays 0 both when that non-digit is at index 0 and when the run starts at index
                // 0.
                for (int nLoop = numLastPos; nLoop >= 0; nLoop--)
                {
                    if (!Char.IsDigit(lastNum, nLoop))
                    {
                        numFirstPos = nLoop;
                        break;
                    }
                }
                // txtLgstNum allows 18 characters, and any run of 18 digits fits in Int64.
                Int64 resultCode = 0;
                // numLastPos of 0 means either the first character is the only trailing digit (5AB
                // becomes 5AB, 6AB, 7AB with increment 1), or there is no digit and the text is
                // repeated unchanged on every line.
                if (numLastPos == 0)
                {
                    if (char.IsDigit(lastNum, 0))
                    {
                        resultCode = Convert.ToInt64(lastNum.Substring(0, 1));
                        for (int i = 1; i <= actualBills; i++)
                        {
                            // Each line ends in \r\n, so txtCodePrev.Lines holds one number per
                            // bill plus an empty last line. pDoc_PrintPage reads line curIndex as
                            // that page's number.
                            this.txtCodePrev.Text += resultCode.ToString() + lastNum.Substring(numLastPos + 1) + "\r\n";
                            resultCode += increment;
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= actualBills; i++)
                        {
                            this.txtCodePrev.Text += lastNum + "\r\n";
                        }
                    }
                    return;
                }
                if (numFirstPos == 0)
                {
                    // The digit run starts at index 0: 00123 becomes 00123, 00124. PadLeft keeps
                    // leading zeros, and a result wider than the run is written in full.
                    if (char.IsDigit(lastNum, 0))
                    {
                        resultCode = Convert.ToInt64(lastNum.Substring(0, numLastPos + 1));
                        for (int i = 1; i <= actualBills; i++)
                        {
                            this.txtCodePrev.Text += resultCode.ToString().PadLeft(numLastPos + 1, '0') + lastNum.Substring(numLastPos + 1) + "\r\n";
                            resultCode += increment;
                        }
                    }
                    else
                    {
                        // A digit run after a single leading non-digit: A0123B gives A0123B,
                        // A0124B.
                        resultCode = Convert.ToInt64(lastNum.Substring(1, numLastPos));
                        for (int i = 1; i <= actualBills; i++)
                        {
                            this.txtCodePrev.Text += lastNum.Substring(0, 1) + resultCode.ToString().PadLeft(numLastPos, '0') + lastNum.Substring(numLastPos + 1) + "\r\n";
                            resultCode += increment;
                        }
                    }
                }
                else
                {
                    // General case: the prefix through numFirstPos, then a run of numLastPos -
                    // numFirstPos digits, then the suffix.
                    resultCode = Convert.ToInt64(lastNum.Substring(numFirstPos + 1, numLastPos - numFirstPos));
                    for (int i = 1; i <= actualBills; i++)
                    {
                        this.txtCodePrev.Text += lastNum.Substring(0, numFirstPos + 1) + resultCode.ToString().PadLeft(numLastPos - numFirstPos, '0') + lastNum.Substring(numLastPos + 1) + "\r\n";
                        resultCode += increment;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while parsing the digit run are shown in a message box; the preview was
                // already cleared at the start.
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        #region 打印及设置相关事件

        private void pDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // A fresh PageSettings replaces any earlier one, so only the orientation chosen by the
            // radios is applied, for both print and preview.
            PageSettings ps = new PageSettings();
            ps.Landscape = isTransverse;
            pDoc.DefaultPageSettings = ps;

            // Empty offsets count as 0. The KeyPress handlers admit digits, and MaxLength 5 keeps
            // the value within Int32. Example: 10 mm at 4 pixels per mm adds 40 to every label's
            // x.
            marginLeft = MillimetersToPixelsWidth(Convert.ToInt32(string.IsNullOrEmpty(txtRightOffset.Text) ? "0" : txtRightOffset.Text));
            marginTop = MillimetersToPixelsWidth(Convert.ToInt32(string.IsNullOrEmpty(txtDownOffset.Text) ? "0" : txtDownOffset.Text));
        }

        /// <summary>
        /// Draws bill curIndex: optional background, then every template label, then, for a real
        /// print, saves the waybill number before moving to the next page.
        /// </summary>
        private void pDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            //绘制背景图片
            if (isPreview)
            {
                // Background is drawn only in preview, from the top-left corner, at three times
                // the template's stored width and height.
                if (File.Exists(imgPath))
                {
                    Image backImg = System.Drawing.Image.FromFile(imgPath,true);                    
                    e.Graphics.DrawImage(backImg, 0, 0, imgWidth * 3, imgHeight * 3);
                }
            }
            #region 打印实体字
            // All per-page fields are reloaded from row curIndex; the signature field takes
            // senderName.
            deliveryTime = billDetaiDt.Rows[curIndex]["sendDate"].ToString();
            buyerName = billDetaiDt.Rows[curIndex]["receiverName"].ToString();
            buyerAccount = billDetaiDt.Rows[curIndex]["buyerAccount"].ToString();
            buyerZip = billDetaiDt.Rows[curIndex]["receiverZip"].ToString();
            buyerCity = billDetaiDt.Rows[curIndex]["receiverCity"].ToString();
            buyerProCityCounty = billDetaiDt.Rows[curIndex]["receiverProCityCounty"].ToString();
            buyerCityCounty = billDetaiDt.Rows[curIndex]["receiverCityCounty"].ToString();
            receiverPhone = billDetaiDt.Rows[curIndex]["receiverPhone"].ToString();
            recMobile = billDetaiDt.Rows[curIndex]["receiverMobile"].ToString();
            receiverStreetAddress = billDetaiDt.Rows[curIndex]["receiverAddress"].ToString();
            //买家自定义
            buyerCustom1 = billDetaiDt.Rows[curIndex]["buyerCustom1"].ToString();
            buyerCustom2 = billDetaiDt.Rows[curIndex]["buyerCustom2"].ToString();
            buyerCustom3 = billDetaiDt.Rows[curIndex]["buyerCustom3"].ToString();

            sellerName = billDetaiDt.Rows[curIndex]["senderName"].ToString();
            sellerZip = billDetaiDt.Rows[curIndex]["senderZip"].ToString();
            sellerPhone = billDetaiDt.Rows[curIndex]["senderPhone"].ToString();
            sellerMobile = billDetaiDt.Rows[curIndex]["senderMobile"].ToString();
            sellerShopName = billDetaiDt.Rows[curIndex]["senderCompanyName"].ToString();
            deliveryAddress = billDetaiDt.Rows[curIndex]["senderAddress"].ToString();
            deliveryCity = billDetaiDt.Rows[curIndex]["startCity"].ToString();
            senderSingner = billDetaiDt.Rows[curIndex]["senderName"].ToString();//无法打印出发货人签名

            //卖家自定义
            salerCustom1 = billDetaiDt.Rows[curIndex]["salerCustom1"].ToString();
            salerCustom2 = billDetaiDt.Rows[curIndex]["salerCustom2"].ToString();
            salerCustom3 = billDetaiDt.Rows[curIndex]["salerCustom3"].ToString();

            tag = billDetaiDt.Rows[curIndex]["tag"].ToString();
            sellerTag = billDetaiDt.Rows[curIndex]["sellerTag"].ToString();
            buyerTag = billDetaiDt.Rows[curIndex]["buyerTag"].ToString();
            billId = billDetaiDt.Rows[curIndex]["billId"].ToString();

            // nLabelPrtintIdx counts product labels met in this page's label loop, and the
            // strLabel strings record which product columns are shown.
            int nLabelPrtintIdx = 0;
            string strLabelData = string.Empty;
            string strLabelReceAccs = string.Empty;
            string strLabelReceNick = string.Empty;
            string strLabelQlifyu = string.Empty;
            string strLabelSendChange = string.Empty;
            // Each label row holds colour as R,G,B, position as x,y and box size as w,h in
            // comma-separated text; a missing or malformed value throws here.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                bool fontBold = Convert.ToBoolean(dt.Rows[i]["fontBold"].ToString());
                string[] fontColorRGB = dt.Rows[i]["fontColorRGB"].ToString().Split(new char[1] { ',' });
                float fontHeight = float.Parse(dt.Rows[i]["fontHeight"].ToString());
                byte fontCharset = Convert.ToByte(dt.Rows[i]["fontCharset"].ToString());
                string fontName =dt.Rows[i]["fontName"].ToString();
                bool fontStrikeout = Convert.ToBoolean(dt.Rows[i]["fontStrikeout"].ToString());
                bool fontUnderLine = Convert.ToBoolean(dt.Rows[i]["fontUnderLine"].ToString());
                bool fontItalic = Convert.ToBoolean(dt.Rows[i]["fontItalic"].ToString());
                bool show = Convert.ToBoolean(dt.Rows[i]["show"].ToString());
                string[] location = dt.Rows[i]["location"].ToString().Split(new char[1] { ',' });
                string[] labelSize = dt.Rows[i]["labelSize"].ToString().Split(new char[1] { ',' });
               string textContent = string.Empty;                        

                FontStyle fontStyle = (fontBold ? FontStyle.Bold : FontStyle.Regular);
                if (fontItalic)
                    fontStyle |= FontStyle.Italic;
                if (fontUnderLine)
                    fontStyle |= FontStyle.Underline;
                if (fontStrikeout)
                    fontStyle |= FontStyle.Strikeout;
                // Size is in points, and the charset byte is passed to the Font as its GDI
                // charset.
                Font font = new Font(fontName, fontHeight, fontStyle, System.Drawing.GraphicsUnit.Point, fontCharset);
                Brush brush = new SolidBrush(Color.FromArgb(int.Parse(fontColorRGB[0]), int.Parse(fontColorRGB[1]), int.Parse(fontColorRGB[2])));
                // The pixel offsets are rounded by Convert.ToInt32 and added to the template
                // position.
                System.Drawing.Point p = new System.Drawing.Point((Convert.ToInt32(location[0]) + Convert.ToInt32(marginLeft)), (Convert.ToInt32(location[1]) + Convert.ToInt32(marginTop)));
                System.Drawing.Size textSize = new System.Drawing.Size(int.Parse(labelSize[0]), int.Parse(labelSize[1]));
                //注意x,y坐标会随打印的纸张大小的不同而改变，需要动态计算
                RectangleF textArea = new RectangleF(p, textSize);
                bool isproInfo = false;
                // The trimmed label name picks the text, and unmatched names draw an empty string
                // if shown. For phones and mobiles, the other number is used when the preferred
                // one is empty.
                switch (dt.Rows[i]["name"].ToString().Trim())
                {
                    case "发件日期":
                        textContent = deliveryTime;
                        break;
                    case "发货地址":
                        textContent = deliveryAddress;
                        break;
                    case "始发城市":
                        textContent = deliveryCity;
                        break;
                    case "发货人公司名称":
                        textContent = sellerShopName;
                        break;
                    case "发货人手机":
                        textContent = !string.IsNullOrEmpty(sellerMobile) ? sellerMobile : sellerPhone;
                        break;
                    case "发货人":
                        textContent = sellerName;
                        break;
                    case "发货人邮编":
                        textContent = sellerZip;
                        break;
                    case "发货人签名":
                        textContent = sellerName;
                        break;
                    case "发货人电话":
                        textContent = !string.IsNullOrEmpty(sellerPhone) ? sellerPhone : sellerMobile;
                        break;
                    case "收货人地址":
                        textContent = receiverStreetAddress;
                        break;
                    case "收货人手机":
                        textContent = !string.IsNullOrEmpty(recMobile) ? recMobile : receiverPhone;
                        break;
                    case "收货人名称":
                        textContent = buyerName;
                        break;
                    case "收货人邮编":
                        textContent = buyerZip;
                        break;
                    case "收货人电话":
                        textContent = !string.IsNullOrEmpty(receiverPhone) ? receiverPhone : recMobile;
                        break;
                    case "买家账号":
                        textContent = buyerAccount;
                        break;
                    case "收货人城市":
                        textContent = buyerCity;
                        break;
                    case "收货人省市区(县)":
                        textContent = buyerProCityCounty;
                        break;
                    case "收货人市+区(县)":
                        textContent = buyerCityCounty;
                        break;
                    case "卖家自定义1":
                        textContent = salerCustom1;
                        break;
                    case "卖家自定义2":
                        textContent = salerCustom2;
                        break;
                    case "卖家自定义3":
                        textContent = salerCustom3;
                        break;
                    case "买家自定义1":
                        textContent = buyerCustom1;
                        break;
                    case "买家自定义2":
                        textContent = buyerCustom2;
                        break;
                    case "买家自定义3":
                        textContent = buyerCustom3;
                        break;
                    case "直接打印1":
                        textContent = printOne;
                        break;
                    case "直接打印2":
                        textContent = printTwo;
                        break;
                    case "直接打印3":
                        textContent = printThree;
                        break;
                    case "便签":
                        textContent = tag;
                        break;
                    // The five product labels draw nothing themselves; when shown they enable a
                    // column, and shown or not they count toward nLabelPrtintIdx.
                    case "商品信息":
                        isproInfo = true;
                        if (show)
                            strLabelData = "productname";
                        break;
                    case "商品简称":
                        isproInfo = true;
                        if (show)
                            strLabelReceNick = "shortname";
                        break;
                    case "商家编码":
                        isproInfo = true;
                        if (show)
                            strLabelQlifyu = "code";
                        break;
                    case "数量/总计":
                        isproInfo = true;
                        if (show)
                            strLabelSendChange = "num";
                        break;
                    case "销售属性（仅显示值）":
                        isproInfo = true;
                        if (show)
                            strLabelReceAccs = "productsellproperty";
                        break;
                    case "买家留言":
                        textContent = buyerTag;
                        break;
                    case "卖家留言":
                        textContent = sellerTag;
                        break;
                }
                if (!isproInfo)
                {
                    if (show)
                    { e.Graphics.DrawString(textContent, font, brush, textArea); }
                }
                else
                {
                    nLabelPrtintIdx++;
                }

                if (nLabelPrtintIdx == 5)//只有五类信息都被遍历到之后，才进行绘图，根据合并前后的订单数进行绘制
                {
                    // The product block uses the font, colour and box of the fifth product label
                    // reached, and is drawn once per page.
                    int totalNumEver = 0;
                    textContent = "";
                    foreach (string key in dicCombineEntList.Keys)
                    {
                        string strOrderInfo = string.Empty;
                        // The page's key is rebuilt from the row in the same form the dictionary
                        // was keyed with, so only the current bill's group matches.
                        if (isCombine)
                        {
                            strOrderInfo = DataConvert.ToString(billDetaiDt.Rows[curIndex]["buyerAccount"]) + "&" + DataConvert.ToString(billDetaiDt.Rows[curIndex]["receiverName"]) + "&" + DataConvert.ToString(billDetaiDt.Rows[curIndex]["receiverAddress"]);
                        }
                        else
                        {
                            strOrderInfo = DataConvert.ToString(billDetaiDt.Rows[curIndex]["billId"]);
                        }
                        //判断商品是否属于当前的订单，如果属于，则进行绘制
                        if (strOrderInfo != key) { continue; }
                        bool bFirst=true;
                        for (int j = 0; j < dicCombineEntList[key].Count; j++)
                        {
                            foreach (NetShop.Client.DTO.LoginsiticsBillProDTO proDTO in proItems)
                            {
                                if (dicCombineEntList[key][j] == DataConvert.ToInt(proDTO.billId))
                                {
                                    if (!string.IsNullOrEmpty(strLabelSendChange))
                                    {
                                        // Each product becomes one line with the enabled columns
                                        // in the order quantity, property, code, short name, name,
                                        // joined by '/'. Example: quantities 2 and 3 with names A
                                        // and B, showing only quantity and name, give 2/A, 3/B,
                                        // 总计：5件.
                                        textContent += proDTO.proNums +  "/"; //商品数量
                                        totalNumEver += DataConvert.ToInt(proDTO.proNums);
                                    }
                                    if (!string.IsNullOrEmpty(strLabelReceAccs))
                                    {
                                        textContent += proDTO.proSellProperty + "/"; //商品销售属性
                                    }
                                    if (!string.IsNullOrEmpty(strLabelQlifyu))
                                    {
                                                textContent += proDTO.proCode + "/";//商品编码
                                    }
                                    if (!string.IsNullOrEmpty(strLabelReceNick))
                                    {
                                        textContent += proDTO.proShortName + "/"; //商品简称
                                                 
                                    }
                                    if (!string.IsNullOrEmpty(strLabelData))
                                    {
                                        textContent +=   proDTO.proName + "/"; //商品名称
                                    }
                                    // The trailing '/' is removed; a product with no enabled
                                    // column adds an empty line.
                                    textContent= textContent.TrimEnd(new char[1] { '/' }) + Environment.NewLine;
                                }
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(strLabelSendChange))
                    {
                        textContent = textContent + "总计：" + totalNumEver.ToString() + "件"; //商品数量
                    }
                    if (!string.IsNullOrEmpty(textContent))
                    {
                        e.Graphics.DrawString (textContent, font, brush, textArea);
                    }
                    nLabelPrtintIdx = 0;//重置
                }
            }
            // Only real printing writes anything back; preview leaves stored data and the owner
            // untouched.
            if (!isPreview)
            {//对每一子运单进行打印，作为循环体的结束
                foreach(string key  in dicCombineEntList.Keys)
                {
                    string strOrderInfo = string.Empty;
                    if (isCombine)
                    {
                        strOrderInfo = DataConvert.ToString(billDetaiDt.Rows[curIndex]["buyerAccount"]) + "&" + DataConvert.ToString(billDetaiDt.Rows[curIndex]["receiverName"]) + "&" + DataConvert.ToString(billDetaiDt.Rows[curIndex]["receiverAddress"]);
                    }
                    else
                    {
                        strOrderInfo = DataConvert.ToString(billDetaiDt.Rows[curIndex]["billId"]);
                    }
                    if (strOrderInfo != key){continue;}
                    foreach(var item in dicCombineEntList[key])
                    {
                        // Every bill in the page's group gets this page's number and the
                        // template's courier.
                        LogisiticsBillDetailDTO billdDetailDTO = new LogisiticsBillDetailDTO();
                        billdDetailDTO.id = item;
                        // Lines is empty only when no start number was entered; otherwise line
                        // curIndex holds this page's number.
                        if(txtCodePrev.Lines.Length==0)
                        billdDetailDTO.logisticsNo = "";
                        else
                        billdDetailDTO.logisticsNo = txtCodePrev.Lines[curIndex].ToString();
                        billdDetailDTO.shipCompanyId = shipCompanyId;
                        billdDetailDTO.shipCompanyName = shipCompanyName;
                        billdDetailDTO.shipCompanyURL = shipCompanyURL;
                        Exception exep = null;
                        this.Controller.OnEditLogisticsDetail(billdDetailDTO, ref exep);
                        AfterEditLogisticsDetail(exep);
                    }
                }

                string lctName = "batchLogisticsUcl";
                //批量物流编辑界面编辑模式不会自动的运单信息中的物流公司，运单号信息无法同时进行
                if (this.txtCodePrev.Lines.Length != 0)
                { 
                    // Copies into the owner's group at index curIndex only in combined mode, or in
                    // separate mode when the bill count equals the owner's order-row count. A
                    // failure is shown without stopping the print.
                    if (isCombine || (!isCombine && combinedBills == totalBills))
                    {
                        try
                        {
                            OrderBatchPostPrdForm OrderPost = (OrderBatchPostPrdForm)this.Owner;
                            //因为是寻找列表中第curIndex实体下的控件，使用Find方法只能查找一个实体的子控件集
                            Control[] LgsUcls = OrderPost.Controls.Find(lctName, true);
                            BatchLogisticsUCL newLgsUcl = LgsUcls[curIndex] as BatchLogisticsUCL;
                            ((TextBox)newLgsUcl.Controls["txtLogisticsNo"]).Text = txtCodePrev.Lines[curIndex].ToString();
                            FormUtil.SelectCobItem((ComboBox)newLgsUcl.Controls["cmbLogisticsCompanyChd"], shipCompanyId.ToString());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            // Preview counts pages by billDetaiDt rows and real printing by keys. Combined mode
            // adds one row per key and separate mode one row per single-id key, so the two counts
            // match.
            curIndex++;
            if (isPreview)
            {
                if (curIndex >= billDetaiDt.Rows.Count)
                {
                    e.HasMorePages = false;
                }
                else
                {
                    e.HasMorePages = true;
                }
            }
            else
            {
                if (curIndex >= dicCombineEntList .Count )
                {
                    e.HasMorePages = false;
                }
                else
                {
                    e.HasMorePages = true;
                }
            }
            #endregion
        }
        private void pDoc_EndPrint(object sender, PrintEventArgs e)
        {
            // Closing after a real print ends the dialog; after a preview the form stays open.
            if (!isPreview)
                this.Close();
        }
        /// <summary>
        /// 设置打印机
        /// </summary>
        private void btnSetPrinter_Click(object sender, System.EventArgs e)
        {
            // The chosen settings replace pDoc's settings; cancelling keeps the previous printer.
            PrintDialog printDialog = new PrintDialog();
            DialogResult result = printDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.pDoc.PrinterSettings = printDialog.PrinterSettings;
                this.txtPrinter.Text = printDialog.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // IsValid reports whether the named printer exists on this machine.
            if (!this.pDoc.PrinterSettings.IsValid)
            {
                MessageBox.Show("无效的打印机，请重新选择打印机", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Rows are built just before printing; zero rows, from nothing to print or a failed
            // build, stop here.
            this.SaveDataToTempDataTable();
            if (billDetaiDt.Rows.Count == 0)
            {
                return;
            }
            this.beginPrintingPage(); 
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        private void btnPrintPreview_Click(object sender, System.EventArgs e)
        {
            // Set before the checks so pDoc_PrintPage draws backgrounds and skips saving;
            // beginPrintingPage sets it back to false for a real print.
            this.isPreview = true;
            if (!this.pDoc.PrinterSettings.IsValid)
            {
                MessageBox.Show("无效的打印机，请重新选择打印机", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            SaveDataToTempDataTable();
            if (billDetaiDt.Rows.Count == 0)
            {
                return;
            }
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("系统中不存在该快递公司的模板信息", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The preview form receives pDoc and the page count, and curIndex restarts so the
            // first previewed page is row 0.
            this.curIndex = 0;
            int tmpCount = billDetaiDt.Rows.Count;
            LogisticsBillPrintPreviewForm frmLgsPrintPrw = new LogisticsBillPrintPreviewForm(pDoc, tmpCount);
            frmLgsPrintPrw.WindowState = FormWindowState.Normal;
            frmLgsPrintPrw.ShowDialog(this);
        }

        #endregion

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void txtRightOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts a single digit key or backspace (char 8); any other key is swallowed.
            if (!Regex.Match(e.KeyChar.ToString(), "^[0-9]*$").Success && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void txtDownOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit-or-backspace filter as the right offset box.
            if (!Regex.Match(e.KeyChar.ToString(), "^[0-9]*$").Success && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void robPrintSeparate_CheckedChanged(object sender, EventArgs e)
        {
            if (robPrintSeparate.Checked)
            {
                // One entry per order found in bill_order, keyed by its bill id; orders without a
                // bill row are left out. Example: four codes with one missing give 3 entries and
                // the label 分开打印 3 单.
                dicCombineEntList = new System.Collections.Generic.Dictionary<string, List<int>>();
                this.isCombine = false;
                this.lblMsg.Visible = false;
                for (int i = 0; i < orderCodes.Count; i++)
                {
                    var tempEntList = new DataUtil.Entity("bill_order").FindByWhere("ordercode={0}", orderCodes[i]);
                    Entity tempEnt = null;
                    if (tempEntList != null && tempEntList.Count > 0)
                    {
                        tempEnt = tempEntList[0];
                        List<int> entlist = new List<int>();
                        entlist.Add(tempEnt.GetInt("id"));//一次只进行一个订单的打印
                        dicCombineEntList.Add(tempEnt.GetString("id"), entlist);
                    }
                }
                robPrintSeparate.Text = "分开打印 " + dicCombineEntList.Count + " 单";
                robPrintCombine.Text = "合并打印";
                // Both counts follow the dictionary, so the number preview makes one number per
                // bill.
                actualBills = dicCombineEntList.Count;
                combinedBills =dicCombineEntList.Count;
                Preview();
            }


        }

        private void robPrintCombine_CheckedChanged(object sender, EventArgs e)
        {
            if (robPrintCombine.Checked)
            {
                dicCombineEntList = new System.Collections.Generic.Dictionary<string, List<int>>();
                this.isCombine = true;
                this.lblMsg.Visible = true;

                //设置合并前后的字典集合
                for (int i = 0; i < orderCodes.Count; i++)
                {
                    var tempEntList = new DataUtil.Entity("bill_order").FindByWhere("ordercode={0}", orderCodes[i]);
                    Entity tempEnt = null;
                    if (tempEntList != null && tempEntList.Count > 0)
                    {
                        tempEnt = tempEntList[0];
                        // The key joins buyer account, receiver name and street address with '&'.
                        // pDoc_PrintPage rebuilds the same string from each row to find the page's
                        // group.
                        string key = tempEnt.GetString("buyerAccount") + "&" + tempEnt.GetString("receivername") + "&" + tempEnt.GetString("receiverStreetAddress");
                        // Only the first order with a given key creates its entry, which then
                        // gathers every other order sharing that key. Example: codes X, Y, Z where
                        // X and Z match give an entry for X holding the ids of X and Z, plus one
                        // for Y, so 2 bills.
                        if (!dicCombineEntList.ContainsKey(key))
                        {
                            List<int> entlist = new List<int>();
                            entlist.Add(tempEnt.GetInt("id"));
                            // Members are the other orders with the same key. Each pass queries
                            // the database once per other order, so n orders cost about n² lookups.
                            for (int j = 0; j < orderCodes.Count; j++)
                            {
                                // Skips the order itself, compared by code text.
                                if (orderCodes[i].ToString() == orderCodes[j].ToString())
                                    continue;
                                var tempEntList2 = new DataUtil.Entity("bill_order").FindByWhere("ordercode={0}", orderCodes[j]);
                                Entity tempEnt2 = null;
                                if (tempEntList2 != null && tempEntList2.Count > 0)
                                {
                                    tempEnt2 = tempEntList2[0];
                                    if (key == tempEnt2.GetString("buyerAccount") + "&" + tempEnt2.GetString("receivername") + "&" + tempEnt2.GetString("receiverStreetAddress"))
                                    {
                                        entlist.Add(tempEnt2.GetInt("id"));
                                    }

                                }

                            }
                            dicCombineEntList.Add(key, entlist);
                        }
                    }
                }

                this.robPrintCombine.Text = "合并后打印 " + dicCombineEntList.Count + " 单";
                robPrintSeparate.Text = "分开打印";
                actualBills = dicCombineEntList.Count;
                combinedBills = dicCombineEntList.Count;
                Preview();
            }

        }

        private void txtLgstNum_TextChanged(object sender, EventArgs e)
        {
            // Any change to the start number or the increment regenerates the whole number list.
            Preview();
        }

        private void cobRude_SelectedIndexChanged(object sender, EventArgs e)
        {
            Preview();
        }

        private void cobTmpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored until AfterLoadTmp finishes binding; after that each selection reloads the
            // template's labels, background and courier.
            if (loadComplete)
            {
                DataSet ds = new DataSet();
                Exception ex = null;
                //获取模板的信息
                Controller.OnGetLogisticsTemplate(cobTmpList.Text, ref ds, ref ex);
                AfterGetLogisticsTemplate(ds, ex);
            }
        }

        public void AfterBindData(Entity ent, Exception ex)
        {
            // On success fills the per-page fields from the entity; on error shows the message and
            // closes the form.
            if (ex == null)
            {
                BindLogisticsBillDetail(ent);
            }
            else
            {
                MessageBox.Show("获取快递单信息出错" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
                return;
            }
        }

        public void AfterGetLogisticsTemplate(DataSet ds, Exception ex)
        {
            if (ex == null)
            {
                // No tables keeps the previous template. Otherwise Tables[0] row 0 is the template
                // header and Tables[1] its labels, and both must be present.
                if(ds.Tables.Count==0)return;
                imgPath =Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + ds.Tables[0].Rows[0]["backgroundImage"].ToString();
                imgWidth = int.Parse(ds.Tables[0].Rows[0]["width"].ToString());
                imgHeight = int.Parse(ds.Tables[0].Rows[0]["height"].ToString());
                tmpId = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                shipCompanyId = int.Parse(ds.Tables[0].Rows[0]["shipCompanyId"].ToString());
                shipCompanyName = ds.Tables[0].Rows[0]["companyName"].ToString();
                shipCompanyURL = ds.Tables[0].Rows[0]["url"].ToString();

                // dt now points at the new label table, used by the print checks and by
                // pDoc_PrintPage.
                dt = ds.Tables[1];
                // Fixed texts for 直接打印1 to 3 come from each label's remark; a template without
                // such a label keeps the earlier text.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["name"].ToString() == "直接打印1")
                    {
                        printOne = dt.Rows[i]["remark"].ToString();
                    }
                    else if (dt.Rows[i]["name"].ToString() == "直接打印2")
                    {
                        printTwo = dt.Rows[i]["remark"].ToString();
                    }
                    else if (dt.Rows[i]["name"].ToString() == "直接打印3")
                    {
                        printThree = dt.Rows[i]["remark"].ToString();
                    }                   
                }
            }
            else
            {
                MessageBox.Show("获取模板信息时出错，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

        }
        
        public void AfterLoadTmp(List<LogisticsTemplateDTO> lgstTmpDTO, Exception ex)
        {
            if (ex == null)
            {
                // Selection events raised during binding are ignored because loadComplete is still
                // false.
                cobTmpList.DataSource = lgstTmpDTO;
                cobTmpList.DisplayMember = "logisticsCode";
                cobTmpList.ValueMember = "ShipCompanyId";

                // From here on, changing the template selection reloads the template.
                loadComplete = true;

                OrderBatchPostPrdForm OrderPost = (OrderBatchPostPrdForm)this.Owner;
                string lctName = "batchLogisticsUcl";
                Control[] LgsUcls = OrderPost.Controls.Find(lctName, true);
                BatchLogisticsUCL newLgsUcl = LgsUcls[0] as BatchLogisticsUCL;
                // The owner's first bill number becomes the start number, cut to txtLgstNum's
                // 18-character limit; setting it refreshes the preview.
                TextBox txtLogisticsNo = (TextBox)newLgsUcl.Controls["txtLogisticsNo"];
                //批量物流编辑界面编辑模式不会自动的运单信息中的物流公司，运单号信息的同步

                txtLgstNum.Text = txtLogisticsNo.Text.Length > txtLgstNum.MaxLength ? txtLogisticsNo.Text.Substring(0, txtLgstNum.MaxLength) : txtLogisticsNo.Text;
                ComboBox cmbLogiCompanyChd = (ComboBox)newLgsUcl.Controls["cmbLogisticsCompanyChd"];
                
                // If the owner's first group has a courier selected, the template with that
                // ShipCompanyId is passed to FormUtil.SelectCobItem as text for selection in
                // cobTmpList.
                if (cmbLogiCompanyChd.SelectedValue != null)
                {
                    foreach (NetShop.Client.DTO.LogisticsTemplateDTO temp in lgstTmpDTO)
                    {
                        if (temp.ShipCompanyId == Convert.ToInt32(cmbLogiCompanyChd.SelectedValue.ToString()))
                        {
                            FormUtil.SelectCobItem(cobTmpList, cmbLogiCompanyChd.SelectedValue.ToString()); 
                        }
                    }                
                }
            }
            else
            {
                MessageBox.Show("绑定快递公司时出错，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
                return;
            }
        }

        public void AfterEditLogisticsDetail(Exception ex)
        {
        }

        private void myButton1_Click(object sender, EventArgs e)
        {
            // Opens the template editor for the selected template as a modal dialog, then reloads
            // that template so edits apply to the next print.
            LogisticsTemplateForm2 frmTmp = new LogisticsTemplateForm2(cobTmpList.Text);
            frmTmp.ShowDialog();

            DataSet ds = null;
            Exception exp = null;
            Controller.OnGetLogisticsTemplate(cobTmpList.Text, ref ds, ref exp);
            AfterGetLogisticsTemplate(ds, exp);
        }

        private void robTransverse_CheckedChanged(object sender, EventArgs e)
        {
            // Orientation takes effect at the next BeginPrint, for both print and preview.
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
