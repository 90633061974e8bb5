/*
 * Fills the state and remark-flag drop-downs on Load from the order dictionaries. On Query, it
 * checks that each of the three date ranges is either fully ticked or fully unticked, shifts the
 * range ends, and copies the controls into a new OrderQueryDTO. Every Query click builds a new
 * DTO, so nothing from an earlier click carries over. The drop-down values are enum integers held
 * as text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// Modal dialog that gathers order search criteria; on Query it hands an OrderQueryDTO back to
    /// the caller through Tag.
    /// </summary>
    public class AmazonOrderQueryForm : BaseDialog
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ComboBox cbxState;
        private MyLabel lblState;
        private MyButton btnCancel;
        private MyButton btnQuery;
        private MyTextBox txtOrderCode;
        private MyLabel lblBillCode;
        private MyLabel lblNickName;
        private MyTextBox txtBuyerNick;
        private MyLabel lblTradeTime;
        private System.Windows.Forms.DateTimePicker dtTradeTimeStart;
        private System.Windows.Forms.DateTimePicker dtTradeTimeEnd;
        private MyLabel label2;
        private MyLabel lblPayTime;
        private System.Windows.Forms.DateTimePicker dtPayTimeStart;
        private System.Windows.Forms.DateTimePicker dtPayTimeEnd;
        private MyLabel label3;
        private MyLabel lblQQorWW;
        private MyLabel lblReceiver;
        private MyTextBox txtBuyerIMAccount;
        private MyTextBox txtReceiverName;
        private MyLabel lblDeliveryTime;
        private System.Windows.Forms.DateTimePicker dtDeliveryTimeStart;
        private System.Windows.Forms.DateTimePicker dtDeliveryTimeEnd;
        private MyLabel label7;
        private MyLabel lblProduct;
        private MyTextBox txtProductName;
        private System.Windows.Forms.ComboBox cbxOrderRemarkFlag;
        private MyLabel lblOrderRemarkFlag;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyGroupBox myGroupBox2;
        private NetShop.Controls.MyTextBox txtSKU;

        private OrderQueryDTO orderquerydto;

        private OrderQueryController orderQueryController;

        /// <summary>
        /// Designer components are disposed only on explicit disposal, before the base form
        /// releases its own resources.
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
        /// Each date picker starts unticked with ShowCheckBox on, which is how a range is left out
        /// of the query. cbxState starts hidden, so the user never picks a state.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxState = new System.Windows.Forms.ComboBox();
            this.lblState = new MyLabel();
            this.btnCancel = new MyButton();
            this.btnQuery = new MyButton();
            this.txtOrderCode = new MyTextBox();
            this.lblBillCode = new MyLabel();
            this.lblNickName = new MyLabel();
            this.txtBuyerNick = new MyTextBox();
            this.lblTradeTime = new MyLabel();
            this.dtTradeTimeStart = new System.Windows.Forms.DateTimePicker();
            this.dtTradeTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new MyLabel();
            this.lblPayTime = new MyLabel();
            this.dtPayTimeStart = new System.Windows.Forms.DateTimePicker();
            this.dtPayTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.label3 = new MyLabel();
            this.lblQQorWW = new MyLabel();
            this.lblReceiver = new MyLabel();
            this.txtBuyerIMAccount = new MyTextBox();
            this.txtReceiverName = new MyTextBox();
            this.lblDeliveryTime = new MyLabel();
            this.dtDeliveryTimeStart = new System.Windows.Forms.DateTimePicker();
            this.dtDeliveryTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.label7 = new MyLabel();
            this.lblProduct = new MyLabel();
            this.txtProductName = new MyTextBox();
            this.cbxOrderRemarkFlag = new System.Windows.Forms.ComboBox();
            this.lblOrderRemarkFlag = new MyLabel();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.txtSKU = new NetShop.Controls.MyTextBox();
            this.myGroupBox1.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxState
            // 
            this.cbxState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxState.FormattingEnabled = true;
            this.cbxState.Location = new System.Drawing.Point(156, 189);
            this.cbxState.Name = "cbxState";
            this.cbxState.Size = new System.Drawing.Size(156, 20);
            this.cbxState.TabIndex = 2;
            this.cbxState.Visible = false;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(289, 13);
            this.lblState.Name = "lblState";
            this.lblState.ShowSuffix = false;
            this.lblState.Size = new System.Drawing.Size(47, 12);
            this.lblState.SuffixColor = System.Drawing.Color.Red;
            this.lblState.SuffixText = "";
            this.lblState.TabIndex = 3;
            this.lblState.Text = "商品SKU";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(444, 189);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(363, 189);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 9;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(69, 10);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.ShowWaterMark = false;
            this.txtOrderCode.Size = new System.Drawing.Size(208, 21);
            this.txtOrderCode.TabIndex = 8;
            this.txtOrderCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOrderCode.WaterMarkText = "";
            // 
            // lblBillCode
            // 
            this.lblBillCode.AutoSize = true;
            this.lblBillCode.Location = new System.Drawing.Point(10, 13);
            this.lblBillCode.Name = "lblBillCode";
            this.lblBillCode.ShowSuffix = false;
            this.lblBillCode.Size = new System.Drawing.Size(53, 12);
            this.lblBillCode.SuffixColor = System.Drawing.Color.Red;
            this.lblBillCode.SuffixText = "";
            this.lblBillCode.TabIndex = 3;
            this.lblBillCode.Text = "订单编号";
            // 
            // lblNickName
            // 
            this.lblNickName.AutoSize = true;
            this.lblNickName.Location = new System.Drawing.Point(10, 23);
            this.lblNickName.Name = "lblNickName";
            this.lblNickName.ShowSuffix = false;
            this.lblNickName.Size = new System.Drawing.Size(53, 12);
            this.lblNickName.SuffixColor = System.Drawing.Color.Red;
            this.lblNickName.SuffixText = "";
            this.lblNickName.TabIndex = 3;
            this.lblNickName.Text = "买家昵称";
            // 
            // txtBuyerNick
            // 
            this.txtBuyerNick.Location = new System.Drawing.Point(69, 20);
            this.txtBuyerNick.Name = "txtBuyerNick";
            this.txtBuyerNick.ShowWaterMark = false;
            this.txtBuyerNick.Size = new System.Drawing.Size(113, 21);
            this.txtBuyerNick.TabIndex = 8;
            this.txtBuyerNick.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerNick.WaterMarkText = "";
            // 
            // lblTradeTime
            // 
            this.lblTradeTime.AutoSize = true;
            this.lblTradeTime.Location = new System.Drawing.Point(12, 23);
            this.lblTradeTime.Name = "lblTradeTime";
            this.lblTradeTime.ShowSuffix = false;
            this.lblTradeTime.Size = new System.Drawing.Size(53, 12);
            this.lblTradeTime.SuffixColor = System.Drawing.Color.Red;
            this.lblTradeTime.SuffixText = "";
            this.lblTradeTime.TabIndex = 3;
            this.lblTradeTime.Text = "下单时间";
            // 
            // dtTradeTimeStart
            // 
            this.dtTradeTimeStart.Checked = false;
            this.dtTradeTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTradeTimeStart.Location = new System.Drawing.Point(71, 17);
            this.dtTradeTimeStart.Name = "dtTradeTimeStart";
            this.dtTradeTimeStart.ShowCheckBox = true;
            this.dtTradeTimeStart.Size = new System.Drawing.Size(100, 21);
            this.dtTradeTimeStart.TabIndex = 4;
            this.dtTradeTimeStart.Value = new System.DateTime(2010, 6, 2, 0, 0, 0, 0);
            // 
            // dtTradeTimeEnd
            // 
            this.dtTradeTimeEnd.Checked = false;
            this.dtTradeTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTradeTimeEnd.Location = new System.Drawing.Point(200, 17);
            this.dtTradeTimeEnd.Name = "dtTradeTimeEnd";
            this.dtTradeTimeEnd.ShowCheckBox = true;
            this.dtTradeTimeEnd.Size = new System.Drawing.Size(97, 21);
            this.dtTradeTimeEnd.TabIndex = 5;
            this.dtTradeTimeEnd.Value = new System.DateTime(2010, 6, 2, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(177, 23);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 6;
            this.label2.Text = "至";
            // 
            // lblPayTime
            // 
            this.lblPayTime.AutoSize = true;
            this.lblPayTime.Location = new System.Drawing.Point(12, 50);
            this.lblPayTime.Name = "lblPayTime";
            this.lblPayTime.ShowSuffix = false;
            this.lblPayTime.Size = new System.Drawing.Size(53, 12);
            this.lblPayTime.SuffixColor = System.Drawing.Color.Red;
            this.lblPayTime.SuffixText = "";
            this.lblPayTime.TabIndex = 3;
            this.lblPayTime.Text = "付款时间";
            // 
            // dtPayTimeStart
            // 
            this.dtPayTimeStart.Checked = false;
            this.dtPayTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPayTimeStart.Location = new System.Drawing.Point(71, 44);
            this.dtPayTimeStart.Name = "dtPayTimeStart";
            this.dtPayTimeStart.ShowCheckBox = true;
            this.dtPayTimeStart.Size = new System.Drawing.Size(100, 21);
            this.dtPayTimeStart.TabIndex = 4;
            this.dtPayTimeStart.Value = new System.DateTime(2010, 6, 2, 0, 0, 0, 0);
            // 
            // dtPayTimeEnd
            // 
            this.dtPayTimeEnd.Checked = false;
            this.dtPayTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPayTimeEnd.Location = new System.Drawing.Point(200, 44);
            this.dtPayTimeEnd.Name = "dtPayTimeEnd";
            this.dtPayTimeEnd.ShowCheckBox = true;
            this.dtPayTimeEnd.Size = new System.Drawing.Size(97, 21);
            this.dtPayTimeEnd.TabIndex = 5;
            this.dtPayTimeEnd.Value = new System.DateTime(2010, 6, 2, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(177, 50);
            this.label3.Name = "label3";
            this.label3.ShowSuffix = false;
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.SuffixColor = System.Drawing.Color.Red;
            this.label3.SuffixText = "";
            this.label3.TabIndex = 6;
            this.label3.Text = "至";
            // 
            // lblQQorWW
            // 
            this.lblQQorWW.AutoSize = true;
            this.lblQQorWW.Location = new System.Drawing.Point(10, 79);
            this.lblQQorWW.Name = "lblQQorWW";
            this.lblQQorWW.ShowSuffix = false;
            this.lblQQorWW.Size = new System.Drawing.Size(53, 12);
            this.lblQQorWW.SuffixColor = System.Drawing.Color.Red;
            this.lblQQorWW.SuffixText = "";
            this.lblQQorWW.TabIndex = 3;
            this.lblQQorWW.Text = "买家信息";
            // 
            // lblReceiver
            // 
            this.lblReceiver.AutoSize = true;
            this.lblReceiver.Location = new System.Drawing.Point(10, 50);
            this.lblReceiver.Name = "lblReceiver";
            this.lblReceiver.ShowSuffix = false;
            this.lblReceiver.Size = new System.Drawing.Size(53, 12);
            this.lblReceiver.SuffixColor = System.Drawing.Color.Red;
            this.lblReceiver.SuffixText = "";
            this.lblReceiver.TabIndex = 3;
            this.lblReceiver.Text = "收 货 人";
            // 
            // txtBuyerIMAccount
            // 
            this.txtBuyerIMAccount.Location = new System.Drawing.Point(69, 76);
            this.txtBuyerIMAccount.Name = "txtBuyerIMAccount";
            this.txtBuyerIMAccount.ShowWaterMark = false;
            this.txtBuyerIMAccount.Size = new System.Drawing.Size(113, 21);
            this.txtBuyerIMAccount.TabIndex = 8;
            this.txtBuyerIMAccount.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerIMAccount.WaterMarkText = "";
            // 
            // txtReceiverName
            // 
            this.txtReceiverName.Location = new System.Drawing.Point(69, 47);
            this.txtReceiverName.Name = "txtReceiverName";
            this.txtReceiverName.ShowWaterMark = false;
            this.txtReceiverName.Size = new System.Drawing.Size(113, 21);
            this.txtReceiverName.TabIndex = 8;
            this.txtReceiverName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtReceiverName.WaterMarkText = "";
            // 
            // lblDeliveryTime
            // 
            this.lblDeliveryTime.AutoSize = true;
            this.lblDeliveryTime.Location = new System.Drawing.Point(12, 79);
            this.lblDeliveryTime.Name = "lblDeliveryTime";
            this.lblDeliveryTime.ShowSuffix = false;
            this.lblDeliveryTime.Size = new System.Drawing.Size(53, 12);
            this.lblDeliveryTime.SuffixColor = System.Drawing.Color.Red;
            this.lblDeliveryTime.SuffixText = "";
            this.lblDeliveryTime.TabIndex = 3;
            this.lblDeliveryTime.Text = "发货时间";
            // 
            // dtDeliveryTimeStart
            // 
            this.dtDeliveryTimeStart.Checked = false;
            this.dtDeliveryTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDeliveryTimeStart.Location = new System.Drawing.Point(71, 73);
            this.dtDeliveryTimeStart.Name = "dtDeliveryTimeStart";
            this.dtDeliveryTimeStart.ShowCheckBox = true;
            this.dtDeliveryTimeStart.Size = new System.Drawing.Size(100, 21);
            this.dtDeliveryTimeStart.TabIndex = 4;
            this.dtDeliveryTimeStart.Value = new System.DateTime(2010, 6, 2, 0, 0, 0, 0);
            // 
            // dtDeliveryTimeEnd
            // 
            this.dtDeliveryTimeEnd.Checked = false;
            this.dtDeliveryTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDeliveryTimeEnd.Location = new System.Drawing.Point(200, 73);
            this.dtDeliveryTimeEnd.Name = "dtDeliveryTimeEnd";
            this.dtDeliveryTimeEnd.ShowCheckBox = true;
            this.dtDeliveryTimeEnd.Size = new System.Drawing.Size(97, 21);
            this.dtDeliveryTimeEnd.TabIndex = 5;
            this.dtDeliveryTimeEnd.Value = new System.DateTime(2010, 6, 2, 0, 0, 0, 0);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(177, 79);
            this.label7.Name = "label7";
            this.label7.ShowSuffix = false;
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.SuffixColor = System.Drawing.Color.Red;
            this.label7.SuffixText = "";
            this.label7.TabIndex = 6;
            this.label7.Text = "至";
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(10, 40);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.ShowSuffix = false;
            this.lblProduct.Size = new System.Drawing.Size(53, 12);
            this.lblProduct.SuffixColor = System.Drawing.Color.Red;
            this.lblProduct.SuffixText = "";
            this.lblProduct.TabIndex = 3;
            this.lblProduct.Text = "商品名称";
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(69, 37);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ShowWaterMark = false;
            this.txtProductName.Size = new System.Drawing.Size(208, 21);
            this.txtProductName.TabIndex = 8;
            this.txtProductName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtProductName.WaterMarkText = "";
            // 
            // cbxOrderRemarkFlag
            // 
            this.cbxOrderRemarkFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOrderRemarkFlag.FormattingEnabled = true;
            this.cbxOrderRemarkFlag.Location = new System.Drawing.Point(343, 37);
            this.cbxOrderRemarkFlag.Name = "cbxOrderRemarkFlag";
            this.cbxOrderRemarkFlag.Size = new System.Drawing.Size(176, 20);
            this.cbxOrderRemarkFlag.TabIndex = 7;
            // 
            // lblOrderRemarkFlag
            // 
            this.lblOrderRemarkFlag.AutoSize = true;
            this.lblOrderRemarkFlag.Location = new System.Drawing.Point(283, 43);
            this.lblOrderRemarkFlag.Name = "lblOrderRemarkFlag";
            this.lblOrderRemarkFlag.ShowSuffix = false;
            this.lblOrderRemarkFlag.Size = new System.Drawing.Size(53, 12);
            this.lblOrderRemarkFlag.SuffixColor = System.Drawing.Color.Red;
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
            this.myGroupBox1.Location = new System.Drawing.Point(12, 66);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(194, 111);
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
            this.myGroupBox2.Location = new System.Drawing.Point(212, 66);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(307, 111);
            this.myGroupBox2.TabIndex = 11;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "时间范围";
            // 
            // txtSKU
            // 
            this.txtSKU.Location = new System.Drawing.Point(342, 10);
            this.txtSKU.Name = "txtSKU";
            this.txtSKU.ShowWaterMark = false;
            this.txtSKU.Size = new System.Drawing.Size(177, 21);
            this.txtSKU.TabIndex = 12;
            this.txtSKU.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSKU.WaterMarkText = "";
            // 
            // AmazonOrderQueryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 217);
            this.Controls.Add(this.txtSKU);
            this.Controls.Add(this.myGroupBox2);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.txtOrderCode);
            this.Controls.Add(this.lblOrderRemarkFlag);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblBillCode);
            this.Controls.Add(this.cbxOrderRemarkFlag);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.cbxState);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnCancel);
            this.Name = "AmazonOrderQueryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "订单高级查询";
            this.Load += new System.EventHandler(this.OrderQueryForm_Load);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #region Constructor

        public AmazonOrderQueryForm()
        {
            InitializeComponent();

            orderquerydto = new OrderQueryDTO();

            orderQueryController = new OrderQueryController();
        }

        #endregion

        #region Base Method

        private void OrderQueryForm_Load(object sender, EventArgs e)
        {
            // Both lists are bound on Load, after InitializeComponent has created the combo boxes.
            BindState();
            BindOrderRemarkFlag();
        }

        /// <summary>
        /// Builds Bean items, showing Name and returning Value, in the dictionary's enumeration
        /// order, so the drop-down lists states in that order.
        /// </summary>
        private void BindState()
        {
            List<Bean> oList = new List<Bean>();
            foreach (KeyValuePair<OrderStatusEnum, string> ori in OrderStateDictionary.Instance)
            {
                Bean oBean = new Bean();
                // The enum's integer is stored as text and turned back into an int by
                // DataConvert.ToInt when the query is built.
                oBean.Value = ((int)ori.Key).ToString();
                oBean.Name = ori.Value;
                oList.Add(oBean);
            }

            cbxState.DataSource = oList;
            // DisplayMember and ValueMember name Bean properties, so Bean must keep its Name and
            // Value members for the binding to work.
            cbxState.DisplayMember = "Name";
            cbxState.ValueMember = "Value";
        }

        /// <summary>
        /// Same Bean binding as BindState, over the remark-flag dictionary. Its selected Value
        /// becomes OrderRemarkFlag.
        /// </summary>
        private void BindOrderRemarkFlag()
        {
            List<Bean> oList = new List<Bean>();
            foreach (KeyValuePair<OrderRemarkFlagEnum, string> ori in OrderRemarkFlagDictionary.Instance)
            {
                Bean oBean = new Bean();
                oBean.Value = ((int)ori.Key).ToString();
                oBean.Name = ori.Value;
                oList.Add(oBean);
            }

            cbxOrderRemarkFlag.DataSource = oList;
            cbxOrderRemarkFlag.DisplayMember = "Name";
            cbxOrderRemarkFlag.ValueMember = "Value";
        }

        #endregion

        #region Event

        /// <summary>
        /// Steps run in order: validation, then date shifting, then DTO building. A failed check
        /// returns before any picker is changed.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A range counts only when both ends are ticked. If only one end is ticked, the dialog
            // stays open because DialogResult is not set.
            if (dtTradeTimeStart.Checked != dtTradeTimeEnd.Checked)
            {
                MessageBox.Show("请检查下单时间的起止时间是否完整!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Each range is checked on its own. The first incomplete range shows its message and
            // stops, so later ranges are checked only once it is complete.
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

            // When start is not after end, end moves one day later, so 2 June to 2 June becomes 2
            // June to 3 June. The shifted value is written back into the picker, so each click
            // adds another day. This runs for unticked ranges too, but their values never reach
            // the DTO.
            if (DateTime.Compare(dtTradeTimeStart.Value, dtTradeTimeEnd.Value) <= 0)
            {
                dtTradeTimeEnd.Value = dtTradeTimeEnd.Value.AddDays(1);
            }
            else
            {
                // When start is after end, start moves one day later instead. The ends are never
                // swapped, so a reversed range reaches the DTO as it stands.
                dtTradeTimeStart.Value = dtTradeTimeStart.Value.AddDays(1);
            }

            // Same one-day shift as the order time range, for payment time.
            if (DateTime.Compare(dtPayTimeStart.Value, dtPayTimeEnd.Value) <= 0)
            {
                dtPayTimeEnd.Value = dtPayTimeEnd.Value.AddDays(1);
            }
            else
            {
                dtPayTimeStart.Value = dtPayTimeStart.Value.AddDays(1);
            }

            // Same one-day shift, for delivery time.
            if (DateTime.Compare(dtDeliveryTimeStart.Value, dtDeliveryTimeEnd.Value) <= 0)
            {
                dtDeliveryTimeEnd.Value = dtDeliveryTimeEnd.Value.AddDays(1);
            }
            else
            {
                dtDeliveryTimeStart.Value = dtDeliveryTimeStart.Value.AddDays(1);
            }

            //开始根据条件进行查询
            orderquerydto = new OrderQueryDTO();
            // cbxState is hidden, so State is whatever item the binding selected.
            orderquerydto.State = DataConvert.ToInt(FormUtil.GetCobSelectedItemValue(cbxState));

            // Unlike cbxState, this drop-down is visible, so OrderRemarkFlag reflects the user's
            // choice.
            orderquerydto.OrderRemarkFlag = DataConvert.ToInt(FormUtil.GetCobSelectedItemValue(cbxOrderRemarkFlag));

            // Start.Checked stands for both ends here, because the checks above already made them
            // equal.
            if (dtTradeTimeStart.Checked)
            {
                // When a range is unticked, its DTO fields are never assigned on this new
                // instance.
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

            // Trim turns whitespace-only input into an empty string, so an empty box passes an
            // empty string, never null.
            orderquerydto.OrderCode = txtOrderCode.Text.Trim();

            orderquerydto.BuyerNick = txtBuyerNick.Text.Trim();

            orderquerydto.ReceiverName = txtReceiverName.Text.Trim();

            orderquerydto.ProductName = txtProductName.Text.Trim();

            // Fixed value, not taken from any control.
            orderquerydto.AppraiseState = -1;

            // Fixed, like AppraiseState.
            orderquerydto.RefundState = -1;

            //sku 查询
            orderquerydto.ProductSku = txtSKU.Text.Trim();

            // The caller reads the DTO from Tag. Setting DialogResult on a modal dialog closes it.
            this.Tag = orderquerydto;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Tag is cleared so a cancelled dialog never passes back a query.
            this.Tag = null;
            DialogResult = DialogResult.Cancel;
            // Close also ends the form when it is shown without ShowDialog, where setting
            // DialogResult alone would not close it.
            Close();
        }
        #endregion
    }
}
