/*
 * Prints carrier waybills for a batch of orders from a report template file, then writes print
 * numbers, the sender address, the carrier and waybill numbers back to each order. The constructor
 * loads the template list and the sender address. The Load handler restores the saved printer and
 * merge choice, and that choice builds one of two order groupings: by buyer, receiver, street
 * address and existing print number, or by print number alone. When printing or previewing, the
 * report pulls its rows from the current grouping through Report_FetchRecord. Print then saves the
 * user's settings, assigns print numbers per group with SavePrintNo, and only after that fills in
 * waybill numbers with SaveOrderInfo, which steps a typed start number once per distinct print
 * number. When a template is chosen, a stored last waybill number for its ship company is advanced
 * one step to suggest the next start number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.OrderCommon;
using Renrafen.CommonUtil;

namespace NetShop.Client.ObdeVio.Trade.Form
{
    /// <summary>
    /// Orders passed in are changed in place and saved one by one through UpdateByKey, so the
    /// caller's entities carry the new values afterwards. Print closes with OK and Close closes
    /// with Cancel. Preview also saves, but leaves the dialog open.
    /// </summary>
    public class QQOrdersLogisticsPrintForm2 : BaseForm
    {
        #region 构造函数
        /// <summary>
        /// If logisticsCompanyId is zero or less, it is filled from the first order that yields a
        /// positive id. If deliveryAddressDTO is null, it is filled from the orders or from the
        /// shop default. If selectedLogisticsTemplateDTO is not null, that template is preselected
        /// by its LogisticsId.
        /// </summary>
        public QQOrdersLogisticsPrintForm2(DeliveryAndLogisticsPrintController controller, IList<Entity> orderEntities, DeliveryAddressDTO deliveryAddressDTO, LogisticsTemplateDTO selectedLogisticsTemplateDTO, int logisticsCompanyId, int shopId, int sysId)
        {
            this._controller = controller;
            this._orderEntities = orderEntities;
            this._deliveryAddressDto = deliveryAddressDTO;
            this._selectedLogisticsTemplateDTO = selectedLogisticsTemplateDTO;
            this._logisticsCompanyId = logisticsCompanyId;
            this._shopId = shopId;
            this._sysId = sysId;
            InitializeComponent();
            // Handlers are attached after InitializeComponent so that designer property setup does
            // not fire them.
            this.robPrintCombine.CheckedChanged += new System.EventHandler(this.robPrintCombine_CheckedChanged);
            this.chkAutoGenerateMailNo.CheckedChanged += new System.EventHandler(this.chkAutoGenerateMailNo_CheckedChanged);
            this.cobTmpList.SelectedIndexChanged += new System.EventHandler(this.cobTmpList_SelectedIndexChanged);
            // The template list must load before the selection handler call below, which reads the
            // selected template.
            this.InitialLogisticsTemplate();
            // Fills the sender from the orders or from the shop default, may set
            // _logisticsCompanyId, and shows the sender in the read-only box.
            this.InitalDeliveryAddress();
            // Called directly so the start number and rule visibility are set even if binding
            // raised no change.
            this.cobTmpList_SelectedIndexChanged(null, null);
            // These start disabled to match the unchecked auto-number box;
            // chkAutoGenerateMailNo_CheckedChanged toggles them.
            this.txtLgstNum.Enabled = false;
            this.cobRude.Enabled = false;
            // The report object exists from construction, but a template file is loaded into it
            // only when preview or print is pressed.
            this.Report = new grproLib.GridppReportClass();
            // The report raises FetchRecord when it needs its rows, so the grouping and
            // orientation at that moment decide what is printed.
            this.Report.FetchRecord += new grproLib.GRFetchRecordEventHandler(this.Report_FetchRecord);

        }

        #region 费控件
        /// <summary>
        /// Shared by the printer dialog, preview and print. Each preview or print reloads the
        /// template file into it, which replaces the layout.
        /// </summary>
        protected grproLib.GridppReport Report;//
        #endregion

        #region 控制器
        /// <summary>
        /// Supplies templates, sender addresses, shop data and the print data table.
        /// </summary>
        private DeliveryAndLogisticsPrintController _controller;
        #endregion

        #region 数据

        private IList<Entity> _orderEntities;//订单列表
        private DeliveryAddressDTO _deliveryAddressDto;//发货人信息
        private LogisticsTemplateDTO _selectedLogisticsTemplateDTO;//选择的快递单模板
        private int _logisticsCompanyId;//物流公司id
        private int _shopId;
        private int _sysId;
        /// <summary>
        /// Stays null until robPrintCombine_CheckedChanged first runs with the merge button
        /// checked. It is then built once and reused by Report_FetchRecord and SavePrintNo.
        /// </summary>
        Dictionary<string, List<Entity>> _receiverInfo2Orders;//合并相同买家账号、收货地址的订单
        /// <summary>
        /// Stays null until the same handler runs with merge unchecked. It is keyed by print
        /// number, and each order that had no print number gets its own generated code as key.
        /// </summary>
        Dictionary<string, List<Entity>> _receiverInfo3Orders;//合并相同买家账号、收货地址、配送号的订单
        #endregion

        #region 属性


        /// <summary>
        /// 店铺信息
        /// </summary>
        private Entity Shop
        {
            // If the controller returns null, nothing is cached, so the next read queries again.
            get
            {
                // Loaded once per form and cached.
                if (this._shop == null)
                {
                    this._shop = _controller.GetShopInfoByShopId(this._shopId);
                }
                return this._shop;
            }
        }
        #endregion

        #endregion

        #region 报表操作
        /// <summary>
        /// Runs when the report asks for its records at print, with the merge mode and orientation
        /// as they stand then.
        /// </summary>
        void Report_FetchRecord()
        {
            // Both dictionaries hold the same entity objects as _orderEntities, so changes written
            // to the orders before the fetch are in the entities handed to the controller.
            DataTable dt = null;
            // Separate mode reads the print-number grouping; otherwise the buyer-and-address
            // grouping is used. The chosen dictionary must already have been built by
            // robPrintCombine_CheckedChanged.
            if (this.robPrintSeparate.Checked)
                dt = _controller.GetCombimeLogisticsPrintDatatable(_receiverInfo3Orders, _selectedLogisticsTemplateDTO, _deliveryAddressDto);//合并非合并
            else
                dt = _controller.GetCombimeLogisticsPrintDatatable(_receiverInfo2Orders, _selectedLogisticsTemplateDTO, _deliveryAddressDto);//合并非合并

            //设置打印横或者纵向
            if (this.robTransverse.Checked)
                this.Report.Printer.PaperOrientation = grproLib.GRPaperOrientation.gpoLandscape;
            else
                this.Report.Printer.PaperOrientation = grproLib.GRPaperOrientation.gpoPortrait;
            // Records are fed to the report ordered by billNo.
            dt.DefaultView.Sort = "billNo";
            GridReportUtil.FillRecordToReport(this.Report, dt.DefaultView);
        }
        #endregion

        #region 事件

        #region 打印设置

        //打印机设置
        private void btnSetPrinter_Click(object sender, EventArgs e)
        {
            // A new dialog is made on each click, so it opens on the system default printer, not
            // on the one shown in txtPrinter.
            PrintDialog pageSettingDialog = new PrintDialog();
            // On Cancel, both the report printer and the text box stay unchanged.
            if (pageSettingDialog.ShowDialog() == DialogResult.OK)
            {
                // The printer text box is read-only, so this dialog is how the user fills it.
                // Print and preview refuse an empty one.
                Report.Printer.PrinterName = pageSettingDialog.PrinterSettings.PrinterName;
                this.txtPrinter.Text = pageSettingDialog.PrinterSettings.PrinterName;
            }
        }
        #endregion

        #region 发货人信息
        private void btnChoose_Click(object sender, EventArgs e)
        {

            // 0 means there is no current address. The dialog returns its choice in Tag. A Tag
            // that is not a DeliveryAddressDTO gives null, and the shown text is then left as it
            // was.
            EditDeliveryAddressFrom editDelAdr = new EditDeliveryAddressFrom(this._deliveryAddressDto == null ? 0 : this._deliveryAddressDto.ID, this._shopId, this._sysId.ToString());
            if (editDelAdr.ShowDialog() == DialogResult.OK)
            {
                _deliveryAddressDto = editDelAdr.Tag as DeliveryAddressDTO;
                this.ShowDeliveryAddress();
            }
        }
        /// <summary>
        /// Writes three lines into the read-only sender box: name and region; phone, mobile and
        /// zip; then the street address.
        /// </summary>
        private void ShowDeliveryAddress()
        {
            if (_deliveryAddressDto != null)
            {
                this.tbBatchPost.Text = "姓名：" + _deliveryAddressDto.DeliveryName + "        所在地区：" + _deliveryAddressDto.Address +
              "\r\n电话：" + _deliveryAddressDto.Telephone + "        手机：" + _deliveryAddressDto.Mobile + "      邮编：" + _deliveryAddressDto.Zip +
              "\r\n详细地址：" + _deliveryAddressDto.StreetAddress;
            }
        }
        #endregion

        #region 物流信息快递单选择
        //初始化物流
        private void InitialLogisticsTemplate()
        {
            // 0 means there is nothing to restore. The value is matched against the combo's
            // ValueMember, LogisticsId.
            int lastSelectedLogisticsTemplateId = 0;
            if (_selectedLogisticsTemplateDTO != null)
            {
                lastSelectedLogisticsTemplateId = _selectedLogisticsTemplateDTO.LogisticsId;
            }
            // Each call replaces the whole DataSource, which is how the manager button refreshes
            // the list.
            List<LogisticsTemplateDTO> lstTemplate = _controller.GetShowLogisticsTemplate();
            this.cobTmpList.DataSource = lstTemplate;
            // cobTmpList.Text shows this display value, and GetLogistNums and the selection
            // handler scan it for carrier words.
            this.cobTmpList.DisplayMember = "logisticsCode";
            this.cobTmpList.ValueMember = "LogisticsId";

            // When the list is empty, the direct handler call in the constructor sets the selected
            // template to null, so preview and print stop at their template check.
            if (this.cobTmpList.Items.Count > 0)
            {
                // Restores the previous template by LogisticsId; otherwise the first one is
                // picked. Setting DataSource also raises SelectedIndexChanged.
                if (lastSelectedLogisticsTemplateId > 0)
                {
                    this.cobTmpList.SelectedValue = lastSelectedLogisticsTemplateId;
                }
                else
                {
                    this.cobTmpList.SelectedIndex = 0;
                }

            }
        }
        #endregion

        #region 数据初始化
        //初始化发件人信息
        private void InitalDeliveryAddress()
        {
            // The first order whose deliveryaddressId resolves supplies the sender. The first
            // positive logisticsCompanyId is mapped once. If no order gives an address, the shop's
            // default address is used.
            foreach (Entity order in this._orderEntities)
            {
                // Once a sender is found, later orders are not queried for one.
                if (this._deliveryAddressDto == null)
                {
                    this._deliveryAddressDto = this._controller.GetDeliveryAddressDto(order.GetInt("deliveryaddressId"));//获取如果save有的话就
                }
                // Checked for each order, so the mapping call keeps running until it yields a
                // positive id.
                if (this._logisticsCompanyId <= 0)
                {
                    int logisticsCompanyId = order.GetInt("logisticsCompanyId");
                    if (logisticsCompanyId > 0)
                    {
                        // The order's id is translated through the controller rather than used
                        // directly.
                        this._logisticsCompanyId = _controller.GetLogisticsCompanyIdBy(logisticsCompanyId);
                    }
                }
            }
            if (this._deliveryAddressDto == null)
            {
                this._deliveryAddressDto = this._controller.GetDefaultDeliveryAddressDto(this._shopId);
            }
            this.ShowDeliveryAddress();
        }
        #endregion

        #region 合并打印设置事件
        //合并
        private void robPrintCombine_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one radio button unchecks the other in the same panel, so this single
            // handler sees both changes. Each branch builds its own grouping and relabels both
            // buttons.
            if (robPrintCombine.Checked)
            {
                // Resets the other button's label. The separate-print count appears only after the
                // else branch runs.
                robPrintSeparate.Text = "分开后打印";
                // Built once on first use. Later changes to the orders are not regrouped.
                if (this._receiverInfo2Orders == null)
                {
                    _receiverInfo2Orders = new Dictionary<string, List<Entity>>();
                    foreach (Entity item in this._orderEntities)
                    {
                        // The key joins buyer account, receiver name, street address and the
                        // existing print number with "&", e.g. "buyer1&Li&12 Main St&". Orders
                        // that differ in any part print separately.
                        string key = item.GetString("buyerAccount") + "&" + item.GetString("receivername") + "&" + item.GetString("receiverStreetAddress") + "&" + item.GetString("deliveryPrintNo");
                        if (_receiverInfo2Orders.ContainsKey(key))
                        {
                            _receiverInfo2Orders[key].Add(item);
                        }
                        else
                        {
                            List<Entity> newList = new List<Entity>();
                            newList.Add(item);
                            _receiverInfo2Orders.Add(key, newList);
                        }
                    }
                }
                // Shows the group count. For example, orders with keys A, A, A, B, B give "合并后打印 2
                // 单".
                robPrintCombine.Text = "合并后打印 " + this._receiverInfo2Orders.Count + " 单";
            }
            else
            {
                robPrintCombine.Text = "合并后打印";
                if (_receiverInfo3Orders == null)
                {
                    _receiverInfo3Orders = new Dictionary<string, List<Entity>>();
                    for (int i = 0; i < this._orderEntities.Count; i++)
                    {
                        Entity item = this._orderEntities[i];
                        // Print numbers are matched as text here, while SaveOrderInfo and
                        // GetLogistNums compare them as longs.
                        string deliveryPringNo = item.GetString("deliveryPrintNo");
                        // Each order with no print number gets its own fresh code, so it stays
                        // alone. Orders already sharing a print number are grouped together.
                        if (string.IsNullOrEmpty(deliveryPringNo))
                        {
                            deliveryPringNo = CodeGenerator.GetNextCode(CodeRuleEnum.DeliveryPrintNo);
                        }
                        if (_receiverInfo3Orders.ContainsKey(deliveryPringNo))
                        {
                            _receiverInfo3Orders[deliveryPringNo].Add(item);
                        }
                        else
                        {
                            List<Entity> newList = new List<Entity>();
                            newList.Add(item);
                            _receiverInfo3Orders.Add(deliveryPringNo, newList);
                        }
                    }
                }
                // Shows the group count. When no order had a print number, this equals the order
                // count.
                robPrintSeparate.Text = "分开打印" + _receiverInfo3Orders.Count.ToString() + " 单";
            }
        }
        #endregion

        #region 运单号设置事件
        //打印预览
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            // Preview makes the same three checks as print, in the same order, but skips the
            // start-number checks.
            if (_selectedLogisticsTemplateDTO == null)
            {
                MessageBox.Show("请选择快递单模板");
                return;
            }
            //加载模板
            string ReportlPath = AppConfig.CurrentDomainDirectory + "Report\\\\" + _selectedLogisticsTemplateDTO.LogisticsCode + ".grf";
            // A missing file stops before the printer check and before any order is saved.
            if (File.Exists(ReportlPath))
                Report.LoadFromFile(ReportlPath);
            else
            {
                MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                return;
            }
            if (string.IsNullOrEmpty(this.txtPrinter.Text))
            {
                MessageBox.Show("请选择快递单打印机");
                return;
            }

            // Set again because txtPrinter may have been restored by the Load handler without the
            // printer dialog ever setting the report's printer.
            Report.Printer.PrinterName = this.txtPrinter.Text;

            // Preview also saves. Orders get carrier and waybill numbers and are marked printed
            // before the preview window opens.
            SaveOrderInfo();
            // ShowDialog blocks until the preview closes. The report fetches its rows through
            // Report_FetchRecord while previewing, after SaveOrderInfo has already run.
            ReportPrintViewer rptFrm = new ReportPrintViewer();
            rptFrm.AttachReport(this.Report);
            rptFrm.ShowDialog();
        }

        /// <summary>
        /// Checks run in order, and any failure returns before settings are saved, printing starts
        /// or orders change. Only the start-number checks depend on chkAutoGenerateMailNo.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (_selectedLogisticsTemplateDTO == null)
            {
                MessageBox.Show("请选择快递单模板");
                return;
            }
            //加载模板
            string ReportlPath = AppConfig.CurrentDomainDirectory + "Report\\\\" + _selectedLogisticsTemplateDTO.LogisticsCode + ".grf";
            if (File.Exists(ReportlPath))
                Report.LoadFromFile(ReportlPath);
            else
            {
                MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                return;
            }
            if (string.IsNullOrEmpty(this.txtPrinter.Text))
            {
                MessageBox.Show("请选择快递单打印机");
                return;
            }
            if (this.chkAutoGenerateMailNo.Checked)
            {
                if (string.IsNullOrEmpty(this.txtLgstNum.Text))
                {
                    MessageBox.Show("请填写起始单号");
                    return;
                }
                // The step rule is required only when it is shown and there is more than one
                // order. A single order always gets the typed start number, because its print
                // number equals the smallest one.
                if (this.cobRude.Visible && this.cobRude.SelectedItem == null && this._orderEntities.Count > 1)
                {
                    MessageBox.Show("请选择运单号规则");
                    return;
                }
                // A start number that fails the carrier's pattern only triggers a warning; No is
                // the default button.
                if (!this.CheckLogisticsNo())
                {
                    if (MessageBox.Show("运单号不符合物流公司规则，是否继续生成？", "运单号提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            string mergePrint = "false";
            if (robPrintCombine.Checked)
            {
                mergePrint = "true";
            }
            // Settings are stored per logged-in user name. Offsets go through ToInt before saving.
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "MergePrint", mergePrint, LoginOnLine.CurLoginUser.UserName.Trim());
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "Printer", this.txtPrinter.Text, LoginOnLine.CurLoginUser.UserName.Trim());
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "LeftOffSet", Renrafen.CommonUtil.DataConvert.ToInt(this.txtleftOffset.Text).ToString(), LoginOnLine.CurLoginUser.UserName.Trim());
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "TopOffSet", Renrafen.CommonUtil.DataConvert.ToInt(this.txtTopOffset.Text).ToString(), LoginOnLine.CurLoginUser.UserName.Trim());
            // Direction is stored as Horizontal when landscape is chosen and Vertical otherwise.
            // Report_FetchRecord reads the radio button itself, not this setting.
            string robValue = "Vertical";
            if (this.robTransverse.Checked)
                robValue = "Horizontal";
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "Direction", robValue, LoginOnLine.CurLoginUser.UserName.Trim());
            // Saved as "true" whatever the check box shows.
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "autoGenerateMailNo", "true", LoginOnLine.CurLoginUser.UserName.Trim());
            Report.Printer.PrinterName = this.txtPrinter.Text;
            // The report fetches its rows during this call, before SavePrintNo and SaveOrderInfo
            // write new numbers to the orders.
            Report.Print(false);


            // Records the print action for the shop, with the template code.
            OperateRecordOpt.AddOperateRecord(this._shopId, OperateRecordOpt.UserOperateEnum.物流打印, _selectedLogisticsTemplateDTO.LogisticsCode);
            // SavePrintNo runs first so that SaveOrderInfo groups waybill numbers by the print
            // numbers just assigned.
            SavePrintNo();
            SaveOrderInfo();
            // OK tells the caller that printing ran and the orders were updated.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        //保存收件人信息
        private void SaveOrderInfo()
        {
            // Needs at least one order. After the loop, minOrder holds the order with the largest
            // deliveryPrintNo and maxOrder the one with the smallest, both compared as numbers.
            Entity minOrder = this._orderEntities[0];
            Entity maxOrder = this._orderEntities[0];
            foreach (Entity order in this._orderEntities)
            {
                string deliveryNo = order.GetString("deliveryPrintNo");
                if (Renrafen.CommonUtil.DataConvert.ToLong(deliveryNo) > minOrder.GetLong("deliveryPrintNo"))
                    minOrder = order;
                if (Renrafen.CommonUtil.DataConvert.ToLong(deliveryNo) < maxOrder.GetLong("deliveryPrintNo"))
                    maxOrder = order;
            }
            string currentDeliveryNo;
            // These stay 0 and empty when there is no template or no carrier is found for its
            // ShipCompanyId and system id. They are still written to every order.
            int logisticsCompanyId = 0;
            string logisticsCompany = string.Empty;
            Entity logisticsCompanyEntity;
            if (_selectedLogisticsTemplateDTO != null)
            {
                logisticsCompanyEntity = _controller.GetSysLogisticsCompanyBy(_selectedLogisticsTemplateDTO.ShipCompanyId, this._sysId);
                if (logisticsCompanyEntity != null)
                {
                    logisticsCompanyId = logisticsCompanyEntity.GetInt("id");
                    logisticsCompany = logisticsCompanyEntity.GetString("name");
                }
            }
            // Maps each print number to the waybill number it got, so orders merged under one
            // print number share one waybill.
            Dictionary<string, string> deliveryNoMap = new Dictionary<string, string>();
            // Starts as the typed start number, even when auto-numbering is unchecked.
            string lgNum = this.txtLgstNum.Text.ToString();
            // The comparer is built on the deliveryPrintNo field, so the loop below visits orders
            // in that field's order and orders sharing a print number sit together.
            ListComparer<Entity> comparer = new ListComparer<Entity>("deliveryPrintNo");
            // The cast keeps the same list object, so sorting here also reorders the list the
            // caller passed in. Anything other than a List<Entity> gives null at this point.
            List<Entity> lstOrder = this._orderEntities as List<Entity>;
            lstOrder.Sort(comparer);
            foreach (Entity order in lstOrder)
            {
                currentDeliveryNo = order.GetString("deliveryPrintNo");
                if (this._deliveryAddressDto != null)
                {
                    // Every order gets the same sender, stored both as an id and as one text
                    // joined with a space and full-width commas.
                    order["deliveryaddressid"] = this._deliveryAddressDto.ID;
                    order["deliveryaddress"] = this._deliveryAddressDto.Address + " " +
                        this._deliveryAddressDto.StreetAddress + "，" +
                        this._deliveryAddressDto.Zip + "，" +
                        this._deliveryAddressDto.DeliveryName + "，" +
                        this._deliveryAddressDto.Telephone + "，" +
                        this._deliveryAddressDto.Mobile;
                }
                order["logisticsCompanyId"] = logisticsCompanyId;
                order["logisticsCompany"] = logisticsCompany;
                if (deliveryNoMap.ContainsKey(currentDeliveryNo))
                {
                    order["logisticsNo"] = deliveryNoMap[currentDeliveryNo];
                }
                else
                {
                    // lgNum is both input and output. Each new print number advances from the
                    // waybill number given before it, and the order with the smallest print number
                    // restarts at the typed start number. For print numbers 5, 5, 6 and a start of
                    // 1000, both 5s get 1000 and 6 gets the next number after 1000 by the
                    // carrier's rule.
                    if (this.GetLogistNums(cobTmpList.Text, maxOrder.GetString("deliveryPrintNo"), currentDeliveryNo, lgNum, out lgNum))
                    {
                        order["logisticsNo"] = lgNum;
                    }
                    else
                    {
                        // A failed step leaves lgNum empty, so the map stores an empty waybill,
                        // and later orders with this print number also get an empty one.
                        order["logisticsNo"] = string.Empty;
                    }
                    deliveryNoMap.Add(currentDeliveryNo, lgNum);
                }
                order["isPrinted"] = true;
                order["modifytime"] = DateTime.Now;
                order.UpdateByKey();
            }
            // minOrder holds the highest print number, so the waybill saved here belongs to that
            // order. The template change handler later advances it one step to suggest the next
            // start number.
            controller.SaveLastMailNo(minOrder.GetString("logisticsNo"), logisticsCompanyId);//保存起始号
        }
        private bool CheckLogisticsNo()
        {
            // True when there is no template, no carrier or no pattern. Otherwise the start number
            // must match the carrier's regMailNo.
            bool result = true;
            if (_selectedLogisticsTemplateDTO != null)
            {
                string regMailNo = string.Empty;
                // Uses the OrderListController field, not the constructor's controller.
                Entity company = controller.GetShipCompany(_selectedLogisticsTemplateDTO.ShipCompanyId);
                if (company != null)
                {
                    regMailNo = company.GetString("regMailNo");
                }
                if (!string.IsNullOrEmpty(regMailNo))
                {
                    // Only the typed start number is tested, not the numbers stepped from it.
                    result = Validator.ValidateCustom(this.txtLgstNum.Text, regMailNo);
                }
            }
            return result;
        }
        //获取物流单号
        private bool GetLogistNums(string newDlyWay, string minDeliveryNo, string currentDeliveryNo, string lgstNum, out string sFWorkNo)
        {
            sFWorkNo = string.Empty;

            try
            {
                
                    // An empty print number, a "0", or one equal to the smallest keeps the typed
                    // start number. Any other print number advances lgstNum by one step. Print
                    // numbers are compared as longs.
                    if (!String.IsNullOrEmpty(currentDeliveryNo) && currentDeliveryNo!="0" &&
                        Renrafen.CommonUtil.DataConvert.ToLong(currentDeliveryNo) != Renrafen.CommonUtil.DataConvert.ToLong(minDeliveryNo))
                    {
                        // The carrier is picked by a substring of the template's display text.
                        // These checks must match those in cobTmpList_SelectedIndexChanged, which
                        // hides the step rule for these carriers.
                        if (newDlyWay.ToLower().Contains("ems") || newDlyWay.Contains("邮政"))
                            sFWorkNo = DlyNoHelper.EMSAdd(lgstNum, 1);
                        else if (newDlyWay.Contains("宅急送"))
                            sFWorkNo = DlyNoHelper.ZJSAdd(lgstNum, 1);
                        else if (newDlyWay.Contains("顺丰"))
                            sFWorkNo = DlyNoHelper.GetSFWorkNo(lgstNum, 1);
                        else
                            sFWorkNo = TextHelper.StrNoAdd(lgstNum, 1, this.cobRude.SelectedItem.ToString());
                    }
                    else
                    {
                        // Returns txtLgstNum.Text, not the lgstNum argument. The selection handler
                        // passes "1" and "2", so it always takes the stepping branch instead.
                        sFWorkNo = this.txtLgstNum.Text;
                    }

                return true;
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex.Message);
                return false;
            }
        }
        //保存打印号
        private void SavePrintNo()
        {
            // Works group by group on the dictionary that matches the merge mode. That dictionary
            // must already exist, built by the merge handler, either directly or through the Load
            // handler.
            string lastDeliveryNo = string.Empty;
            string preLastDeliveryNo = string.Empty;
            if (robPrintCombine.Checked)
            {
                if (_receiverInfo2Orders.Count > 0)
                {
                    List<Entity> tempOrders;
                    foreach (KeyValuePair<string, List<Entity>> item in _receiverInfo2Orders)
                    {
                        // Reset for each group, so a number made for one group's orders without
                        // print numbers is not reused by the next group.
                        preLastDeliveryNo = string.Empty;
                        tempOrders = item.Value;
                        // While deliveryPrinted is false this condition holds, so each merged
                        // group gets one fresh print number shared by all its orders.
                        if (isDeliveryPrinted == true || deliveryPrinted == false)
                            lastDeliveryNo = CodeGenerator.GetNextCode(CodeRuleEnum.DeliveryPrintNo);
                        foreach (Entity order in tempOrders)
                        {
                            // With a fresh number, every order in the group is overwritten,
                            // replacing the print number the group shared before.
                            if (!string.IsNullOrEmpty(lastDeliveryNo))
                            {
                                order["deliveryPrintNo"] = lastDeliveryNo;
                            }
                            else
                            {
                                // When no fresh number was made, existing print numbers stay.
                                // Orders lacking one share a single new number per group.
                                if (string.IsNullOrEmpty(Renrafen.CommonUtil.DataConvert.ToString(order["deliveryPrintNo"])))
                                {
                                    if (string.IsNullOrEmpty(preLastDeliveryNo))
                                    {
                                        preLastDeliveryNo = CodeGenerator.GetNextCode(CodeRuleEnum.DeliveryPrintNo);
                                    }
                                    order["deliveryPrintNo"] = preLastDeliveryNo;
                                }
                            }
                            order["modifytime"] = DateTime.Now;
                            order.UpdateByKey();
                        }
                    }

                }
            }
            else
            {
                // Separate mode makes no new codes here. Each order either keeps its print number
                // or takes its group key.
                if (_receiverInfo3Orders.Count > 0)
                {
                    string key;
                    List<Entity> tempOrders;
                    foreach (KeyValuePair<string, List<Entity>> item in _receiverInfo3Orders)
                    {
                        key = item.Key;
                        preLastDeliveryNo = string.Empty;
                        tempOrders = item.Value;
                        foreach (Entity order in tempOrders)
                        {

                            // Orders without a print number take the group key, which for them is
                            // the code generated while grouping.
                            if (string.IsNullOrEmpty(Renrafen.CommonUtil.DataConvert.ToString(order["deliveryPrintNo"])))
                            {
                                order["deliveryPrintNo"] = key;
                            }
                            order["modifytime"] = DateTime.Now;
                            order.UpdateByKey();
                        }
                    }
                }
            }
        }
        #endregion

        #region 物流信息应用事件
        /// <summary>
        /// Runs when the user picks a template, when the list is rebound, and once directly from
        /// the constructor. Each run replaces the selected template and recomputes the suggested
        /// start number.
        /// </summary>
        private void cobTmpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If no item is selected or it is not a template, the template becomes null, and the
            // start number and rule visibility keep their earlier state.
            _selectedLogisticsTemplateDTO = this.cobTmpList.SelectedItem as LogisticsTemplateDTO;
            if (_selectedLogisticsTemplateDTO != null)
            {
                int shipCompanyId = _selectedLogisticsTemplateDTO.ShipCompanyId;
                string sTmpName = this.cobTmpList.Text.ToString();
                // EMS/postal, ZJS and SF numbers are stepped by their own helpers, so the step
                // rule is hidden for them.
                if (sTmpName.ToLower().Contains("ems") || sTmpName.Contains("邮政"))
                {
                    lblAdd.Visible = false;
                    cobRude.Visible = false;
                }
                else if (sTmpName.Contains("宅急送"))
                {
                    lblAdd.Visible = false;
                    cobRude.Visible = false;
                }
                else if (sTmpName.Contains("顺丰"))
                {
                    lblAdd.Visible = false;
                    cobRude.Visible = false;
                }
                else
                {
                    // Other carriers show the step rule combo, and print then requires a choice
                    // from it when there is more than one order.
                    lblAdd.Visible = true;
                    cobRude.Visible = true;
                }
                Entity company = controller.GetShipCompany(shipCompanyId);
                if (company != null)
                {
                    string lastMailNo = company.GetString("lastMailNo");
                    // An empty stored number, like a missing company, clears the start number.
                    if (!string.IsNullOrEmpty(lastMailNo))
                    {
                        string sWorkNum = string.Empty;
                        // "1" and "2" differ, which forces one step. The stored last waybill
                        // number is advanced to propose the next start number.
                        if (this.GetLogistNums(cobTmpList.Text.ToString(), "1", "2", lastMailNo, out sWorkNum))
                        {
                            this.txtLgstNum.Text = sWorkNum;
                        }
                        else
                        {
                            this.txtLgstNum.Text = string.Empty;
                        }
                    }
                    else
                    {
                        this.txtLgstNum.Text = string.Empty;
                    }
                }
                else
                {
                    this.txtLgstNum.Text = string.Empty;
                }
            }
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller nothing was printed, though a preview may already have saved
            // the orders.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void chkAutoGenerateMailNo_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables or disables the inputs. The print checks read the check box itself.
            if (this.chkAutoGenerateMailNo.Checked)
            {
                this.txtLgstNum.Enabled = true;
                this.cobRude.Enabled = true;
            }
            else
            {
                this.txtLgstNum.Enabled = false;
                this.cobRude.Enabled = false;
            }
        }

        /// <summary>
        /// Restores the printer name and merge mode saved by this user's last print. Merge defaults
        /// to true when nothing is saved.
        /// </summary>
        private void QQOrdersLogisticsPrintForm2_Load(object sender, EventArgs e)
        {
            this.txtPrinter.Text = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Printer", "", LoginOnLine.CurLoginUser.UserName.Trim());
            if (Renrafen.CommonUtil.DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "MergePrint", "true", LoginOnLine.CurLoginUser.UserName.Trim())))
            {
                // The merge button starts unchecked, so checking it raises its CheckedChanged
                // handler, which builds the buyer-and-address grouping.
                this.robPrintCombine.Checked = true;
            }
            else
            {
                // Checking the separate button leaves merge unchecked, so no handler fires; the
                // call below builds the print-number grouping directly.
                this.robPrintSeparate.Checked = true;
                this.robPrintCombine_CheckedChanged(null, null);
            }
        }

        private void btnManTempList_Click(object sender, EventArgs e)
        {
            // Opens the template manager with the current template's display text.
            LogisticsTemplateForm2 frmLogisticsTempalte = new LogisticsTemplateForm2(cobTmpList.Text);
            frmLogisticsTempalte.ShowDialog();
            // Reloads the list so edits made in the manager show up, and reselects the current
            // template by its LogisticsId.
            this.InitialLogisticsTemplate();
        }

        #endregion

        #region 变量
        private bool isDeliveryPrinted;
        private bool deliveryPrinted;
        /// <summary>
        /// A second controller, created with the form, used for ship-company lookups and for saving
        /// the last waybill number.
        /// </summary>
        private OrderListController controller = new OrderListController();
        /// <summary>
        /// Cache behind the Shop property.
        /// </summary>
        private Entity _shop;

        #endregion

        #region Override
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 控件初始化

        #region 设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QQOrdersLogisticsPrintForm2));
            this.txtLgstNum = new MyTextBox();
            this.myGroupBox1 = new MyGroupBox();
            this.btnChoose = new MyButton();
            this.tbBatchPost = new MyTextBox();
            this.lblLgstNum = new MyLabel();
            this.cobRude = new MyComboBox();
            this.lblAdd = new MyLabel();
            this.robTransverse = new MyRadioButton();
            this.chkAutoGenerateMailNo = new MyCheckBox();
            this.myPanel1 = new MyPanel();
            this.robPrintSeparate = new MyRadioButton();
            this.robPrintCombine = new MyRadioButton();
            this.robLongitudinal = new MyRadioButton();
            this.myPanel2 = new MyPanel();
            this.lblMsg = new MyLabel();
            this.lblDownOffset = new MyLabel();
            this.lblRightOffset = new MyLabel();
            this.lblMms1 = new MyLabel();
            this.txtTopOffset = new MyTextBox();
            this.lblMms2 = new MyLabel();
            this.gbPrint = new MyGroupBox();
            this.txtleftOffset = new MyTextBox();
            this.lblTemplate = new MyLabel();
            this.btnPrint = new MyButton();
            this.btnClose = new MyButton();
            this.btnPrintPreview = new MyButton();
            this.btnSetPrinter = new MyButton();
            this.btnManTempList = new MyButton();
            this.cobTmpList = new MyComboBox();
            this.txtPrinter = new MyTextBox();
            this.lblPrinter = new MyLabel();
            this.gbLgst = new MyGroupBox();
            this.myGroupBox1.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.gbPrint.SuspendLayout();
            this.gbLgst.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtLgstNum
            // 
            this.txtLgstNum.Location = new System.Drawing.Point(207, 75);
            this.txtLgstNum.MaxLength = 18;
            this.txtLgstNum.Name = "txtLgstNum";
            this.txtLgstNum.ShowWaterMark = false;
            this.txtLgstNum.Size = new System.Drawing.Size(136, 21);
            this.txtLgstNum.TabIndex = 215;
            this.txtLgstNum.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLgstNum.WaterMarkText = "";
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.btnChoose);
            this.myGroupBox1.Controls.Add(this.tbBatchPost);
            this.myGroupBox1.Location = new System.Drawing.Point(14, 185);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(578, 136);
            this.myGroupBox1.TabIndex = 40;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "发货人信息";
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new System.Drawing.Point(468, 92);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(103, 23);
            this.btnChoose.TabIndex = 10;
            this.btnChoose.Text = "选择发货人信息";
            this.btnChoose.UseVisualStyleBackColor = true;
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // tbBatchPost
            // 
            this.tbBatchPost.AcceptsTab = true;
            this.tbBatchPost.Location = new System.Drawing.Point(21, 20);
            this.tbBatchPost.Multiline = true;
            this.tbBatchPost.Name = "tbBatchPost";
            this.tbBatchPost.ReadOnly = true;
            this.tbBatchPost.ShowWaterMark = false;
            this.tbBatchPost.Size = new System.Drawing.Size(550, 66);
            this.tbBatchPost.TabIndex = 9;
            this.tbBatchPost.WaterMarkColor = System.Drawing.Color.Gray;
            this.tbBatchPost.WaterMarkText = "";
            // 
            // lblLgstNum
            // 
            this.lblLgstNum.AutoSize = true;
            this.lblLgstNum.Location = new System.Drawing.Point(141, 78);
            this.lblLgstNum.Name = "lblLgstNum";
            this.lblLgstNum.ShowSuffix = false;
            this.lblLgstNum.Size = new System.Drawing.Size(65, 12);
            this.lblLgstNum.SuffixColor = System.Drawing.Color.Red;
            this.lblLgstNum.SuffixText = "";
            this.lblLgstNum.TabIndex = 216;
            this.lblLgstNum.Text = "起始单号：";
            // 
            // cobRude
            // 
            this.cobRude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobRude.FormattingEnabled = true;
            this.cobRude.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cobRude.Location = new System.Drawing.Point(462, 75);
            this.cobRude.Name = "cobRude";
            this.cobRude.Size = new System.Drawing.Size(104, 20);
            this.cobRude.TabIndex = 213;
            // 
            // lblAdd
            // 
            this.lblAdd.AutoSize = true;
            this.lblAdd.Location = new System.Drawing.Point(349, 78);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.ShowSuffix = false;
            this.lblAdd.Size = new System.Drawing.Size(107, 12);
            this.lblAdd.SuffixColor = System.Drawing.Color.Red;
            this.lblAdd.SuffixText = "";
            this.lblAdd.TabIndex = 214;
            this.lblAdd.Text = "运单号规则：增加+";
            // 
            // robTransverse
            // 
            this.robTransverse.AutoSize = true;
            this.robTransverse.Location = new System.Drawing.Point(7, 6);
            this.robTransverse.Name = "robTransverse";
            this.robTransverse.Size = new System.Drawing.Size(71, 16);
            this.robTransverse.TabIndex = 7;
            this.robTransverse.TabStop = true;
            this.robTransverse.Text = "横向打印";
            this.robTransverse.UseVisualStyleBackColor = true;
            // 
            // chkAutoGenerateMailNo
            // 
            this.chkAutoGenerateMailNo.AutoSize = true;
            this.chkAutoGenerateMailNo.Location = new System.Drawing.Point(31, 77);
            this.chkAutoGenerateMailNo.Name = "chkAutoGenerateMailNo";
            this.chkAutoGenerateMailNo.Size = new System.Drawing.Size(108, 16);
            this.chkAutoGenerateMailNo.TabIndex = 14;
            this.chkAutoGenerateMailNo.Text = "自动生成运单号";
            this.chkAutoGenerateMailNo.UseVisualStyleBackColor = true;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.robPrintSeparate);
            this.myPanel1.Controls.Add(this.robPrintCombine);
            this.myPanel1.Location = new System.Drawing.Point(33, 20);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(305, 29);
            this.myPanel1.TabIndex = 17;
            // 
            // robPrintSeparate
            // 
            this.robPrintSeparate.AutoSize = true;
            this.robPrintSeparate.Location = new System.Drawing.Point(7, 6);
            this.robPrintSeparate.Name = "robPrintSeparate";
            this.robPrintSeparate.Size = new System.Drawing.Size(71, 16);
            this.robPrintSeparate.TabIndex = 5;
            this.robPrintSeparate.TabStop = true;
            this.robPrintSeparate.Text = "分开打印";
            this.robPrintSeparate.UseVisualStyleBackColor = true;
            // 
            // robPrintCombine
            // 
            this.robPrintCombine.AutoSize = true;
            this.robPrintCombine.Location = new System.Drawing.Point(182, 6);
            this.robPrintCombine.Name = "robPrintCombine";
            this.robPrintCombine.Size = new System.Drawing.Size(71, 16);
            this.robPrintCombine.TabIndex = 6;
            this.robPrintCombine.TabStop = true;
            this.robPrintCombine.Text = "合并打印";
            this.robPrintCombine.UseVisualStyleBackColor = true;
            // 
            // robLongitudinal
            // 
            this.robLongitudinal.AutoSize = true;
            this.robLongitudinal.Location = new System.Drawing.Point(182, 6);
            this.robLongitudinal.Name = "robLongitudinal";
            this.robLongitudinal.Size = new System.Drawing.Size(71, 16);
            this.robLongitudinal.TabIndex = 8;
            this.robLongitudinal.TabStop = true;
            this.robLongitudinal.Text = "纵向打印";
            this.robLongitudinal.UseVisualStyleBackColor = true;
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.robTransverse);
            this.myPanel2.Controls.Add(this.robLongitudinal);
            this.myPanel2.Location = new System.Drawing.Point(33, 55);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(305, 32);
            this.myPanel2.TabIndex = 18;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblMsg.Location = new System.Drawing.Point(31, 106);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.ShowSuffix = false;
            this.lblMsg.Size = new System.Drawing.Size(293, 12);
            this.lblMsg.SuffixColor = System.Drawing.Color.Red;
            this.lblMsg.SuffixText = "";
            this.lblMsg.TabIndex = 14;
            this.lblMsg.Text = "只有买家会员名和收货人信息完全相同时，才可以合并";
            // 
            // lblDownOffset
            // 
            this.lblDownOffset.AutoSize = true;
            this.lblDownOffset.Location = new System.Drawing.Point(361, 75);
            this.lblDownOffset.Name = "lblDownOffset";
            this.lblDownOffset.ShowSuffix = false;
            this.lblDownOffset.Size = new System.Drawing.Size(41, 12);
            this.lblDownOffset.SuffixColor = System.Drawing.Color.Red;
            this.lblDownOffset.SuffixText = "";
            this.lblDownOffset.TabIndex = 3;
            this.lblDownOffset.Text = "下偏移";
            this.lblDownOffset.Visible = false;
            // 
            // lblRightOffset
            // 
            this.lblRightOffset.AutoSize = true;
            this.lblRightOffset.Location = new System.Drawing.Point(357, 28);
            this.lblRightOffset.Name = "lblRightOffset";
            this.lblRightOffset.ShowSuffix = false;
            this.lblRightOffset.Size = new System.Drawing.Size(41, 12);
            this.lblRightOffset.SuffixColor = System.Drawing.Color.Red;
            this.lblRightOffset.SuffixText = "";
            this.lblRightOffset.TabIndex = 1;
            this.lblRightOffset.Text = "右偏移";
            this.lblRightOffset.Visible = false;
            // 
            // lblMms1
            // 
            this.lblMms1.AutoSize = true;
            this.lblMms1.Location = new System.Drawing.Point(539, 28);
            this.lblMms1.Name = "lblMms1";
            this.lblMms1.ShowSuffix = false;
            this.lblMms1.Size = new System.Drawing.Size(29, 12);
            this.lblMms1.SuffixColor = System.Drawing.Color.Red;
            this.lblMms1.SuffixText = "";
            this.lblMms1.TabIndex = 2;
            this.lblMms1.Text = "毫米";
            this.lblMms1.Visible = false;
            // 
            // txtTopOffset
            // 
            this.txtTopOffset.Location = new System.Drawing.Point(408, 72);
            this.txtTopOffset.MaxLength = 5;
            this.txtTopOffset.Name = "txtTopOffset";
            this.txtTopOffset.ShowWaterMark = false;
            this.txtTopOffset.Size = new System.Drawing.Size(117, 21);
            this.txtTopOffset.TabIndex = 4;
            this.txtTopOffset.Text = "0";
            this.txtTopOffset.Visible = false;
            this.txtTopOffset.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTopOffset.WaterMarkText = "";
            // 
            // lblMms2
            // 
            this.lblMms2.AutoSize = true;
            this.lblMms2.Location = new System.Drawing.Point(539, 75);
            this.lblMms2.Name = "lblMms2";
            this.lblMms2.ShowSuffix = false;
            this.lblMms2.Size = new System.Drawing.Size(29, 12);
            this.lblMms2.SuffixColor = System.Drawing.Color.Red;
            this.lblMms2.SuffixText = "";
            this.lblMms2.TabIndex = 4;
            this.lblMms2.Text = "毫米";
            this.lblMms2.Visible = false;
            // 
            // gbPrint
            // 
            this.gbPrint.Controls.Add(this.myPanel2);
            this.gbPrint.Controls.Add(this.myPanel1);
            this.gbPrint.Controls.Add(this.lblMsg);
            this.gbPrint.Controls.Add(this.lblDownOffset);
            this.gbPrint.Controls.Add(this.lblRightOffset);
            this.gbPrint.Controls.Add(this.lblMms1);
            this.gbPrint.Controls.Add(this.txtTopOffset);
            this.gbPrint.Controls.Add(this.lblMms2);
            this.gbPrint.Controls.Add(this.txtleftOffset);
            this.gbPrint.Location = new System.Drawing.Point(14, 44);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(578, 135);
            this.gbPrint.TabIndex = 39;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = "打印设置";
            // 
            // txtleftOffset
            // 
            this.txtleftOffset.Location = new System.Drawing.Point(404, 25);
            this.txtleftOffset.MaxLength = 5;
            this.txtleftOffset.Name = "txtleftOffset";
            this.txtleftOffset.ShowWaterMark = false;
            this.txtleftOffset.Size = new System.Drawing.Size(129, 21);
            this.txtleftOffset.TabIndex = 3;
            this.txtleftOffset.Text = "0";
            this.txtleftOffset.Visible = false;
            this.txtleftOffset.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtleftOffset.WaterMarkText = "";
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(29, 38);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.ShowSuffix = false;
            this.lblTemplate.Size = new System.Drawing.Size(53, 12);
            this.lblTemplate.SuffixColor = System.Drawing.Color.Red;
            this.lblTemplate.SuffixText = "";
            this.lblTemplate.TabIndex = 13;
            this.lblTemplate.Text = "选择模板";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(436, 457);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 36;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(517, 457);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 37;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintPreview.Location = new System.Drawing.Point(360, 457);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPrintPreview.TabIndex = 35;
            this.btnPrintPreview.Text = "打印预览";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnSetPrinter
            // 
            this.btnSetPrinter.Location = new System.Drawing.Point(502, 6);
            this.btnSetPrinter.Name = "btnSetPrinter";
            this.btnSetPrinter.Size = new System.Drawing.Size(90, 23);
            this.btnSetPrinter.TabIndex = 33;
            this.btnSetPrinter.Text = "设置打印机";
            this.btnSetPrinter.UseVisualStyleBackColor = true;
            this.btnSetPrinter.Click += new System.EventHandler(this.btnSetPrinter_Click);
            // 
            // btnManTempList
            // 
            this.btnManTempList.Location = new System.Drawing.Point(256, 34);
            this.btnManTempList.Name = "btnManTempList";
            this.btnManTempList.Size = new System.Drawing.Size(40, 23);
            this.btnManTempList.TabIndex = 12;
            this.btnManTempList.Text = "管理";
            this.btnManTempList.UseVisualStyleBackColor = true;
            this.btnManTempList.Click += new System.EventHandler(this.btnManTempList_Click);
            // 
            // cobTmpList
            // 
            this.cobTmpList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTmpList.FormattingEnabled = true;
            this.cobTmpList.Location = new System.Drawing.Point(93, 35);
            this.cobTmpList.Name = "cobTmpList";
            this.cobTmpList.Size = new System.Drawing.Size(157, 20);
            this.cobTmpList.TabIndex = 11;
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(83, 8);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.ReadOnly = true;
            this.txtPrinter.ShowWaterMark = false;
            this.txtPrinter.Size = new System.Drawing.Size(412, 21);
            this.txtPrinter.TabIndex = 32;
            this.txtPrinter.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrinter.WaterMarkText = "";
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(12, 11);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.ShowSuffix = false;
            this.lblPrinter.Size = new System.Drawing.Size(65, 12);
            this.lblPrinter.SuffixColor = System.Drawing.Color.Red;
            this.lblPrinter.SuffixText = "";
            this.lblPrinter.TabIndex = 34;
            this.lblPrinter.Text = "当前打印机";
            // 
            // gbLgst
            // 
            this.gbLgst.Controls.Add(this.txtLgstNum);
            this.gbLgst.Controls.Add(this.lblLgstNum);
            this.gbLgst.Controls.Add(this.cobRude);
            this.gbLgst.Controls.Add(this.lblAdd);
            this.gbLgst.Controls.Add(this.chkAutoGenerateMailNo);
            this.gbLgst.Controls.Add(this.btnManTempList);
            this.gbLgst.Controls.Add(this.cobTmpList);
            this.gbLgst.Controls.Add(this.lblTemplate);
            this.gbLgst.Location = new System.Drawing.Point(16, 338);
            this.gbLgst.Name = "gbLgst";
            this.gbLgst.Size = new System.Drawing.Size(576, 113);
            this.gbLgst.TabIndex = 38;
            this.gbLgst.TabStop = false;
            this.gbLgst.Text = "物流信息";
            // 
            // QQOrdersLogisticsPrintForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 486);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.gbPrint);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.btnSetPrinter);
            this.Controls.Add(this.txtPrinter);
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.gbLgst);
            this.Name = "QQOrdersLogisticsPrintForm2";
            this.Text = "打印快递单";
            this.Load += new System.EventHandler(this.QQOrdersLogisticsPrintForm2_Load);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.gbPrint.ResumeLayout(false);
            this.gbPrint.PerformLayout();
            this.gbLgst.ResumeLayout(false);
            this.gbLgst.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Start waybill number, at most 18 characters, disabled until auto-numbering is checked.
        /// </summary>
        private MyTextBox txtLgstNum;
        private MyGroupBox myGroupBox1;
        private MyButton btnChoose;
        private MyTextBox tbBatchPost;
        private MyLabel lblLgstNum;
        /// <summary>
        /// Step rule choices "1" to "9" as text. The selected text is passed to
        /// TextHelper.StrNoAdd.
        /// </summary>
        private MyComboBox cobRude;
        private MyLabel lblAdd;
        /// <summary>
        /// Landscape when checked. robLongitudinal is its portrait partner in the same panel and is
        /// not read directly.
        /// </summary>
        private MyRadioButton robTransverse;
        private MyCheckBox chkAutoGenerateMailNo;
        private MyPanel myPanel1;
        /// <summary>
        /// Has no handler of its own. Mode changes are seen through robPrintCombine's
        /// CheckedChanged handler.
        /// </summary>
        private MyRadioButton robPrintSeparate;
        private MyRadioButton robPrintCombine;
        private MyRadioButton robLongitudinal;
        private MyPanel myPanel2;
        private MyLabel lblMsg;
        private MyLabel lblDownOffset;
        private MyLabel lblRightOffset;
        private MyLabel lblMms1;
        /// <summary>
        /// Hidden by the designer. Print still converts its text with ToInt and saves it as
        /// TopOffSet.
        /// </summary>
        private MyTextBox txtTopOffset;
        private MyLabel lblMms2;
        private MyGroupBox gbPrint;
        /// <summary>
        /// Hidden by the designer. Print still converts its text with ToInt and saves it as
        /// LeftOffSet.
        /// </summary>
        private MyTextBox txtleftOffset;
        private MyLabel lblTemplate;
        private MyButton btnPrint;
        private MyButton btnClose;
        private MyButton btnPrintPreview;
        private MyButton btnSetPrinter;
        private MyButton btnManTempList;
        /// <summary>
        /// Bound to the template list. Its display text decides which carrier's numbering step is
        /// used.
        /// </summary>
        private MyComboBox cobTmpList;
        /// <summary>
        /// Read-only. Filled by the Load handler from saved settings or by the printer dialog.
        /// </summary>
        private MyTextBox txtPrinter;
        private MyLabel lblPrinter;
        private MyGroupBox gbLgst;
        #endregion
    }
}
