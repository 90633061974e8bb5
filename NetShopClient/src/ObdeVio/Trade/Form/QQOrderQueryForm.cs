/*
 * Builds a filter for the order search from text boxes, three date-range pickers and four status
 * lists. On load, each list is filled from its enum dictionary as name/number pairs. On a query
 * click, the handler checks that each date range is either fully set or fully blank, and stops
 * with a message box if not. It then moves the later date of each pair forward by a day and copies
 * the inputs into a new OrderQueryDTO. That DTO is left in Tag when the dialog closes with OK.
 * Cancel clears Tag and closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
namespace NetShop.Client.ObdeVio.Trade.Form
{
    /// <summary>
    /// Modal dialog that collects advanced order filters and hands them back through Tag, with
    /// DialogResult telling the caller whether to use them.
    /// </summary>
    public class QQOrderQueryForm : BaseDialog
    {
        /// <summary>
        /// Holds designer components; Dispose releases them only when disposing is true and the
        /// container exists.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MyLabel label7;
        private MyLabel lblReceiver;
        private DateTimePicker dtDeliveryTimeEnd;
        private DateTimePicker dtDeliveryTimeStart;
        private MyGroupBox myGroupBox1;
        private MyLabel lblNickName;
        private MyTextBox txtReceiverName;
        private MyTextBox txtBuyerIMAccount;
        private MyTextBox txtBuyerNick;
        private MyLabel lblQQorWW;
        private MyLabel lblDeliveryTime;
        private MyTextBox txtProductName;
        private MyLabel lblOrderRemarkFlag;
        private MyLabel lblRefundState;
        private MyLabel lblAppraise;
        private MyLabel lblProduct;
        private ComboBox cbxOrderRemarkFlag;
        private ComboBox cbxAppraiseState;
        private ComboBox cbxRefundState;
        private ComboBox cbxState;
        private MyTextBox txtOrderCode;
        private MyLabel lblBillCode;
        private MyLabel lblState;
        private MyButton btnQuery;
        private MyButton btnCancel;
        private MyLabel lblTradeTime;
        private DateTimePicker dtTradeTimeStart;
        private MyLabel label3;
        private MyLabel lblPayTime;
        private DateTimePicker dtPayTimeEnd;
        private DateTimePicker dtTradeTimeEnd;
        private MyLabel label2;
        private MyGroupBox myGroupBox2;
        private DateTimePicker dtPayTimeStart;

        /// <summary>
        /// Holds the most recently built query; the click handler replaces it before each use, so
        /// the instance made in the constructor is never handed out.
        /// </summary>
        private OrderQueryDTO orderquerydto;
        private OrderQueryController orderQueryController;
        /// <summary>
        /// InitializeComponent must run first so the controls exist before the Load handler binds
        /// lists into them.
        /// </summary>
        public QQOrderQueryForm()
        {
            InitializeComponent();
            orderquerydto = new OrderQueryDTO();
            orderQueryController = new OrderQueryController();
        }

        /// <summary>
        /// Managed components are released only on an explicit dispose; the base call always runs,
        /// so the form's own handle is freed in both paths.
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
        /// Every date picker starts unchecked with a check box shown; an unchecked range is left
        /// out of the query.
        /// </summary>
        private void InitializeComponent()
        {
            this.label7 = new MyLabel();
            this.lblReceiver = new MyLabel();
            this.dtDeliveryTimeEnd = new DateTimePicker();
            this.dtDeliveryTimeStart = new DateTimePicker();
            this.myGroupBox1 = new MyGroupBox();
            this.lblNickName = new MyLabel();
            this.txtReceiverName = new MyTextBox();
            this.txtBuyerIMAccount = new MyTextBox();
            this.txtBuyerNick = new MyTextBox();
            this.lblQQorWW = new MyLabel();
            this.lblDeliveryTime = new MyLabel();
            this.txtProductName = new MyTextBox();
            this.lblOrderRemarkFlag = new MyLabel();
            this.lblRefundState = new MyLabel();
            this.lblAppraise = new MyLabel();
            this.lblProduct = new MyLabel();
            this.cbxOrderRemarkFlag = new ComboBox();
            this.cbxAppraiseState = new ComboBox();
            this.cbxRefundState = new ComboBox();
            this.cbxState = new ComboBox();
            this.txtOrderCode = new MyTextBox();
            this.lblBillCode = new MyLabel();
            this.lblState = new MyLabel();
            this.btnQuery = new MyButton();
            this.btnCancel = new MyButton();
            this.lblTradeTime = new MyLabel();
            this.dtTradeTimeStart = new DateTimePicker();
            this.label3 = new MyLabel();
            this.lblPayTime = new MyLabel();
            this.dtPayTimeEnd = new DateTimePicker();
            this.dtTradeTimeEnd = new DateTimePicker();
            this.label2 = new MyLabel();
            this.myGroupBox2 = new MyGroupBox();
            this.dtPayTimeStart = new DateTimePicker();
            this.myGroupBox1.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.SuspendLayout();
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
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.lblNickName);
            this.myGroupBox1.Controls.Add(this.txtReceiverName);
            this.myGroupBox1.Controls.Add(this.txtBuyerIMAccount);
            this.myGroupBox1.Controls.Add(this.txtBuyerNick);
            this.myGroupBox1.Controls.Add(this.lblReceiver);
            this.myGroupBox1.Controls.Add(this.lblQQorWW);
            this.myGroupBox1.Location = new Point(13, 76);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new Size(194, 111);
            this.myGroupBox1.TabIndex = 26;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "买家信息";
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
            this.lblQQorWW.Text = "QQ/WW/HI";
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
            // txtProductName
            // 
            this.txtProductName.Location = new Point(70, 40);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ShowWaterMark = false;
            this.txtProductName.Size = new Size(450, 21);
            this.txtProductName.TabIndex = 22;
            this.txtProductName.WaterMarkColor = Color.Gray;
            this.txtProductName.WaterMarkText = "";
            // 
            // lblOrderRemarkFlag
            // 
            this.lblOrderRemarkFlag.AutoSize = true;
            this.lblOrderRemarkFlag.Location = new Point(407, 192);
            this.lblOrderRemarkFlag.Name = "lblOrderRemarkFlag";
            this.lblOrderRemarkFlag.ShowSuffix = false;
            this.lblOrderRemarkFlag.Size = new Size(53, 12);
            this.lblOrderRemarkFlag.SuffixColor = Color.Red;
            this.lblOrderRemarkFlag.SuffixText = "";
            this.lblOrderRemarkFlag.TabIndex = 18;
            this.lblOrderRemarkFlag.Text = "备注颜色";
            this.lblOrderRemarkFlag.Visible = false;
            // 
            // lblRefundState
            // 
            this.lblRefundState.AutoSize = true;
            this.lblRefundState.Location = new Point(13, 190);
            this.lblRefundState.Name = "lblRefundState";
            this.lblRefundState.ShowSuffix = false;
            this.lblRefundState.Size = new Size(53, 12);
            this.lblRefundState.SuffixColor = Color.Red;
            this.lblRefundState.SuffixText = "";
            this.lblRefundState.TabIndex = 15;
            this.lblRefundState.Text = "退款状态";
            this.lblRefundState.Visible = false;
            // 
            // lblAppraise
            // 
            this.lblAppraise.AutoSize = true;
            this.lblAppraise.Location = new Point(282, 192);
            this.lblAppraise.Name = "lblAppraise";
            this.lblAppraise.ShowSuffix = false;
            this.lblAppraise.Size = new Size(53, 12);
            this.lblAppraise.SuffixColor = Color.Red;
            this.lblAppraise.SuffixText = "";
            this.lblAppraise.TabIndex = 13;
            this.lblAppraise.Text = "评价状态";
            this.lblAppraise.Visible = false;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new Point(11, 43);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.ShowSuffix = false;
            this.lblProduct.Size = new Size(53, 12);
            this.lblProduct.SuffixColor = Color.Red;
            this.lblProduct.SuffixText = "";
            this.lblProduct.TabIndex = 14;
            this.lblProduct.Text = "商品名称";
            // 
            // cbxOrderRemarkFlag
            // 
            this.cbxOrderRemarkFlag.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxOrderRemarkFlag.FormattingEnabled = true;
            this.cbxOrderRemarkFlag.Location = new Point(463, 188);
            this.cbxOrderRemarkFlag.Name = "cbxOrderRemarkFlag";
            this.cbxOrderRemarkFlag.Size = new Size(59, 20);
            this.cbxOrderRemarkFlag.TabIndex = 20;
            this.cbxOrderRemarkFlag.Visible = false;
            // 
            // cbxAppraiseState
            // 
            this.cbxAppraiseState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxAppraiseState.FormattingEnabled = true;
            this.cbxAppraiseState.Location = new Point(337, 187);
            this.cbxAppraiseState.Name = "cbxAppraiseState";
            this.cbxAppraiseState.Size = new Size(65, 20);
            this.cbxAppraiseState.TabIndex = 21;
            this.cbxAppraiseState.Visible = false;
            // 
            // cbxRefundState
            // 
            this.cbxRefundState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxRefundState.FormattingEnabled = true;
            this.cbxRefundState.Location = new Point(72, 187);
            this.cbxRefundState.Name = "cbxRefundState";
            this.cbxRefundState.Size = new Size(204, 20);
            this.cbxRefundState.TabIndex = 19;
            this.cbxRefundState.Visible = false;
            // 
            // cbxState
            // 
            this.cbxState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxState.FormattingEnabled = true;
            this.cbxState.Location = new Point(72, 224);
            this.cbxState.Name = "cbxState";
            this.cbxState.Size = new Size(156, 20);
            this.cbxState.TabIndex = 12;
            this.cbxState.Visible = false;
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new Point(70, 10);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.ShowWaterMark = false;
            this.txtOrderCode.Size = new Size(450, 21);
            this.txtOrderCode.TabIndex = 23;
            this.txtOrderCode.WaterMarkColor = Color.Gray;
            this.txtOrderCode.WaterMarkText = "";
            // 
            // lblBillCode
            // 
            this.lblBillCode.AutoSize = true;
            this.lblBillCode.Location = new Point(11, 13);
            this.lblBillCode.Name = "lblBillCode";
            this.lblBillCode.ShowSuffix = false;
            this.lblBillCode.Size = new Size(53, 12);
            this.lblBillCode.SuffixColor = Color.Red;
            this.lblBillCode.SuffixText = "";
            this.lblBillCode.TabIndex = 17;
            this.lblBillCode.Text = "订单编号";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new Point(13, 227);
            this.lblState.Name = "lblState";
            this.lblState.ShowSuffix = false;
            this.lblState.Size = new Size(53, 12);
            this.lblState.SuffixColor = Color.Red;
            this.lblState.SuffixText = "";
            this.lblState.TabIndex = 16;
            this.lblState.Text = "订单状态";
            this.lblState.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new Point(364, 207);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(75, 23);
            this.btnQuery.TabIndex = 24;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(447, 207);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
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
            this.myGroupBox2.Location = new Point(213, 76);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new Size(307, 111);
            this.myGroupBox2.TabIndex = 27;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "时间范围";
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
            // QQOrderQueryForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(530, 248);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.lblOrderRemarkFlag);
            this.Controls.Add(this.lblRefundState);
            this.Controls.Add(this.lblAppraise);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.cbxOrderRemarkFlag);
            this.Controls.Add(this.cbxAppraiseState);
            this.Controls.Add(this.cbxRefundState);
            this.Controls.Add(this.cbxState);
            this.Controls.Add(this.txtOrderCode);
            this.Controls.Add(this.lblBillCode);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.myGroupBox2);
            this.Name = "QQOrderQueryForm";
            this.ShowInTaskbar = false;
            this.Text = "订单高级查询";
            this.Load += new EventHandler(this.QQOrderQueryForm_Load);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        //初始化下拉列表，加载所有订单状态
        private void QQOrderQueryForm_Load(object sender, EventArgs e)
        {
            // All four lists are bound even though their combos are hidden, so the query can still
            // read a selected value from each.
            BindState();
            BindAppraise();
            BindRefundState();
            BindOrderRemarkFlag();
        }
        /// <summary>
        /// Fills the order-state list in the dictionary's enumeration order, turning each entry
        /// into a Bean with the display text as Name and the enum number as Value. For example, an
        /// enum member whose value is 3 becomes Value "3". The data source is set before the member
        /// names so the list shows Name and returns Value.
        /// </summary>
        private void BindState()
        {
            List<Bean> al = new List<Bean>();
            Bean bo;
            foreach (KeyValuePair<OrderStatusEnum, string> pair in OrderStateDictionary.Instance)
            {
                bo = new Bean();
                // The list value is the enum's integer as text, so the query can parse it back
                // into the DTO's int fields.
                bo.Value = Convert.ToInt32(pair.Key).ToString();
                bo.Name = pair.Value;
                al.Add(bo);
            }
            cbxState.DataSource = al;
            cbxState.DisplayMember = "Name";
            cbxState.ValueMember = "Value";
        }

        /// <summary>
        /// Same name/number pattern as BindState, sourced from the appraise-state dictionary.
        /// </summary>
        private void BindAppraise()
        {
            List<Bean> al = new List<Bean>();
            Bean bo;
            foreach (KeyValuePair<OrderAppraiseStateEnum, string> pair in OrderAppraiseStateDictionary.Instance)
            {
                bo = new Bean();
                bo.Value = Convert.ToInt32(pair.Key).ToString();
                bo.Name = pair.Value;
                al.Add(bo);
            }
            cbxAppraiseState.DataSource = al;
            cbxAppraiseState.DisplayMember = "Name";
            cbxAppraiseState.ValueMember = "Value";
        }

        /// <summary>
        /// Same pattern again for refund states; the query parses its Value into RefundState.
        /// </summary>
        private void BindRefundState()
        {
            List<Bean> al = new List<Bean>();
            Bean bo;
            foreach (KeyValuePair<RefundStateEnum, string> pair in RefundStateDictionary.Instance)
            {
                bo = new Bean();
                bo.Value = Convert.ToInt32(pair.Key).ToString();
                bo.Name = pair.Value;
                al.Add(bo);
            }
            cbxRefundState.DataSource = al;
            cbxRefundState.DisplayMember = "Name";
            cbxRefundState.ValueMember = "Value";
        }

        /// <summary>
        /// Same pattern for remark flags; its Value ends up in OrderRemarkFlag.
        /// </summary>
        private void BindOrderRemarkFlag()
        {
            List<Bean> al = new List<Bean>();
            Bean bo;
            foreach (KeyValuePair<OrderRemarkFlagEnum, string> pair in OrderRemarkFlagDictionary.Instance)
            {
                bo = new Bean();
                bo.Value = Convert.ToInt32(pair.Key).ToString();
                bo.Name = pair.Value;
                al.Add(bo);
            }
            cbxOrderRemarkFlag.DataSource = al;
            cbxOrderRemarkFlag.DisplayMember = "Name";
            cbxOrderRemarkFlag.ValueMember = "Value";
        }


        /*事件方法*/
        //查询
        private void btnQuery_Click(object sender, EventArgs e)
        {
            #region 校验
            //起始时间和结束时间都为空 或者都不为空
            if (dtTradeTimeStart.Checked != dtTradeTimeEnd.Checked)
            {
                // A range must have both ends checked or neither; one end alone would give a
                // half-open filter, so the query stops here.
                MessageBox.Show("请检查下单时间的起止时间是否完整!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The pay-time range follows the same both-or-neither rule as the order-time range,
            // with its own message.
            if (dtPayTimeStart.Checked != dtPayTimeEnd.Checked)
            {
                MessageBox.Show("请检查付款时间的起止时间是否完整!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The delivery-time range gets the third check. Because every check returns early, Tag
            // and the pickers stay untouched until all three pass.
            if (dtDeliveryTimeStart.Checked != dtDeliveryTimeEnd.Checked)
            {
                MessageBox.Show("请检查发货时间的起止时间是否完整!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #endregion
            #region 调整时间 为查询天数作准备

            //调整下单时间

            if (DateTime.Compare(dtTradeTimeStart.Value, dtTradeTimeEnd.Value) <= 0)
            {
                // The later of the two dates is moved one day forward, so the last chosen day is
                // fully covered: 2010-06-02 to 2010-06-05 becomes 2010-06-02 to 2010-06-06 00:00.
                // The change is made on the picker itself and runs for unchecked ranges too; only
                // checked ranges reach the DTO.
                dtTradeTimeEnd.Value = dtTradeTimeEnd.Value.AddDays(1);
            }
            else
            {
                // Here the start lies after the end, so the start is the later date and gets the
                // extra day; the two dates are not swapped.
                dtTradeTimeStart.Value = dtTradeTimeStart.Value.AddDays(1);
            }
            //调整付款时间
            if (DateTime.Compare(dtPayTimeStart.Value, dtPayTimeEnd.Value) <= 0)
            {
                // Mirrors the order-time step. Equal dates also take this branch, so 2010-06-02 to
                // 2010-06-02 becomes 2010-06-02 to 2010-06-03 00:00, which covers that whole day.
                dtPayTimeEnd.Value = dtPayTimeEnd.Value.AddDays(1);
            }
            else
            {
                // The start is later here, so the start gets the extra day, as with order time.
                dtPayTimeStart.Value = dtPayTimeStart.Value.AddDays(1);
            }

            //调整发货时间
            if (DateTime.Compare(dtDeliveryTimeStart.Value, dtDeliveryTimeEnd.Value) <= 0)
            {
                // Delivery dates get the same shift. It is applied even when the delivery pickers
                // are unchecked, but unchecked values are never copied into the DTO.
                dtDeliveryTimeEnd.Value = dtDeliveryTimeEnd.Value.AddDays(1);
            }
            else
            {
                dtDeliveryTimeStart.Value = dtDeliveryTimeStart.Value.AddDays(1);
            }
            #endregion

            // A new DTO for each query, so no values from an earlier one carry over.
            orderquerydto = new OrderQueryDTO();
            // Each list's selected Value is the enum number as text from the Bind methods;
            // DataConvert.ToInt turns it back into the DTO's int field. This happens for all four
            // lists whether they are shown or not.
            orderquerydto.State = DataConvert.ToInt(FormUtil.GetCobSelectedItemValue(cbxState));
            orderquerydto.AppraiseState = DataConvert.ToInt(FormUtil.GetCobSelectedItemValue(cbxAppraiseState));
            orderquerydto.RefundState = DataConvert.ToInt(FormUtil.GetCobSelectedItemValue(cbxRefundState));
            orderquerydto.OrderRemarkFlag = DataConvert.ToInt(FormUtil.GetCobSelectedItemValue(cbxOrderRemarkFlag));

            // Checking only the start is enough, because the checks above already ensured the end
            // matches it.
            if (dtTradeTimeStart.Checked)
            {
                // These values already include the one-day shift made above, so the DTO receives
                // the adjusted end, not the date the user picked.
                orderquerydto.TradeTimeStart = dtTradeTimeStart.Value;
                orderquerydto.TradeTimeEnd = dtTradeTimeEnd.Value;
            }
            if (dtPayTimeStart.Checked)
            {
                orderquerydto.PayTimeStart = dtPayTimeStart.Value;
                orderquerydto.PayTimeEnd = dtPayTimeEnd.Value;
            }
            if (dtDeliveryTimeStart.Checked)
            {
                orderquerydto.DeliveryTimeStart = dtDeliveryTimeStart.Value;
                orderquerydto.DeliveryTimeEnd = dtDeliveryTimeEnd.Value;
            }

            // Text fields are trimmed, so input made only of spaces becomes an empty string.
            orderquerydto.OrderCode = txtOrderCode.Text.Trim();
            orderquerydto.BuyerNick = txtBuyerNick.Text.Trim();
            orderquerydto.ReceiverName = txtReceiverName.Text.Trim();
            orderquerydto.ProductName = txtProductName.Text.Trim();
            // The caller reads the query from Tag; setting DialogResult closes the modal dialog.
            this.Tag = orderquerydto;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A null Tag lets a caller that reads Tag tell a cancel apart from a query.
            this.Tag = null;
            this.DialogResult = DialogResult.Cancel;
            // Close runs after DialogResult is set, so a caller checking the result sees Cancel.
            this.Close();
       }

    }

}
