/*
 * Prints courier waybills for a set of orders through a grproLib report. A caller first passes
 * order rows to BindGrid, which joins their ids into orderIds, keeps the first non-empty receiver
 * values and loads a sender address. When the form opens, Load restores per-user settings;
 * checking a merge or separate radio button runs its handler, which groups the orders into
 * dicCombineEntList. Load then binds the template list, and picking a template sets the page and
 * loads the report layout. Print and preview call SaveDataToTempDataTable to rebuild billDetaiDt,
 * one row per bill, and the report pulls those rows through Report_FetchRecord.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop;
using NetShop.Common;
using NetShop.Controls;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using NetShopEngine;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using NetShop.OrderCommon;

namespace NetShop.Client
{
    public partial class OrdersLogisticsPrintForm : Form
    {
        /// <summary>
        /// Takes the sales platform and creates both controllers and the empty sender DTO before
        /// InitializeComponent, so every handler wired in the designer can use them. The Report
        /// field initializer has already run, so Report is not null when its FetchRecord event is
        /// hooked here.
        /// </summary>
        public OrdersLogisticsPrintForm(SysInfoEnum sysInfo)
        {
            // Keeps the platform as an int. btnPrint_Click compares it with SysInfoEnum.JD, and
            // btnChoose_Click passes it as a string to the address editor.
            this.sysId = (int)sysInfo;
            controller = new LogisiticsBillAdvancedPrintController();
            orderController = new OrderListController();
            dto = new DeliveryAddressDTO();
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            // Every time the report fetches records it runs Report_FetchRecord, which copies the
            // rows of billDetaiDt into it. The table must therefore be filled before Print or the
            // preview viewer runs.
            this.Report.FetchRecord += new grproLib.GRFetchRecordEventHandler(this.Report_FetchRecord);
        }
        /// <summary>
        /// Holds the template field table (table 1 of the data set) that AfterGetLogisticsTemplate
        /// stores. The block in SaveDataToTempDataTable declares its own local dt that hides this
        /// field.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// The table the report prints, with one row per bill. SaveDataToTempDataTable clears and
        /// rebuilds its columns and rows on every print or preview. If building fails, it is left
        /// with no rows.
        /// </summary>
        DataTable billDetaiDt = new DataTable();
        private bool loadComplete = false;
        //打印
        protected grproLib.GridppReport Report = new grproLib.GridppReportClass();
        private int imgWidth;
        private int imgHeight;
        private string strImagePath;
        private int tmpId;
        private string printName = string.Empty;
        private int shipCompanyId;
        private string shipCompanyName;
        private string shipCompanyURL;

        private int curIndex;
        private int combinedBills;
        private int totalBills;
        private int actualBills;
        private bool isCombine;
        private string[] billIds;
        private bool isPreview;
        private double marginLeft;
        private double marginTop;

        /// <summary>
        /// Id of the sender address, kept as a string. BindGrid sets it from the first order that
        /// has one, btnChoose_Click replaces it with the chosen address, and Int32.Parse requires
        /// it to be numeric.
        /// </summary>
        private string deliveryAddressId;
        /// <summary>
        /// Order ids joined with commas by BindGrid, e.g. "5,9". Load does nothing while this is
        /// null, so BindGrid must run before the form is shown.
        /// </summary>
        private string orderIds;
        private DataTable GetdtAddress;
        private string shopId;
        /// <summary>
        /// orderIds split on commas. The grouping handlers and btnChoose_Click loop over it, and
        /// String.Split always gives at least one element.
        /// </summary>
        private string[] orderID;
        private DeliveryAddressDTO dto;
        private int sysId;
        private string deliveryTime;
        private string buyerName;
        private string buyerAccount;
        private string receiverPhone;
        private string recMobile;
        private string receiverStreetAddress;
        private string buyerZip;
        private string buyerCity;
        private string sellerName;
        private string sellerPhone;
        private string sellerMobile;
        private string sellerShopName;
        private string deliveryAddress;
        private string deliveryCity;
        private string sellerZip;
        private string senderSingner;
        private string buyerCustom1;
        private string buyerCustom2;
        private string buyerCustom3;
        private string salerCustom1;
        private string salerCustom2;
        private string salerCustom3;
        private string staticInfo1;
        private string staticInfo2;
        private string staticInfo3;

        private string cobTmpListNo;
        private string txtLogisticsNo;
        private int logisticsCompanyId;
        private string notepad;
        private string billId;
        private string salerMemo;
        private string buyerMemo;
        /// <summary>
        /// Maps a group key to the order ids printed together. In merge mode the key is buyer
        /// account, receiver name and street address joined by "&amp;". In separate mode it is the
        /// order id itself, with one id per list. The radio button handlers rebuild it, and
        /// SaveDataToTempDataTable reads it.
        /// </summary>
        Dictionary<string, List<int>> dicCombineEntList;
        /// <summary>
        /// Product lines gathered while the print table is built. SaveDataToTempDataTable clears it
        /// on each run before refilling it.
        /// </summary>
        private List<LoginsiticsBillProDTO> proItems = new List<LoginsiticsBillProDTO>();
        private LogisiticsBillAdvancedPrintController controller;
        private OrderListController orderController;
        /// <summary>
        /// Id of the template selected in cobTmpList, set by cobTmpList_SelectedIndexChanged.
        /// SaveDataToTempDataTable uses it to fetch which product fields to show and the static
        /// text.
        /// </summary>
        private int shipTemlateId;
        private void Report_FetchRecord()
        {
            // Applies the orientation again on every fetch, from whichever radio button is checked
            // at that moment. A change made after the template was picked still reaches the
            // printout.
            if (robTransverse.Checked)
            {
                Report.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoLandscape;
            }
            else
            {
                Report.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoPortrait;
            }
            // Hands the current contents of billDetaiDt to the report. Whatever
            // SaveDataToTempDataTable built last is what gets printed.
            GridReportUtil.FillRecordToReport(
                Report, billDetaiDt);
        }
        private void OrdersLogisticsPrintForm_Load(object sender, EventArgs e)
        {
            #region 初始化
            // With no orders passed in through BindGrid, the form opens without loading settings
            // or templates, and orderID stays null.
            if (this.orderIds == null)
            {
                return;
            }
            // Split always gives at least one element. An orderIds value of "5,9" becomes two ids,
            // so totalBills becomes 2.
            this.orderID = this.orderIds.Split(',');//订单多选后的明细
            // Start values only. The radio button handlers replace combinedBills and actualBills
            // with the group count once a mode is checked below.
            this.combinedBills = 1;
            this.totalBills = orderID.Length;
            this.actualBills = this.combinedBills;
            this.isCombine = true;
            // Each setting is read per user under the NetShopClient / ExpressPrint section.
            // SaveDataToUserConfig writes back the same keys, so the key names on both sides must
            // stay matched.
            string userPrinter = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Printer", "", LoginOnLine.CurLoginUser.UserName.Trim());
            // With no saved printer, the box shows the report's current printer name, or "" if it
            // has none. With a saved name, only the text box is set here, and the report takes
            // that name in SaveDataToUserConfig when Print runs.
            if (string.IsNullOrEmpty(userPrinter))
            {
                this.txtPrinter.Text = string.IsNullOrEmpty(this.Report.Printer.PrinterName) ? "" : this.Report.Printer.PrinterName;
                this.Report.Printer.PrinterName = this.txtPrinter.Text;
            }
            else
            {
                this.txtPrinter.Text = userPrinter;
            }
            // The value saved under LeftOffSet goes into the right-offset box and TopOffSet goes
            // into the down-offset box. SaveDataToUserConfig writes them back the same way.
            string userMarginLeft = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "LeftOffSet", "0", LoginOnLine.CurLoginUser.UserName.Trim());
            if (string.IsNullOrEmpty(userMarginLeft))
            {
                this.txtRightOffset.Text = "0";
            }
            else
            {
                this.txtRightOffset.Text = userMarginLeft;
            }
            string userMarginTop = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "TopOffSet", "0", LoginOnLine.CurLoginUser.UserName.Trim());
            if (string.IsNullOrEmpty(userMarginTop))
            {
                this.txtDownOffset.Text = "0";
            }
            else
            {
                this.txtDownOffset.Text = userMarginTop;
            }
            // Neither merge radio button is checked in the designer, so checking one here raises
            // its CheckedChanged handler. That handler builds dicCombineEntList, which printing
            // needs. A missing or empty value falls back to merge mode.
            string isCombine = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "MergePrint", "true", LoginOnLine.CurLoginUser.UserName.Trim());
            if (!string.IsNullOrEmpty(isCombine))
            {
                if (DataConvert.ToBoolean(isCombine))
                {
                    this.isCombine = true;
                    this.robPrintCombine.Checked = true;
                }
                else
                {
                    this.isCombine = false;
                    this.robPrintSeparate.Checked = true;
                }
            }
            else
            {
                this.isCombine = true;
                this.robPrintCombine.Checked = true;
            }
            // Only a value equal to "horizontal", ignoring case, selects landscape. Any other
            // non-empty value, such as the "Vertical" that SaveDataToUserConfig writes, selects
            // portrait.
            string isTransverse = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Direction", "Horizontal", LoginOnLine.CurLoginUser.UserName.Trim());
            if (!string.IsNullOrEmpty(isTransverse))
            {
                if (isTransverse.ToLower() == "horizontal")
                {
                    this.robTransverse.Checked = true;
                }
                else
                {
                    this.robLongitudinal.Checked = true;
                }
            }
            else
            {
                this.robTransverse.Checked = true;
            }
            #endregion

            // Loads the template list last. Binding it selects a template, which runs
            // cobTmpList_SelectedIndexChanged and sets up the report page.
            List<LogisticsTemplateDTO> listLogTemp = new List<LogisticsTemplateDTO>();
            Exception exLogTemp = null;
            controller.OnGetLgstTmpDTO(ref listLogTemp, ref exLogTemp);
            this.AfterLoadTmp(listLogTemp, exLogTemp);

        }

        /// <summary>
        /// Collects what the form needs from the chosen order rows, then loads the sender address.
        /// Each call appends its ids to orderIds, so calling it twice adds the same ids again. The
        /// other fields keep the value from the first row where the column was non-empty.
        /// </summary>
        internal void BindGrid(List<DataRow> rows)
        {
            if (rows == null)
            {
                return;
            }
            int entId;
            int sendAddId;
            foreach (DataRow dr in rows)
            {
                // The direct cast needs the id column to hold a boxed int. Any other type throws
                // InvalidCastException.
                entId = (int)dr["id"];
                // Only the first order whose stored address id is positive sets the sender
                // address. Later rows keep that value.
                if (string.IsNullOrEmpty(deliveryAddressId))
                {
                    sendAddId = orderController.GetDeliveryAddressIdById(entId);
                    if (sendAddId > 0)
                    {
                        deliveryAddressId = sendAddId.ToString();
                    }
                }
                // The carrier comes from the controller lookup for the first order while
                // logisticsCompanyId is still 0. AfterLoadTmp then uses it to preselect a matching
                // template.
                if (logisticsCompanyId == 0)
                {
                    int shipCompanyId = DataConvert.ToInt(dr["logisticsCompanyId"]);
                    this.logisticsCompanyId = controller.GetShipCompanyIdByOrderId(entId);
                }
                if (string.IsNullOrEmpty(shopId))
                {
                    shopId = dr["shopId"].ToString();
                }
                // Builds the comma list in row order. Rows with ids 5 and then 9 give "5" and then
                // "5,9".
                if (string.IsNullOrEmpty(orderIds))
                {
                    orderIds = entId.ToString();
                }
                else
                {
                    orderIds = orderIds + "," + entId.ToString();
                }

                // The receiver fields below each keep the first non-empty value across the rows. A
                // later order with a different receiver does not change them.
                if (string.IsNullOrEmpty(deliveryTime))
                {
                    deliveryTime = dr["deliveryTime"].ToString();
                }
                if (string.IsNullOrEmpty(buyerName))
                {
                    buyerName = dr["receiverName"].ToString();
                }
                if (string.IsNullOrEmpty(buyerAccount))
                {
                    buyerAccount = dr["buyerAccount"].ToString();
                }
                if (string.IsNullOrEmpty(receiverPhone))
                {
                    receiverPhone = dr["receiverPhone"].ToString();
                }
                if (string.IsNullOrEmpty(recMobile))
                {
                    recMobile = dr["receiverMobile"].ToString();
                }
                if (string.IsNullOrEmpty(receiverStreetAddress))
                {
                    receiverStreetAddress = dr["receiverStreetAddress"].ToString();
                }
                if (string.IsNullOrEmpty(buyerZip))
                {
                    buyerZip = dr["receiverZip"].ToString();
                }
                if (string.IsNullOrEmpty(buyerCity))
                {
                    buyerCity = dr["receiverDistrict"].ToString();
                }
            }

            // The address is looked up with the id and shop found above. Either may still be null
            // or empty if no row supplied one. The result and any error go to
            // AfterGetDeliveryAddress.
            DataTable dtAddress = null;//获取发货地址
            Exception ex = null;
            controller.OnGetDeliveryAddress(deliveryAddressId, shopId, ref dtAddress, ref ex);
            this.AfterGetDeliveryAddress(dtAddress, ex);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Checks the sender text, saves the settings, rebuilds the print table and prints only if
        /// at least one row was built. The same settings are saved even when the table turns out
        /// empty.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.billDetaiDt == null)
            {
                return;
            }
            // Orders for the JD platform may print without sender information. Every other
            // platform must have the sender box filled by AfterGetDeliveryAddress or
            // btnChoose_Click.
            if (sysId != (int)SysInfoEnum.JD && string.IsNullOrEmpty(this.tbBatchPost.Text))
            {
                MessageBox.Show("发货人信息不能为空，请选择发货人信息", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Saving runs first, which also gives the report the printer name shown in txtPrinter
            // before Print runs.
            SaveDataToUserConfig();
            SaveDataToTempDataTable();
            // SaveDataToTempDataTable clears the rows when building fails, so a failed build
            // prints nothing.
            if (this.billDetaiDt.Rows.Count == 0)
            {
                return;
            }
            this.Report.Print(false);
        }
        /// <summary>
        /// Rebuilds the print table and shows it in a modal viewer. Unlike Print, it skips the
        /// sender check and does not save settings.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            // orderID and dicCombineEntList must already exist. They are set when Load ran with
            // orders, and an error inside the build is caught there and leaves the table empty.
            SaveDataToTempDataTable();
            if (this.billDetaiDt.Rows.Count == 0)
            {
                return;
            }
            ReportPrintViewer viewer = new ReportPrintViewer();
            viewer.AttachReport(this.Report);
            viewer.ShowDialog();
        }
        /// <summary>
        /// 设置打印机
        /// </summary>
        private void btnSetPrinter_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog changes nothing. OK sets the printer name on both the report
            // and the text box, and SaveDataToUserConfig stores the text box value on the next
            // print.
            PrintDialog printDialog = new PrintDialog();
            DialogResult printDialogResult = printDialog.ShowDialog();
            if (printDialogResult == DialogResult.OK)
            {
                this.Report.Printer.PrinterName = printDialog.PrinterSettings.PrinterName;
                this.txtPrinter.Text = printDialog.PrinterSettings.PrinterName;
            }
        }
        /// <summary>
        /// Opens the sender address editor and copies its result into the sender fields and the
        /// summary box. With OK, the chosen address is also written to every selected order. On any
        /// other result the editor's Tag is still applied, but only to this form.
        /// </summary>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            // A missing address id is sent as 0 so that Int32.Parse has a number. shopId must
            // already be set by BindGrid, because Int32.Parse throws on null or non-numeric text.
            if (this.deliveryAddressId == null)
            {
                deliveryAddressId = "0";
            }
            string s = sysId.ToString();
            EditDeliveryAddressFrom editDeliveryAddressFrom = new EditDeliveryAddressFrom(Int32.Parse(this.deliveryAddressId), Int32.Parse(this.shopId), s);
            if (editDeliveryAddressFrom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The editor returns its address through Tag. If it is null the summary box is
                // cleared, and btnPrint_Click will then refuse to print for non-JD platforms.
                dto = editDeliveryAddressFrom.Tag as DeliveryAddressDTO;
                editDeliveryAddressFrom.Close();
                if (dto == null)
                {
                    this.tbBatchPost.Text = null;
                    return;
                }
                this.sellerName = dto.Contact;
                this.senderSingner = dto.DeliveryName;
                this.deliveryAddress = dto.StreetAddress;
                this.sellerZip = dto.Zip;
                this.sellerPhone = dto.Telephone;
                this.sellerMobile = dto.Mobile;
                this.sellerShopName = dto.CompanyName;
                salerCustom1 = dto.Custom1;
                salerCustom2 = dto.Custom2;
                salerCustom3 = dto.Custom3;
                this.deliveryCity = dto.Address;
                deliveryAddressId = DataConvert.ToString(dto.ID);
                // Writes the same three-line summary (name and area, phones and zip, street) that
                // AfterGetDeliveryAddress writes.
                this.tbBatchPost.Text = "姓名：" + sellerName + "        所在地区：" + deliveryCity + "\r\n" +
                    "电话：" + sellerPhone + "        手机：" + sellerMobile + "      邮编：" + sellerZip + "\r\n" +
                    "详细地址：" + deliveryAddress;
                LogisiticsBillDetailDTO entDTO = new LogisiticsBillDetailDTO();
                // The address saved on each order is the region, a space and the street, followed
                // by zip, contact, phone and mobile, all joined by commas.
                string senderAddress = dto.Address + " " + dto.StreetAddress + "," + sellerZip + "," +
                    sellerName + "," + sellerPhone + "," + sellerMobile;
                entDTO.senderAddress = senderAddress;
                entDTO.deliveryAddressId = DataConvert.ToInt(dto.ID);
                // One DTO is reused for all orders, with only its id changing, so every order gets
                // the same sender text and address id.
                foreach (string id in orderID)
                {
                    entDTO.id = DataConvert.ToInt(id);
                    Exception onEditLogisticsDetailEx = null;
                    controller.OnEditLogisticsDetail(entDTO, ref onEditLogisticsDetailEx);
                }
            }
            else
            {
                // This branch fills the same fields as the OK branch except senderSingner, and
                // saves nothing to the orders.
                dto = editDeliveryAddressFrom.Tag as DeliveryAddressDTO;
                editDeliveryAddressFrom.Close();
                if (dto == null)
                {
                    this.tbBatchPost.Text = null;
                    return;
                }
                this.sellerName = dto.Contact;
                this.deliveryAddress = dto.StreetAddress;
                this.sellerZip = dto.Zip;
                this.sellerPhone = dto.Telephone;
                this.sellerMobile = dto.Mobile;
                this.sellerShopName = dto.CompanyName;
                salerCustom1 = dto.Custom1;
                salerCustom2 = dto.Custom2;
                salerCustom3 = dto.Custom3;
                this.deliveryCity = dto.Address;
                deliveryAddressId = DataConvert.ToString(dto.ID);
                this.deliveryCity = dto.Address;
                this.tbBatchPost.Text = "姓名：" + sellerName + "        所在地区：" + deliveryCity + "\r\n" +
                    "电话：" + sellerPhone + "        手机：" + sellerMobile + "      邮编：" + sellerZip + "\r\n" +
                    "详细地址：" + deliveryAddress;
            }
        }
        /// <summary>
        /// Opens template management for the selected template, then reloads and rebinds the list
        /// and tries to reselect the same template. A message is shown if nothing is selected.
        /// </summary>
        private void myButton1_Click(object sender, EventArgs e)
        {
            string selectedTmpValue = String.Empty;
            if (this.cobTmpList.SelectedIndex >= 0)
            {
                // Keeps the previous template id, since rebinding the data source below resets the
                // selection.
                selectedTmpValue = this.cobTmpList.SelectedValue.ToString();
                LogisticsTemplateForm2 logiForm = new LogisticsTemplateForm2(this.cobTmpList.Text);
                logiForm.ShowDialog();
                List<LogisticsTemplateDTO> dtoList = new List<LogisticsTemplateDTO>();
                Exception ex = null;
                // The list is fetched again because the management dialog may have added, changed
                // or removed templates.
                controller.OnGetLgstTmpDTO(ref dtoList, ref ex);
                this.cobTmpList.DataSource = dtoList;
                this.cobTmpList.DisplayMember = "LogisticsCode";
                this.cobTmpList.ValueMember = "LogisticsId";
                if (dtoList != null && dtoList.Count > 0)
                {
                    this.cobTmpList.SelectedIndex = 0;
                    // Searches the new items for the saved id and selects it. If it is gone, index
                    // 0, set just above, stays selected.
                    for (int i = 0; i < this.cobTmpList.Items.Count; i++)
                    {
                        LogisticsTemplateDTO dto = this.cobTmpList.Items[i] as LogisticsTemplateDTO;
                        if (dto.LogisticsId == DataConvert.ToInt(selectedTmpValue))
                        {
                            this.cobTmpList.SelectedIndex = i;
                            break;
                        }
                    }
                    if (this.cobTmpList.SelectedIndex < 0)
                    {
                        if (this.cobTmpList.Items.Count > 0)
                        {
                            this.cobTmpList.SelectedIndex = 0;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("请先选择快递单模版");
            }
        }
        /// <summary>
        /// 保存页面数据到UserConfig表
        /// </summary>
        private void SaveDataToUserConfig()
        {
            // Writes printer, offsets, merge mode, direction and template in one transaction, so
            // the six values are saved together or not at all. On failure the transaction is
            // rolled back and a message is shown, but the printer name is still applied to the
            // report below.
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            try
            {
                helper.BeginTransaction();
                UserConfig.SetUserConfig(helper,
                    "NetShopClient", "ExpressPrint", "Printer", this.txtPrinter.Text.Trim());
                UserConfig.SetUserConfig(helper,
                    "NetShopClient", "ExpressPrint", "LeftOffSet", this.txtRightOffset.Text.Trim());
                UserConfig.SetUserConfig(helper,
                    "NetShopClient", "ExpressPrint", "TopOffSet", this.txtDownOffset.Text.Trim());
                UserConfig.SetUserConfig(helper,
                    "NetShopClient", "ExpressPrint", "MergePrint", this.robPrintCombine.Checked.ToString());
                // Stores "Horizontal" or "Vertical". Load reads back only whether the value equals
                // "horizontal", ignoring case.
                UserConfig.SetUserConfig(helper,
                    "NetShopClient", "ExpressPrint", "Direction", this.robTransverse.Checked ? "Horizontal" : "Vertical");
                // SelectedValue is null when no template is selected. ToString then throws, which
                // rolls back all six settings.
                UserConfig.SetUserConfig(helper,
                    "NetShopClient", "ExpressPrint", "Template", this.cobTmpList.SelectedValue.ToString());
                helper.Commit();
            }
            catch (Exception ex)
            {
                helper.Rollback();
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Runs whether or not saving succeeded, so the printer shown in the box is always the
            // one the next print uses.
            if (this.Report != null)
            {
                this.Report.Printer.PrinterName = this.txtPrinter.Text.Trim();
            }
        }
        /// <summary>
        /// 获取物流模板信息
        /// </summary>
        public void AfterGetLogisticsTemplate(DataSet ds, Exception ex)
        {
            // Reads template data from a data set. Table 0 row 0 holds the layout path, size, ids,
            // carrier name and URL, and table 1 lists the template's fields. When any tables
            // exist, the code needs at least two, a first row in table 0 and whole numbers in the
            // parsed columns, or it throws.
            if (ex == null)
            {
                if (ds.Tables.Count != 0)
                {
                    // The path is the app directory joined directly to the stored value, so the
                    // stored value must carry any separator the path needs.
                    this.strImagePath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + ds.Tables[0].Rows[0]["backgroundImage"].ToString();//模板图片
                    this.imgWidth = int.Parse(ds.Tables[0].Rows[0]["width"].ToString());
                    this.imgHeight = int.Parse(ds.Tables[0].Rows[0]["height"].ToString());
                    this.tmpId = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                    this.shipCompanyId = int.Parse(ds.Tables[0].Rows[0]["shipCompanyId"].ToString());
                    this.shipCompanyName = ds.Tables[0].Rows[0]["companyName"].ToString();
                    this.shipCompanyURL = ds.Tables[0].Rows[0]["url"].ToString();

                    this.dt = ds.Tables[1];

                    // Picks the remark of the three fields whose names match exactly. A name that
                    // appears more than once keeps the last remark.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["name"].ToString() == "直接打印内容1")
                        {
                            this.staticInfo1 = dt.Rows[i]["remark"].ToString();
                        }
                        else if (dt.Rows[i]["name"].ToString() == "直接打印内容2")
                        {
                            this.staticInfo2 = dt.Rows[i]["remark"].ToString();
                        }
                        else if (dt.Rows[i]["name"].ToString() == "直接打印内容3")
                        {
                            this.staticInfo3 = dt.Rows[i]["remark"].ToString();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("获取模板信息时出错，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 获取发货地址
        /// </summary>
        public void AfterGetDeliveryAddress(DataTable dtAddress, Exception ex)
        {
            // Fills the sender fields from the address table and shows them in the summary box.
            // The table is kept even when an error came with it. On error only a message is shown
            // and the box keeps its old text.
            this.GetdtAddress = dtAddress;
            if (ex == null)
            {
                if (dtAddress != null && dtAddress.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtAddress.Rows)//3.取出启用的发货地址信息
                    {
                        // Every row flagged default overwrites the sender fields, so if several
                        // rows are flagged, the last one wins.
                        if (DataConvert.ToBoolean(dr["isDefault"]) == true)
                        {

                            this.sellerName = dr["contact"].ToString();
                            this.senderSingner = dr["deliveryName"].ToString();
                            this.deliveryAddress = dr["streetAddress"].ToString();
                            this.sellerZip = dr["zip"].ToString();
                            this.sellerPhone = dr["telephone"].ToString();
                            this.sellerMobile = dr["mobile"].ToString();
                            sellerShopName = dr["companyName"].ToString();
                            salerCustom1 =DataConvert.ToString(dr["custom1"]);
                            salerCustom2 = DataConvert.ToString(dr["custom2"]);
                            salerCustom3 = DataConvert.ToString(dr["custom3"]);
                            // The area is province, city and district, each separated by two
                            // spaces. It is at least four spaces long even when all three are
                            // empty, so once any default row was read, the fallback below is
                            // skipped.
                            this.deliveryCity = dr["p"].ToString() + "  " + dr["c"].ToString() + "  " + dr["d"].ToString();

                        }

                    }
                    // Only when no default row filled the name, street and area does the first row
                    // become the sender. Even then it fills only fields that are still empty,
                    // except the signer, which is always taken from the first row.
                    if (string.IsNullOrEmpty(this.sellerName) && string.IsNullOrEmpty(this.deliveryAddress) && string.IsNullOrEmpty(this.deliveryCity))
                    {
                        DataRow dr = dtAddress.Rows[0];
                        if (string.IsNullOrEmpty(this.sellerName))
                        {
                            this.sellerName = dr["contact"].ToString();
                        }
                            this.senderSingner = dr["deliveryName"].ToString();
                        if (string.IsNullOrEmpty(this.deliveryAddress))
                        {
                            this.deliveryAddress = dr["streetAddress"].ToString();
                        }
                        if (string.IsNullOrEmpty(this.sellerZip))
                        {
                            this.sellerZip = dr["zip"].ToString();
                        }
                        if (string.IsNullOrEmpty(this.sellerPhone))
                        {
                            this.sellerPhone = dr["telephone"].ToString();
                        }
                        if (string.IsNullOrEmpty(this.sellerMobile))
                        {
                            this.sellerMobile = dr["mobile"].ToString();
                        }
                        if (string.IsNullOrEmpty(sellerShopName))
                        {
                            sellerShopName = dr["companyName"].ToString();
                        }
                        if (string.IsNullOrEmpty(this.deliveryCity))
                        {
                            this.deliveryCity = dr["p"].ToString() + "  " + dr["c"].ToString() + "  " + dr["d"].ToString();
                        }
                        if (string.IsNullOrEmpty(salerCustom1))
                        {
                            salerCustom1 = DataConvert.ToString(dr["custom1"]);
                        }
                        if (string.IsNullOrEmpty(salerCustom2))
                        {
                            salerCustom2 = DataConvert.ToString(dr["custom2"]);
                        }
                        if (string.IsNullOrEmpty(salerCustom3))
                        {
                            salerCustom3 = DataConvert.ToString(dr["custom3"]);
                        }
                    }
                    this.tbBatchPost.Text = "姓名：" + sellerName + "        所在地区：" + deliveryCity + "\r\n" +
                        "电话：" + sellerPhone + "        手机：" + sellerMobile + "      邮编：" + sellerZip + "\r\n" +
                        "详细地址：" + deliveryAddress;
                }
                else
                {
                    // An empty result clears the summary box, so non-JD printing will ask for a
                    // sender to be chosen.
                    this.tbBatchPost.Text = "";
                }
            }
            else
            {
                MessageBox.Show("获取发货地址出错！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        //保存数据至临时表
        private void SaveDataToTempDataTable()
        {
            // Builds billDetaiDt from dicCombineEntList: one row per order in separate mode, or
            // one row per group in merge mode. Sender values come from the form's fields and
            // receiver values come from the first order. Then the template's static text is added
            // to every row. Any exception clears the rows, so callers print nothing.
            try
            {
                // Columns are removed and added again on every call. Each one is created as a
                // string column, so the report always sees the same 32 column names.
                this.billDetaiDt.Columns.Clear();
                this.billDetaiDt.Rows.Clear();
                this.billDetaiDt.Columns.Add("receiverName");
                this.billDetaiDt.Columns.Add("receiverAddress");
                this.billDetaiDt.Columns.Add("receiverCompanyName");
                this.billDetaiDt.Columns.Add("receiverPhone");
                this.billDetaiDt.Columns.Add("receiverMobile");
                this.billDetaiDt.Columns.Add("receiverZip");
                this.billDetaiDt.Columns.Add("receiverCity");
                this.billDetaiDt.Columns.Add("buyerAccount");
                this.billDetaiDt.Columns.Add("buyerCustom1");
                this.billDetaiDt.Columns.Add("buyerCustom2");
                this.billDetaiDt.Columns.Add("buyerCustom3");
                this.billDetaiDt.Columns.Add("senderName");
                this.billDetaiDt.Columns.Add("senderPhone");
                this.billDetaiDt.Columns.Add("senderMobile");
                this.billDetaiDt.Columns.Add("senderCompanyName");
                this.billDetaiDt.Columns.Add("senderAddress");
                this.billDetaiDt.Columns.Add("senderZip");
                this.billDetaiDt.Columns.Add("startCity");
                this.billDetaiDt.Columns.Add("sendDate");
                this.billDetaiDt.Columns.Add("senderSingner");
                this.billDetaiDt.Columns.Add("salerCustom1");
                this.billDetaiDt.Columns.Add("salerCustom2");
                this.billDetaiDt.Columns.Add("salerCustom3");
                this.billDetaiDt.Columns.Add("staticInfo1");
                this.billDetaiDt.Columns.Add("staticInfo2");
                this.billDetaiDt.Columns.Add("staticInfo3");
                this.billDetaiDt.Columns.Add("salerMemo");
                this.billDetaiDt.Columns.Add("buyerMemo");
                this.billDetaiDt.Columns.Add("notepad");
                this.billDetaiDt.Columns.Add("billId");
                this.billDetaiDt.Columns.Add("billNo");
                this.billDetaiDt.Columns.Add("itemInfo");
                // These flags control which product fields are added to itemInfo, and they are
                // fetched for the template currently selected.
                LoginsiticsLabelShowDTO lslDto = controller.LableGetShow(shipTemlateId);
                    // Split never returns an empty array, so this branch is taken whenever
                    // isCombine is false. Separate mode puts one id in each group.
                    if (orderID.Length >= 1 && !isCombine)//不合并打印
                    {
                        if (proItems != null)
                        {
                            proItems.Clear();
                        }
                        foreach (string key in dicCombineEntList.Keys)
                        {
                            foreach (int id in dicCombineEntList[key])
                            {
                                LogisiticsBillDetailDTO entDTO = new LogisiticsBillDetailDTO();
                                // The row is added before the order is looked up. If the order is
                                // missing, the row stays empty and the break moves on to the next
                                // group.
                                this.billDetaiDt.Rows.Add();
                                Entity ent = new Entity("bill_order").FindByKey(id);
                                if (ent == null)
                                {
                                    break;
                                }
                                int lastIndex = this.billDetaiDt.Rows.Count - 1;
                                this.billDetaiDt.Rows[lastIndex]["billId"] = id.ToString();
                                this.billDetaiDt.Rows[lastIndex]["billNo"] = ent.GetString("orderCode");
                                this.billDetaiDt.Rows[lastIndex]["receiverName"] = ent.GetString("receiverName");
                                this.billDetaiDt.Rows[lastIndex]["receiverAddress"] = ent.GetString("receiverStreetAddress");
                                this.billDetaiDt.Rows[lastIndex]["receiverPhone"] = ent.GetString("receiverPhone");
                                this.billDetaiDt.Rows[lastIndex]["receiverMobile"] = ent.GetString("receiverMobile");
                                this.billDetaiDt.Rows[lastIndex]["receiverZip"] = ent.GetString("receiverZip");
                                this.billDetaiDt.Rows[lastIndex]["receiverCompanyName"] = "";
                                this.billDetaiDt.Rows[lastIndex]["receiverCity"] = ent.GetString("receiverDistrict");
                                this.billDetaiDt.Rows[lastIndex]["buyerAccount"] = ent.GetString("buyerAccount");
                                //买家自定义数据
                                if (ent != null)
                                {
                                    this.billDetaiDt.Rows[lastIndex]["buyerCustom1"] = ent.GetString("buyerCustom1");
                                    this.billDetaiDt.Rows[lastIndex]["buyerCustom2"] = ent.GetString("buyerCustom2");
                                    this.billDetaiDt.Rows[lastIndex]["buyerCustom3"] = ent.GetString("buyerCustom3");

                                }

                                #region 商家


                                this.billDetaiDt.Rows[lastIndex]["senderName"] = sellerName;
                                this.billDetaiDt.Rows[lastIndex]["senderPhone"] = sellerPhone;
                                this.billDetaiDt.Rows[lastIndex]["senderMobile"] = sellerMobile;
                                this.billDetaiDt.Rows[lastIndex]["senderCompanyName"] = sellerShopName;
                                this.billDetaiDt.Rows[lastIndex]["senderAddress"] = deliveryAddress;
                                this.billDetaiDt.Rows[lastIndex]["senderZip"] = sellerZip;
                                this.billDetaiDt.Rows[lastIndex]["startCity"] = deliveryCity;
                                this.billDetaiDt.Rows[lastIndex]["sendDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                this.billDetaiDt.Rows[lastIndex]["senderSingner"] = senderSingner;
                                this.billDetaiDt.Rows[lastIndex]["salerCustom1"] = salerCustom1;
                                this.billDetaiDt.Rows[lastIndex]["salerCustom2"] = salerCustom2;
                                this.billDetaiDt.Rows[lastIndex]["salerCustom3"] = salerCustom3;

                                this.billDetaiDt.Rows[lastIndex]["buyerMemo"] = ent.GetString("buyerMessage");//买家备注
                                this.billDetaiDt.Rows[lastIndex]["salerMemo"] = ent.GetString("sellerMessage");//卖家备注

                                this.billDetaiDt.Rows[lastIndex]["notepad"] = ent.GetString("buyerMemo");

                                #endregion
                                // Every product line is kept in proItems, and the same lines are
                                // also turned into the itemInfo text.
                                DataTable itemDataTable = orderController.GetBillOrderPros(ent.GetString("orderCode"));
                                foreach (DataRow dr in itemDataTable.Rows)
                                {
                                    LoginsiticsBillProDTO proDTO = new LoginsiticsBillProDTO();
                                    proDTO.proCode = DataConvert.ToString(dr["code"]);
                                    proDTO.proName = DataConvert.ToString(dr["productname"]);
                                    proDTO.proNums = DataConvert.ToString(dr["nums"]);
                                    proDTO.proSellProperty = DataConvert.ToString(dr["productsellproperty"]);
                                    proDTO.proShortName = DataConvert.ToString(dr["shorttitle"]);
                                    proDTO.id = DataConvert.ToString(dr["id"]);
                                    proDTO.billId = DataConvert.ToString(dr["bill_order_id"]);
                                    this.proItems.Add(proDTO);
                                }
                                int proItemNums = 0;
                                foreach (DataRow item in itemDataTable.Rows)
                                {
                                    // Each product adds its enabled fields, each followed by "/",
                                    // then the trailing slash is trimmed and a newline added. With
                                    // name and code on, products "Pen", "P01" and "Ink", "I02"
                                    // give "Pen/P01" and "Ink/I02" on two lines.
                                    if (lslDto.proNameIsShow)
                                    {
                                        this.billDetaiDt.Rows[lastIndex]["itemInfo"] +=
                                            DataConvert.ToString(item["productname"]) + "/";
                                    }
                                    if (lslDto.proShortNameIsShow)
                                    {
                                        this.billDetaiDt.Rows[lastIndex]["itemInfo"] +=
                                            DataConvert.ToString(item["shorttitle"]) + "/";
                                    }
                                    if (lslDto.proCodeIsShow)
                                    {
                                        this.billDetaiDt.Rows[lastIndex]["itemInfo"] +=
                                            DataConvert.ToString(item["code"]) + "/";
                                    }
                                    if (lslDto.ProSellPropertyIsShow)
                                    {
                                        this.billDetaiDt.Rows[lastIndex]["itemInfo"] +=
                                            DataConvert.ToString(item["productsellproperty"]) + "/";
                                    }
                                    if (lslDto.proNumsIsShow)
                                    {
                                        proItemNums += DataConvert.ToInt(item["nums"]);
                                    }
                                    // Trim('/') runs on the whole text built so far, so a slash at
                                    // the very start of itemInfo is removed too. Earlier lines end
                                    // in a newline and keep their slashes.
                                    this.billDetaiDt.Rows[lastIndex]["itemInfo"] =
                                        this.billDetaiDt.Rows[lastIndex]["itemInfo"].ToString().Trim('/') + Environment.NewLine;
                                }
                                // The total line is added only when quantities are shown and add
                                // up to more than 0. Quantities 1 and 3 give a total of 4 after
                                // the product lines.
                                if (proItemNums > 0)
                                {
                                    this.billDetaiDt.Rows[lastIndex]["itemInfo"] +=
                                        "总计：" + proItemNums.ToString() + "件";
                                }
                            }
                        }
                    }
                    else//合并打印
                    {
                        // Merge mode prints one row per group. The order that created the group
                        // supplies the receiver, buyer, memo and bill number. The products of all
                        // orders in the group are listed together.
                        if (proItems != null)
                        {
                            proItems.Clear();
                        }
                        foreach (string key in dicCombineEntList.Keys)
                        {
                            LogisiticsBillDetailDTO entDTO = new LogisiticsBillDetailDTO();
                            this.billDetaiDt.Rows.Add();
                            // A group whose first order is missing ends the whole build with a
                            // return. The rows built so far stay, and the static text is not
                            // added.
                            Entity ent = new Entity("bill_order").FindByKey(dicCombineEntList[key][0].ToString());
                            if (ent == null)
                            {
                                return;
                            }
                            int lastIndex = this.billDetaiDt.Rows.Count - 1;
                            this.billDetaiDt.Rows[lastIndex]["billId"] = ent.GetString("id");
                            this.billDetaiDt.Rows[lastIndex]["billNo"] = ent.GetString("orderCode");
                            this.billDetaiDt.Rows[lastIndex]["receiverName"] = ent.GetString("receiverName");
                            this.billDetaiDt.Rows[lastIndex]["receiverAddress"] = ent.GetString("receiverStreetAddress");
                            this.billDetaiDt.Rows[lastIndex]["receiverPhone"] = ent.GetString("receiverPhone");
                            this.billDetaiDt.Rows[lastIndex]["receiverMobile"] = ent.GetString("receiverMobile");
                            this.billDetaiDt.Rows[lastIndex]["receiverZip"] = ent.GetString("receiverZip");
                            this.billDetaiDt.Rows[lastIndex]["receiverCompanyName"] = "";
                            this.billDetaiDt.Rows[lastIndex]["receiverCity"] = ent.GetString("receiverDistrict");
                            this.billDetaiDt.Rows[lastIndex]["buyerAccount"] = ent.GetString("buyerAccount");
                            //买家自定义数据
                            if (ent != null)
                            {
                                // The new row starts empty, so each buyer custom value is just the
                                // first order's value.
                                this.billDetaiDt.Rows[lastIndex]["buyerCustom1"] = this.billDetaiDt.Rows[lastIndex]["buyerCustom1"] + ent.GetString("buyerCustom1");
                                this.billDetaiDt.Rows[lastIndex]["buyerCustom2"] = this.billDetaiDt.Rows[lastIndex]["buyerCustom2"] + ent.GetString("buyerCustom2");
                                this.billDetaiDt.Rows[lastIndex]["buyerCustom3"] = this.billDetaiDt.Rows[lastIndex]["buyerCustom3"] + ent.GetString("buyerCustom3");

                            }
                            #region 商家

                            this.billDetaiDt.Rows[lastIndex]["senderName"] = sellerName;
                            this.billDetaiDt.Rows[lastIndex]["senderPhone"] = sellerPhone;
                            this.billDetaiDt.Rows[lastIndex]["senderMobile"] = sellerMobile;
                            this.billDetaiDt.Rows[lastIndex]["senderCompanyName"] = sellerShopName;
                            this.billDetaiDt.Rows[lastIndex]["senderAddress"] = deliveryAddress;
                            this.billDetaiDt.Rows[lastIndex]["senderZip"] = sellerZip;
                            this.billDetaiDt.Rows[lastIndex]["startCity"] = deliveryCity;
                            this.billDetaiDt.Rows[lastIndex]["sendDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            this.billDetaiDt.Rows[lastIndex]["senderSingner"] = senderSingner;
                            this.billDetaiDt.Rows[lastIndex]["salerCustom1"] = salerCustom1;
                            this.billDetaiDt.Rows[lastIndex]["salerCustom2"] = salerCustom2;
                            this.billDetaiDt.Rows[lastIndex]["salerCustom3"] = salerCustom3;
                            this.billDetaiDt.Rows[lastIndex]["buyerMemo"] = ent.GetString("buyerMessage");
                            this.billDetaiDt.Rows[lastIndex]["salerMemo"] = ent.GetString("sellerMessage");
                            this.billDetaiDt.Rows[lastIndex]["notepad"] = ent.GetString("buyerMemo");
                            #endregion
                            // Adds up quantities across all orders in the group. Unlike separate
                            // mode, each line here also shows the item's own quantity as a field.
                            int nums = 0;
                            // Each order in the group is looked up again by id so that its
                            // products can be listed under the shared row.
                            for (int i = 0; i < dicCombineEntList[key].Count; i++)
                            {
                                Entity entt = new Entity("bill_order").FindByKey(dicCombineEntList[key][i].ToString());
                                if (ent == null)
                                {
                                    return;
                                }
                                DataTable itemDataTable = orderController.GetBillOrderPros(entt.GetString("orderCode"));

                                foreach (DataRow dr in itemDataTable.Rows)
                                {
                                    LoginsiticsBillProDTO proDTO = new LoginsiticsBillProDTO();
                                    proDTO.proCode = DataConvert.ToString(dr["code"]);
                                    proDTO.proName = DataConvert.ToString(dr["productname"]);
                                    proDTO.proNums = DataConvert.ToString(dr["nums"]);
                                    proDTO.proSellProperty = DataConvert.ToString(dr["productsellproperty"]);
                                    proDTO.proShortName = DataConvert.ToString(dr["shorttitle"]);
                                    proDTO.id = DataConvert.ToString(dr["id"]);
                                    proDTO.billId = DataConvert.ToString(dr["bill_order_id"]);
                                    this.proItems.Add(proDTO);
                                }
                                foreach (DataRow item in itemDataTable.Rows)
                                {
                                    if (lslDto.proNameIsShow)
                                    {
                                        this.billDetaiDt.Rows[lastIndex]["itemInfo"] +=
                                            DataConvert.ToString(item["productname"]) + "/";
                                    }
                                    if (lslDto.proShortNameIsShow)
                                    {
                                        this.billDetaiDt.Rows[lastIndex]["itemInfo"] +=
                                            DataConvert.ToString(item["shorttitle"]) + "/";
                                    }
                                    if (lslDto.proCodeIsShow)
                                    {
                                        this.billDetaiDt.Rows[lastIndex]["itemInfo"] +=
                                            DataConvert.ToString(item["code"]) + "/";
                                    }
                                    if (lslDto.ProSellPropertyIsShow)
                                    {
                                        this.billDetaiDt.Rows[lastIndex]["itemInfo"] +=
                                            DataConvert.ToString(item["productsellproperty"]) + "/";
                                    }
                                    if (lslDto.proNumsIsShow)
                                    {
                                        nums += DataConvert.ToInt(item["nums"]);
                                        this.billDetaiDt.Rows[lastIndex]["itemInfo"] +=
                                            DataConvert.ToString(item["nums"]) + "/";
                                    }
                                    this.billDetaiDt.Rows[lastIndex]["itemInfo"] =
                                        this.billDetaiDt.Rows[lastIndex]["itemInfo"].ToString().Trim('/') + Environment.NewLine;
                                }
                            }

                            // For a group of two orders with quantities 2 and 1, this appends a
                            // total of 3 after all product lines.
                            if (nums > 0)
                            {
                                this.billDetaiDt.Rows[lastIndex]["itemInfo"] +=
                                    "总计：" + nums.ToString() + "件";
                            }
                        }
                    }

                {//直接打印
                    // Static text comes from the selected template and is copied into every row
                    // that was built. Names other than the three matched ones are ignored, and a
                    // missing table leaves the three columns empty.
                    DataTable dt = controller.GetTemplateStaticInfos(shipTemlateId);
                    if (dt != null)
                    {
                        string s1 = string.Empty;
                        string s2 = string.Empty;
                        string s3 = string.Empty;
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr["name"].ToString() == "直接打印1")
                            {
                                s1 = dr["remark"].ToString();
                            }
                            else if (dr["name"].ToString() == "直接打印2")
                            {
                                s2 = dr["remark"].ToString();
                            }
                            else if (dr["name"].ToString() == "直接打印3")
                            {
                                s3 = dr["remark"].ToString();
                            }
                        }
                        foreach (DataRow dr in this.billDetaiDt.Rows)
                        {
                            dr["staticInfo1"] = s1;
                            dr["staticInfo2"] = s2;
                            dr["staticInfo3"] = s3;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the rows built so far are dropped, so both callers stop before
                // they print or preview.
                this.billDetaiDt.Rows.Clear();
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 获取物流公司信息
        /// </summary>
        public void AfterLoadTmp(List<LogisticsTemplateDTO> lgstTmpDTO, Exception ex)
        {
            // Binds the template list and selects the template whose carrier matches the one found
            // by BindGrid, or else the first one. Each of these selection changes runs
            // cobTmpList_SelectedIndexChanged. On error a message is shown and the form closes.
            if (ex == null)
            {
                // The template id is the combo box value, which cobTmpList_SelectedIndexChanged
                // uses to find the template again.
                this.cobTmpList.DataSource = lgstTmpDTO;
                this.cobTmpList.DisplayMember = "logisticsCode";
                this.cobTmpList.ValueMember = "LogisticsId";
                loadComplete = true;
                // logisticsCompanyId stays 0 when BindGrid found no carrier, and then no match is
                // tried.
                if (logisticsCompanyId > 0)
                {
                    foreach (LogisticsTemplateDTO dto in lgstTmpDTO)
                    {
                        if (dto.ShipCompanyId == logisticsCompanyId)
                        {
                            this.cobTmpList.SelectedItem = dto;
                            break;
                        }
                    }

                }
                // Makes sure a template is selected whenever the list has items, so shipTemlateId
                // and the report page are set before printing.
                if (this.cobTmpList.Items.Count > 0 && this.cobTmpList.SelectedIndex < 0)
                {
                    this.cobTmpList.SelectedIndex = 0;
                }
            }
            else
            {
                MessageBox.Show("绑定快递公司时出错，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }
        /// <summary>
        /// 合并打印
        /// </summary>
        private void robPrintCombine_CheckedChanged(object sender, EventArgs e)
        {
            // Groups the selected orders by buyer account, receiver name and street address, and
            // counts the groups. Orders that cannot be found are left out. For ids 5 and 9 with
            // the same key and 7 with another, the result is two groups, [5,9] and [7], and a
            // count of 2.
            if (this.robPrintCombine.Checked)
            {
                this.dicCombineEntList = new Dictionary<string, List<int>>();
                this.lblMsg.Visible = true;
                isCombine = true;
                for (int i = 0; i < orderID.Length; i++)
                {
                    Entity entCur = new Entity("bill_order").FindByKey(orderID[i]);//判断哪组有两条以上订单信息
                    if (entCur != null)
                    {
                        // The key joins the three values with "&". Orders match only when all
                        // three strings are exactly equal.
                        string key = entCur.GetString("buyerAccount") + "&" + entCur.GetString("receivername") + "&"
                            + entCur.GetString("receiverStreetAddress");
                        if (!this.dicCombineEntList.ContainsKey(key))
                        {
                            List<int> list = new List<int>();
                            list.Add(DataConvert.ToInt(orderID[i]));
                            // The group starts with the order that created the key, then adds
                            // every other selected order with the same key. Each new key costs
                            // one lookup per selected order, so 100 orders with distinct keys mean
                            // 100 + 100×100 = 10,100 FindByKey calls.
                            for (int j = 0; j < orderID.Length; j++)
                            {
                                Entity entNext = new Entity("bill_order").FindByKey(orderID[j]);
                                if (entNext != null)
                                {
                                    if (orderID[i].ToString() != orderID[j].ToString())
                                    {
                                        if (key == entNext.GetString("buyerAccount") + "&" + entNext.GetString("receivername") + "&"
                                            + entNext.GetString("receiverStreetAddress"))
                                        {
                                            list.Add(entNext.GetInt("id"));
                                        }
                                    }
                                }
                            }
                            // The key is added only once, when its first order appears, so later
                            // orders in the same group do not start a new group.
                            this.dicCombineEntList.Add(key, list);
                        }
                    }
                }
                // The count shown on the button and stored in actualBills and combinedBills is the
                // number of waybills that will print.
                this.robPrintCombine.Text = "合并后打印 " + this.dicCombineEntList.Count + " 单";
                this.robPrintSeparate.Text = "分开打印";
                actualBills = this.dicCombineEntList.Count;
                combinedBills = this.dicCombineEntList.Count;
            }
        }
        /// <summary>
        /// 分开打印
        /// </summary>
        private void robPrintSeparate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.robPrintSeparate.Checked)
            {
                // Makes one group per selected order, keyed by its id string. Dictionary.Add
                // throws if the same id appears twice in orderID.
                this.dicCombineEntList = new Dictionary<string, List<int>>();
                this.lblMsg.Visible = false;
                isCombine = false;
                for (int i = 0; i < orderID.Length; i++)
                {
                    List<int> list = new List<int>();
                    list.Add(DataConvert.ToInt(orderID[i]));
                    this.dicCombineEntList.Add(orderID[i].ToString(), list);
                }
                this.robPrintSeparate.Text = "分开打印 " + this.dicCombineEntList.Count + " 单";
                this.robPrintCombine.Text = "合并打印";
                actualBills = this.dicCombineEntList.Count;
                combinedBills = this.dicCombineEntList.Count;
            }
        }
        private void cobTmpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fetches the template list again and finds the selected template by id. It then sets
            // shipTemlateId, the page size and margins, the orientation and the report layout. A
            // failed fetch or an id that is not found changes nothing.
            List<LogisticsTemplateDTO> lgstTmpDTO = new List<NetShop.Client.DTO.LogisticsTemplateDTO>();
            Exception ex = null;
            this.controller.OnGetLgstTmpDTO(ref lgstTmpDTO, ref ex);
            if (lgstTmpDTO != null)
            {
                LogisticsTemplateDTO dto = lgstTmpDTO.Find(
                    delegate(LogisticsTemplateDTO dto1) { return dto1.LogisticsId == DataConvert.ToInt(this.cobTmpList.SelectedValue); });
                if (dto != null)
                {
                    // SaveDataToTempDataTable reads this id to choose which product fields and
                    // static text to print.
                    shipTemlateId = dto.LogisticsId;
                    strImagePath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + dto.BackgroundImage;
                    imgWidth = DataConvert.ToInt(dto.Width);
                    imgHeight = DataConvert.ToInt(dto.Height);
                    marginLeft = dto.LeftOffset;
                    marginTop = dto.TopOffset;
                    // The page size and margins come from the template's stored values. The
                    // per-user offset boxes are not used here.
                    this.Report.Printer.PageTopMargin = dto.TopOffset;
                    this.Report.Printer.PageLeftMargin = dto.LeftOffset;
                    this.Report.Printer.PageHeight = DataConvert.ToInt(dto.Height);
                    this.Report.Printer.PageWidth = DataConvert.ToInt(dto.Width);
                    if (robTransverse.Checked)
                    {
                        Report.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoLandscape;
                    }
                    else
                    {
                        Report.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoPortrait;
                    }
                    // The layout path is the app directory joined to the template's stored value.
                    // It is loaded into the same report that Print and the viewer use.
                    this.Report.LoadFromURL(strImagePath);
                }
            }
        }
        /// <summary>
        /// 打印设计器
        /// </summary>
        private void btnPrintDesiger_Click(object sender, EventArgs e)
        {
            // Opens the report designer on the current report. The button that calls it is created
            // hidden in InitializeComponent.
            ReportDesigner designer = new ReportDesigner();
            designer.AttachReport(this.Report, null);
            designer.ShowDialog();
        }
    }
}
