/*
 * Prints delivery slips for a set of orders through a grproLib report inside a modal dialog. The
 * constructor loads the order entities and hooks the report's FetchRecord event. Load restores the
 * printer, merge and orientation choices from user config, then picks a sender address and fills
 * the template list. Switching the merge radios builds, on first use, one of two grouping
 * dictionaries, and Report_FetchRecord turns the dictionary for the active mode into rows when the
 * report asks for them. Preview and print check charge status, template and printer, then
 * SaveOrderInfo writes the sender address and the printed flag back to every grouped order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.OrderCommon
{
    public partial class DeliveryPrintForm2 : Form
    {
        /// <summary>
        /// Created only by the parameterized constructor; Load, the print buttons and the designer
        /// button all read it, so the form must be built through that constructor.
        /// </summary>
        protected grproLib.GridppReport Report;

        /// <summary>
        /// Supplies shop lookup, address lookup, the DataTable for printing and per-shop config
        /// storage.
        /// </summary>
        private DeliveryAndLogisticsPrintController _controller = new DeliveryAndLogisticsPrintController();

        /// <summary>
        /// 地址簿新
        /// </summary>
        private DeliveryAddressDTO _deliveryAddressDto;

        /// <summary>
        /// Identifies the order platform: any value above zero triggers the charge check before
        /// preview or print, and a match with SysInfoEnum.Amazon switches the design template file.
        /// </summary>
        private int _sysId;

        /// <summary>
        /// Used for the shop lookup, the default sender address, the address editor and the key
        /// under which the chosen template name is saved.
        /// </summary>
        private int _shopId = 0;

        /// <summary>
        /// Cache behind the Shop property; it stays null until first read.
        /// </summary>
        private Entity _shop = null;

        /// <summary>
        /// Holds only the orders whose key lookup succeeded in the constructor, so it can be
        /// shorter than the id list passed in.
        /// </summary>
        private IList<Entity> _orderEntities;

        /// <summary>
        /// string :  buyerAccount & receiverName & receiverStreetAddress & deliveryPrintNo
        /// </summary>
        private Dictionary<string, List<Entity>> _receiverInfo2Orders;


        /// <summary>
        /// string : order index
        /// </summary>
        private Dictionary<string, List<Entity>> _receiverInfo3Orders;

        private bool _resetSaleCheckCode = false;

        /// <summary>
        /// 发货单模板
        /// </summary>
        private DeliveryTmpController deliveryTmpController = new DeliveryTmpController();

        /// <summary>
        /// 发货单模板名称
        /// </summary>
        private string deliveryReportFileName;

        /// <summary>
        /// When non-empty, InitialTemplate selects the template by this display name instead of
        /// taking the first entry.
        /// </summary>
        private string selecTemplateName;
        #region Report
        /// <summary>
        /// 打印主体填充
        /// </summary>
        private void Report_FetchRecord()
        {
            // Both modes call the same controller method; only the grouping passed in differs, so
            // the merge behaviour is decided entirely by how the dictionary was keyed.
            DataTable _dataSource = null;

            // The dictionary for the checked mode is built by robPrintCombine_CheckedChanged,
            // which Load triggers by checking one radio, so the matching dictionary exists by the
            // time the report fetches rows.
            if (robPrintSeparate.Checked)
                _dataSource = _controller.GetCombineDeliveryPrintDatatable(_receiverInfo3Orders, Shop, _deliveryAddressDto);
            else
                _dataSource = _controller.GetCombineDeliveryPrintDatatable(_receiverInfo2Orders, Shop, _deliveryAddressDto);

            // The view's rows become the report's detail records; this runs during preview or
            // printing, not when the button is pressed.
            GridReportUtil.FillRecordToReport(Report, _dataSource.DefaultView);
        }
        #endregion

        /// <summary>
        /// 店铺
        /// </summary>
        private Entity Shop
        {
            // Loads the shop on first access and reuses it afterwards.
            get
            {
                // A null result is not cached, so a shop that cannot be found is looked up again
                // on every access.
                if (_shop == null)
                    _shop = _controller.GetShopInfoByShopId(_shopId);
                return _shop;
            }
        }

        #region FORM Event
        /// <summary>
        /// Builds only the controls; Report and the order list stay unset in this path.
        /// </summary>
        public DeliveryPrintForm2()
        {
            InitializeComponent();
        }

        /// <param name="resetSaleCheckCode">清空已有的打印编号，全部重新生成</param>
        public DeliveryPrintForm2(int sysId, int shopId, List<int> orderIds, bool resetSaleCheckCode)
            : this()
        {
            // The ids are resolved one by one, so order follows orderIds and missing rows are
            // skipped silently.
            this.Icon = LoginOnLine.GetIcon();
            this._sysId = sysId;
            this._shopId = shopId;
            this._resetSaleCheckCode = resetSaleCheckCode;
            this._orderEntities = new List<Entity>();
            foreach (int orderId in orderIds)
            {
                // Each id is fetched separately from the bill_order table by its key.
                Entity order = new Entity("bill_order").FindByKey(orderId);
                if (order != null)
                {
                    this._orderEntities.Add(order);
                }
            }
            // The handler is wired once here; each later LoadFromFile reuses the same report
            // object and the same handler.
            this.Report = new grproLib.GridppReportClass();
            this.Report.FetchRecord += new grproLib.GRFetchRecordEventHandler(Report_FetchRecord);
        }

        /// <summary>
        /// Setting a merge radio here fires robPrintCombine_CheckedChanged, which builds the
        /// grouping for that mode; the address and template lists are filled last.
        /// </summary>
        private void DeliveryPrintForm_Load(object sender, System.EventArgs e)
        {
            // This lookup passes no user name, unlike the merge and direction lookups below.
            string printer = NetShop.OperateUtil.UserConfig.GetUserConfig(
                                "NetShopStock",
                                "SaleCheckOut",
                                "printer",
                                string.Empty);

            // With no saved printer, the report's current printer name is shown.
            if (string.IsNullOrEmpty(printer))
                txtPrinter.Text = string.IsNullOrEmpty(Report.Printer.PrinterName)
                               ? "" : Report.Printer.PrinterName;
            else
                txtPrinter.Text = printer;

            // Defaults to "true", so a user with no saved choice gets merged printing.
            string CombinePrint = NetShop.OperateUtil.UserConfig.GetUserConfig(
                "NetShopStock",
                "SaleCheckOut",
                "MergePrint",
                "true",
                NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());

            if (!string.IsNullOrEmpty(CombinePrint))
            {
                // Example: a saved "False" converts to false and checks the separate radio, which
                // fires its CheckedChanged and builds the one-order-per-entry grouping.
                if (Renrafen.CommonUtil.DataConvert.ToBoolean(CombinePrint))
                    robPrintCombine.Checked = true;
                else
                    robPrintSeparate.Checked = true;
            }
            else
                robPrintCombine.Checked = true;

            // The orientation radios live in a panel the designer hides, but their state is still
            // saved by btnPrint_Click.
            string Direction = NetShop.OperateUtil.UserConfig.GetUserConfig(
                "NetShopStock",
                "SaleCheckOut",
                "Direction",
                "Vertical",
                NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());

            if (!string.IsNullOrEmpty(Direction))
            {
                // The comparison ignores case, so "Horizontal" or "HORIZONTAL" selects landscape;
                // any other non-empty value selects portrait.
                if (Direction.ToLower() == "horizontal")
                    robTransverse.Checked = true;
                else
                    robLongitudinal.Checked = true;
            }
            else
                robTransverse.Checked = true;

            InitalDeliveryAddress();
            InitialTemplate();
        }
        #endregion

        /// <summary>
        /// 初始化发货地
        /// </summary>
        private void InitalDeliveryAddress()
        {
            // The loop keeps trying orders until one yields an address, so the first order with a
            // resolvable deliveryaddressId decides the sender for all of them.
            foreach (Entity order in _orderEntities)
            {
                if (_deliveryAddressDto == null)
                    _deliveryAddressDto = _controller.GetDeliveryAddressDto(order.GetInt("deliveryaddressId"));
            }

            // Falls back to the shop's default address when no order supplied one.
            if (_deliveryAddressDto == null)
                _deliveryAddressDto = _controller.GetDefaultDeliveryAddressDto(_shopId);

            ShowDeliveryAddress();
        }

        /// <summary>
        /// 展示发货地信息
        /// </summary>
        private void ShowDeliveryAddress()
        {
            // With no address, the text box keeps whatever it already showed.
            if (_deliveryAddressDto != null)
            {
                // The text box is read-only, so this summary is display only; edits go through
                // btnChoose_Click.
                tbBatchPost.Text = "姓名：" + _deliveryAddressDto.DeliveryName + "        所在地区：" +
                                   _deliveryAddressDto.Address +
                                   "\r\n电话：" + _deliveryAddressDto.Telephone + "        手机：" +
                                   _deliveryAddressDto.Mobile +
                                   "      邮编：" + _deliveryAddressDto.Zip + "\r\n详细地址：" +
                                   _deliveryAddressDto.StreetAddress;
            }
        }

        #region 按钮事件
        /// <summary>
        /// 设置打印机
        /// </summary>
        private void btnSetPrinter_Click(object sender, System.EventArgs e)
        {
            // Cancelling the dialog leaves both the report printer and the text box unchanged.
            PrintDialog printDialog = new PrintDialog();
            DialogResult dr = printDialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The report printer is set again from the text box before preview or print, so
                // the text box is the value that counts.
                Report.Printer.PrinterName = printDialog.PrinterSettings.PrinterName;
                txtPrinter.Text = printDialog.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// 选择发货人信息
        /// </summary>
        private void btnChoose_Click(object sender, System.EventArgs e)
        {
            // Passes 0 as the current address id when none is chosen yet.
            EditDeliveryAddressFrom addressFrom = new EditDeliveryAddressFrom(
                                                  _deliveryAddressDto == null
                                                      ? 0
                                                      : _deliveryAddressDto.ID,
                                                  _shopId,
                                                  _sysId.ToString()
                                                  );

            if (addressFrom.ShowDialog() == DialogResult.OK)
            {
                // The editor returns its result in Tag; anything that is not a DeliveryAddressDTO
                // yields null here, and ShowDeliveryAddress then leaves the old text in place.
                _deliveryAddressDto = addressFrom.Tag as DeliveryAddressDTO;
                ShowDeliveryAddress();
            }
        }

        /// <summary>
        /// 打印内容设置
        /// </summary>
        private void btnCntSetting_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 合并后打印选中事件
        /// </summary>
        private void robPrintCombine_CheckedChanged(object sender, EventArgs e)
        {
            //勾选合并后打印
            if (robPrintCombine.Checked)
            {
                // Both radios share this handler, so it runs for the radio losing its check and
                // for the one gaining it; the texts set here are overwritten below.
                robPrintSeparate.Text = "分开后打印";
                // The merged grouping is built once and reused on later toggles, so it reflects
                // the orders as they were when merge was first chosen.
                if (_receiverInfo2Orders == null)
                {
                    IList<Entity> cloneOrders = new List<Entity>();
                    foreach (Entity order in _orderEntities)
                    {
                        // The merged groups hold deep copies, so changes SaveOrderInfo makes in
                        // merged mode go to these copies, not to the entities in _orderEntities.
                        Entity newOrder = order.Clone(true);
                        cloneOrders.Add(newOrder);
                    }

                    _receiverInfo2Orders = new Dictionary<string, List<Entity>>();
                    foreach (Entity order in cloneOrders)
                    {
                        // Example: two orders with the same buyerAccount, receivername,
                        // receiverStreetAddress and deliveryPrintNo get the same key and share one
                        // list, so three orders where two match give a count of 2.
                        string key = order.GetString("buyerAccount")
                                     + "&" + order.GetString("receivername")
                                     + "&" + order.GetString("receiverStreetAddress")
                                     + "&" + order.GetString("deliveryPrintNo");

                        if (_receiverInfo2Orders.ContainsKey(key))
                        {
                            _receiverInfo2Orders[key].Add(order);
                        }
                        else
                        {
                            List<Entity> orders = new List<Entity>();
                            orders.Add(order);
                            _receiverInfo2Orders.Add(key, orders);
                        }
                    }
                }
                // The count shown is the number of groups, which is the number of slips that
                // merged mode prints.
                robPrintCombine.Text = "合并后打印 " + _receiverInfo2Orders.Count + " 单";
                robPrintSeparate.Text = "分开打印";

            }
            //取消合并后打印
            else
            {
                // The separate grouping is also built once and then reused.
                robPrintCombine.Text = "合并后打印";

                //未处理过
                if (_receiverInfo3Orders == null)
                {
                    _receiverInfo3Orders = new Dictionary<string, List<Entity>>();
                    for (int i = 0; i < _orderEntities.Count; i++)
                    {
                        Entity order = _orderEntities[i];
                        // Keys are the positions "0", "1", "2", so every key is unique, the
                        // ContainsKey branch is never taken, and the count always equals the
                        // number of orders.
                        string key = i.ToString();

                        if (_receiverInfo3Orders.ContainsKey(key))
                        {
                            _receiverInfo3Orders[key].Add(order);
                        }
                        else
                        {
                            List<Entity> orders = new List<Entity>();
                            orders.Add(order);
                            _receiverInfo3Orders.Add(key, orders);
                        }

                    }
                }
                // Example: five loaded orders show "分开打印5 单".
                robPrintSeparate.Text = "分开打印" + _receiverInfo3Orders.Count + " 单";
            }
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        private void btnPrintPreview_Click(object sender, System.EventArgs e)
        {
            // A positive sys id whose charge check returns true stops the preview without any
            // message.
            bool notPaying = true;
            if (_sysId > 0)
            {
                notPaying = ChargeController.NeedPayPrimary(_sysId);
                if (notPaying)
                {
                    return;
                }
            }

            // deliveryReportFileName is set only by the template combo's selection handler.
            if (string.IsNullOrEmpty(deliveryReportFileName))
            {
                MessageBox.Show("请选择发货单模板");
                return;
            }

            // The template's display name is used directly as the .grf file name in the Report
            // folder under the app directory.
            string reportFilePath = AppConfig.CurrentDomainDirectory + "Report\\\\" + deliveryReportFileName + ".grf";

            // Loading a file replaces the report layout each time, so a template switch takes
            // effect on the next preview.
            if (File.Exists(reportFilePath))
                Report.LoadFromFile(reportFilePath);
            else
            {
                MessageBox.Show("选择的发货单模板不存在，可能已经丢失。");
                return;
            }
            if (string.IsNullOrEmpty(txtPrinter.Text))
            {
                MessageBox.Show("请选择发货单打印机");
                return;
            }

            // Unlike btnPrint_Click, the paper and margin settings are not copied here and no user
            // config is saved.
            Report.Printer.PrinterName = txtPrinter.Text;

            // Orders are saved before the viewer opens, so previewing also marks them as printed
            // and stores the sender address.
            SaveOrderInfo();

            // The viewer pulls rows from the report, which raises FetchRecord and runs
            // Report_FetchRecord.
            ReportPrintViewer viewer = new ReportPrintViewer();
            viewer.printName = "deliverPrint";
            viewer.AttachReport(Report);
            viewer.ShowDialog();

        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Checks run in the same order as the preview: charge, template, template file,
            // printer.
            bool notPaying = true;
            if (_sysId > 0)
            {
                notPaying = ChargeController.NeedPayPrimary(_sysId);
                if (notPaying)
                {
                    return;
                }
            }

            if (string.IsNullOrEmpty(deliveryReportFileName))
            {
                MessageBox.Show("请选择发货单模板");
                return;
            }

            string reportFilePath = AppConfig.CurrentDomainDirectory + "Report\\\\" + deliveryReportFileName + ".grf";

            if (File.Exists(reportFilePath))
                Report.LoadFromFile(reportFilePath);
            else
            {
                MessageBox.Show("选择的发货单模板不存在，可能已经丢失。");
                return;
            }
            if (string.IsNullOrEmpty(txtPrinter.Text))
            {
                MessageBox.Show("请选择发货单打印机");
                return;
            }

            // These settings are saved under the current user name before printing, and Load reads
            // merge and direction back for the same user.
            UserConfig.SetUserConfig(
                "NetShopStock",
                "SaleCheckOut",
                "printer",
                txtPrinter.Text,
                NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());

            // Only landscape is stored as "Horizontal"; every other case is stored as "Vertical".
            string Direction = "Vertical";
            if (robTransverse.Checked)
                Direction = "Horizontal";

            UserConfig.SetUserConfig(
                "NetShopStock",
                "SaleCheckOut",
                "Direction",
                Direction,
                NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());

            // bool.ToString gives "True" or "False", which Load turns back into a boolean.
            UserConfig.SetUserConfig(
                "NetShopStock",
                "SaleCheckOut",
                "MergePrint",
                robPrintCombine.Checked.ToString(),
                NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());

            Report.Printer.PrinterName = txtPrinter.Text;

            // The paper size, name, orientation, length and width from the template's design are
            // copied to the printer so the output matches the layout.
            Report.Printer.PaperSize = Renrafen.CommonUtil.DataConvert.ToShort(Report.DesignPaperSize.ToString());
            Report.Printer.PaperName = Report.DesignPaperName;
            Report.Printer.PaperOrientation = Report.DesignPaperOrientation;
            Report.Printer.PaperLength = Renrafen.CommonUtil.DataConvert.ToDouble(Report.DesignPaperLength.ToString());
            Report.Printer.PaperWidth = Renrafen.CommonUtil.DataConvert.ToDouble(Report.DesignPaperWidth.ToString());

            // Margins are copied too, going through their string form and converting back to
            // double.
            Report.Printer.RightMargin = Renrafen.CommonUtil.DataConvert.ToDouble(Report.DesignRightMargin.ToString());
            Report.Printer.TopMargin = Renrafen.CommonUtil.DataConvert.ToDouble(Report.DesignTopMargin.ToString());
            Report.Printer.LeftMargin = Renrafen.CommonUtil.DataConvert.ToDouble(Report.DesignLeftMargin.ToString());
            Report.Printer.BottomMargin = Renrafen.CommonUtil.DataConvert.ToDouble(Report.DesignBottomMargin.ToString());

            // Rows for the print are fetched here through Report_FetchRecord.
            Report.Print(false);

            // Remembers the template name under the shop id in the invoiceTmp section.
            _controller.SetUserConfig("NetShopClient", "invoiceTmp", _shopId.ToString(), deliveryReportFileName);
            OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.打印发货单,
                                              string.Empty);
            // The orders are saved only after printing, so a failure above leaves them unmarked.
            SaveOrderInfo();
            // OK tells the caller that printing took place.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Cancel tells the caller that nothing was printed by this button.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        /// <summary>
        /// 保存订单信息、发货人信息
        /// </summary>
        private void SaveOrderInfo()
        {
            //保存发货人信息
            if (robPrintSeparate.Checked)
            {
                // Only the grouping for the checked mode is saved; if that grouping was never
                // built, nothing is written.
                if (_receiverInfo3Orders != null)
                {
                    foreach (string ordersNOS in _receiverInfo3Orders.Keys)
                    {
                        List<Entity> orders = _receiverInfo3Orders[ordersNOS];
                        if (orders != null)
                        {
                            foreach (Entity order in orders)
                            {
                                //保存发货地
                                if (_deliveryAddressDto != null)
                                {
                                    // The id and a text copy of the address are written together,
                                    // so the order keeps the address even if the address book
                                    // entry changes.
                                    order["deliveryaddressid"] = _deliveryAddressDto.ID;
                                    // Example: Address "Area", StreetAddress "Road 5", Zip "Z1",
                                    // name "N", phone "T", mobile "M" give "Area Road 5，Z1，N，T，M".
                                    order["deliveryaddress"] = _deliveryAddressDto.Address + " " +
                                                               _deliveryAddressDto.StreetAddress + "，" +
                                                               _deliveryAddressDto.Zip + "，" +
                                                               _deliveryAddressDto.DeliveryName + "，" +
                                                               _deliveryAddressDto.Telephone + "，" +
                                                               _deliveryAddressDto.Mobile;
                                }
                                //发货单已经打印
                                order["isDeliveryPrinted"] = true;
                                // Each order is written back by its key, one update per order.
                                order["modifytime"] = DateTime.Now;
                                //保存订单信息
                                order.UpdateByKey();

                            }
                        }
                    }
                }
            }
            else
            {
                // In merged mode these entities are the copies made when the merge grouping was
                // built.
                if (_receiverInfo2Orders != null)
                {
                    foreach (string infoKey in _receiverInfo2Orders.Keys)
                    {
                        List<Entity> orders = _receiverInfo2Orders[infoKey];
                        if (orders != null)
                        {
                            foreach (Entity order in orders)
                            {
                                //保存发货地
                                if (_deliveryAddressDto != null)
                                {
                                    // Same address text format as in the separate branch.
                                    order["deliveryaddressid"] = _deliveryAddressDto.ID;
                                    order["deliveryaddress"] = _deliveryAddressDto.Address + " " +
                                                               _deliveryAddressDto.StreetAddress + "，" +
                                                               _deliveryAddressDto.Zip + "，" +
                                                               _deliveryAddressDto.DeliveryName + "，" +
                                                               _deliveryAddressDto.Telephone + "，" +
                                                               _deliveryAddressDto.Mobile;
                                }

                                // Every order in every group is flagged, so one merged slip marks
                                // all of its orders as printed.
                                order["isDeliveryPrinted"] = true;
                                order["modifytime"] = DateTime.Now;
                                //保存订单信息
                                order.UpdateByKey();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设计打印格式
        /// </summary>
        private void btnPrintDesiger_Click(object sender, EventArgs e)
        {
            // Picks the design file from the platform: Amazon orders get their own slip layout,
            // and all others share one.
            string filePath = string.Empty;
            if (_sysId == (int)SysInfoEnum.Amazon)
            {
                filePath = AppConfig.CurrentDomainDirectory + "Report\\\\亚马逊发货单.grf";
            }
            else
            {
                filePath = AppConfig.CurrentDomainDirectory + "Report\\\\发货单.grf";
            }

            // If the file is missing, the designer opens on whatever layout the report already
            // holds, with the missing path still attached.
            if (File.Exists(filePath))
            {
                Report.LoadFromFile(filePath);
            }

            //兼容处理
            grproLib.IGRRecordset recordset = Report.DetailGrid.Recordset;
            // Older templates without a shortTitle field get one added, and the change is saved at
            // once so the designer and later prints see it.
            if (recordset != null)
            {
                if (recordset.Fields.IndexByName("shortTitle") < 0)
                {
                    recordset.AddField("shortTitle", grproLib.GRFieldType.grftString);
                    if (File.Exists(filePath))
                    {
                        Report.SaveToFile(filePath);
                    }
                }
            }

            // Opens a modal designer on the shared report object with the file path attached.
            ReportDesigner designer = new ReportDesigner();
            designer.AttachReport(Report, filePath);
            designer.ShowDialog();
        }

        /// <summary>
        /// Opens the template manager with the current template name, then reloads the list so that
        /// added or deleted templates show up.
        /// </summary>
        private void myButton1_Click(object sender, EventArgs e)
        {
            // Waits for the dialog to close before rebuilding the list.
            DelivertyTemplateForm winForms = new DelivertyTemplateForm(cobTmpList.Text);
            winForms.ShowDialog();
            InitialTemplate();
        }

        /// <summary>
        /// 初始化模板
        /// </summary>
        private void InitialTemplate()
        {
            // Binding the data source makes the combo raise SelectedIndexChanged, and that handler
            // updates deliveryReportFileName.
            var templates = deliveryTmpController.GetSystemTmpList(false);
            cobTmpList.DisplayMember = "TmpName";
            cobTmpList.ValueMember = "TmpId";
            cobTmpList.DataSource = templates;
            // With an empty list nothing is selected, and deliveryReportFileName keeps its
            // previous value, so preview and print then ask the user to choose a template.
            if (cobTmpList.Items.Count > 0)
            {
                // Setting Text selects the entry whose display name matches.
                if (!string.IsNullOrEmpty(selecTemplateName))
                    cobTmpList.Text = selecTemplateName;
                else
                    cobTmpList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The display text is the template name, so choosing "X" makes preview and print load
        /// Report\X.grf.
        /// </summary>
        private void cobTmpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            deliveryReportFileName = cobTmpList.Text;
        }
    }
}
