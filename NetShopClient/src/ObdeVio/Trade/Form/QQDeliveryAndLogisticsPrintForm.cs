/*
 * Prints courier waybills and delivery notes for a list of orders and writes the printed state
 * back to each order. The constructor loads the order entities and hooks both reports' FetchRecord
 * events. Load restores the user's saved choices, finds the sender address and courier company,
 * and selects a template. robPrintCombine_CheckedChanged builds and caches the order groupings
 * that feed the report data tables, SavePrintNo and SaveOrderInfo. The waybill button validates
 * input, saves settings and print numbers, then opens QQOrdersLogisticsPrintForm2. The delivery
 * button saves the orders, prints and enables closing, which FormClosing otherwise questions.
 */
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShop.OrderCommon;
using NetShopEngine;

namespace NetShop.Client.ObdeVio.Trade.Form
{
    /// <summary>
    /// Window that prints courier waybills and then delivery notes for the orders in
    /// _orderEntities. The flow is strict: waybill first, then delivery note, and only then can the
    /// window close. The grouping chosen before the waybill prints is locked, so both documents use
    /// the same order groups.
    /// </summary>
    public class QQDeliveryAndLogisticsPrintForm: BaseForm
    {
        /// <summary>
        /// Each report object is reused for both preview and print. Its template is loaded from a
        /// .grf file each time, and its FetchRecord handler supplies the rows.
        /// </summary>
        protected grproLib.GridppReport _deliveryReport;
        protected grproLib.GridppReport _logisticsReport;
        private DeliveryAndLogisticsPrintController _controller = AppController.GetController<DeliveryAndLogisticsPrintController>();
        /// <summary>
        /// Holds only the orders that FindByKey returned, so the list may be empty.
        /// </summary>
        private IList<Entity> _orderEntities;
        /// <summary>
        /// Null until InitalDeliveryAddress or the address chooser sets it. It may stay null when
        /// no address can be found.
        /// </summary>
        private DeliveryAddressDTO _deliveryAddressDto;
        /// <summary>
        /// Follows the combo's selected item and is null while nothing is selected.
        /// </summary>
        private LogisticsTemplateDTO _selectedLogisticsTemplateDTO;
        /// <summary>
        /// Holds the id the controller maps from the first order with a courier company. It stays 0
        /// when there is none, and Load then keeps the first template.
        /// </summary>
        private int _logisticsCompanyId;
        private int _shopId;
        private int _sysId;
        /// <summary>
        /// Orders grouped by buyer account, receiver name, street address and existing print
        /// number. Used for merged printing and built on first need.
        /// </summary>
        private Dictionary<string, List<Entity>> _receiverInfo2Orders;
        /// <summary>
        /// Orders grouped by print number alone. Used for separate printing and built on first
        /// need.
        /// </summary>
        private Dictionary<string, List<Entity>> _receiverInfo3Orders;
        /// <summary>
        /// Starts false. SavePrintNo reads it to decide whether every merged group gets a fresh
        /// print number.
        /// </summary>
        bool isDeliveryPrinted = false;
        private Entity _shop;
        private System.ComponentModel.IContainer components = null;
        private MyButton btnManageLogisticsTemplate;
        private MyGroupBox grbPrintType;
        private MyRadioButton robPrintSeparate;
        private MyRadioButton robPrintCombine;
        private MyButton btnLogisticsPre;
        private MyButton btnSetDeliveryPrinter;
        private MyButton btnDeliveryPre;
        private MyRadioButton robDeliveryLongitudinal;
        private MyComboBox cobTmpList;
        private MyLabel lblTemplate;
        private MyRadioButton robDeliverytTransverse;
        private MyLabel lblDownOffset;
        private MyRadioButton robLogisticsTransverse;
        private MyTextBox txtDeliveryPrinter;
        private MyLabel myLabel1;
        private MyButton btnPrintLogistics;
        private MyButton btnPrintDelivery;
        private MyRadioButton roblogisticsLongitudinal;
        private MyGroupBox grpDelivery;
        private MyLabel lblRightOffset;
        private MyLabel lblMms1;
        private MyTextBox txtTopOffset;
        private MyLabel lblMms2;
        private MyButton btnChoose;
        private MyGroupBox myGroupBox3;
        private MyTextBox tbBatchPost;
        private MyGroupBox grpLigistics;
        private MyTextBox txtleftOffset;
        private MyButton btnSetLogisticsPrinter;
        private MyTextBox txtLogisticsPrinter;
        private MyLabel lblPrinter;
        private MyButton btnClose;

        /// <summary>
        /// 选中订单的快递单和发货单套打
        /// </summary>
        public QQDeliveryAndLogisticsPrintForm(int sysId, int shopId, List<int> orderIds)
        {
            this._sysId = sysId;
            this._shopId = shopId;
            this._orderEntities = new List<Entity>();
            // An order id that finds nothing is skipped. A repeated id loads that order again and
            // adds it twice.
            foreach (int orderId in orderIds)
            {
                Entity order = new Entity("bill_order").FindByKey(orderId);
                if (order != null)
                {
                    this._orderEntities.Add(order);
                }
            }
            // FetchRecord is raised only when a report is previewed or printed, which happens
            // after a template file has been loaded.
            this._logisticsReport = new grproLib.GridppReportClass();
            this._logisticsReport.FetchRecord += new grproLib.GRFetchRecordEventHandler(_logisticsReport_FetchRecord);
            this._deliveryReport = new grproLib.GridppReportClass();
            this._deliveryReport.FetchRecord += new grproLib.GRFetchRecordEventHandler(_deliveryReport_FetchRecord);
            InitializeComponent();
            this.Load += new EventHandler(this.DeliveryAndLogisticsPrintForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.DeliveryAndLogisticsPrintForm_FormClosing);
            // Only robPrintCombine raises the grouping handler. Both radios sit in grbPrintType,
            // so checking either one changes robPrintCombine and raises it.
            this.robPrintCombine.CheckedChanged += new EventHandler(this.robPrintCombine_CheckedChanged);
            // Also fires when data binding moves the selection, which keeps
            // _selectedLogisticsTemplateDTO in step with the combo.
            this.cobTmpList.SelectedIndexChanged += new EventHandler(this.cobTmpList_SelectedIndexChanged);
        }

        /// <summary>
        /// Loaded from the controller on first access and cached. If the lookup returns null, it is
        /// tried again on every access.
        /// </summary>
        private Entity Shop
        {
            get
            {
                if (_shop == null)
                {
                    _shop = _controller.GetShopInfoByShopId(_shopId);
                }
                return _shop;
            }
        }

        /// <summary>
        /// Runs when Grid++Report asks for records. The data follows whichever print-type radio is
        /// checked at that moment, so the grouping must not change between the waybill preview and
        /// the waybill print.
        /// </summary>
        private void _logisticsReport_FetchRecord()
        {
            // Rebuilt on every fetch, so the template and sender address current at that moment
            // are used.
            DataTable reportData = GetTemplatePrintData();
            GridReportUtil.FillRecordToReport(_logisticsReport, reportData);
        }

        /// <summary>
        /// The dictionary for the current mode must already be built. Separate mode uses the
        /// per-print-number groups; every other state uses the per-receiver groups.
        /// </summary>
        private DataTable GetTemplatePrintData()
        {
            if (robPrintSeparate.Checked)
            {
                // The same controller method builds the waybill table for both groupings; only the
                // dictionary passed differs.
                return _controller.GetCombimeLogisticsPrintDatatable(_receiverInfo3Orders, _selectedLogisticsTemplateDTO, _deliveryAddressDto);
            }
            return _controller.GetCombimeLogisticsPrintDatatable(_receiverInfo2Orders, _selectedLogisticsTemplateDTO, _deliveryAddressDto);
        }

        /// <summary>
        /// Same rule as the waybill fetch: the delivery note rows follow the print-type radio
        /// checked at fetch time.
        /// </summary>
        private void _deliveryReport_FetchRecord()
        {
            DataTable reportData = GetDeliveryPrintData();
            GridReportUtil.FillRecordToReport(_deliveryReport, reportData);
        }

        private DataTable GetDeliveryPrintData()
        {
            if (robPrintSeparate.Checked)
            {
                // Reading Shop may query the controller the first time it is used.
                return _controller.GetCombineDeliveryPrintDatatable(_receiverInfo3Orders, Shop, _deliveryAddressDto);
            }
            return _controller.GetCombineDeliveryPrintDatatable(_receiverInfo2Orders, Shop, _deliveryAddressDto);
        }

        /// <summary>
        /// Restores the per-user settings. Step order matters: the sender address and the order's
        /// courier company are resolved before the template list is filled, because
        /// _logisticsCompanyId picks the initial template.
        /// </summary>
        private void DeliveryAndLogisticsPrintForm_Load(object sender, EventArgs e)
        {
            #region 发货单、物流单
            // The stored value is "true" or "false". An empty value falls back to merged printing.
            string PrintUserConfigValue = UserConfig.GetUserConfig("NetShopClient", "LogisticsAndDeliveryPrint", "MergePrint", "true", LoginOnLine.CurLoginUser.UserName.Trim());
            // Written by btnPrintLogistics_Click, so the choice made at the last waybill print
            // comes back here.
            if (!string.IsNullOrEmpty(PrintUserConfigValue))
            {
                if (DataConvert.ToBoolean(PrintUserConfigValue))
                {
                    // Checking robPrintCombine raises robPrintCombine_CheckedChanged, which builds
                    // the merged groups and sets the caption.
                    robPrintCombine.Checked = true;
                }
                else
                {
                    // Both radios start unchecked, so checking robPrintSeparate leaves
                    // robPrintCombine unchanged and no CheckedChanged fires. That is why the
                    // handler is called by hand next.
                    robPrintSeparate.Checked = true;
                    // Called directly so the per-print-number groups and the radio caption exist
                    // right away. The print data and SavePrintNo read _receiverInfo3Orders in
                    // separate mode.
                    robPrintCombine_CheckedChanged(null, null);
                }
            }
            else
            {
                robPrintCombine.Checked = true;
            }
            

            InitalDeliveryAddress();
            #region 物流单

            // Saved by btnPrintLogistics_Click under the same application, section and key.
            var logisticsPrinterConfigValue = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Printer", "", LoginOnLine.CurLoginUser.UserName.Trim());
            // With no saved printer, the name comes from the report object's own printer setting
            // and may stay empty. Printing then stops at the printer check.
            if (string.IsNullOrEmpty(logisticsPrinterConfigValue))
            {
                txtLogisticsPrinter.Text = string.IsNullOrEmpty(_logisticsReport.Printer.PrinterName) ? "" : _logisticsReport.Printer.PrinterName;
            }
            else
            {
                txtLogisticsPrinter.Text = logisticsPrinterConfigValue;
                _logisticsReport.Printer.PrinterName = txtLogisticsPrinter.Text;
            }

            // The offsets are kept and saved as integer text. An empty stored value shows as "0".
            var leftoffsetConfigValue = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "LeftOffSet", "0", LoginOnLine.CurLoginUser.UserName.Trim());
            // The offset boxes are hidden in the designer, but they are still loaded here and
            // saved on print.
            txtleftOffset.Text = string.IsNullOrEmpty(leftoffsetConfigValue) ? "0" : leftoffsetConfigValue;

            var TopoffsetConfigValue = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "TopOffSet", "0", LoginOnLine.CurLoginUser.UserName.Trim());
            txtTopOffset.Text = string.IsNullOrEmpty(TopoffsetConfigValue) ? "0" : TopoffsetConfigValue;

            var directionConfigValue = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Direction", "Horizontal", LoginOnLine.CurLoginUser.UserName.Trim());
            // Only "horizontal", in any letter case, means landscape. Any other non-empty value
            // means portrait.
            if (!string.IsNullOrEmpty(directionConfigValue))
            {
                if (directionConfigValue.ToLower() == "horizontal")
                {
                    robLogisticsTransverse.Checked = true;
                }
                else
                {
                    roblogisticsLongitudinal.Checked = true;
                }
            }
            else
            {
                robLogisticsTransverse.Checked = true;
            }

            // On first load no template is selected yet, so this picks index 0, which the match
            // loop below may then replace.
            InitialLogisticsTemplate();
            // Selects the first template whose ShipCompanyId matches the company found on the
            // orders. If none matches, the first template is used.
            if (_logisticsCompanyId > 0)
            {
                // Items can be read as LogisticsTemplateDTO because the data source is a
                // List<LogisticsTemplateDTO>.
                foreach (LogisticsTemplateDTO dto in cobTmpList.Items)
                {
                    if (dto.ShipCompanyId == _logisticsCompanyId)
                    {
                        cobTmpList.SelectedItem = dto;
                        break;
                    }
                }
            }

            // An empty list leaves no selection and _selectedLogisticsTemplateDTO null, so
            // printing and preview stop at the template check.
            if (cobTmpList.Items.Count > 0 && cobTmpList.SelectedIndex < 0)
            {
                cobTmpList.SelectedIndex = 0;
            }
            #endregion
            #region 发货单
            // The delivery-note printer and orientation are stored under a different application
            // and section from the waybill settings.
            string PrinterConfigValue = UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "printer", "", LoginOnLine.CurLoginUser.UserName.Trim());
            // Saved by btnPrintDelivery_Click under the same application, section and key.
            if (string.IsNullOrEmpty(PrinterConfigValue))
            {
                txtDeliveryPrinter.Text = string.IsNullOrEmpty(_deliveryReport.Printer.PrinterName) ? "" : _deliveryReport.Printer.PrinterName;
            }
            else
            {
                txtDeliveryPrinter.Text = PrinterConfigValue;
                _deliveryReport.Printer.PrinterName = txtDeliveryPrinter.Text;
            }

            string directionConfigValue1 = UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "Direction", "Vertical", LoginOnLine.CurLoginUser.UserName.Trim());
            // The default is "Vertical", but an empty stored value selects landscape.
            if (!string.IsNullOrEmpty(directionConfigValue1))
            {
                if (directionConfigValue1.ToLower() == "horizontal")
                {
                    robDeliverytTransverse.Checked = true;
                }
                else
                {
                    robDeliveryLongitudinal.Checked = true;
                }
            }
            else
            {
                robDeliverytTransverse.Checked = true;
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Rebinds the template list, for example after the manage dialog closes. The current
        /// template's id is read before the data source is replaced, so the same template is
        /// selected again by value. With no prior selection, the first item is used.
        /// </summary>
        private void InitialLogisticsTemplate()
        {
            // 0 means there was no earlier selection to restore.
            int logisticsId = 0;
            if (_selectedLogisticsTemplateDTO != null)
            {
                logisticsId = _selectedLogisticsTemplateDTO.LogisticsId;
            }
            List<LogisticsTemplateDTO> templates = _controller.GetShowLogisticsTemplate();
            // Setting DataSource can move the selection and raise SelectedIndexChanged, which
            // overwrites _selectedLogisticsTemplateDTO. This is why the id above is captured
            // before binding.
            cobTmpList.DataSource = templates;
            cobTmpList.DisplayMember = "logisticsCode";
            cobTmpList.ValueMember = "LogisticsId";
            if (cobTmpList.Items.Count > 0)
            {
                if (logisticsId > 0)
                {
                    // Reselects by LogisticsId, which is the ValueMember.
                    cobTmpList.SelectedValue = logisticsId;
                }
                else
                {
                    cobTmpList.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The sender address comes from the first order whose deliveryaddressId resolves to an
        /// address. The courier company comes from the first order with a positive
        /// logisticsCompanyId that maps to a positive id. If no order supplies an address, the
        /// shop's default address is used.
        /// </summary>
        private void InitalDeliveryAddress()
        {
            // Example: if the first order's address id resolves to nothing and the second's does,
            // the second order supplies the address. The remaining orders are then checked only
            // for the courier company.
            foreach (Entity order in _orderEntities)
            {
                if (_deliveryAddressDto == null)
                {
                    _deliveryAddressDto = _controller.GetDeliveryAddressDto(order.GetInt("deliveryaddressId"));
                }
                if (_logisticsCompanyId <= 0)
                {
                    int logisticsCompanyId = order.GetInt("logisticsCompanyId");
                    if (logisticsCompanyId > 0)
                    {
                        // A mapping that returns 0 or less leaves the field unset, so the next
                        // order with a company is tried.
                        _logisticsCompanyId = _controller.GetLogisticsCompanyIdBy(logisticsCompanyId);
                    }
                }
            }
            if (_deliveryAddressDto == null)
            {
                // Used only when no order yields an address, and it may also return null.
                _deliveryAddressDto = _controller.GetDefaultDeliveryAddressDto(_shopId);
            }
            ShowDeliveryAddress();
        }

        /// <summary>
        /// A null address leaves the text box as it was.
        /// </summary>
        private void ShowDeliveryAddress()
        {
            if (_deliveryAddressDto != null)
            {
                // Builds three lines: name and region; phone, mobile and zip; then the street
                // address.
                this.tbBatchPost.Text = "姓名：" + _deliveryAddressDto.DeliveryName + "        所在地区：" + _deliveryAddressDto.Address
                    + "\r\n电话：" + _deliveryAddressDto.Telephone + "        手机：" + _deliveryAddressDto.Mobile + "      邮编：" + _deliveryAddressDto.Zip
                    + "\r\n详细地址：" + _deliveryAddressDto.StreetAddress;
            }
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            // Passes 0 as the address id when no address is selected yet.
            EditDeliveryAddressFrom address = new EditDeliveryAddressFrom(_deliveryAddressDto == null ? 0 : _deliveryAddressDto.ID, _shopId, _sysId.ToString());
            // Cancel keeps the current address and the text shown.
            if (address.ShowDialog() == DialogResult.OK)
            {
                _deliveryAddressDto = address.Tag as DeliveryAddressDTO;
                ShowDeliveryAddress();
            }
        }

        /// <summary>
        /// Builds each grouping once and caches it, then shows the group count in the radio
        /// caption.
        /// </summary>
        private void robPrintCombine_CheckedChanged(object sender, EventArgs e)
        {
            if (robPrintCombine.Checked)
            {
                // Each dictionary is built once and never rebuilt, even after SavePrintNo writes
                // new print numbers, so the delivery note uses the same groups as the waybill.
                if (_receiverInfo2Orders == null)
                {
                    _receiverInfo2Orders = new Dictionary<string, List<Entity>>();
                    // Each group's list keeps the orders in their _orderEntities order.
                    foreach (Entity entity in _orderEntities)
                    {
                        // The existing print number is part of the key. Orders for the same
                        // receiver that already carry different print numbers stay in separate
                        // groups. Example: two orders with equal account, name and street but
                        // print numbers "A" and "B" give two groups.
                        string key = entity.GetString("buyerAccount") + "&" + entity.GetString("receivername") + "&" + entity.GetString("receiverStreetAddress") + "&" + entity.GetString("deliveryPrintNo");
                        if (_receiverInfo2Orders.ContainsKey(key))
                        {
                            _receiverInfo2Orders[key].Add(entity);
                        }
                        else
                        {
                            List<Entity> entities = new List<Entity>();
                            entities.Add(entity);
                            _receiverInfo2Orders.Add(key, entities);
                        }
                    }
                }
                // Example: five orders forming three key groups give the caption "合并后打印 3 单". The
                // separate radio's caption then drops its count.
                robPrintCombine.Text = "合并后打印 " + _receiverInfo2Orders.Count + " 单";
                robPrintSeparate.Text = "分开打印";
            }
            else
            {
                robPrintCombine.Text = "合并后打印";
                // Reached whenever robPrintCombine is unchecked, including the direct call from
                // Load.
                if (_receiverInfo3Orders == null)
                {
                    _receiverInfo3Orders = new Dictionary<string, List<Entity>>();
                    for (int i = 0; i < _orderEntities.Count; i++)
                    {
                        Entity entity = _orderEntities[i];
                        //快递单打印编号
                        string key = entity.GetString("deliveryPrintNo");
                        // An empty print number is replaced by a generated code that serves only
                        // as the group key; it is not written to the order here.
                        if (string.IsNullOrEmpty(key))
                        {
                            key = CodeGenerator.GetNextCode(CodeRuleEnum.kcdpch);
                        }
                        // Example: print numbers "A", "A" and empty give two groups, "A" with two
                        // orders and the generated key with one, so the caption reads "分开打印2 单".
                        if (_receiverInfo3Orders.ContainsKey(key))
                        {
                            _receiverInfo3Orders[key].Add(entity);
                        }
                        else
                        {
                            List<Entity> entities = new List<Entity>();
                            entities.Add(entity);
                            _receiverInfo3Orders.Add(key, entities);
                        }
                    }
                }
                robPrintSeparate.Text = "分开打印" + _receiverInfo3Orders.Count.ToString() + " 单";
            }
        }

        /// <summary>
        /// Changes the report's printer at once. The choice is saved to the user settings only when
        /// the waybill is printed.
        /// </summary>
        private void btnSetLogisticsPrinter_Click(object sender, EventArgs e)
        {
            // Cancel leaves both the report printer and the text box unchanged.
            PrintDialog dialog = new PrintDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _logisticsReport.Printer.PrinterName = dialog.PrinterSettings.PrinterName;
                txtLogisticsPrinter.Text = dialog.PrinterSettings.PrinterName;
            }
        }

        private void btnSetDeliveryPrinter_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The checks run first (template chosen, template file present, printer set), so a failed
        /// check saves nothing. The settings and print numbers are written before Print, so they
        /// are kept even if printing fails.
        /// </summary>
        private void btnPrintLogistics_Click(object sender, EventArgs e)
        {
            if (_selectedLogisticsTemplateDTO == null)
            {
                MessageBox.Show("请选择快递单模板");
                return;
            }

            // The template file is named after the template's LogisticsCode with a .grf extension,
            // inside the Report folder of the application directory.
            string path = AppConfig.CurrentDomainDirectory + "Report\\" + "\\" + _selectedLogisticsTemplateDTO.LogisticsCode + ".grf";
            if (System.IO.File.Exists(path))
            {
                _logisticsReport.LoadFromFile(path);
            }
            else
            {
                MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                return;
            }
            // The printer box is read-only. It is filled from saved settings, from the report's
            // own printer, or by btnSetLogisticsPrinter_Click.
            if (string.IsNullOrEmpty(txtLogisticsPrinter.Text))
            {
                MessageBox.Show("请选择快递单打印机");
                return;
            }

            // Saved as "true" or "false", and Load turns it back into the checked radio.
            string mergePrint = "false";
            if (robPrintCombine.Checked)
            {
                mergePrint = "true";
            }
            UserConfig.SetUserConfig("NetShopClient", "LogisticsAndDeliveryPrint", "MergePrint", mergePrint, NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());

            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "Printer", txtLogisticsPrinter.Text, LoginOnLine.CurLoginUser.UserName.Trim());
            // The offsets pass through DataConvert.ToInt, so the saved text is always an integer's
            // string form.
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "LeftOffSet", DataConvert.ToInt(txtleftOffset.Text).ToString(), LoginOnLine.CurLoginUser.UserName.Trim());
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "TopOffSet", DataConvert.ToInt(txtTopOffset.Text).ToString(), LoginOnLine.CurLoginUser.UserName.Trim());
            // Written as "Horizontal" or "Vertical", and Load compares the lower-cased value
            // against "horizontal".
            string dirStr = "Vertical";
            if (robLogisticsTransverse.Checked)
            {
                dirStr = "Horizontal";
            }
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "Direction", dirStr, LoginOnLine.CurLoginUser.UserName.Trim());

            // Must run before Print. The delivery-note grouping keys and the stored orders depend
            // on the print numbers written here.
            SavePrintNo();
            // Printer and orientation are applied after the orders are saved and before the
            // waybill dialog opens.
            _logisticsReport.Printer.PrinterName = txtLogisticsPrinter.Text;
            if (robLogisticsTransverse.Checked)
            {
                _logisticsReport.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoLandscape;
            }
            else
            {
                _logisticsReport.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoPortrait;
            }
            // The express bill prints in QQOrdersLogisticsPrintForm2, which also writes the waybill numbers.
            if (new QQOrdersLogisticsPrintForm2(_controller, _orderEntities, _deliveryAddressDto, _selectedLogisticsTemplateDTO, _logisticsCompanyId, _shopId, _sysId).ShowDialog() != DialogResult.OK)
            {
                // Any result other than OK returns with the waybill step still enabled, so it can
                // be repeated. The settings and print numbers written above stay saved.
                return;
            }
            // Locks the print type, sender and waybill settings once the waybill is printed, so
            // the delivery note uses the same grouping and address. It also enables the
            // delivery-note step.
            grbPrintType.Enabled = false;
            btnChoose.Enabled = false;
            grpLigistics.Enabled = false;
            btnPrintLogistics.Enabled = false;
            btnPrintDelivery.Enabled = true;
        }

        /// <summary>
        /// Stamps print numbers and saves each order. In merged mode with isDeliveryPrinted false,
        /// orders that already have a print number keep it. Orders without one share a single new
        /// number per group. Example: a group of three orders where one holds "X" leaves "X" in
        /// place and gives the other two the same new code. In separate mode, only modifytime is
        /// written.
        /// </summary>
        private void SavePrintNo()
        {
            // Needs the grouping for the current mode to exist already; Load and the radio handler
            // build it.
            string deliveryPrintNo = string.Empty;
            string templePrintNo = string.Empty;
            if (robPrintCombine.Checked)
            {
                if (_receiverInfo2Orders.Count > 0)
                {
                    // Each order is saved on its own with UpdateByKey inside the loop.
                    foreach (string key in _receiverInfo2Orders.Keys)
                    {
                        // Cleared for each group so no two groups share a generated number.
                        templePrintNo = string.Empty;
                        // When isDeliveryPrinted is true, every order in the group gets the new
                        // code, replacing any number it already had.
                        if (isDeliveryPrinted)
                        {
                            deliveryPrintNo = CodeGenerator.GetNextCode(CodeRuleEnum.kcdpch);
                        }
                        foreach (Entity erderEntity in _receiverInfo2Orders[key])
                        {
                            if (!string.IsNullOrEmpty(deliveryPrintNo))
                            {
                                erderEntity["deliveryPrintNo"] = deliveryPrintNo;
                            }
                            else
                            {
                                // An order that already has a print number keeps it.
                                if (string.IsNullOrEmpty(DataConvert.ToString(erderEntity["deliveryPrintNo"])))
                                {
                                    // A code is generated at most once per group and only when
                                    // needed, so a group where every order already has a number
                                    // uses no new code.
                                    if (string.IsNullOrEmpty(templePrintNo))
                                    {
                                        templePrintNo = CodeGenerator.GetNextCode(CodeRuleEnum.kcdpch);
                                    }
                                    erderEntity["deliveryPrintNo"] = templePrintNo;
                                }
                            }
                            // modifytime is set and the order is saved even when its print number
                            // did not change.
                            erderEntity["modifytime"] = DateTime.Now;
                            erderEntity.UpdateByKey();
                        }
                    }
                }
            }
            else
            {
                if (_receiverInfo3Orders.Count > 0)
                {
                    foreach (string key in _receiverInfo3Orders.Keys)
                    {
                        // Separate mode never changes print numbers.
                        templePrintNo = string.Empty;
                        foreach (Entity erderEntity in _receiverInfo3Orders[key])
                        {
                            erderEntity["modifytime"] = DateTime.Now;
                            erderEntity.UpdateByKey();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order of steps: the template and printer checks come first. Then the orders are saved as
        /// printed and the settings are stored. The close button is enabled only after Print.
        /// </summary>
        private void btnPrintDelivery_Click(object sender, EventArgs e)
        {
            // The template file is chosen by _sysId, and the delivery preview makes the same
            // choice.
            string path = string.Empty;
            // A _sysId of 5 selects a separate delivery-note template file. Every other value uses
            // the default file.
            if (_sysId == (int)SysInfoEnum.Amazon)
            {
                 path = AppConfig.CurrentDomainDirectory + "Report\\" + "\\亚马逊发货单.grf";
            }
            else
            {
                 path = AppConfig.CurrentDomainDirectory + "Report\\" + "\\发货单.grf";
            }
            // When the template file is absent, a message is shown and nothing is saved or
            // printed.
            if (System.IO.File.Exists(path))
            {
                _deliveryReport.LoadFromFile(path);
            }
            else
            {
                MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                return;
            }
            // Checked before SaveOrderInfo, so a missing printer leaves the orders untouched.
            if (string.IsNullOrEmpty(txtDeliveryPrinter.Text))
            {
                MessageBox.Show("请选择发货单打印机");
                return;
            }
            // Writes the sender address, the courier company and the printed flags to each order
            // before the note is printed.
            SaveOrderInfo();
            // The printer and orientation are saved under NetShopStock/SaleCheckOut, which Load
            // reads back.
            UserConfig.SetUserConfig("NetShopStock", "SaleCheckOut", "printer", txtDeliveryPrinter.Text, LoginOnLine.CurLoginUser.UserName.Trim());
            string dirStr = "Vertical";
            if (robDeliverytTransverse.Checked)
            {
                dirStr = "Horizontal";
            }
            UserConfig.SetUserConfig("NetShopStock", "SaleCheckOut", "Direction", dirStr, LoginOnLine.CurLoginUser.UserName.Trim());
            _deliveryReport.Printer.PrinterName = txtDeliveryPrinter.Text;
            if (robDeliverytTransverse.Checked)
            {
                _deliveryReport.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoLandscape;
            }
            else
            {
                _deliveryReport.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoPortrait;
            }
            // Printing raises FetchRecord, which builds the rows from the current grouping through
            // GetDeliveryPrintData.
            _deliveryReport.Print(false);
            // Disabling the button and the delivery group allows only one print and no later
            // preview.
            btnPrintDelivery.Enabled = false;
            grpDelivery.Enabled = false;

            Dictionary<string, List<Entity>> kcSaleCheckCodeOrders = new Dictionary<string, List<Entity>>();
            foreach (Entity entity in _orderEntities)
            {
                string key = entity.GetString("kcSaleCheckCode");
                if (kcSaleCheckCodeOrders.ContainsKey(key))
                {
                    kcSaleCheckCodeOrders[key].Add(entity);
                }
                else
                {
                    List<Entity> entities = new List<Entity>();
                    entities.Add(entity);
                    kcSaleCheckCodeOrders.Add(key, entities);
                }
            }

            // Enabling the close button is what lets FormClosing pass without a prompt.
            btnClose.Enabled = true;
            // Records the finished delivery-note print through OperateRecordOpt.
            OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.Over_FaHuoDanPrint, string.Empty);
        }

        /// <summary>
        /// Both branches write the same fields and differ only in which grouping they walk. If no
        /// address is selected, the stored address fields are left as they were. The courier
        /// company is mapped from the template's ShipCompanyId for this _sysId and is skipped when
        /// no mapping exists. For address "A", street "B", zip "Z", name "N", telephone "T" and
        /// mobile "M", the stored text is "A B，Z，N，T，M".
        /// </summary>
        private void SaveOrderInfo()
        {
            if (robPrintSeparate.Checked)
            {
                // If the grouping was never built, no order is saved.
                if (_receiverInfo3Orders != null)
                {
                    foreach (string key in _receiverInfo3Orders.Keys)
                    {
                        List<Entity> entities = _receiverInfo3Orders[key];
                        if (entities != null)
                        {
                            foreach (Entity entity in entities)
                            {

                                if (_deliveryAddressDto != null)
                                {
                                    entity["deliveryaddressid"] = _deliveryAddressDto.ID;
                                    entity["deliveryaddress"] = _deliveryAddressDto.Address + " " + _deliveryAddressDto.StreetAddress + "，" + _deliveryAddressDto.Zip + "，" + _deliveryAddressDto.DeliveryName + "，" + _deliveryAddressDto.Telephone + "，" + _deliveryAddressDto.Mobile;
                                }
                                if (_selectedLogisticsTemplateDTO != null)
                                {
                                    // Looked up again for each order with the same arguments. A
                                    // null result leaves the order's courier fields as they are
                                    // stored.
                                    Entity sysLogisticsCompany = _controller.GetSysLogisticsCompanyBy(_selectedLogisticsTemplateDTO.ShipCompanyId, _sysId);
                                    if (sysLogisticsCompany != null)
                                    {
                                        entity["logisticsCompanyId"] = sysLogisticsCompany["id"];
                                        entity["logisticsCompany"] = sysLogisticsCompany["name"];
                                    }
                                }
                                // Both flags are set true for every order in the groups, whichever
                                // grouping is walked.
                                entity["isDeliveryPrinted"] = true;
                                entity["isPrinted"] = true;
                                entity["modifytime"] = DateTime.Now;
                                entity.UpdateByKey();
                            }
                        }
                    }
                }
            }
            else
            {
                if (_receiverInfo2Orders != null)
                {
                    foreach (string key in _receiverInfo2Orders.Keys)
                    {
                        List<Entity> entities = _receiverInfo2Orders[key];
                        if (entities != null)
                        {
                            foreach (Entity entity in entities)
                            {

                                if (_deliveryAddressDto != null)
                                {
                                    entity["deliveryaddressid"] = _deliveryAddressDto.ID;
                                    entity["deliveryaddress"] = _deliveryAddressDto.Address + " " + _deliveryAddressDto.StreetAddress + "，" + _deliveryAddressDto.Zip + "，" + _deliveryAddressDto.DeliveryName + "，" + _deliveryAddressDto.Telephone + "，" + _deliveryAddressDto.Mobile;
                                }
                                if (_selectedLogisticsTemplateDTO != null)
                                {
                                    Entity sysLogisticsCompany = _controller.GetSysLogisticsCompanyBy(_selectedLogisticsTemplateDTO.ShipCompanyId, _sysId);
                                    if (sysLogisticsCompany != null)
                                    {
                                        entity["logisticsCompanyId"] = sysLogisticsCompany["id"];
                                        entity["logisticsCompany"] = sysLogisticsCompany["name"];
                                    }
                                }
                                entity["isDeliveryPrinted"] = true;
                                entity["isPrinted"] = true;
                                entity["modifytime"] = DateTime.Now;
                                entity.UpdateByKey();
                            }
                        }
                    }
                }
            }
        }

        private void btnManageLogisticsTemplate_Click(object sender, EventArgs e)
        {
            // The current template's display text is passed to the manage dialog. The list is
            // rebound afterwards, whatever the dialog result.
            LogisticsTemplateForm2 form = new LogisticsTemplateForm2(cobTmpList.Text);
            form.ShowDialog();
            // Rebinding reselects the previous template by its LogisticsId when it is still in the
            // list.
            InitialLogisticsTemplate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which lets the form close without a prompt because this
            // button is enabled.
            Close();
        }

        /// <summary>
        /// While the close button is disabled, closing asks which step is still pending. OK cancels
        /// the close and returns to the form. Cancel lets the form close without printing.
        /// </summary>
        private void DeliveryAndLogisticsPrintForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!btnClose.Enabled)
            {
                // The waybill prompt is checked first because the delivery button stays disabled
                // until the waybill step succeeds.
                if (btnPrintLogistics.Enabled)
                {
                    if (MessageBox.Show("快递单尚未打印，请先打印快递单", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (btnPrintDelivery.Enabled)
                {
                    if (MessageBox.Show("发货单尚未打印，请先打发货单", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// 选择打印模板
        /// </summary>
        private void cobTmpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Holds whatever item is selected. Null means no template, and the print and preview
            // actions refuse to run.
            _selectedLogisticsTemplateDTO = cobTmpList.SelectedItem as LogisticsTemplateDTO;
        }

        /// <summary>
        /// Preview uses the same checks and printer setup as printing, but saves no settings and
        /// does not touch the orders. It loads the template into the same report object, which the
        /// print action loads again.
        /// </summary>
        private void btnLogisticsPre_Click(object sender, EventArgs e)
        {
            // Uses the same template check as printing, so preview also needs a selected template.
            if (_selectedLogisticsTemplateDTO == null)
            {
                MessageBox.Show("请选择快递单模板");
                return;
            }

            // Builds the same template path as btnPrintLogistics_Click.
            string path = AppConfig.CurrentDomainDirectory + "Report\\" + "\\" + _selectedLogisticsTemplateDTO.LogisticsCode + ".grf";
            if (System.IO.File.Exists(path))
            {
                _logisticsReport.LoadFromFile(path);
            }
            else
            {
                MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                return;
            }
            if (string.IsNullOrEmpty(txtLogisticsPrinter.Text))
            {
                MessageBox.Show("请选择快递单打印机");
                return;
            }

            // Sets the report's printer and orientation without saving either.
            _logisticsReport.Printer.PrinterName = txtLogisticsPrinter.Text;
            if (robLogisticsTransverse.Checked)
            {
                _logisticsReport.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoLandscape;
            }
            else
            {
                _logisticsReport.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoPortrait;
            }
            // Rows come from _logisticsReport_FetchRecord, so the preview uses the grouping,
            // template and sender chosen at this moment.
            ReportPrintViewer viewer = new ReportPrintViewer();
            viewer.AttachReport(_logisticsReport);
            viewer.ShowDialog();
        }

        /// <summary>
        /// Preview only: no settings are saved and the orders are not marked as printed.
        /// </summary>
        private void btnDeliveryPre_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            // Chooses the template by _sysId in the same way as btnPrintDelivery_Click.
            if (_sysId == (int)SysInfoEnum.Amazon)
            {
                path = AppConfig.CurrentDomainDirectory + "Report\\" + "\\亚马逊发货单.grf";
            }
            else
            {
                path = AppConfig.CurrentDomainDirectory + "Report\\" + "\\发货单.grf";
            }
            if (System.IO.File.Exists(path))
            {
                _deliveryReport.LoadFromFile(path);
            }
            else
            {
                MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                return;
            }
            // The delivery printer must be set even for a preview.
            if (string.IsNullOrEmpty(txtDeliveryPrinter.Text))
            {
                MessageBox.Show("请选择发货单打印机");
                return;
            }
            _deliveryReport.Printer.PrinterName = txtDeliveryPrinter.Text;
            if (robDeliverytTransverse.Checked)
            {
                _deliveryReport.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoLandscape;
            }
            else
            {
                _deliveryReport.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoPortrait;
            }
            // Shows the delivery note for the current grouping without changing the orders or
            // disabling any control.
            ReportPrintViewer viewer = new ReportPrintViewer();
            viewer.AttachReport(_deliveryReport);
            viewer.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnPrintDelivery and btnClose start disabled, which enforces the waybill-first order.
        /// Neither print-type radio starts checked, which Load relies on. The offset boxes and
        /// their labels start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QQDeliveryAndLogisticsPrintForm));
            this.btnManageLogisticsTemplate = new MyButton();
            this.grbPrintType = new MyGroupBox();
            this.robPrintSeparate = new MyRadioButton();
            this.robPrintCombine = new MyRadioButton();
            this.btnLogisticsPre = new MyButton();
            this.btnSetDeliveryPrinter = new MyButton();
            this.btnDeliveryPre = new MyButton();
            this.robDeliveryLongitudinal = new MyRadioButton();
            this.cobTmpList = new MyComboBox();
            this.lblTemplate = new MyLabel();
            this.robDeliverytTransverse = new MyRadioButton();
            this.lblDownOffset = new MyLabel();
            this.robLogisticsTransverse = new MyRadioButton();
            this.txtDeliveryPrinter = new MyTextBox();
            this.myLabel1 = new MyLabel();
            this.btnPrintLogistics = new MyButton();
            this.btnPrintDelivery = new MyButton();
            this.roblogisticsLongitudinal = new MyRadioButton();
            this.grpDelivery = new MyGroupBox();
            this.lblRightOffset = new MyLabel();
            this.lblMms1 = new MyLabel();
            this.txtTopOffset = new MyTextBox();
            this.lblMms2 = new MyLabel();
            this.btnChoose = new MyButton();
            this.myGroupBox3 = new MyGroupBox();
            this.tbBatchPost = new MyTextBox();
            this.grpLigistics = new MyGroupBox();
            this.txtleftOffset = new MyTextBox();
            this.btnSetLogisticsPrinter = new MyButton();
            this.txtLogisticsPrinter = new MyTextBox();
            this.lblPrinter = new MyLabel();
            this.btnClose = new MyButton();
            this.grbPrintType.SuspendLayout();
            this.grpDelivery.SuspendLayout();
            this.myGroupBox3.SuspendLayout();
            this.grpLigistics.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnManageLogisticsTemplate
            // 
            this.btnManageLogisticsTemplate.Location = new Point(434, 44);
            this.btnManageLogisticsTemplate.Name = "btnManageLogisticsTemplate";
            this.btnManageLogisticsTemplate.Size = new Size(92, 23);
            this.btnManageLogisticsTemplate.TabIndex = 43;
            this.btnManageLogisticsTemplate.Text = "管理";
            this.btnManageLogisticsTemplate.UseVisualStyleBackColor = true;
            this.btnManageLogisticsTemplate.Click += new EventHandler(this.btnManageLogisticsTemplate_Click);
            // 
            // grbPrintType
            // 
            this.grbPrintType.Controls.Add(this.robPrintSeparate);
            this.grbPrintType.Controls.Add(this.robPrintCombine);
            this.grbPrintType.Location = new Point(19, 12);
            this.grbPrintType.Name = "grbPrintType";
            this.grbPrintType.Size = new Size(545, 51);
            this.grbPrintType.TabIndex = 36;
            this.grbPrintType.TabStop = false;
            this.grbPrintType.Text = "打印设置";
            // 
            // robPrintSeparate
            // 
            this.robPrintSeparate.AutoSize = true;
            this.robPrintSeparate.Location = new Point(75, 23);
            this.robPrintSeparate.Name = "robPrintSeparate";
            this.robPrintSeparate.Size = new Size(71, 16);
            this.robPrintSeparate.TabIndex = 5;
            this.robPrintSeparate.TabStop = true;
            this.robPrintSeparate.Text = "分开打印";
            this.robPrintSeparate.UseVisualStyleBackColor = true;
            // 
            // robPrintCombine
            // 
            this.robPrintCombine.AutoSize = true;
            this.robPrintCombine.Location = new Point(250, 23);
            this.robPrintCombine.Name = "robPrintCombine";
            this.robPrintCombine.Size = new Size(71, 16);
            this.robPrintCombine.TabIndex = 6;
            this.robPrintCombine.TabStop = true;
            this.robPrintCombine.Text = "合并打印";
            this.robPrintCombine.UseVisualStyleBackColor = true;
            // 
            // btnLogisticsPre
            // 
            this.btnLogisticsPre.Location = new Point(434, 73);
            this.btnLogisticsPre.Name = "btnLogisticsPre";
            this.btnLogisticsPre.Size = new Size(92, 23);
            this.btnLogisticsPre.TabIndex = 45;
            this.btnLogisticsPre.Text = "打印预览";
            this.btnLogisticsPre.UseVisualStyleBackColor = true;
            this.btnLogisticsPre.Click += new EventHandler(this.btnLogisticsPre_Click);
            // 
            // btnSetDeliveryPrinter
            // 
            this.btnSetDeliveryPrinter.Location = new Point(433, 18);
            this.btnSetDeliveryPrinter.Name = "btnSetDeliveryPrinter";
            this.btnSetDeliveryPrinter.Size = new Size(92, 23);
            this.btnSetDeliveryPrinter.TabIndex = 32;
            this.btnSetDeliveryPrinter.Text = "设置打印机";
            this.btnSetDeliveryPrinter.UseVisualStyleBackColor = true;
            this.btnSetDeliveryPrinter.Click += new EventHandler(this.btnSetDeliveryPrinter_Click);
            // 
            // btnDeliveryPre
            // 
            this.btnDeliveryPre.Location = new Point(433, 47);
            this.btnDeliveryPre.Name = "btnDeliveryPre";
            this.btnDeliveryPre.Size = new Size(92, 23);
            this.btnDeliveryPre.TabIndex = 46;
            this.btnDeliveryPre.Text = "打印预览";
            this.btnDeliveryPre.UseVisualStyleBackColor = true;
            this.btnDeliveryPre.Click += new EventHandler(this.btnDeliveryPre_Click);
            // 
            // robDeliveryLongitudinal
            // 
            this.robDeliveryLongitudinal.AutoSize = true;
            this.robDeliveryLongitudinal.Location = new Point(246, 50);
            this.robDeliveryLongitudinal.Name = "robDeliveryLongitudinal";
            this.robDeliveryLongitudinal.Size = new Size(71, 16);
            this.robDeliveryLongitudinal.TabIndex = 35;
            this.robDeliveryLongitudinal.TabStop = true;
            this.robDeliveryLongitudinal.Text = "纵向打印";
            this.robDeliveryLongitudinal.UseVisualStyleBackColor = true;
            // 
            // cobTmpList
            // 
            this.cobTmpList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobTmpList.FormattingEnabled = true;
            this.cobTmpList.Location = new Point(75, 46);
            this.cobTmpList.Name = "cobTmpList";
            this.cobTmpList.Size = new Size(348, 20);
            this.cobTmpList.TabIndex = 42;
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new Point(6, 49);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.ShowSuffix = false;
            this.lblTemplate.Size = new Size(53, 12);
            this.lblTemplate.SuffixColor = Color.Red;
            this.lblTemplate.SuffixText = "";
            this.lblTemplate.TabIndex = 44;
            this.lblTemplate.Text = "选择模板";
            // 
            // robDeliverytTransverse
            // 
            this.robDeliverytTransverse.AutoSize = true;
            this.robDeliverytTransverse.Location = new Point(74, 50);
            this.robDeliverytTransverse.Name = "robDeliverytTransverse";
            this.robDeliverytTransverse.Size = new Size(71, 16);
            this.robDeliverytTransverse.TabIndex = 34;
            this.robDeliverytTransverse.TabStop = true;
            this.robDeliverytTransverse.Text = "横向打印";
            this.robDeliverytTransverse.UseVisualStyleBackColor = true;
            // 
            // lblDownOffset
            // 
            this.lblDownOffset.AutoSize = true;
            this.lblDownOffset.Location = new Point(129, 101);
            this.lblDownOffset.Name = "lblDownOffset";
            this.lblDownOffset.ShowSuffix = false;
            this.lblDownOffset.Size = new Size(41, 12);
            this.lblDownOffset.SuffixColor = Color.Red;
            this.lblDownOffset.SuffixText = "";
            this.lblDownOffset.TabIndex = 37;
            this.lblDownOffset.Text = "下偏移";
            this.lblDownOffset.Visible = false;
            // 
            // robLogisticsTransverse
            // 
            this.robLogisticsTransverse.AutoSize = true;
            this.robLogisticsTransverse.Location = new Point(75, 76);
            this.robLogisticsTransverse.Name = "robLogisticsTransverse";
            this.robLogisticsTransverse.Size = new Size(71, 16);
            this.robLogisticsTransverse.TabIndex = 40;
            this.robLogisticsTransverse.TabStop = true;
            this.robLogisticsTransverse.Text = "横向打印";
            this.robLogisticsTransverse.UseVisualStyleBackColor = true;
            // 
            // txtDeliveryPrinter
            // 
            this.txtDeliveryPrinter.Location = new Point(74, 20);
            this.txtDeliveryPrinter.Name = "txtDeliveryPrinter";
            this.txtDeliveryPrinter.ReadOnly = true;
            this.txtDeliveryPrinter.ShowWaterMark = false;
            this.txtDeliveryPrinter.Size = new Size(348, 21);
            this.txtDeliveryPrinter.TabIndex = 31;
            this.txtDeliveryPrinter.WaterMarkColor = Color.Gray;
            this.txtDeliveryPrinter.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new Point(15, 23);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new Size(41, 12);
            this.myLabel1.SuffixColor = Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 33;
            this.myLabel1.Text = "打印机";
            // 
            // btnPrintLogistics
            // 
            this.btnPrintLogistics.Location = new Point(257, 445);
            this.btnPrintLogistics.Name = "btnPrintLogistics";
            this.btnPrintLogistics.Size = new Size(92, 23);
            this.btnPrintLogistics.TabIndex = 39;
            this.btnPrintLogistics.Text = "打印快递单";
            this.btnPrintLogistics.UseVisualStyleBackColor = true;
            this.btnPrintLogistics.Click += new EventHandler(this.btnPrintLogistics_Click);
            // 
            // btnPrintDelivery
            // 
            this.btnPrintDelivery.Enabled = false;
            this.btnPrintDelivery.Location = new Point(355, 445);
            this.btnPrintDelivery.Name = "btnPrintDelivery";
            this.btnPrintDelivery.Size = new Size(92, 23);
            this.btnPrintDelivery.TabIndex = 38;
            this.btnPrintDelivery.Text = "打印发货单";
            this.btnPrintDelivery.UseVisualStyleBackColor = true;
            this.btnPrintDelivery.Click += new EventHandler(this.btnPrintDelivery_Click);
            // 
            // roblogisticsLongitudinal
            // 
            this.roblogisticsLongitudinal.AutoSize = true;
            this.roblogisticsLongitudinal.Location = new Point(247, 76);
            this.roblogisticsLongitudinal.Name = "roblogisticsLongitudinal";
            this.roblogisticsLongitudinal.Size = new Size(71, 16);
            this.roblogisticsLongitudinal.TabIndex = 41;
            this.roblogisticsLongitudinal.TabStop = true;
            this.roblogisticsLongitudinal.Text = "纵向打印";
            this.roblogisticsLongitudinal.UseVisualStyleBackColor = true;
            // 
            // grpDelivery
            // 
            this.grpDelivery.Controls.Add(this.btnDeliveryPre);
            this.grpDelivery.Controls.Add(this.robDeliverytTransverse);
            this.grpDelivery.Controls.Add(this.robDeliveryLongitudinal);
            this.grpDelivery.Controls.Add(this.btnSetDeliveryPrinter);
            this.grpDelivery.Controls.Add(this.txtDeliveryPrinter);
            this.grpDelivery.Controls.Add(this.myLabel1);
            this.grpDelivery.Location = new Point(20, 336);
            this.grpDelivery.Name = "grpDelivery";
            this.grpDelivery.Size = new Size(545, 82);
            this.grpDelivery.TabIndex = 34;
            this.grpDelivery.TabStop = false;
            this.grpDelivery.Text = "发货单信息";
            // 
            // lblRightOffset
            // 
            this.lblRightOffset.AutoSize = true;
            this.lblRightOffset.Location = new Point(129, 90);
            this.lblRightOffset.Name = "lblRightOffset";
            this.lblRightOffset.ShowSuffix = false;
            this.lblRightOffset.Size = new Size(41, 12);
            this.lblRightOffset.SuffixColor = Color.Red;
            this.lblRightOffset.SuffixText = "";
            this.lblRightOffset.TabIndex = 34;
            this.lblRightOffset.Text = "右偏移";
            this.lblRightOffset.Visible = false;
            // 
            // lblMms1
            // 
            this.lblMms1.AutoSize = true;
            this.lblMms1.Location = new Point(280, 90);
            this.lblMms1.Name = "lblMms1";
            this.lblMms1.ShowSuffix = false;
            this.lblMms1.Size = new Size(29, 12);
            this.lblMms1.SuffixColor = Color.Red;
            this.lblMms1.SuffixText = "";
            this.lblMms1.TabIndex = 35;
            this.lblMms1.Text = "毫米";
            this.lblMms1.Visible = false;
            // 
            // txtTopOffset
            // 
            this.txtTopOffset.Location = new Point(176, 98);
            this.txtTopOffset.MaxLength = 5;
            this.txtTopOffset.Name = "txtTopOffset";
            this.txtTopOffset.ShowWaterMark = false;
            this.txtTopOffset.Size = new Size(98, 21);
            this.txtTopOffset.TabIndex = 39;
            this.txtTopOffset.Text = "0";
            this.txtTopOffset.Visible = false;
            this.txtTopOffset.WaterMarkColor = Color.Gray;
            this.txtTopOffset.WaterMarkText = "";
            // 
            // lblMms2
            // 
            this.lblMms2.AutoSize = true;
            this.lblMms2.Location = new Point(280, 102);
            this.lblMms2.Name = "lblMms2";
            this.lblMms2.ShowSuffix = false;
            this.lblMms2.Size = new Size(29, 12);
            this.lblMms2.SuffixColor = Color.Red;
            this.lblMms2.SuffixText = "";
            this.lblMms2.TabIndex = 38;
            this.lblMms2.Text = "毫米";
            this.lblMms2.Visible = false;
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new Point(421, 114);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new Size(105, 23);
            this.btnChoose.TabIndex = 10;
            this.btnChoose.Text = "选择发货人信息";
            this.btnChoose.UseVisualStyleBackColor = true;
            this.btnChoose.Click += new EventHandler(this.btnChoose_Click);
            // 
            // myGroupBox3
            // 
            this.myGroupBox3.Controls.Add(this.btnChoose);
            this.myGroupBox3.Controls.Add(this.tbBatchPost);
            this.myGroupBox3.Location = new Point(19, 68);
            this.myGroupBox3.Name = "myGroupBox3";
            this.myGroupBox3.Size = new Size(545, 143);
            this.myGroupBox3.TabIndex = 40;
            this.myGroupBox3.TabStop = false;
            this.myGroupBox3.Text = "发货人信息";
            // 
            // tbBatchPost
            // 
            this.tbBatchPost.AcceptsTab = true;
            this.tbBatchPost.Location = new Point(15, 20);
            this.tbBatchPost.Multiline = true;
            this.tbBatchPost.Name = "tbBatchPost";
            this.tbBatchPost.ReadOnly = true;
            this.tbBatchPost.ShowWaterMark = false;
            this.tbBatchPost.Size = new Size(511, 88);
            this.tbBatchPost.TabIndex = 9;
            this.tbBatchPost.WaterMarkColor = Color.Gray;
            this.tbBatchPost.WaterMarkText = "";
            // 
            // grpLigistics
            // 
            this.grpLigistics.Controls.Add(this.btnLogisticsPre);
            this.grpLigistics.Controls.Add(this.btnManageLogisticsTemplate);
            this.grpLigistics.Controls.Add(this.cobTmpList);
            this.grpLigistics.Controls.Add(this.lblTemplate);
            this.grpLigistics.Controls.Add(this.lblDownOffset);
            this.grpLigistics.Controls.Add(this.robLogisticsTransverse);
            this.grpLigistics.Controls.Add(this.roblogisticsLongitudinal);
            this.grpLigistics.Controls.Add(this.lblRightOffset);
            this.grpLigistics.Controls.Add(this.lblMms1);
            this.grpLigistics.Controls.Add(this.txtTopOffset);
            this.grpLigistics.Controls.Add(this.lblMms2);
            this.grpLigistics.Controls.Add(this.txtleftOffset);
            this.grpLigistics.Controls.Add(this.btnSetLogisticsPrinter);
            this.grpLigistics.Controls.Add(this.txtLogisticsPrinter);
            this.grpLigistics.Controls.Add(this.lblPrinter);
            this.grpLigistics.Location = new Point(19, 216);
            this.grpLigistics.Name = "grpLigistics";
            this.grpLigistics.Size = new Size(545, 114);
            this.grpLigistics.TabIndex = 35;
            this.grpLigistics.TabStop = false;
            this.grpLigistics.Text = "快递单信息";
            // 
            // txtleftOffset
            // 
            this.txtleftOffset.Location = new Point(176, 87);
            this.txtleftOffset.MaxLength = 5;
            this.txtleftOffset.Name = "txtleftOffset";
            this.txtleftOffset.ShowWaterMark = false;
            this.txtleftOffset.Size = new Size(98, 21);
            this.txtleftOffset.TabIndex = 36;
            this.txtleftOffset.Text = "0";
            this.txtleftOffset.Visible = false;
            this.txtleftOffset.WaterMarkColor = Color.Gray;
            this.txtleftOffset.WaterMarkText = "";
            // 
            // btnSetLogisticsPrinter
            // 
            this.btnSetLogisticsPrinter.Location = new Point(434, 15);
            this.btnSetLogisticsPrinter.Name = "btnSetLogisticsPrinter";
            this.btnSetLogisticsPrinter.Size = new Size(92, 23);
            this.btnSetLogisticsPrinter.TabIndex = 32;
            this.btnSetLogisticsPrinter.Text = "设置打印机";
            this.btnSetLogisticsPrinter.UseVisualStyleBackColor = true;
            this.btnSetLogisticsPrinter.Click += new EventHandler(this.btnSetLogisticsPrinter_Click);
            // 
            // txtLogisticsPrinter
            // 
            this.txtLogisticsPrinter.Location = new Point(75, 17);
            this.txtLogisticsPrinter.Name = "txtLogisticsPrinter";
            this.txtLogisticsPrinter.ReadOnly = true;
            this.txtLogisticsPrinter.ShowWaterMark = false;
            this.txtLogisticsPrinter.Size = new Size(348, 21);
            this.txtLogisticsPrinter.TabIndex = 31;
            this.txtLogisticsPrinter.WaterMarkColor = Color.Gray;
            this.txtLogisticsPrinter.WaterMarkText = "";
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new Point(18, 20);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.ShowSuffix = false;
            this.lblPrinter.Size = new Size(41, 12);
            this.lblPrinter.SuffixColor = Color.Red;
            this.lblPrinter.SuffixText = "";
            this.lblPrinter.TabIndex = 33;
            this.lblPrinter.Text = "打印机";
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new Point(453, 445);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(92, 23);
            this.btnClose.TabIndex = 37;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // QQDeliveryAndLogisticsPrintForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 480);
            this.Controls.Add(this.grbPrintType);
            this.Controls.Add(this.btnPrintLogistics);
            this.Controls.Add(this.btnPrintDelivery);
            this.Controls.Add(this.grpDelivery);
            this.Controls.Add(this.myGroupBox3);
            this.Controls.Add(this.grpLigistics);
            this.Controls.Add(this.btnClose);
            this.Name = "QQDeliveryAndLogisticsPrintForm";
            this.ShowInTaskbar = false;
            this.Text = "快递单/发货单套打";
            this.grbPrintType.ResumeLayout(false);
            this.grbPrintType.PerformLayout();
            this.grpDelivery.ResumeLayout(false);
            this.grpDelivery.PerformLayout();
            this.myGroupBox3.ResumeLayout(false);
            this.myGroupBox3.PerformLayout();
            this.grpLigistics.ResumeLayout(false);
            this.grpLigistics.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
