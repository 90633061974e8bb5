/*
 * Collects order search criteria in a modal Windows Forms dialog and hands them back as an
 * OrderQueryDTO. InitializeComponent builds the controls and wires the Load and button handlers,
 * and Load then fills the four combo boxes from enum-to-text dictionaries. On Query the three date
 * pairs are checked for matching check states and one end of each pair is moved a day later. A new
 * DTO is then filled from the combos, the checked date pairs and the trimmed text boxes, and
 * placed in Tag before DialogResult closes the dialog. Cancel leaves Tag null instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// Modal search dialog. On Query it validates the date pairs, then returns an OrderQueryDTO
    /// through Tag with DialogResult.OK. Text fields are trimmed, and the date ranges are set only
    /// when their pickers are checked.
    /// </summary>
    public class OrderQueryForm : Form
    {
        /// <summary>
        /// Holds the criteria handed out through Tag; btnQuery_Click replaces it with a new
        /// instance on every successful click, so the one made in the constructor is replaced
        /// before it is handed out.
        /// </summary>
        OrderQueryDTO orderquerydto;
        private OrderQueryController orderQueryController;
        private IContainer components;
        private ComboBox cbxState;
        private MyLabel lblState;
        private MyButton btnCancel;
        private MyButton btnQuery;
        private MyTextBox txtOrderCode;
        private MyLabel lblBillCode;
        private MyLabel lblNickName;
        private MyTextBox txtBuyerNick;
        private MyLabel lblTradeTime;
        private DateTimePicker dtTradeTimeStart;
        private DateTimePicker dtTradeTimeEnd;
        private MyLabel label2;
        private MyLabel lblPayTime;
        private DateTimePicker dtPayTimeStart;
        private DateTimePicker dtPayTimeEnd;
        private MyLabel label3;
        private MyLabel lblQQorWW;
        private MyLabel lblReceiver;
        private MyTextBox txtBuyerIMAccount;
        private MyTextBox txtReceiverName;
        private MyLabel lblDeliveryTime;
        private DateTimePicker dtDeliveryTimeStart;
        private DateTimePicker dtDeliveryTimeEnd;
        private MyLabel label7;
        private MyLabel lblProduct;
        private MyLabel lblAppraise;
        private MyTextBox txtProductName;
        private ComboBox cbxAppraiseState;
        private ComboBox cbxRefundState;
        private MyLabel lblRefundState;
        private ComboBox cbxOrderRemarkFlag;
        private MyLabel lblOrderRemarkFlag;
        private MyGroupBox myGroupBox1;
        private MyGroupBox myGroupBox2;
        private MyTextBox txtPrdCode;

        public OrderQueryForm()
        {
            // Must run first, because every control field used by the Load and click handlers is
            // created there.
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            orderquerydto = new OrderQueryDTO();
            orderQueryController = new OrderQueryController();
        }
        /// <summary>
        /// Binding is done on Load rather than in the constructor, so the combo boxes are filled
        /// only when the dialog is shown.
        /// </summary>
        private void OrderQueryForm_Load(object sender, EventArgs e)
        {
            BindState();
            BindAppraise();
            BindRefundState();
            BindOrderRemarkFlag();
        }
        /// <summary>
        /// 绑定订单状态
        /// </summary>
        private void BindState()
        {
            // Each item stores the enum's integer as a string in Value. DataConvert.ToInt turns it
            // back into an int when the query is built. Items appear in the dictionary's
            // enumeration order.
            List<Bean> items = new List<Bean>();
            Bean item;
            foreach (KeyValuePair<OrderStatusEnum, string> entry in OrderStateDictionary.Instance)
            {
                // A new Bean on each pass; reusing one instance would leave every list entry
                // pointing at the same object, all showing the last pair.
                item = new Bean();
                item.Value = ((int)entry.Key).ToString();
                item.Name = entry.Value;
                items.Add(item);
            }
            // Assigning the list makes the combo select its first item, so if the user changes
            // nothing, the first dictionary entry's integer is what the query sends.
            cbxState.DataSource = items;
            cbxState.DisplayMember = "Name";
            cbxState.ValueMember = "Value";
        }
        /// <summary>
        /// 绑定评价状态
        /// </summary>
        private void BindAppraise()
        {
            List<Bean> items = new List<Bean>();
            Bean item;
            // Same build as BindState: the Value holds the enum's integer as text and the Name
            // holds the display text.
            foreach (KeyValuePair<OrderAppraiseStateEnum, string> entry in OrderAppraiseStateDictionary.Instance)
            {
                item = new Bean();
                item.Value = ((int)entry.Key).ToString();
                item.Name = entry.Value;
                items.Add(item);
            }
            cbxAppraiseState.DataSource = items;
            cbxAppraiseState.DisplayMember = "Name";
            cbxAppraiseState.ValueMember = "Value";
        }
        /// <summary>
        /// 绑定退款状态
        /// </summary>
        private void BindRefundState()
        {
            List<Bean> items = new List<Bean>();
            Bean item;
            // Same pattern again; the selected Value is read back as RefundState in
            // btnQuery_Click.
            foreach (KeyValuePair<RefundStateEnum, string> entry in NetShop.OperateUtil.RefundStateDictionary.Instance)
            {
                item = new Bean();
                item.Value = ((int)entry.Key).ToString();
                item.Name = entry.Value;
                items.Add(item);
            }
            cbxRefundState.DataSource = items;
            cbxRefundState.DisplayMember = "Name";
            cbxRefundState.ValueMember = "Value";
        }
        /// <summary>
        /// 绑定订单备注标识
        /// </summary>
        private void BindOrderRemarkFlag()
        {
            List<Bean> items = new List<Bean>();
            Bean item;
            // Same pattern; the chosen entry ends up in OrderRemarkFlag.
            foreach (KeyValuePair<OrderRemarkFlagEnum, string> entry in NetShop.OperateUtil.OrderRemarkFlagDictionary.Instance)
            {
                item = new Bean();
                item.Value = ((int)entry.Key).ToString();
                item.Name = entry.Value;
                items.Add(item);
            }
            cbxOrderRemarkFlag.DataSource = items;
            cbxOrderRemarkFlag.DisplayMember = "Name";
            cbxOrderRemarkFlag.ValueMember = "Value";
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {

            // Each start/end pair must be both checked or both unchecked. A half-open range is
            // rejected here, before any picker value is changed, so the user can fix it and press
            // Query again.
            if (dtTradeTimeStart.Checked != dtTradeTimeEnd.Checked)
            {
                // Returning here leaves the dialog open with every picker value untouched.
                MessageBox.Show("请检查下单时间的起止时间是否完整!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (dtPayTimeStart.Checked != dtPayTimeEnd.Checked)
            {
                MessageBox.Show("请检查付款时间的起止时间是否完整!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (dtDeliveryTimeStart.Checked != dtDeliveryTimeEnd.Checked)
            {
                MessageBox.Show("请检查发货时间的起止时间是否完整!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // This runs whether or not the pickers are checked. Unchecked values are changed here
            // but never copied into the DTO below.
            if (DateTime.Compare(this.dtTradeTimeStart.Value, this.dtTradeTimeEnd.Value) <= 0)
            {
                // Pushing the end one day later makes the range cover the whole end day: 6/2 to
                // 6/2 becomes 6/2 to 6/3. The change is written back into the picker itself.
                this.dtTradeTimeEnd.Value = this.dtTradeTimeEnd.Value.AddDays(1);
            }
            else
            {
                // When start is after end, only start moves: 6/5 to 6/3 becomes 6/6 to 6/3, and
                // the DTO receives the pair in that order.
                this.dtTradeTimeStart.Value = this.dtTradeTimeStart.Value.AddDays(1);
            }
            // Same one-day shift for the payment range, under the same rule as the trade range
            // above.
            if (DateTime.Compare(this.dtPayTimeStart.Value, this.dtPayTimeEnd.Value) <= 0)
            {
                this.dtPayTimeEnd.Value = this.dtPayTimeEnd.Value.AddDays(1);
            }
            else
            {
                this.dtPayTimeStart.Value = this.dtPayTimeStart.Value.AddDays(1);
            }
            // Same one-day shift for the delivery range; it is done before the DTO is built, so
            // the DTO gets the shifted values.
            if (DateTime.Compare(this.dtDeliveryTimeStart.Value, this.dtDeliveryTimeEnd.Value) <= 0)
            {
                this.dtDeliveryTimeEnd.Value = this.dtDeliveryTimeEnd.Value.AddDays(1);
            }
            else
            {
                this.dtDeliveryTimeStart.Value = this.dtDeliveryTimeStart.Value.AddDays(1);
            }
            // A fresh DTO on each click, so date ranges from an earlier query never carry over
            // when their pickers are now unchecked.
            orderquerydto = new OrderQueryDTO();
            // cbxState is hidden in the designer but still bound on Load, so its selected value,
            // which the user cannot change, is always sent.
            orderquerydto.State = DataConvert.ToInt(cbxState.SelectedValue);
            // These three combos were filled in Load with integer strings, so DataConvert.ToInt
            // reads back the chosen enum's number.
            orderquerydto.AppraiseState = DataConvert.ToInt(cbxAppraiseState.SelectedValue);
            orderquerydto.RefundState = DataConvert.ToInt(cbxRefundState.SelectedValue);
            orderquerydto.OrderRemarkFlag = DataConvert.ToInt(cbxOrderRemarkFlag.SelectedValue);
            // Testing only the start picker is enough because the checks above already forced
            // start and end to agree.
            if (this.dtTradeTimeStart.Checked == true)
            {
                // Both values are copied as the pickers now hold them, so they include the one-day
                // shift made above.
                orderquerydto.TradeTimeStart = this.dtTradeTimeStart.Value;
                orderquerydto.TradeTimeEnd = this.dtTradeTimeEnd.Value;
            }
            if (this.dtPayTimeStart.Checked == true)
            {

                orderquerydto.PayTimeStart = this.dtPayTimeStart.Value;
                orderquerydto.PayTimeEnd = this.dtPayTimeEnd.Value;
            }
            if (this.dtDeliveryTimeStart.Checked == true)
            {

                orderquerydto.DeliveryTimeStart = this.dtDeliveryTimeStart.Value;
                orderquerydto.DeliveryTimeEnd = this.dtDeliveryTimeEnd.Value;
            }
            // Trim drops stray spaces around the text, and an empty box gives an empty string
            // rather than null.
            orderquerydto.OrderCode = this.txtOrderCode.Text.Trim();
            orderquerydto.BuyerNick = this.txtBuyerNick.Text.Trim();
            orderquerydto.ReceiverName = this.txtReceiverName.Text.Trim();
            orderquerydto.ProductName = this.txtProductName.Text.Trim();
            // ProductSku comes from txtPrdCode, the box placed beside lblState in the layout.
            orderquerydto.ProductSku = this.txtPrdCode.Text.Trim();
            // The caller reads the criteria from Tag. Setting DialogResult to OK closes the modal
            // dialog without an explicit Close.
            this.Tag = orderquerydto;
            // On a modal dialog, this assignment alone ends ShowDialog, which returns OK.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Tag is null on cancel, so callers must check DialogResult or null before casting Tag
            // to OrderQueryDTO.
            this.Tag = null;
            this.DialogResult = DialogResult.Cancel;
            // Close after setting DialogResult ends the modal loop with Cancel as the result.
            this.Close();
        }

        /// <summary>
        /// Disposes the components container first when disposing is true, then lets Form release
        /// the controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: every date picker starts unchecked with a check box shown, so no date
        /// range is sent unless the user ticks both pickers of a pair. cbxState is hidden but still
        /// bound, and the Load and click handlers are attached here, which is what makes
        /// OrderQueryForm_Load and the buttons run. Layout is suspended while the group boxes are
        /// filled and resumed at the end, so positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderQueryForm));
            this.cbxState = new ComboBox();
            this.lblState = new MyLabel();
            this.btnCancel = new MyButton();
            this.btnQuery = new MyButton();
            this.txtOrderCode = new MyTextBox();
            this.lblBillCode = new MyLabel();
            this.lblNickName = new MyLabel();
            this.txtBuyerNick = new MyTextBox();
            this.lblTradeTime = new MyLabel();
            this.dtTradeTimeStart = new DateTimePicker();
            this.dtTradeTimeEnd = new DateTimePicker();
            this.label2 = new MyLabel();
            this.lblPayTime = new MyLabel();
            this.dtPayTimeStart = new DateTimePicker();
            this.dtPayTimeEnd = new DateTimePicker();
            this.label3 = new MyLabel();
            this.lblQQorWW = new MyLabel();
            this.lblReceiver = new MyLabel();
            this.txtBuyerIMAccount = new MyTextBox();
            this.txtReceiverName = new MyTextBox();
            this.lblDeliveryTime = new MyLabel();
            this.dtDeliveryTimeStart = new DateTimePicker();
            this.dtDeliveryTimeEnd = new DateTimePicker();
            this.label7 = new MyLabel();
            this.lblProduct = new MyLabel();
            this.lblAppraise = new MyLabel();
            this.txtProductName = new MyTextBox();
            this.cbxAppraiseState = new ComboBox();
            this.cbxRefundState = new ComboBox();
            this.lblRefundState = new MyLabel();
            this.cbxOrderRemarkFlag = new ComboBox();
            this.lblOrderRemarkFlag = new MyLabel();
            this.myGroupBox1 = new MyGroupBox();
            this.myGroupBox2 = new MyGroupBox();
            this.txtPrdCode = new MyTextBox();
            this.myGroupBox1.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxState
            // 
            this.cbxState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxState.FormattingEnabled = true;
            this.cbxState.Location = new Point(167, 222);
            this.cbxState.Name = "cbxState";
            this.cbxState.Size = new Size(156, 20);
            this.cbxState.TabIndex = 2;
            this.cbxState.Visible = false;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new Point(283, 13);
            this.lblState.Name = "lblState";
            this.lblState.ShowSuffix = false;
            this.lblState.Size = new Size(53, 12);
            this.lblState.SuffixColor = Color.Red;
            this.lblState.SuffixText = "";
            this.lblState.TabIndex = 3;
            this.lblState.Text = "商家编码";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(444, 219);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new Point(363, 219);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(75, 23);
            this.btnQuery.TabIndex = 9;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new Point(69, 9);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.ShowWaterMark = false;
            this.txtOrderCode.Size = new Size(208, 21);
            this.txtOrderCode.TabIndex = 8;
            this.txtOrderCode.WaterMarkColor = Color.Gray;
            this.txtOrderCode.WaterMarkText = "";
            // 
            // lblBillCode
            // 
            this.lblBillCode.AutoSize = true;
            this.lblBillCode.Location = new Point(10, 13);
            this.lblBillCode.Name = "lblBillCode";
            this.lblBillCode.ShowSuffix = false;
            this.lblBillCode.Size = new Size(53, 12);
            this.lblBillCode.SuffixColor = Color.Red;
            this.lblBillCode.SuffixText = "";
            this.lblBillCode.TabIndex = 3;
            this.lblBillCode.Text = "订单编号";
            // 
            // lblNickName
            // 
            this.lblNickName.AutoSize = true;
            this.lblNickName.Location = new Point(10, 23);
            this.lblNickName.Name = "lblNickName";
            this.lblNickName.ShowSuffix = false;
            this.lblNickName.Size = new Size(53, 12);
            this.lblNickName.SuffixColor = Color.Red;
            this.lblNickName.SuffixText = "";
            this.lblNickName.TabIndex = 3;
            this.lblNickName.Text = "买家昵称";
            // 
            // txtBuyerNick
            // 
            this.txtBuyerNick.Location = new Point(69, 20);
            this.txtBuyerNick.Name = "txtBuyerNick";
            this.txtBuyerNick.ShowWaterMark = false;
            this.txtBuyerNick.Size = new Size(113, 21);
            this.txtBuyerNick.TabIndex = 8;
            this.txtBuyerNick.WaterMarkColor = Color.Gray;
            this.txtBuyerNick.WaterMarkText = "";
            // 
            // lblTradeTime
            // 
            this.lblTradeTime.AutoSize = true;
            this.lblTradeTime.Location = new Point(12, 23);
            this.lblTradeTime.Name = "lblTradeTime";
            this.lblTradeTime.ShowSuffix = false;
            this.lblTradeTime.Size = new Size(53, 12);
            this.lblTradeTime.SuffixColor = Color.Red;
            this.lblTradeTime.SuffixText = "";
            this.lblTradeTime.TabIndex = 3;
            this.lblTradeTime.Text = "下单时间";
            // 
            // dtTradeTimeStart
            // 
            this.dtTradeTimeStart.Checked = false;
            this.dtTradeTimeStart.Format = DateTimePickerFormat.Short;
            this.dtTradeTimeStart.Location = new Point(71, 17);
            this.dtTradeTimeStart.Name = "dtTradeTimeStart";
            this.dtTradeTimeStart.ShowCheckBox = true;
            this.dtTradeTimeStart.Size = new Size(100, 21);
            this.dtTradeTimeStart.TabIndex = 4;
            this.dtTradeTimeStart.Value = new DateTime(2010, 6, 2, 0, 0, 0, 0);
            // 
            // dtTradeTimeEnd
            // 
            this.dtTradeTimeEnd.Checked = false;
            this.dtTradeTimeEnd.Format = DateTimePickerFormat.Short;
            this.dtTradeTimeEnd.Location = new Point(200, 17);
            this.dtTradeTimeEnd.Name = "dtTradeTimeEnd";
            this.dtTradeTimeEnd.ShowCheckBox = true;
            this.dtTradeTimeEnd.Size = new Size(97, 21);
            this.dtTradeTimeEnd.TabIndex = 5;
            this.dtTradeTimeEnd.Value = new DateTime(2010, 6, 2, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(177, 23);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new Size(17, 12);
            this.label2.SuffixColor = Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 6;
            this.label2.Text = "至";
            // 
            // lblPayTime
            // 
            this.lblPayTime.AutoSize = true;
            this.lblPayTime.Location = new Point(12, 50);
            this.lblPayTime.Name = "lblPayTime";
            this.lblPayTime.ShowSuffix = false;
            this.lblPayTime.Size = new Size(53, 12);
            this.lblPayTime.SuffixColor = Color.Red;
            this.lblPayTime.SuffixText = "";
            this.lblPayTime.TabIndex = 3;
            this.lblPayTime.Text = "付款时间";
            // 
            // dtPayTimeStart
            // 
            this.dtPayTimeStart.Checked = false;
            this.dtPayTimeStart.Format = DateTimePickerFormat.Short;
            this.dtPayTimeStart.Location = new Point(71, 44);
            this.dtPayTimeStart.Name = "dtPayTimeStart";
            this.dtPayTimeStart.ShowCheckBox = true;
            this.dtPayTimeStart.Size = new Size(100, 21);
            this.dtPayTimeStart.TabIndex = 4;
            this.dtPayTimeStart.Value = new DateTime(2010, 6, 2, 0, 0, 0, 0);
            // 
            // dtPayTimeEnd
            // 
            this.dtPayTimeEnd.Checked = false;
            this.dtPayTimeEnd.Format = DateTimePickerFormat.Short;
            this.dtPayTimeEnd.Location = new Point(200, 44);
            this.dtPayTimeEnd.Name = "dtPayTimeEnd";
            this.dtPayTimeEnd.ShowCheckBox = true;
            this.dtPayTimeEnd.Size = new Size(97, 21);
            this.dtPayTimeEnd.TabIndex = 5;
            this.dtPayTimeEnd.Value = new DateTime(2010, 6, 2, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(177, 50);
            this.label3.Name = "label3";
            this.label3.ShowSuffix = false;
            this.label3.Size = new Size(17, 12);
            this.label3.SuffixColor = Color.Red;
            this.label3.SuffixText = "";
            this.label3.TabIndex = 6;
            this.label3.Text = "至";
            // 
            // lblQQorWW
            // 
            this.lblQQorWW.AutoSize = true;
            this.lblQQorWW.Location = new Point(10, 79);
            this.lblQQorWW.Name = "lblQQorWW";
            this.lblQQorWW.ShowSuffix = false;
            this.lblQQorWW.Size = new Size(53, 12);
            this.lblQQorWW.SuffixColor = Color.Red;
            this.lblQQorWW.SuffixText = "";
            this.lblQQorWW.TabIndex = 3;
            this.lblQQorWW.Text = "买家信息";
            // 
            // lblReceiver
            // 
            this.lblReceiver.AutoSize = true;
            this.lblReceiver.Location = new Point(10, 50);
            this.lblReceiver.Name = "lblReceiver";
            this.lblReceiver.ShowSuffix = false;
            this.lblReceiver.Size = new Size(53, 12);
            this.lblReceiver.SuffixColor = Color.Red;
            this.lblReceiver.SuffixText = "";
            this.lblReceiver.TabIndex = 3;
            this.lblReceiver.Text = "收 货 人";
            // 
            // txtBuyerIMAccount
            // 
            this.txtBuyerIMAccount.Location = new Point(69, 76);
            this.txtBuyerIMAccount.Name = "txtBuyerIMAccount";
            this.txtBuyerIMAccount.ShowWaterMark = false;
            this.txtBuyerIMAccount.Size = new Size(113, 21);
            this.txtBuyerIMAccount.TabIndex = 8;
            this.txtBuyerIMAccount.WaterMarkColor = Color.Gray;
            this.txtBuyerIMAccount.WaterMarkText = "";
            // 
            // txtReceiverName
            // 
            this.txtReceiverName.Location = new Point(69, 47);
            this.txtReceiverName.Name = "txtReceiverName";
            this.txtReceiverName.ShowWaterMark = false;
            this.txtReceiverName.Size = new Size(113, 21);
            this.txtReceiverName.TabIndex = 8;
            this.txtReceiverName.WaterMarkColor = Color.Gray;
            this.txtReceiverName.WaterMarkText = "";
            // 
            // lblDeliveryTime
            // 
            this.lblDeliveryTime.AutoSize = true;
            this.lblDeliveryTime.Location = new Point(12, 79);
            this.lblDeliveryTime.Name = "lblDeliveryTime";
            this.lblDeliveryTime.ShowSuffix = false;
            this.lblDeliveryTime.Size = new Size(53, 12);
            this.lblDeliveryTime.SuffixColor = Color.Red;
            this.lblDeliveryTime.SuffixText = "";
            this.lblDeliveryTime.TabIndex = 3;
            this.lblDeliveryTime.Text = "发货时间";
            // 
            // dtDeliveryTimeStart
            // 
            this.dtDeliveryTimeStart.Checked = false;
            this.dtDeliveryTimeStart.Format = DateTimePickerFormat.Short;
            this.dtDeliveryTimeStart.Location = new Point(71, 73);
            this.dtDeliveryTimeStart.Name = "dtDeliveryTimeStart";
            this.dtDeliveryTimeStart.ShowCheckBox = true;
            this.dtDeliveryTimeStart.Size = new Size(100, 21);
            this.dtDeliveryTimeStart.TabIndex = 4;
            this.dtDeliveryTimeStart.Value = new DateTime(2010, 6, 2, 0, 0, 0, 0);
            // 
            // dtDeliveryTimeEnd
            // 
            this.dtDeliveryTimeEnd.Checked = false;
            this.dtDeliveryTimeEnd.Format = DateTimePickerFormat.Short;
            this.dtDeliveryTimeEnd.Location = new Point(200, 73);
            this.dtDeliveryTimeEnd.Name = "dtDeliveryTimeEnd";
            this.dtDeliveryTimeEnd.ShowCheckBox = true;
            this.dtDeliveryTimeEnd.Size = new Size(97, 21);
            this.dtDeliveryTimeEnd.TabIndex = 5;
            this.dtDeliveryTimeEnd.Value = new DateTime(2010, 6, 2, 0, 0, 0, 0);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(177, 79);
            this.label7.Name = "label7";
            this.label7.ShowSuffix = false;
            this.label7.Size = new Size(17, 12);
            this.label7.SuffixColor = Color.Red;
            this.label7.SuffixText = "";
            this.label7.TabIndex = 6;
            this.label7.Text = "至";
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new Point(10, 40);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.ShowSuffix = false;
            this.lblProduct.Size = new Size(53, 12);
            this.lblProduct.SuffixColor = Color.Red;
            this.lblProduct.SuffixText = "";
            this.lblProduct.TabIndex = 3;
            this.lblProduct.Text = "商品名称";
            // 
            // lblAppraise
            // 
            this.lblAppraise.AutoSize = true;
            this.lblAppraise.Location = new Point(279, 69);
            this.lblAppraise.Name = "lblAppraise";
            this.lblAppraise.ShowSuffix = false;
            this.lblAppraise.Size = new Size(53, 12);
            this.lblAppraise.SuffixColor = Color.Red;
            this.lblAppraise.SuffixText = "";
            this.lblAppraise.TabIndex = 3;
            this.lblAppraise.Text = "评价状态";
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new Point(69, 37);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ShowWaterMark = false;
            this.txtProductName.Size = new Size(450, 21);
            this.txtProductName.TabIndex = 8;
            this.txtProductName.WaterMarkColor = Color.Gray;
            this.txtProductName.WaterMarkText = "";
            // 
            // cbxAppraiseState
            // 
            this.cbxAppraiseState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxAppraiseState.FormattingEnabled = true;
            this.cbxAppraiseState.Location = new Point(334, 64);
            this.cbxAppraiseState.Name = "cbxAppraiseState";
            this.cbxAppraiseState.Size = new Size(65, 20);
            this.cbxAppraiseState.TabIndex = 7;
            // 
            // cbxRefundState
            // 
            this.cbxRefundState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxRefundState.FormattingEnabled = true;
            this.cbxRefundState.Location = new Point(69, 64);
            this.cbxRefundState.Name = "cbxRefundState";
            this.cbxRefundState.Size = new Size(204, 20);
            this.cbxRefundState.TabIndex = 7;
            // 
            // lblRefundState
            // 
            this.lblRefundState.AutoSize = true;
            this.lblRefundState.Location = new Point(10, 67);
            this.lblRefundState.Name = "lblRefundState";
            this.lblRefundState.ShowSuffix = false;
            this.lblRefundState.Size = new Size(53, 12);
            this.lblRefundState.SuffixColor = Color.Red;
            this.lblRefundState.SuffixText = "";
            this.lblRefundState.TabIndex = 3;
            this.lblRefundState.Text = "退款状态";
            // 
            // cbxOrderRemarkFlag
            // 
            this.cbxOrderRemarkFlag.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxOrderRemarkFlag.FormattingEnabled = true;
            this.cbxOrderRemarkFlag.Location = new Point(460, 65);
            this.cbxOrderRemarkFlag.Name = "cbxOrderRemarkFlag";
            this.cbxOrderRemarkFlag.Size = new Size(59, 20);
            this.cbxOrderRemarkFlag.TabIndex = 7;
            // 
            // lblOrderRemarkFlag
            // 
            this.lblOrderRemarkFlag.AutoSize = true;
            this.lblOrderRemarkFlag.Location = new Point(404, 69);
            this.lblOrderRemarkFlag.Name = "lblOrderRemarkFlag";
            this.lblOrderRemarkFlag.ShowSuffix = false;
            this.lblOrderRemarkFlag.Size = new Size(53, 12);
            this.lblOrderRemarkFlag.SuffixColor = Color.Red;
            this.lblOrderRemarkFlag.SuffixText = "";
            this.lblOrderRemarkFlag.TabIndex = 3;
            this.lblOrderRemarkFlag.Text = "备注颜色";
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.lblNickName);
            this.myGroupBox1.Controls.Add(this.txtReceiverName);
            this.myGroupBox1.Controls.Add(this.txtBuyerIMAccount);
            this.myGroupBox1.Controls.Add(this.txtBuyerNick);
            this.myGroupBox1.Controls.Add(this.lblReceiver);
            this.myGroupBox1.Controls.Add(this.lblQQorWW);
            this.myGroupBox1.Location = new Point(12, 96);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new Size(194, 111);
            this.myGroupBox1.TabIndex = 10;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "买家信息";
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Controls.Add(this.lblTradeTime);
            this.myGroupBox2.Controls.Add(this.label7);
            this.myGroupBox2.Controls.Add(this.dtTradeTimeStart);
            this.myGroupBox2.Controls.Add(this.label3);
            this.myGroupBox2.Controls.Add(this.dtDeliveryTimeEnd);
            this.myGroupBox2.Controls.Add(this.lblPayTime);
            this.myGroupBox2.Controls.Add(this.dtPayTimeEnd);
            this.myGroupBox2.Controls.Add(this.dtDeliveryTimeStart);
            this.myGroupBox2.Controls.Add(this.dtTradeTimeEnd);
            this.myGroupBox2.Controls.Add(this.label2);
            this.myGroupBox2.Controls.Add(this.dtPayTimeStart);
            this.myGroupBox2.Controls.Add(this.lblDeliveryTime);
            this.myGroupBox2.Location = new Point(212, 96);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new Size(307, 111);
            this.myGroupBox2.TabIndex = 11;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "时间范围";
            // 
            // txtPrdCode
            // 
            this.txtPrdCode.Location = new Point(336, 9);
            this.txtPrdCode.Name = "txtPrdCode";
            this.txtPrdCode.ShowWaterMark = false;
            this.txtPrdCode.Size = new Size(182, 21);
            this.txtPrdCode.TabIndex = 12;
            this.txtPrdCode.WaterMarkColor = Color.Gray;
            this.txtPrdCode.WaterMarkText = "";
            // 
            // OrderQueryForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(530, 253);
            this.Controls.Add(this.txtPrdCode);
            this.Controls.Add(this.myGroupBox2);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.txtOrderCode);
            this.Controls.Add(this.lblOrderRemarkFlag);
            this.Controls.Add(this.lblRefundState);
            this.Controls.Add(this.lblAppraise);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblBillCode);
            this.Controls.Add(this.cbxOrderRemarkFlag);
            this.Controls.Add(this.cbxAppraiseState);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.cbxRefundState);
            this.Controls.Add(this.cbxState);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnCancel);
            this.Name = "OrderQueryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "订单高级查询";
            this.Load += new EventHandler(this.OrderQueryForm_Load);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
