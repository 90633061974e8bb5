/*
 * Assigns tracking numbers to a batch of selected order rows from one number the user enters. The
 * constructor stores the rows, the entered number, the current print sequence, a preset carrier id
 * and a system id. On load, the preset carrier picks a generation method in cobTradeTime, and its
 * SelectedIndexChanged handler rebinds the carrier list. That list is filtered in sequential mode
 * and complete for the EMS, 宅急送 and 顺丰速运 methods. On confirm, each order's number is derived from
 * the entered one by its print-sequence offset. The highest-sequence number and the full order
 * list are then saved through OrderListController.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
namespace NetShop.OrderCommon
{
    /// <summary>
    /// 运单号生成窗体
    /// </summary>
    public class CreateDelivertNoForm : Form
    {
        // 选择的数据
        private List<DataRow> rowList = null;
        /// <summary>
        /// This is the print sequence that the entered tracking number belongs to. Each order's
        /// offset is measured from it.
        /// </summary>
        private string currentDeliveryPrintNo = string.Empty;
        /// <summary>
        /// Created in the constructor. It serves the rule lookup in CheckLogisticsNo and both saves
        /// in btnCommit_Click.
        /// </summary>
        private OrderListController controller = null;

        /// <summary>
        /// <para>构造器</para>
        /// </summary>
        public CreateDelivertNoForm(List<DataRow> rows, string logisticsNo, string deliveryPrintNo, int shipCompanyId, int sysid)
        {
            // This runs first because the lines below write to txtLgstNum, which
            // InitializeComponent creates.
            this.InitializeComponent();
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
            this.controller = new OrderListController();

            // Only the reference to the caller's list is kept. Its rows are read when the confirm
            // button is pressed, not here.
            this.rowList = rows;
            this.currentDeliveryPrintNo = deliveryPrintNo;
            this.txtLgstNum.Text = logisticsNo;
            this.shipCompanyId = shipCompanyId;
            this.sysid = sysid;
        }

        // 物流公司ID
        private int shipCompanyId = 0;

        /// <summary>
        /// This id is passed to GetShipCompany to fetch the carrier table. Field initializers run
        /// before the constructor body, so the value assigned in the constructor is the one kept.
        /// </summary>
        private int sysid = 0;

        /// <summary>
        /// 绑定物流公司
        /// </summary>
        private void BindShipCompany(bool isOrder)
        {
            // Detached first so the combo box drops the old table before the new one is bound.
            this.cmbShipCompany.DataSource = null;
            // This local has the same name as the field but is a different controller type. It is
            // used only to fetch carriers.
            OrderBatchPostPrdController controller = new OrderBatchPostPrdController();

            // The table needs "id" and "name" columns, which the filter, the blank row and the
            // display and value members all read.
            DataTable dt = controller.GetShipCompany(this.sysid);

            //执行顺序联想
            if (isOrder)
            {
                // Rows are removed while walking by index. Each i-- makes the row that shifted
                // into the freed slot get checked next.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The row is captured before any removal, so Remove deletes the row that was
                    // just examined.
                    DataRow row = dt.Rows[i];
                    string companyName = Renrafen.CommonUtil.DataConvert.ToString(row["name"]);
                    // Lower-casing makes the "ems" match ignore case.
                    if (companyName.ToLower().Contains("ems"))
                    {
                        //移除EMS
                        dt.Rows.Remove(row);
                        i--;
                    }
                    else if (companyName.Contains("宅急送"))
                    {
                        //移除宅急送
                        dt.Rows.Remove(row);
                        i--;
                    }
                    else if (companyName.Contains("顺丰"))
                    {
                        // Carriers whose name contains 顺丰 are also dropped from the sequential
                        // list. The 顺丰速运 method selects them itself.
                        dt.Rows.Remove(row);
                        i--;
                    }
                    else if (companyName.Contains("邮政"))
                    {
                        // 邮政 carriers are dropped too. The EMS method's name match accepts them.
                        dt.Rows.Remove(row);
                        i--;
                    }
                }
            }
            // A blank row with id 0 always sits at index 0. A SelectedIndex above 0 therefore
            // means a real carrier is selected.
            DataRow addrow = dt.NewRow();
            // This row is inserted after filtering, so the name checks above never remove it.
            addrow["id"] = 0;
            addrow["name"] = string.Empty;
            dt.Rows.InsertAt(addrow, 0);

            // The filtered table is bound only after the blank row is in place, so index 0 is
            // always the blank entry.
            this.cmbShipCompany.DataSource = dt;
            this.cmbShipCompany.DisplayMember = "name";
            this.cmbShipCompany.ValueMember = "id";
        }

        /// <summary>
        /// 检查运单号规则
        /// </summary>
        private bool CheckLogisticsNo()
        {
            bool check = true;
            // With the blank row selected, this yields 0, and that id is passed to the rule
            // lookup.
            int value = Renrafen.CommonUtil.DataConvert.ToInt(this.cmbShipCompany.SelectedValue);
            string rule = this.controller.GetLogisticsNoRule(value);
            // A carrier with no stored rule, including the blank row with id 0, always passes the
            // check.
            if (!string.IsNullOrEmpty(rule))
            {
                // The rule string comes from the controller, and the validator decides the result.
                // A false result leads to the warning prompt in btnCommit_Click.
                check = Validator.ValidateCustom(this.txtLgstNum.Text, rule);
            }
            return check;
        }

        #region 确认按钮事件

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            // Only an empty entry is rejected here. Whitespace gets through.
            if (string.IsNullOrEmpty(this.txtLgstNum.Text))
            {
                MessageBox.Show("请填写运单编号");
                return;
            }

            // The rule check runs only after the empty-text check, so an empty number never
            // reaches the validator.
            if (!this.CheckLogisticsNo())
            {
                // A rule mismatch is only a warning. No is the default button, so pressing Enter
                // cancels.
                if (MessageBox.Show("运单号不符合物流公司规则，是否继续生成？", "运单号提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            // This list is built outside the try block, so an exception while reading row columns
            // is not handled by the catch below.
            List<OrderSaveMessageDTO> orderList = new List<OrderSaveMessageDTO>();
            foreach (DataRow dr in this.rowList)
            {
                OrderSaveMessageDTO orderInfo = new OrderSaveMessageDTO();
                orderInfo.id = Renrafen.CommonUtil.DataConvert.ToString(dr["id"]);
                orderInfo.orderCode = Renrafen.CommonUtil.DataConvert.ToString(dr["ordercode"]);
                orderInfo.logisticsNo = Renrafen.CommonUtil.DataConvert.ToString(dr["logisticsNo"]);
                // The row's own print sequence is kept. The loop compares it with
                // currentDeliveryPrintNo to get this order's offset.
                orderInfo.deliveryPrintNo = Renrafen.CommonUtil.DataConvert.ToString(dr["deliveryPrintNo"]);
                // Every order gets the same carrier, taken from the combo box.
                orderInfo.logisticsCompany = Renrafen.CommonUtil.DataConvert.ToString(this.cmbShipCompany.Text);
                // With the blank row still selected, every order gets carrier id 0 and an empty
                // carrier name.
                orderInfo.logisticsCompanyId = Renrafen.CommonUtil.DataConvert.ToInt(this.cmbShipCompany.SelectedValue);
                orderList.Add(orderInfo);
            }

            try
            {
                // This DTO only seeds the maximum search. It is not added to orderList.
                OrderSaveMessageDTO lastOrder = new OrderSaveMessageDTO();
                lastOrder.deliveryPrintNo = this.currentDeliveryPrintNo;
                lastOrder.logisticsNo = this.txtLgstNum.Text;
                for (int i = 0; i < orderList.Count; i++)
                {
                    OrderSaveMessageDTO thisOrder = orderList[i];
                    // Read on every pass. A missing selection throws here, and the catch below
                    // handles it.
                    string mailNos = this.cobTradeTime.SelectedItem.ToString();
                    #region 已经打印过运单号
                    // An order gets a derived number only if it already has a print sequence other
                    // than "0" that differs from the current one. The offset is its sequence minus
                    // the current one: current 100 and order 103 give 3, and order 98 gives -2.
                    // Any other order gets the entered number unchanged.
                    if (!string.IsNullOrEmpty(thisOrder.deliveryPrintNo)
                        && thisOrder.deliveryPrintNo != "0"
                        && Renrafen.CommonUtil.DataConvert.ToLong(this.currentDeliveryPrintNo) != Renrafen.CommonUtil.DataConvert.ToLong(thisOrder.deliveryPrintNo))
                    {
                        // For example, with current sequence 100 and an order at 103, EMSAdd gets
                        // the entered number and 3.
                        if (mailNos == "EMS")
                        {
                            // Only the EMS path narrows the offset to int. The other helpers take
                            // the long difference.
                            string nextMailno = DlyNoHelper.EMSAdd(
                                this.txtLgstNum.Text,
                                (int)(Renrafen.CommonUtil.DataConvert.ToLong(thisOrder.deliveryPrintNo) - Renrafen.CommonUtil.DataConvert.ToLong(this.currentDeliveryPrintNo)));
                            // When the helper returns empty, the order keeps the tracking number
                            // it already had in its row.
                            if (!string.IsNullOrEmpty(nextMailno))
                            {
                                thisOrder.logisticsNo = nextMailno;
                            }
                        }
                        else if (mailNos == "宅急送")
                        {
                            // The 宅急送 helper gets the same offset as a long. Order 98 against
                            // current 100 passes -2.
                            string nextMailno = DlyNoHelper.ZJSAdd(
                                this.txtLgstNum.Text,
                                Renrafen.CommonUtil.DataConvert.ToLong(thisOrder.deliveryPrintNo) - Renrafen.CommonUtil.DataConvert.ToLong(this.currentDeliveryPrintNo));
                            if (!string.IsNullOrEmpty(nextMailno))
                            {
                                thisOrder.logisticsNo = nextMailno;
                            }
                        }
                        else if (mailNos == "顺丰速运")
                        {
                            // The 顺丰速运 helper follows the same pattern. An empty return leaves the
                            // row's old number in place.
                            string nextMailno = DlyNoHelper.GetSFWorkNo(
                                this.txtLgstNum.Text,
                                Renrafen.CommonUtil.DataConvert.ToLong(thisOrder.deliveryPrintNo) - Renrafen.CommonUtil.DataConvert.ToLong(this.currentDeliveryPrintNo));
                            if (!string.IsNullOrEmpty(nextMailno))
                            {
                                thisOrder.logisticsNo = nextMailno;
                            }
                        }
                        else
                        {
                            // Sequential mode passes the 1 to 9 choice from cobRude as the third
                            // argument along with the offset.
                            string no = TextHelper.StrNoAdd(
                                this.txtLgstNum.Text,
                                Renrafen.CommonUtil.DataConvert.ToLong(thisOrder.deliveryPrintNo) - Renrafen.CommonUtil.DataConvert.ToLong(this.currentDeliveryPrintNo),
                                this.cobRude.SelectedItem.ToString());
                            // An empty result from StrNoAdd keeps the tracking number already read
                            // from the row.
                            if (!string.IsNullOrEmpty(no))
                            {
                                thisOrder.logisticsNo = no;
                            }
                        }
                    }
                    else
                    {
                        // Orders with no sequence, a "0" sequence, or the current sequence all get
                        // the exact entered text, so several orders can share one number.
                        thisOrder.logisticsNo = this.txtLgstNum.Text;
                    }
                    #endregion

                    // Tracks the order with the highest print sequence. It starts from the current
                    // sequence and the entered number, so if no order is higher, the entered
                    // number is what gets saved as the last one used.
                    if (Renrafen.CommonUtil.DataConvert.ToLong(thisOrder.deliveryPrintNo) > Renrafen.CommonUtil.DataConvert.ToLong(lastOrder.deliveryPrintNo))
                    {
                        // For example, current 100 with orders at 101 and 103 ends with 103 and
                        // its derived number. An order below 100 never replaces the seed.
                        lastOrder.deliveryPrintNo = thisOrder.deliveryPrintNo;
                        lastOrder.logisticsNo = thisOrder.logisticsNo;
                    }
                }
                //保存最新的已打运单号
                this.controller.SaveLastMailNo(lastOrder.logisticsNo, Renrafen.CommonUtil.DataConvert.ToInt(this.cmbShipCompany.SelectedValue));
                // This runs after SaveLastMailNo. An exception from either call falls into the
                // catch below, and the dialog result stays unset on this path.
                this.controller.SaveLogisticsNo(orderList);
                // Setting DialogResult closes the dialog when it is shown modally.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Only the exception message is written to the log. The stack trace is dropped.
                Renrafen.CommonUtil.Log.WriteLog(ex.Message);
                MessageBox.Show("生成运单号失败,请确保运单号填写正确", "提示", MessageBoxButtons.OK);
                // Setting DialogResult to No also closes a modally shown dialog, so the caller can
                // tell a failure apart from OK.
                this.DialogResult = DialogResult.No;
            }
        }

        #endregion

        #region 取消按钮事件

        /// <summary>
        /// 取消，不变
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without setting a result leaves nothing saved. A modal caller sees Cancel.
            this.Close();
        }

        #endregion

        /// <summary>
        /// This runs each time the method changes, including when the Load handler sets
        /// SelectedItem.
        /// </summary>
        private void cobTradeTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cobTradeTime.SelectedItem == "顺序联想")
            {
                this.BindShipCompany(true);
                this.cobRude.Enabled = true;

                // The preset id is applied as a string. SelectedIndex then tells whether a
                // matching row was found in the filtered list.
                this.cmbShipCompany.SelectedValue = this.shipCompanyId.ToString();
                // The preset carrier is locked only when it is present in the filtered list.
                // Otherwise the user must pick one.
                if (this.cmbShipCompany.SelectedIndex > 0)
                {
                    this.cmbShipCompany.Enabled = false;
                }
                else
                {
                    this.cmbShipCompany.Enabled = true;
                }
            }
            else
            {
                // For a carrier's own method, the full list is bound and the carrier is chosen by
                // name, not by the user. The first matching row wins.
                this.BindShipCompany(false);
                // cobRude is disabled because btnCommit_Click reads it only in the sequential
                // branch.
                this.cobRude.Enabled = false;
                this.cmbShipCompany.Enabled = false;

                // The table is walked after BindShipCompany(false), so every carrier, including
                // those removed in sequential mode, can be matched.
                if (this.cmbShipCompany.DataSource != null)
                {
                    DataTable dt = this.cmbShipCompany.DataSource as DataTable;
                    foreach (DataRow dr in dt.Rows)
                    {
                        string companyName = Renrafen.CommonUtil.DataConvert.ToString(dr["name"]);
                        if (this.cobTradeTime.SelectedItem == "EMS")
                        {
                            // The EMS method also accepts carriers whose name contains 邮政.
                            if (companyName.ToLower().Contains("ems") || companyName.Contains("邮政"))
                            {
                                // Setting the value selects that row. The loop breaks on the first
                                // name match, so earlier rows take precedence.
                                this.cmbShipCompany.SelectedValue = Renrafen.CommonUtil.DataConvert.ToString(dr["id"]);
                                break;
                            }
                        }
                        else if (this.cobTradeTime.SelectedItem == "宅急送")
                        {
                            if (companyName.Contains("宅急送"))
                            {
                                this.cmbShipCompany.SelectedValue = Renrafen.CommonUtil.DataConvert.ToString(dr["id"]);
                                break;
                            }
                        }
                        else if (this.cobTradeTime.SelectedItem == "顺丰速运")
                        {
                            if (companyName.Contains("顺丰"))
                            {
                                this.cmbShipCompany.SelectedValue = Renrafen.CommonUtil.DataConvert.ToString(dr["id"]);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the starting method from the preset carrier. Setting cobTradeTime.SelectedItem
        /// fires SelectedIndexChanged, which rebinds the carrier list.
        /// </summary>
        private void CreateDelivertNoForm_Load(object sender, EventArgs e)
        {
            // The label shows the current print sequence from which offsets are measured.
            this.lblMessage.Text = "当前已打印编号为：" + this.currentDeliveryPrintNo + "递增";
            // This stays false unless the preset carrier's name matches one of the three named
            // methods.
            bool isTradeMethodValid = false;
            //参照顺序
            this.cobRude.SelectedItem = "1";

            // An id of 0 or less skips the lookup and leads straight to sequential mode.
            if (this.shipCompanyId > 0)
            {
                // The unfiltered list is bound so that EMS, 宅急送 and 顺丰 carriers can be found by
                // id.
                this.BindShipCompany(false);
                if (this.cmbShipCompany.DataSource != null)
                {
                    DataTable dt = this.cmbShipCompany.DataSource as DataTable;
                    foreach (DataRow dr in dt.Rows)
                    {
                        string companyName = Renrafen.CommonUtil.DataConvert.ToString(dr["name"]);
                        int id = Renrafen.CommonUtil.DataConvert.ToInt(dr["id"]);
                        // Only the row whose id equals the preset carrier is classified. Other
                        // rows are passed over.
                        if (this.shipCompanyId == id)
                        {
                            // EMS and 邮政 are tested before 宅急送 and 顺丰, so a name containing both
                            // resolves to EMS.
                            if (companyName.ToLower().Contains("ems") || companyName.Contains("邮政"))
                            {
                                this.cobTradeTime.SelectedItem = "EMS";
                                isTradeMethodValid = true;
                                break;
                            }
                            else if (companyName.Contains("宅急送"))
                            {
                                this.cobTradeTime.SelectedItem = "宅急送";
                                isTradeMethodValid = true;
                                break;
                            }
                            else if (companyName.Contains("顺丰"))
                            {
                                this.cobTradeTime.SelectedItem = "顺丰速运";
                                isTradeMethodValid = true;
                                break;
                            }
                        }
                    }
                }
            }

            // Falls back to sequential mode when there is no preset carrier or it matches none of
            // the three named carriers.
            if (!isTradeMethodValid)
            {
                // Assigning the item fires SelectedIndexChanged, which binds the filtered list and
                // tries to lock the preset carrier.
                this.cobTradeTime.SelectedItem = "顺序联想";
            }
        }

        /// <summary>
        /// Managed components are released only on explicit disposal. The base class then disposes
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器生成代码

        /// <summary>
        /// Nothing shown assigns this container, so Dispose skips it while it is null.
        /// </summary>
        private IContainer components;

        private MyLabel myLabel1;
        private MyLabel myLabel2;
        /// <summary>
        /// This holds four method names, with 顺序联想 at index 0. Both handlers compare its
        /// SelectedItem with these exact strings.
        /// </summary>
        private MyComboBox cobTradeTime;
        private MyButton btnCommit;
        private MyButton btnCancel;
        /// <summary>
        /// This holds the strings "1" to "9". Load preselects "1", and only the sequential branch
        /// passes the chosen string to StrNoAdd.
        /// </summary>
        private MyComboBox cobRude;
        private MyLabel lblAdd;
        /// <summary>
        /// Typed input is capped at 18 characters by MaxLength, and this text is the base for every
        /// derived number.
        /// </summary>
        private MyTextBox txtLgstNum;
        private MyLabel lblLgstNum;
        private MyLabel myLabel3;
        /// <summary>
        /// The blank first row with id 0 marks "no carrier". In sequential mode, the control is
        /// locked only when a real carrier is preselected.
        /// </summary>
        private MyComboBox cmbShipCompany;
        private MyLabel lblMessage;

        /// <summary>
        /// Creates and lays out the controls and attaches the Click, SelectedIndexChanged and Load
        /// handlers that drive the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateDelivertNoForm));
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.cobTradeTime = new NetShop.Controls.MyComboBox();
            this.btnCommit = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.cobRude = new NetShop.Controls.MyComboBox();
            this.lblAdd = new NetShop.Controls.MyLabel();
            this.txtLgstNum = new NetShop.Controls.MyTextBox();
            this.lblLgstNum = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.cmbShipCompany = new NetShop.Controls.MyComboBox();
            this.lblMessage = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(18, 9);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(221, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "目前提供四种生成运单号的方式，请选择";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(18, 55);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "我要使用";
            // 
            // cobTradeTime
            // 
            this.cobTradeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTradeTime.FormattingEnabled = true;
            this.cobTradeTime.Items.AddRange(new object[] {
            "顺序联想",
            "EMS",
            "宅急送",
            "顺丰速运"});
            this.cobTradeTime.Location = new System.Drawing.Point(77, 51);
            this.cobTradeTime.Name = "cobTradeTime";
            this.cobTradeTime.Size = new System.Drawing.Size(158, 20);
            this.cobTradeTime.TabIndex = 16;
            this.cobTradeTime.SelectedIndexChanged += new System.EventHandler(this.cobTradeTime_SelectedIndexChanged);
            // 
            // btnCommit
            // 
            this.btnCommit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCommit.BackColor = System.Drawing.SystemColors.Control;
            this.btnCommit.Location = new System.Drawing.Point(168, 172);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 19;
            this.btnCommit.Text = "确定";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(249, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.cobRude.Location = new System.Drawing.Point(131, 130);
            this.cobRude.Name = "cobRude";
            this.cobRude.Size = new System.Drawing.Size(104, 20);
            this.cobRude.TabIndex = 210;
            // 
            // lblAdd
            // 
            this.lblAdd.AutoSize = true;
            this.lblAdd.Location = new System.Drawing.Point(18, 133);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.ShowSuffix = false;
            this.lblAdd.Size = new System.Drawing.Size(107, 12);
            this.lblAdd.SuffixColor = System.Drawing.Color.Red;
            this.lblAdd.SuffixText = "";
            this.lblAdd.TabIndex = 212;
            this.lblAdd.Text = "运单号规则：增加+";
            // 
            // txtLgstNum
            // 
            this.txtLgstNum.Location = new System.Drawing.Point(77, 77);
            this.txtLgstNum.MaxLength = 18;
            this.txtLgstNum.Name = "txtLgstNum";
            this.txtLgstNum.ShowWaterMark = false;
            this.txtLgstNum.Size = new System.Drawing.Size(158, 21);
            this.txtLgstNum.TabIndex = 209;
            this.txtLgstNum.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLgstNum.WaterMarkText = "";
            // 
            // lblLgstNum
            // 
            this.lblLgstNum.AutoSize = true;
            this.lblLgstNum.Location = new System.Drawing.Point(18, 80);
            this.lblLgstNum.Name = "lblLgstNum";
            this.lblLgstNum.ShowSuffix = false;
            this.lblLgstNum.Size = new System.Drawing.Size(53, 12);
            this.lblLgstNum.SuffixColor = System.Drawing.Color.Red;
            this.lblLgstNum.SuffixText = "";
            this.lblLgstNum.TabIndex = 211;
            this.lblLgstNum.Text = "运单编号";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(18, 107);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 213;
            this.myLabel3.Text = "物流公司";
            // 
            // cmbShipCompany
            // 
            this.cmbShipCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShipCompany.FormattingEnabled = true;
            this.cmbShipCompany.Location = new System.Drawing.Point(77, 104);
            this.cmbShipCompany.Name = "cmbShipCompany";
            this.cmbShipCompany.Size = new System.Drawing.Size(158, 20);
            this.cmbShipCompany.TabIndex = 214;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Blue;
            this.lblMessage.Location = new System.Drawing.Point(18, 33);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ShowSuffix = false;
            this.lblMessage.Size = new System.Drawing.Size(0, 12);
            this.lblMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblMessage.SuffixText = "";
            this.lblMessage.TabIndex = 215;
            // 
            // CreateDelivertNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 206);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cmbShipCompany);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.cobRude);
            this.Controls.Add(this.lblAdd);
            this.Controls.Add(this.txtLgstNum);
            this.Controls.Add(this.lblLgstNum);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cobTradeTime);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.btnCommit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateDelivertNoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快递单号生成";
            this.Load += new System.EventHandler(this.CreateDelivertNoForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
