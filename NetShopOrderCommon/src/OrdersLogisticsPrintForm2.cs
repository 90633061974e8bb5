/*
 * Prints courier waybills for a set of orders through a grproLib report and then writes the
 * results back to those orders. The constructor loads the orders by id. Load restores this user's
 * saved settings and picks a sender address and a template. The merge/separate radio handler
 * groups the orders into one of two dictionaries, and Report_FetchRecord turns the active
 * dictionary into report rows. Printing saves settings, prints, gives print numbers through
 * SavePrintNo, then SaveOrderInfo stores the address, company and waybill numbers. Choosing a
 * template prefills the start waybill number from the company's last saved number through
 * GetLogistNums.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using DataUtil;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// Dialog that prints waybills for the orders in _orderEntities, grouped by buyer and receiver
    /// or one group per print number. Afterwards it writes print numbers, courier company and
    /// waybill numbers back to each order. _orderEntities must hold at least one order.
    /// </summary>
    public class OrdersLogisticsPrintForm2 : Form
    {
        /// <summary>
        /// Created in the constructor, where its FetchRecord event is hooked, so both print and
        /// preview pull their rows from Report_FetchRecord.
        /// </summary>
        protected grproLib.GridppReport Report;

        #region 内部对象

        /// <summary>
        /// Supplies the shop, address, template and company lookups, and builds the print DataTable
        /// from a grouping dictionary.
        /// </summary>
        private DeliveryAndLogisticsPrintController _controller;
        /// <summary>
        /// Filled once in the constructor with only the ids that resolve to an order. SaveOrderInfo
        /// casts it to List&lt;Entity&gt; and sorts it in place, so its order changes after a print
        /// or preview.
        /// </summary>
        private IList<Entity> _orderEntities;
        /// <summary>
        /// Sender address, set on load by InitalDeliveryAddress or later by btnChoose_Click. It can
        /// be null, and SaveOrderInfo then leaves each order's address fields as they were.
        /// </summary>
        private Client.DTO.DeliveryAddressDTO _deliveryAddressDto;
        /// <summary>
        /// Set only in cobTmpList_SelectedIndexChanged from the combo's selected item. While it is
        /// null, print and preview stop with a message.
        /// </summary>
        private Client.DTO.LogisticsTemplateDTO _selectedLogisticsTemplateDTO;
        /// <summary>
        /// Filled on load from the first order with a positive company id, after
        /// GetLogisticsCompanyIdBy translates it. Load compares it with each template's
        /// ShipCompanyId, and a value of zero or less skips that match.
        /// </summary>
        private int _logisticsCompanyId;
        private int _shopId;

        private Entity _shop = null;
        /// <summary>
        /// When positive, print and preview first call NeedPayPrimary with it. It is also passed to
        /// the address editor and to the company lookup in SaveOrderInfo.
        /// </summary>
        private int _sysId = 0;

        private Entity Shop
        {
            // Loaded on first read and cached for the life of the form.
            get
            {
                // The lookup runs again on each read for as long as GetShopInfoByShopId returns
                // null.
                if (_shop == null)
                {
                    _shop = _controller.GetShopInfoByShopId(_shopId);
                }

                return _shop;
            }
        }

        // 合并打印的订单信息
        private Dictionary<string, List<Entity>> _receiverInfo2Orders;
        // 分开打印的订单信息
        private Dictionary<string, List<Entity>> _receiverInfo3Orders;
        #endregion

        /// <summary>
        /// 在构造方法之前进行赋值
        /// </summary>
        private bool isDeliveryPrinted;

        /// <summary>
        /// True when a selected order already has a print number. SavePrintNo combines it with
        /// isDeliveryPrinted to decide whether each merged group draws a fresh number.
        /// </summary>
        private bool deliveryPrinted;

        #region 操作快递单号
        /// <summary>
        /// Used for ship-company reads and for saving the last waybill number, apart from
        /// _controller.
        /// </summary>
        private OrderListController controller = new OrderListController();
        /// <summary>
        /// The combo text from the last template change. SaveOrderInfo stores it as the company
        /// name when the company name is a catch-all.
        /// </summary>
        private string logisticsCompanyTemp = null;
        /// <summary>
        /// Looks up the ship company record whose paper size and offsets btnPrint_Click passes to
        /// the printer.
        /// </summary>
        private AddLgstTmpController addLgstTmpController = new AddLgstTmpController();
        #endregion

        /// <summary>
        /// 打印选中订单的快递单；未打印过的订单(没有打印编号)按组生成新的打印编号
        /// </summary>
        public OrdersLogisticsPrintForm2(int sysId, int shopId, List<int> orderIds)
            : this(sysId, shopId, orderIds, false, false)
        {
            // 有订单已有打印编号时保留，只给没有编号的订单生成
            foreach (Entity order in _orderEntities)
            {
                // Any order with a non-empty deliveryPrintNo sets the flag. The loop does not stop
                // early, which does not change the outcome.
                if (!string.IsNullOrEmpty(DataConvert.ToString(order["deliveryPrintNo"])))
                {
                    this.deliveryPrinted = true;
                }
            }
        }

        /// <param name="deliveryPrinted">选中的订单中有已生成打印编号的</param>
        /// <param name="isDeliveryPrinted">清空打印编号，全部重新生成</param>
        public OrdersLogisticsPrintForm2(int sysId, int shopId, List<int> orderIds, bool deliveryPrinted, bool isDeliveryPrinted)
        {
            // The chained constructor body runs after this one, so the shorter overload can still
            // raise deliveryPrinted to true here.
            this.deliveryPrinted = deliveryPrinted;
            this.isDeliveryPrinted = isDeliveryPrinted;
            this._sysId = sysId;
            this._shopId = shopId;
            this._controller = new DeliveryAndLogisticsPrintController();
            this._orderEntities = new List<Entity>();
            // One lookup per id. Found orders keep the order of orderIds, and duplicate ids load
            // duplicate entities.
            foreach (int orderId in orderIds)
            {
                Entity order = new Entity("bill_order").FindByKey(orderId);
                if (order != null)
                {
                    this._orderEntities.Add(order);
                }
            }
            // Hooked once per form, so every Report.Print or preview of this report calls
            // Report_FetchRecord.
            this.Report = new grproLib.GridppReportClass();
            this.Report.FetchRecord += new grproLib.GRFetchRecordEventHandler(Report_FetchRecord);
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
        }

        #region 事件响应

        /// <summary>
        /// Rows come from whichever grouping matches the print mode. robPrintCombine_CheckedChanged
        /// builds that dictionary, so it must have run for the current mode.
        /// </summary>
        private void Report_FetchRecord()
        {
            DataTable dt = null;
            // Load always checks one of the two buttons in myPanel1, so testing robPrintSeparate
            // here picks the same mode as robPrintCombine elsewhere.
            if (robPrintSeparate.Checked)
            {
                // Both modes use the same table builder with the template and sender address; only
                // the grouping dictionary differs.
                dt = _controller.GetCombimeLogisticsPrintDatatable(_receiverInfo3Orders,
                                                                   _selectedLogisticsTemplateDTO,
                                                                   _deliveryAddressDto);
            }
            else
            {
                dt = _controller.GetCombimeLogisticsPrintDatatable(_receiverInfo2Orders,
                                                                   _selectedLogisticsTemplateDTO,
                                                                   _deliveryAddressDto);
            }
            // Rows reach the report in the order of the table's default view.
            GridReportUtil.FillRecordToReport(Report, dt.DefaultView);
        }

        /// <summary>
        /// The chosen printer goes to both the report and txtPrinter, and txtPrinter is what print,
        /// preview and the saved setting read later.
        /// </summary>
        private void btnSetPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog dlg = new PrintDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Also set on the report at once, although print and preview assign it again from
                // txtPrinter.
                Report.Printer.PrinterName = dlg.PrinterSettings.PrinterName;
                txtPrinter.Text = dlg.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// The editor opens on the current address id, with the shop id and the system id as text.
        /// </summary>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            // 0 stands for no address chosen yet.
            var filter = new EditDeliveryAddressFrom(_deliveryAddressDto == null ? 0 : _deliveryAddressDto.ID,
                                                     _shopId, _sysId.ToString());
            // On Cancel, the address and its text stay unchanged.
            if (filter.ShowDialog() == DialogResult.OK)
            {
                // If Tag is not an address DTO this becomes null, and ShowDeliveryAddress then
                // leaves the previous text in place.
                _deliveryAddressDto = filter.Tag as Client.DTO.DeliveryAddressDTO;
                ShowDeliveryAddress();
            }
        }

        private void ShowDeliveryAddress()
        {
            // A null address leaves tbBatchPost unchanged.
            if (_deliveryAddressDto != null)
            {
                // Builds a three-line summary with \r\n breaks for the read-only multiline box.
                // Fields are joined as they are, so an empty field leaves its label with nothing
                // after it.
                tbBatchPost.Text = "姓名：" + _deliveryAddressDto.DeliveryName + "        所在地区："
                                   + _deliveryAddressDto.Address
                                   + "\r\n电话：" + _deliveryAddressDto.Telephone + "        手机："
                                   + _deliveryAddressDto.Mobile
                                   + "      邮编：" + _deliveryAddressDto.Zip + "\r\n详细地址："
                                   + _deliveryAddressDto.StreetAddress;
            }
        }

        /// <summary>
        /// Reloads the list after the management dialog closes so added or edited templates show
        /// up, keeping the current one selected.
        /// </summary>
        private void myButton1_Click(object sender, EventArgs e)
        {
            // The current template text is handed to the management form.
            LogisticsTemplateForm2 form = new LogisticsTemplateForm2(cobTmpList.Text);

            // Modal, and the reload below runs whatever result the form returns.
            form.ShowDialog();

            InitialLogisticsTemplate();
        }

        private void InitialLogisticsTemplate()
        {
            // Read before rebinding, because setting DataSource can change the selection and,
            // through cobTmpList_SelectedIndexChanged, replace _selectedLogisticsTemplateDTO.
            int currentDlyWayID = 0;
            if (_selectedLogisticsTemplateDTO != null)
            {
                currentDlyWayID = _selectedLogisticsTemplateDTO.LogisticsId;
            }
            // Refetched on every call, so templates added in the management form appear.
            List<Client.DTO.LogisticsTemplateDTO> logisticsTemplateList =
                _controller.GetShowLogisticsTemplate();
            // DisplayMember shows logisticsCode, while SelectedValue compares against LogisticsId,
            // the same id saved to and restored from PrintTmp.
            this.cobTmpList.DataSource = logisticsTemplateList;
            this.cobTmpList.DisplayMember = "logisticsCode";
            this.cobTmpList.ValueMember = "LogisticsId";

            if (cobTmpList.Items.Count > 0)
            {
                // Falls back to the first item only when nothing was selected before.
                if (currentDlyWayID > 0)
                {
                    this.cobTmpList.SelectedValue = currentDlyWayID;
                }
                else
                {
                    // The first template is taken only while nothing was selected before, for
                    // example on the first load.
                    this.cobTmpList.SelectedIndex = 0;
                }
            }
        }

        private void OrdersLogisticsPrintForm2_Load(object sender, EventArgs e)
        {
            // Each setting is read per trimmed user name from the NetShopClient / ExpressPrint
            // section, with the default given as the fourth argument.
            string printer = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Printer", "",
                                                LoginOnLine.CurLoginUser.UserName.Trim());

            // With no saved printer, the report's current printer is kept and shown. A saved
            // printer is only shown here; it reaches Report.Printer when print or preview copies
            // txtPrinter.Text.
            if (string.IsNullOrEmpty(printer))
            {
                txtPrinter.Text = string.IsNullOrEmpty(Report.Printer.PrinterName)
                                      ? ""
                                      : Report.Printer.PrinterName;
                // Writes back the same name, or an empty one when the report had none.
                Report.Printer.PrinterName = txtPrinter.Text;
            }
            else
            {
                txtPrinter.Text = printer;
            }

            //打印机偏移值
            string leftOffSet = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "LeftOffSet", "0",
                                                         LoginOnLine.CurLoginUser.UserName.Trim());
            // An empty stored value shows 0. These offset boxes are hidden in the designer, yet
            // their values are still saved on each print.
            if (string.IsNullOrEmpty(leftOffSet))
            {
                txtleftOffset.Text = "0";
            }
            else
            {
                txtleftOffset.Text = leftOffSet;
            }
            string topOffSet = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "TopOffSet", "0",
                                                        LoginOnLine.CurLoginUser.UserName.Trim());
            if (string.IsNullOrEmpty(leftOffSet))
            {
                txtTopOffset.Text = "0";
            }
            else
            {
                txtTopOffset.Text = topOffSet;
            }


            //打印方式
            string mergePrint = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "MergePrint", "true",
                                                         LoginOnLine.CurLoginUser.UserName.Trim());
            // An empty setting counts as merged printing.
            if (!string.IsNullOrEmpty(mergePrint))
            {
                // Checking robPrintCombine raises its CheckedChanged, because the designer leaves
                // it unchecked. That builds the merged grouping and its count label.
                if (DataConvert.ToBoolean(mergePrint))
                {
                    robPrintCombine.Checked = true;
                }
                else
                {
                    // The direct call is needed because robPrintCombine was not checked, so
                    // unchecking it raises no CheckedChanged and the separate grouping would never
                    // be built.
                    robPrintSeparate.Checked = true;
                    robPrintCombine_CheckedChanged(null, null);
                }
            }
            else
            {
                robPrintCombine.Checked = true;
            }


            //打印纸方向
            string direction = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Direction", "Vertical",
                                                        LoginOnLine.CurLoginUser.UserName.Trim());
            // An empty setting selects horizontal, and any value other than "horizontal", in any
            // case, selects vertical.
            if (!string.IsNullOrEmpty(direction))
            {
                if (direction.ToLower() == "horizontal")
                {
                    // The panel that holds these two buttons is hidden in the designer. Their
                    // state is written back as the Direction setting on print.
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

            // Must run before the company match below, which reads _logisticsCompanyId.
            InitalDeliveryAddress();
            // On first load no template is selected yet, so this picks index 0, which raises
            // SelectedIndexChanged and prefills the start number.
            InitialLogisticsTemplate();

            //上次页面选中快递模板
            #region
            if (_logisticsCompanyId > 0)
            {
                // Items are the bound LogisticsTemplateDTO objects, so the foreach cast holds.
                foreach (Client.DTO.LogisticsTemplateDTO templateDto in cobTmpList.Items)
                {
                    if (templateDto.ShipCompanyId == _logisticsCompanyId)
                    {
                        cobTmpList.SelectedItem = templateDto;
                        break;
                    }
                }
            }
            #endregion

            //快递单子
            string template = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "PrintTmp", "",
                                                      LoginOnLine.CurLoginUser.UserName.Trim());
            // A saved template id wins; with none saved, the first template is selected.
            if (this.cobTmpList.Items.Count > 0)
            {
                if (!string.IsNullOrEmpty(template))
                {
                    // PrintTmp holds a LogisticsId, because btnPrint_Click writes it from
                    // cobTmpList.SelectedValue.
                    this.cobTmpList.SelectedValue = DataConvert.ToInt(template);
                }
                else
                {
                    this.cobTmpList.SelectedIndex = 0;
                }
            }

            //自动生成运单号
            string autoMail = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "autoGenerateMailNo",
                                                       "true", LoginOnLine.CurLoginUser.UserName.Trim());
            // A missing setting gives the default "true", so auto numbering is on unless it was
            // saved as false.
            chkAutoGenerateMailNo.Checked = DataConvert.ToBoolean(autoMail);

        }

        /// <summary>
        /// The first order whose address id resolves supplies the sender address, and the first
        /// order with a positive company id supplies _logisticsCompanyId through
        /// GetLogisticsCompanyIdBy. An address already set is kept. With no usable address, the
        /// shop's default is used.
        /// </summary>
        private void InitalDeliveryAddress()
        {
            // Each order is visited until both values are found. Later orders only fill what
            // earlier ones left unset.
            foreach (Entity entity in _orderEntities)
            {
                if (_deliveryAddressDto == null)
                {
                    // Orders whose address id gives no DTO are passed over, and the next order's
                    // id is tried.
                    _deliveryAddressDto = _controller.GetDeliveryAddressDto(entity.GetInt("deliveryaddressId"));
                }

                if (_logisticsCompanyId <= 0)
                {
                    int logisticsCompanyId = entity.GetInt("logisticsCompanyId");

                    if (logisticsCompanyId > 0)
                    {
                        // If the translated id is zero or less, the next order with a positive id
                        // gets a turn.
                        _logisticsCompanyId = _controller.GetLogisticsCompanyIdBy(logisticsCompanyId);
                    }
                }

            }

            if (_deliveryAddressDto == null)
            {
                // Reached only when no order's address resolved.
                _deliveryAddressDto = _controller.GetDefaultDeliveryAddressDto(_shopId);
            }
            ShowDeliveryAddress();
        }

        /// <summary>
        /// Only robPrintCombine is wired to this handler. Both radio buttons sit in myPanel1, so
        /// checking robPrintSeparate unchecks robPrintCombine and lands in the else branch. Each
        /// grouping is built once and cached for the life of the form.
        /// </summary>
        private void robPrintCombine_CheckedChanged(object sender, EventArgs e)
        {
            if (robPrintCombine.Checked)
            {
                // Resets the other label so that only the active mode shows a count.
                robPrintSeparate.Text = "分开后打印";
                if (_receiverInfo2Orders == null)
                {
                    // Built on first use and kept, so switching modes back and forth does not
                    // regroup or draw new codes.
                    _receiverInfo2Orders = new Dictionary<string, List<Entity>>();
                    foreach (Entity entity in _orderEntities)
                    {
                        // Orders merge only when buyer account, receiver name, street address and
                        // existing print number all match. Two orders from one buyer to one
                        // address, both without a print number, form one group, but with numbers 5
                        // and 6 they stay apart.
                        string key = entity.GetString("buyerAccount") + "&" + entity.GetString("receivername") +
                                     "&" + entity.GetString("receiverStreetAddress") + "&" + entity.GetString("deliveryPrintNo");
                        // Keys compare by exact string, so a difference in case or spacing in any
                        // field keeps orders apart.
                        if (_receiverInfo2Orders.ContainsKey(key))
                        {
                            _receiverInfo2Orders[key].Add(entity);
                        }
                        else
                        {
                            List<Entity> tempEntities = new List<Entity>();
                            tempEntities.Add(entity);
                            _receiverInfo2Orders.Add(key, tempEntities);
                        }
                    }
                }

                // The count is the number of groups, which is the number of waybills printed.
                robPrintCombine.Text = "合并后打印 " + _receiverInfo2Orders.Count + " 单";
            }
            else
            {
                // Clears the count from the merged label while the separate mode is active.
                robPrintCombine.Text = "合并后打印";
                if (_receiverInfo3Orders == null)
                {
                    // Keyed by print number, with a new code for each order that has none. For
                    // three orders, two with number 9 and one without, this gives two groups: 9
                    // and one new code.
                    _receiverInfo3Orders = new Dictionary<string, List<Entity>>();
                    for (int i = 0; i < _orderEntities.Count; ++i)
                    {
                        Entity entity = _orderEntities[i];
                        // One group per print number, so orders that already share a number stay
                        // together.
                        string key = entity.GetString("deliveryPrintNo");
                        if(string.IsNullOrEmpty(key))
                        {
                            // Each order without a number draws its own new code here, at grouping
                            // time, even if the dialog is then closed without printing.
                            // SavePrintNo later writes this code to the order.
                            key= CodeGenerator.GetNextCode(CodeRuleEnum.DELIVERYNO);
                        }
                        if (_receiverInfo3Orders.ContainsKey(key))
                        {
                            _receiverInfo3Orders[key].Add(entity);
                        }
                        else
                        {
                            List<Entity> tempEntities = new List<Entity>();
                            tempEntities.Add(entity);
                            _receiverInfo3Orders.Add(key, tempEntities);
                        }
                    }
                }
                // The count shown is the number of distinct print numbers, drawn codes included.
                robPrintSeparate.Text = "分开打印" + _receiverInfo3Orders.Count.ToString() + " 单";
            }
        }



        /// <summary>
        /// Preview runs the same checks as printing. SaveOrderInfo writes courier details, waybill
        /// numbers and the printed flag to the orders before the viewer opens, but no print numbers
        /// are assigned here.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {

            // When NeedPayPrimary returns true the click ends here, and no message is shown by
            // this method.
            bool canPrint = true;
            //判断余额是否可使用
            if (_sysId > 0)
            {
                canPrint = ChargeController.NeedPayPrimary(_sysId);
                if (canPrint == true)
                {
                    return;
                }
            }
            if (_selectedLogisticsTemplateDTO == null)
            {
                MessageBox.Show("请选择快递单模板");
                return;
            }
            //加载模板文件
            string tmpPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report" +
                             "\\\\" + _selectedLogisticsTemplateDTO.LogisticsCode + ".grf";
            // The template file is named after the template's LogisticsCode under the Report
            // folder.
            if (System.IO.File.Exists(tmpPath))
            {
                // The template is loaded on each click, so a file changed since the last print is
                // picked up.
                Report.LoadFromFile(tmpPath);
            }
            else
            {
                MessageBox.Show("选择的快递单模板不存在，可能已经丢失。");
                return;
            }

            // txtPrinter is read-only, so it is filled only by Load or by btnSetPrinter_Click.
            if (string.IsNullOrEmpty(txtPrinter.Text))
            {
                MessageBox.Show("请选择快递单打印机");
                return;
            }
            // txtPrinter decides the printer for every print and preview.
            Report.Printer.PrinterName = txtPrinter.Text;
            // Orders without a print number all share the empty key in SaveOrderInfo, so in
            // preview each of them gets the typed start number. The last-waybill save also runs
            // here.
            SaveOrderInfo();
            ReportPrintViewer preView = new ReportPrintViewer();
            // This name is handed to the viewer before the report is attached.
            preView.printName = "LogisticsPrint";
            preView.AttachReport(Report);
            preView.ShowDialog();
        }

        /// <summary>
        /// Order of steps: checks, save settings, set up paper, print, then SavePrintNo before
        /// SaveOrderInfo. SaveOrderInfo hands out waybill numbers by deliveryPrintNo, so print
        /// numbers must be assigned first for merged orders to share one waybill number.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            bool canPrint = true;
            //判断余额是否可使用
            if (_sysId > 0)
            {
                canPrint = ChargeController.NeedPayPrimary(_sysId);
                if (canPrint == true)
                {
                    return;
                }
            }
            if (_selectedLogisticsTemplateDTO == null)
            {
                MessageBox.Show("请选择快递单模板");
                return;
            }
            //加载模板文件
            string tmpPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report" +
                             "\\\\" + _selectedLogisticsTemplateDTO.LogisticsCode + ".grf";
            if (System.IO.File.Exists(tmpPath))
            {
                Report.LoadFromFile(tmpPath);
            }
            else
            {
                MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
                return;
            }
            if (string.IsNullOrEmpty(txtPrinter.Text))
            {
                MessageBox.Show("请选择快递单打印机");
                return;
            }
            // The start number is required, and checked against the company pattern, only with
            // auto numbering on. A mismatch only asks, with No as the default. With several orders
            // a shown step is required too, since the later numbers are derived with it.
            if (chkAutoGenerateMailNo.Checked)
            {
                // The start number is required only with auto numbering on. With it off,
                // SaveOrderInfo still reads txtLgstNum as it stands.
                if (string.IsNullOrEmpty(txtLgstNum.Text))
                {
                    MessageBox.Show("请填写起始单号");
                    return;
                }
                // cobRude is only required when it is shown and there is more than one order,
                // since a single order only ever gets the start number copied.
                if (cobRude.Visible && cobRude.SelectedItem == null && _orderEntities.Count > 1)
                {
                    MessageBox.Show("请选择运单号规则");
                    return;
                }
                //判断单号是否符合物流规则
                bool isValid = CheckLogisticsNo();
                if (!isValid)
                {
                    // Button2 is No, so pressing Enter leaves the print cancelled.
                    if (MessageBox.Show("运单号不符合物流公司规则，是否继续生成？", "运单号提示",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) ==
                         DialogResult.No)
                    {
                        return;
                    }
                }
            }
            // Stored as text; Load reads it back with DataConvert.ToBoolean.
            string mergeprint = "false";
            if (robPrintCombine.Checked)
            {
                mergeprint = "true";
            }
            // Settings are saved only on print, and before printing, so they persist even if the
            // print call fails.
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "MergePrint", mergeprint,
                                     LoginOnLine.CurLoginUser.UserName.Trim());

            #region
            // Stores the template's LogisticsId, which Load assigns back to SelectedValue.
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "PrintTmp", cobTmpList.SelectedValue.ToString(),
                                    LoginOnLine.CurLoginUser.UserName.Trim());
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "Printer", txtPrinter.Text,
                                     LoginOnLine.CurLoginUser.UserName.Trim());
            // The offsets are saved in integer form through DataConvert.ToInt.
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "LeftOffSet",
                                     DataConvert.ToInt(txtleftOffset.Text).ToString(),
                                     LoginOnLine.CurLoginUser.UserName.Trim());
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "TopOffSet",
                                     DataConvert.ToInt(txtTopOffset.Text).ToString(),
                                     LoginOnLine.CurLoginUser.UserName.Trim());
            string direction = "Vertical";
            if (robTransverse.Checked)
            {
                direction = "Horizontal";
            }

            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "Direction", direction,
                                     LoginOnLine.CurLoginUser.UserName.Trim());
            UserConfig.SetUserConfig("NetShopClient", "ExpressPrint", "autoGenerateMailNo", "true",
                                     LoginOnLine.CurLoginUser.UserName.Trim());

            #endregion
            //根据打印机配置  判断打印机纸胶片方向
            string paperDirection = UserConfig.GetUserConfig("NetShopClient", "LogisticsPrint",
                                                          "PrinterPaperOrientation", "",
                                                          LoginOnLine.CurLoginUser.UserName.Trim());
            // This is read from the LogisticsPrint section, not ExpressPrint. Any value other than
            // the two names leaves the orientation from the loaded template.
            if (!string.IsNullOrEmpty(paperDirection))
            {
                // Only these two exact names are recognised, compared case-sensitively.
                if (paperDirection == "grpoLandscape")
                {
                    Report.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoLandscape;
                }
                else if (paperDirection == "grpoPortrait")
                {
                    Report.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoPortrait;
                }
            }
            // Assigned again from txtPrinter right before printing, after the orientation
            // settings.
            Report.Printer.PrinterName = txtPrinter.Text;
            Report.Printer.PaperSize = DataConvert.ToShort("256");
            // Passes cobTmpList.SelectedValue, which is the template's LogisticsId because that is
            // the combo's ValueMember.
            Entity shipCompanyEnt = addLgstTmpController.GetShipCompanyEnt(DataConvert.ToInt(cobTmpList.SelectedValue));
            if (shipCompanyEnt != null)
            {
                // Stored ship company values are divided by 10 before reaching the printer, so a
                // stored height of 1270 gives 127.0.
                Report.Printer.PaperLength = DataConvert.ToDouble(shipCompanyEnt.GetString("height")) / 10;
                Report.Printer.PaperWidth = DataConvert.ToDouble(shipCompanyEnt.GetString("width")) / 10;
                Report.Printer.PrintOffsetX = DataConvert.ToDouble(shipCompanyEnt.GetString("leftOffSet")) / 10;
                Report.Printer.PrintOffsetY = DataConvert.ToDouble(shipCompanyEnt.GetString("topOffset")) / 10;
            }
            else
            {
                // Used only when no ship company record is found; the offsets then stay as the
                // loaded template set them.
                Report.Printer.PaperLength = 12.7;
                Report.Printer.PaperWidth = 23.1;
            }

            // The report fetches its rows from the grouping dictionaries during this call; the
            // orders are updated only afterwards.
            Report.Print(false);
            // The operation record stores the template's LogisticsCode and is written after Print
            // returns.
            OperateRecordOpt.AddOperateRecord(_shopId, OperateRecordOpt.UserOperateEnum.网店打印快递单,
                                              _selectedLogisticsTemplateDTO.LogisticsCode);
            // Print numbers are written first, then SaveOrderInfo reads them to hand out waybill
            // numbers.
            SavePrintNo();
            SaveOrderInfo();
            // Tells the caller that the orders were updated.
            DialogResult = DialogResult.OK;
            this.Close();

        }
        /// <summary>
        /// 修改物流信息
        /// </summary>
        private void SaveOrderInfo()
        {
            // Both start at the first order, so the list must not be empty. After the loop
            // highestNoOrder holds the order whose print number parses largest and lowestNoOrder the
            // smallest.
            Entity highestNoOrder = _orderEntities[0];
            Entity lowestNoOrder = _orderEntities[0];
            foreach (Entity order in _orderEntities)
            {
                string deliveryPrintNo = order.GetString("deliveryPrintNo");
                // Ties keep the earlier order, and orders with equal numbers count once. Strings
                // that DataConvert.ToLong cannot parse are compared as whatever value it returns.
                if (DataConvert.ToLong(deliveryPrintNo) > highestNoOrder.GetLong("deliveryPrintNo"))
                {
                    highestNoOrder = order;
                }
                if (DataConvert.ToLong(deliveryPrintNo) < lowestNoOrder.GetLong("deliveryPrintNo"))
                {
                    lowestNoOrder = order;
                }
            }
            // Without a template or a company match, every order is stored with company id 0 and
            // an empty name.
            int logisticsCompanyId = 0;
            string logistisCompanyName = string.Empty;
            if (_selectedLogisticsTemplateDTO != null)
            {
                // The company row is found from the template's ShipCompanyId together with _sysId.
                Entity logisticsCompanyEntity =
                   _controller.GetSysLogisticsCompanyBy(_selectedLogisticsTemplateDTO.ShipCompanyId, _sysId);

                //模板id
                if (logisticsCompanyEntity != null)
                {
                    logisticsCompanyId = logisticsCompanyEntity.GetInt("id");
                    // Both spellings of the catch-all word are checked as substrings of the name.
                    if (logisticsCompanyEntity.GetString("name").Contains("其他") ||
                      logisticsCompanyEntity.GetString("name").Contains("其它"))
                    {
                        // For a catch-all company name, the template's display text is stored
                        // instead, with the "系统-" prefix removed.
                        if (!string.IsNullOrEmpty(logisticsCompanyTemp))
                        {
                            logistisCompanyName = logisticsCompanyTemp.Replace("系统-", "");

                        }
                        else
                        {
                            logistisCompanyName = logisticsCompanyEntity.GetString("name");
                        }
                    }
                    else
                    {
                        logistisCompanyName = logisticsCompanyEntity.GetString("name");
                    }
                }
            }
            // Maps each print number to the waybill number given to it, so orders merged under one
            // print number share one waybill number.
            Dictionary<string, string> deliveryNoLogisitcNo = new Dictionary<string, string>();
            // Seeds the running waybill number. It is both the input and the out value of
            // GetLogistNums, so each call advances from the previous result.
            string currentLogis = txtLgstNum.Text.ToString();
            // Sorts the caller's list in place by deliveryPrintNo, so waybill numbers are handed
            // out in that order, each new one derived from the previous.
            List<Entity> sortedOrders = _orderEntities as List<Entity>;
            ListComparer<Entity> comparer = new ListComparer<Entity>("deliveryPrintNo");
            // The sort key is deliveryPrintNo. This reorders _orderEntities itself, which later
            // print or preview calls will see.
            sortedOrders.Sort(comparer);
            foreach (Entity entity in sortedOrders)
            {
                string currentDeliveryNo = entity.GetString("deliveryPrintNo");
                //收货地址
                if (_deliveryAddressDto != null)
                {
                    entity["deliveryaddressid"] = _deliveryAddressDto.ID;
                    // Stored as one string: area and street separated by a space, then zip, name,
                    // telephone and mobile separated by full-width commas.
                    entity["deliveryaddress"] = _deliveryAddressDto.Address + " " + _deliveryAddressDto.StreetAddress +
                                                "，" + _deliveryAddressDto.Zip + "，" +
                                                _deliveryAddressDto.DeliveryName + "，" +
                                                _deliveryAddressDto.Telephone + "，" + _deliveryAddressDto.Mobile;
                }
                entity["logisticsCompanyId"] = logisticsCompanyId;
                entity["logisticsCompany"] = logistisCompanyName;

                // Later orders with a print number already handed a waybill number reuse it
                // without calling GetLogistNums.
                if (deliveryNoLogisitcNo.ContainsKey(currentDeliveryNo))
                {
                    entity["logisticsNo"] = deliveryNoLogisitcNo[currentDeliveryNo];
                }
                else
                {
                    // The order whose print number equals lowestNoOrder's gets the typed start number,
                    // and every other new print number gets the successor of currentLogis. If the
                    // comparer sorts ascending, print numbers 5, 5, 6, 7 with start A give A, A,
                    // next(A), next(next(A)).
                    if (GetLogistNums(cobTmpList.Text, lowestNoOrder.GetString("deliveryPrintNo"), currentDeliveryNo, currentLogis, out currentLogis))
                    {
                        entity["logisticsNo"] = currentLogis;
                    }
                    else
                    {
                        entity["logisticsNo"] = string.Empty;
                    }
                    // If GetLogistNums fails, the empty string is stored here and currentLogis,
                    // being its out value, is also empty for the next print number.
                    deliveryNoLogisitcNo.Add(currentDeliveryNo, currentLogis);

                }

                // Set by both print and preview.
                entity["isPrinted"] = true;
                entity["modifytime"] = DateTime.Now;
                // Each order is written at once, so an exception partway leaves earlier orders
                // saved.
                entity.UpdateByKey();
            }
            #region 保存最后一条运单号
            // highestNoOrder is one of the entities just updated, so this stores the waybill number of
            // the largest print number, the last one issued. cobTmpList_SelectedIndexChanged
            // starts from it next time.
            controller.SaveLastMailNo(highestNoOrder.GetString("logisticsNo"), logisticsCompanyId);
            #endregion

        }
        /// <summary>
        /// 运单规则检查 
        /// </summary>
        private bool CheckLogisticsNo()
        {
            // The check passes when there is no template, no ship company or no stored pattern.
            // Line breaks are removed from the stored pattern before matching.
            bool isSuccess = true;
            if (_selectedLogisticsTemplateDTO != null)
            {

                string regMailNo = string.Empty;
                // Read through controller, not _controller, by the template's ShipCompanyId.
                var shipCompanyEntity = controller.GetShipCompany(_selectedLogisticsTemplateDTO.ShipCompanyId);
                if (shipCompanyEntity != null)
                {
                    regMailNo = shipCompanyEntity.GetString("regMailNo");
                }
                if (!string.IsNullOrEmpty(regMailNo))
                {
                    // The typed start number is validated; the numbers derived from it are not
                    // checked here.
                    isSuccess = Validator.ValidateCustom(txtLgstNum.Text, regMailNo.Replace("\n", ""));
                }
            }
            return isSuccess;
        }
        /// <summary>
        /// 获取运单号
        /// </summary>
        private bool GetLogistNums(string newDlyWay, string minDeliveryNo, string currentDeliveryNo, string lgstNum, out string sFWorkNo)
        {
            // Returns true both when a number was derived and when the start number was copied. It
            // returns false only when an exception was caught and logged, with sFWorkNo left
            // empty.
            sFWorkNo = string.Empty;
            // Any exception in the branches below, including one from a helper, ends in the catch
            // with false.
            try
            {
                // Copies the start number from txtLgstNum, not lgstNum, for an empty or "0" print
                // number and for the one equal to minDeliveryNo. Callers pass "1" and "2" to force
                // the increment.
                if (!string.IsNullOrEmpty(currentDeliveryNo) && currentDeliveryNo != "0" &&
                      DataConvert.ToLong(currentDeliveryNo) != DataConvert.ToLong(minDeliveryNo))
                {
                    // Branches on the template's display text. Keep these tests in step with
                    // cobTmpList_SelectedIndexChanged, which shows cobRude exactly for the
                    // branches that read it.
                    if (newDlyWay.ToLower().Contains("ems") || newDlyWay.Contains("邮政"))
                    {
                        int shipCompanyId = 0;
                        // The ship company comes from the template row with isBase=0, then
                        // isBase=4. With neither, id 0 is looked up.
                        Entity ent = new Entity("sys_shipTemplate")
                                         .GetFirstByWhere("shipCompanyName= {0} and isBase=0", newDlyWay);
                        if (ent == null)
                        {
                            ent = new Entity("sys_shipTemplate")
                                        .GetFirstByWhere("shipCompanyName= {0} and isBase=4", newDlyWay);
                        }

                        if (ent != null)
                        {
                            shipCompanyId = ent.GetInt("shipCompanyId");
                        }

                        // FindByKey is called even when no template row matched, with id 0.
                        Entity shipCompany = new Entity("sys_shipCompany").FindByKey(shipCompanyId);

                        if (shipCompany != null && shipCompany.GetString("name") == "邮政国内小包")
                        {
                            // With nothing selected in cobRude, SelectedItem is null, the call
                            // throws and the method returns false.
                            sFWorkNo = TextHelper.StrNoAdd(lgstNum, 1,
                                                                  cobRude.SelectedItem.ToString());
                        }
                        else
                        {
                            // Each helper here is called with 1 as its second argument and the
                            // previous waybill number as its first.
                            sFWorkNo = DlyNoHelper.EMSAdd(lgstNum, 1);
                        }

                    }
                    else if (newDlyWay.Contains("宅急送"))
                    {
                        sFWorkNo = DlyNoHelper.ZJSAdd(lgstNum, 1);
                    }
                    else if (newDlyWay.Contains("顺丰"))
                    {
                        sFWorkNo = DlyNoHelper.GetSFWorkNo(lgstNum, 1);
                    }
                    else
                    {
                        // The same cobRude call as the small-parcel branch, so an empty selection
                        // throws and is caught below.
                        sFWorkNo = TextHelper.StrNoAdd(lgstNum, 1,
                                                              cobRude.SelectedItem.ToString());
                    }

                }
                else
                {
                    // Reached when currentDeliveryNo is empty, "0", or parses equal to
                    // minDeliveryNo.
                    sFWorkNo = txtLgstNum.Text;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the caller gets false with an empty number.
                Log.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 保存订单打印号
        /// </summary>
        private void SavePrintNo()
        {
            // deliveryNo is set only inside the condition below. When the condition is false it
            // stays empty for every group, so existing print numbers are kept and only orders
            // without one get tempDeliveryNo, one new code per group.
            string deliveryNo = string.Empty;
            string tempDeliveryNo = string.Empty;
            //快递单|分开打印
            if (robPrintCombine.Checked)
            {
                // The merged dictionary exists here because the radio handler built it when
                // robPrintCombine became checked.
                if (_receiverInfo2Orders.Count > 0)
                {

                    foreach (string key in _receiverInfo2Orders.Keys)
                    {
                        tempDeliveryNo = string.Empty;
                        // When true, every group gets a new code, overwriting any print number its
                        // orders already had.
                        if (isDeliveryPrinted || !deliveryPrinted)
                        {
                            // One code per group, shared by all of that group's orders. Three
                            // merged groups with neither flag blocking draw three codes.
                            deliveryNo = CodeGenerator.GetNextCode(CodeRuleEnum.DELIVERYNO);
                        }

                        foreach (Entity entity in _receiverInfo2Orders[key])
                        {
                            if (!string.IsNullOrEmpty(deliveryNo))
                            {
                                // This replaces any number the order had.
                                entity["deliveryPrintNo"] = deliveryNo;
                            }
                            else if (string.IsNullOrEmpty(DataConvert.ToString(entity["deliveryPrintNo"])))
                            {
                                if (string.IsNullOrEmpty(tempDeliveryNo))
                                {
                                    // Drawn at most once per group, and only if some order in the
                                    // group has no number.
                                    tempDeliveryNo = CodeGenerator.GetNextCode(CodeRuleEnum.DELIVERYNO);
                                }
                                entity["deliveryPrintNo"] = tempDeliveryNo;
                            }

                            entity["modifytime"] = DateTime.Now;
                            // Every order in the group is saved, including those whose number did
                            // not change, which refreshes modifytime.
                            entity.UpdateByKey();
                        }
                    }
                }
            }
            else
            {
                // The separate dictionary exists here because Load or the radio handler built it
                // for this mode.
                if (_receiverInfo3Orders.Count > 0)
                {

                    foreach (string key in _receiverInfo3Orders.Keys)
                    {
                        tempDeliveryNo = string.Empty;

                        foreach (Entity entity in _receiverInfo3Orders[key])
                        {
                            // Orders that already have a number keep it, and it equals their key
                            // by construction.
                            if (string.IsNullOrEmpty(DataConvert.ToString(entity["deliveryPrintNo"])))
                            {
                                // The key is either the order's own number or the code drawn when
                                // the grouping was built.
                                entity["deliveryPrintNo"] = key;
                            }
                            entity["modifytime"] = DateTime.Now;
                            entity.UpdateByKey();

                        }
                    }
                }
            }
        }



        /// <summary>
        /// Also raised when InitialLogisticsTemplate rebinds or selects, so it runs during Load as
        /// well as on user choice.
        /// </summary>
        private void cobTmpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast gives null when nothing is selected, and then the labels and start number
            // are left as they were.
            _selectedLogisticsTemplateDTO = cobTmpList.SelectedItem as Client.DTO.LogisticsTemplateDTO;
            if (_selectedLogisticsTemplateDTO != null)
            {
                #region
                int shipCompanyId = _selectedLogisticsTemplateDTO.ShipCompanyId;
                string newDlyWay = cobTmpList.Text.ToString();
                // Kept for SaveOrderInfo's catch-all company name. Read from Text because the
                // label is the display member.
                logisticsCompanyTemp = cobTmpList.Text.ToString();

                // Same tests as in GetLogistNums, so cobRude is visible exactly where that method
                // reads it.
                if (newDlyWay.ToLower().Contains("ems") || newDlyWay.Contains("邮政"))
                {
                    // Looked up directly by ShipCompanyId, while GetLogistNums finds the company
                    // through sys_shipTemplate by name.
                    Entity shipCompany = new Entity("sys_shipCompany").FindByKey(shipCompanyId);

                    if (shipCompany != null && shipCompany.GetString("name") == "邮政国内小包")
                    {
                        lblAdd.Visible = true;
                        cobRude.Visible = true;
                    }
                    else
                    {
                        lblAdd.Visible = false;
                        cobRude.Visible = false;
                    }

                }
                else if (newDlyWay.Contains("宅急送"))
                {
                    lblAdd.Visible = false;
                    cobRude.Visible = false;
                }
                else if (newDlyWay.Contains("顺丰"))
                {
                    lblAdd.Visible = false;
                    cobRude.Visible = false;
                }
                else
                {
                    lblAdd.Visible = true;
                    cobRude.Visible = true;
                }
                #endregion

                //获取物流公司运单最后运单号
                var shipCompanyInfo = controller.GetShipCompany(shipCompanyId);
                // Prefills the start number with the successor of the company's last saved waybill
                // number. "1" and "2" differ, so GetLogistNums always increments. With no saved
                // number, or on failure, the box is cleared.
                if (shipCompanyInfo != null)
                {
                    string lastMailNo = shipCompanyInfo.GetString("lastMailNo");
                    if (!string.IsNullOrEmpty(lastMailNo))
                    {

                        string sFWorkNo = string.Empty;
                        if (GetLogistNums(cobTmpList.Text.ToString(), "1", "2", lastMailNo, out sFWorkNo))
                        {
                            txtLgstNum.Text = sFWorkNo;
                        }
                        else
                        {
                            // False from GetLogistNums means an exception was caught, for example
                            // when cobRude has no selection.
                            txtLgstNum.Text = string.Empty;
                        }
                    }
                    else
                    {
                        txtLgstNum.Text = string.Empty;
                    }
                }
                else
                {
                    txtLgstNum.Text = string.Empty;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without saving settings or touching the orders.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
        /// <summary>
        /// 是否可以使用自动生成运单号
        /// </summary>
        private void chkAutoGenerateMailNo_CheckedChanged(object sender, EventArgs e)
        {
            // The start number and step are editable only while auto numbering is on.
            if (chkAutoGenerateMailNo.Checked)
            {
                // cobRude is enabled with the box, but its visibility is still set by the template
                // choice.
                txtLgstNum.Enabled = true;
                cobRude.Enabled = true;
            }
            else
            {
                txtLgstNum.Enabled = false;
                cobRude.Enabled = false;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null in this class, so only base.Dispose releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Lays out the controls. Each radio pair shares a panel, so checking one unchecks the
        /// other, and only robPrintCombine and the template combo, checkbox and buttons have
        /// handlers wired.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrdersLogisticsPrintForm2));
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.btnChoose = new NetShop.Controls.MyButton();
            this.tbBatchPost = new NetShop.Controls.MyTextBox();
            this.btnClose = new NetShop.Controls.MyButton();
            this.btnPrint = new NetShop.Controls.MyButton();
            this.btnPrintPreview = new NetShop.Controls.MyButton();
            this.btnSetPrinter = new NetShop.Controls.MyButton();
            this.txtPrinter = new NetShop.Controls.MyTextBox();
            this.lblPrinter = new NetShop.Controls.MyLabel();
            this.gbLgst = new NetShop.Controls.MyGroupBox();
            this.txtLgstNum = new NetShop.Controls.MyTextBox();
            this.lblLgstNum = new NetShop.Controls.MyLabel();
            this.cobRude = new NetShop.Controls.MyComboBox();
            this.lblAdd = new NetShop.Controls.MyLabel();
            this.chkAutoGenerateMailNo = new NetShop.Controls.MyCheckBox();
            this.myButton1 = new NetShop.Controls.MyButton();
            this.cobTmpList = new NetShop.Controls.MyComboBox();
            this.lblTemplate = new NetShop.Controls.MyLabel();
            this.gbPrint = new NetShop.Controls.MyGroupBox();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.robTransverse = new NetShop.Controls.MyRadioButton();
            this.robLongitudinal = new NetShop.Controls.MyRadioButton();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.robPrintSeparate = new NetShop.Controls.MyRadioButton();
            this.robPrintCombine = new NetShop.Controls.MyRadioButton();
            this.lblMsg = new NetShop.Controls.MyLabel();
            this.lblDownOffset = new NetShop.Controls.MyLabel();
            this.lblRightOffset = new NetShop.Controls.MyLabel();
            this.lblMms1 = new NetShop.Controls.MyLabel();
            this.txtTopOffset = new NetShop.Controls.MyTextBox();
            this.lblMms2 = new NetShop.Controls.MyLabel();
            this.txtleftOffset = new NetShop.Controls.MyTextBox();
            this.myGroupBox1.SuspendLayout();
            this.gbLgst.SuspendLayout();
            this.gbPrint.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.btnChoose);
            this.myGroupBox1.Controls.Add(this.tbBatchPost);
            this.myGroupBox1.Location = new System.Drawing.Point(15, 161);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(578, 136);
            this.myGroupBox1.TabIndex = 31;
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
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(518, 444);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 28;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(437, 444);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 27;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintPreview.Location = new System.Drawing.Point(361, 444);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPrintPreview.TabIndex = 26;
            this.btnPrintPreview.Text = "打印预览";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnSetPrinter
            // 
            this.btnSetPrinter.Location = new System.Drawing.Point(503, 7);
            this.btnSetPrinter.Name = "btnSetPrinter";
            this.btnSetPrinter.Size = new System.Drawing.Size(90, 23);
            this.btnSetPrinter.TabIndex = 24;
            this.btnSetPrinter.Text = "设置打印机";
            this.btnSetPrinter.UseVisualStyleBackColor = true;
            this.btnSetPrinter.Click += new System.EventHandler(this.btnSetPrinter_Click);
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(84, 9);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.ReadOnly = true;
            this.txtPrinter.ShowWaterMark = false;
            this.txtPrinter.Size = new System.Drawing.Size(412, 21);
            this.txtPrinter.TabIndex = 23;
            this.txtPrinter.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrinter.WaterMarkText = "";
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(13, 12);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.ShowSuffix = false;
            this.lblPrinter.Size = new System.Drawing.Size(65, 12);
            this.lblPrinter.SuffixColor = System.Drawing.Color.Red;
            this.lblPrinter.SuffixText = "";
            this.lblPrinter.TabIndex = 25;
            this.lblPrinter.Text = "当前打印机";
            // 
            // gbLgst
            // 
            this.gbLgst.Controls.Add(this.txtLgstNum);
            this.gbLgst.Controls.Add(this.lblLgstNum);
            this.gbLgst.Controls.Add(this.cobRude);
            this.gbLgst.Controls.Add(this.lblAdd);
            this.gbLgst.Controls.Add(this.chkAutoGenerateMailNo);
            this.gbLgst.Controls.Add(this.myButton1);
            this.gbLgst.Controls.Add(this.cobTmpList);
            this.gbLgst.Controls.Add(this.lblTemplate);
            this.gbLgst.Location = new System.Drawing.Point(17, 314);
            this.gbLgst.Name = "gbLgst";
            this.gbLgst.Size = new System.Drawing.Size(576, 113);
            this.gbLgst.TabIndex = 29;
            this.gbLgst.TabStop = false;
            this.gbLgst.Text = "物流信息";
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
            // chkAutoGenerateMailNo
            // 
            this.chkAutoGenerateMailNo.AutoSize = true;
            this.chkAutoGenerateMailNo.Location = new System.Drawing.Point(31, 77);
            this.chkAutoGenerateMailNo.Name = "chkAutoGenerateMailNo";
            this.chkAutoGenerateMailNo.Size = new System.Drawing.Size(108, 16);
            this.chkAutoGenerateMailNo.TabIndex = 14;
            this.chkAutoGenerateMailNo.Text = "自动生成运单号";
            this.chkAutoGenerateMailNo.UseVisualStyleBackColor = true;
            this.chkAutoGenerateMailNo.CheckedChanged += new System.EventHandler(this.chkAutoGenerateMailNo_CheckedChanged);
            // 
            // myButton1
            // 
            this.myButton1.Location = new System.Drawing.Point(256, 34);
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(40, 23);
            this.myButton1.TabIndex = 12;
            this.myButton1.Text = "管理";
            this.myButton1.UseVisualStyleBackColor = true;
            this.myButton1.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // cobTmpList
            // 
            this.cobTmpList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTmpList.FormattingEnabled = true;
            this.cobTmpList.Location = new System.Drawing.Point(93, 35);
            this.cobTmpList.Name = "cobTmpList";
            this.cobTmpList.Size = new System.Drawing.Size(157, 20);
            this.cobTmpList.TabIndex = 11;
            this.cobTmpList.SelectedIndexChanged += new System.EventHandler(this.cobTmpList_SelectedIndexChanged);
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
            this.gbPrint.Location = new System.Drawing.Point(15, 45);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(578, 100);
            this.gbPrint.TabIndex = 30;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = "打印设置";
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.robTransverse);
            this.myPanel2.Controls.Add(this.robLongitudinal);
            this.myPanel2.Location = new System.Drawing.Point(270, 54);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(305, 32);
            this.myPanel2.TabIndex = 18;
            this.myPanel2.Visible = false;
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
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.robPrintSeparate);
            this.myPanel1.Controls.Add(this.robPrintCombine);
            this.myPanel1.Location = new System.Drawing.Point(33, 23);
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
            this.robPrintCombine.CheckedChanged += new System.EventHandler(this.robPrintCombine_CheckedChanged);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblMsg.Location = new System.Drawing.Point(41, 63);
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
            this.lblDownOffset.Location = new System.Drawing.Point(361, 64);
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
            this.txtTopOffset.Location = new System.Drawing.Point(408, 61);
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
            this.lblMms2.Location = new System.Drawing.Point(539, 64);
            this.lblMms2.Name = "lblMms2";
            this.lblMms2.ShowSuffix = false;
            this.lblMms2.Size = new System.Drawing.Size(29, 12);
            this.lblMms2.SuffixColor = System.Drawing.Color.Red;
            this.lblMms2.SuffixText = "";
            this.lblMms2.TabIndex = 4;
            this.lblMms2.Text = "毫米";
            this.lblMms2.Visible = false;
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
            // OrdersLogisticsPrintForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 480);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.btnSetPrinter);
            this.Controls.Add(this.txtPrinter);
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.gbLgst);
            this.Controls.Add(this.gbPrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrdersLogisticsPrintForm2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印快递单";
            this.Load += new System.EventHandler(this.OrdersLogisticsPrintForm2_Load);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.gbLgst.ResumeLayout(false);
            this.gbLgst.PerformLayout();
            this.gbPrint.ResumeLayout(false);
            this.gbPrint.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns it, so Dispose finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NetShop.Controls.MyLabel lblMms1;
        private NetShop.Controls.MyTextBox txtTopOffset;
        private NetShop.Controls.MyRadioButton robPrintSeparate;
        private NetShop.Controls.MyLabel lblRightOffset;
        private NetShop.Controls.MyLabel lblMms2;
        private NetShop.Controls.MyTextBox txtleftOffset;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyButton btnChoose;
        private NetShop.Controls.MyTextBox tbBatchPost;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyLabel lblDownOffset;
        private NetShop.Controls.MyButton btnPrint;
        private NetShop.Controls.MyButton btnPrintPreview;
        private NetShop.Controls.MyButton btnSetPrinter;
        private NetShop.Controls.MyTextBox txtPrinter;
        private NetShop.Controls.MyLabel lblPrinter;
        private NetShop.Controls.MyLabel lblMsg;
        private NetShop.Controls.MyRadioButton robPrintCombine;
        private NetShop.Controls.MyButton myButton1;
        private NetShop.Controls.MyGroupBox gbLgst;
        /// <summary>
        /// DropDownList style, so only the bound templates can be chosen and Text is always an
        /// item's logisticsCode.
        /// </summary>
        private NetShop.Controls.MyComboBox cobTmpList;
        private NetShop.Controls.MyLabel lblTemplate;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyGroupBox gbPrint;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyRadioButton robTransverse;
        private NetShop.Controls.MyRadioButton robLongitudinal;
        private NetShop.Controls.MyCheckBox chkAutoGenerateMailNo;
        /// <summary>
        /// DropDownList with the items "1" to "9". Its selected item's text is the third argument
        /// to TextHelper.StrNoAdd when numbers are derived.
        /// </summary>
        private NetShop.Controls.MyComboBox cobRude;
        private NetShop.Controls.MyLabel lblAdd;
        /// <summary>
        /// MaxLength is 18, and the text is the start number that CheckLogisticsNo validates and
        /// GetLogistNums copies.
        /// </summary>
        private NetShop.Controls.MyTextBox txtLgstNum;
        private NetShop.Controls.MyLabel lblLgstNum;
    }
}
