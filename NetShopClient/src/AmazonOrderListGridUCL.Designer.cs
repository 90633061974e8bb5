namespace NetShop.Client
{
    partial class AmazonOrderListGridUCL
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgBillList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.operateTypes = new System.Windows.Forms.DataGridViewImageColumn();
            this.isPrinted = new System.Windows.Forms.DataGridViewImageColumn();
            this.remarkFlag = new System.Windows.Forms.DataGridViewImageColumn();
            this.handle = new System.Windows.Forms.DataGridViewLinkColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saleTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buyerNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buyerTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.receiverName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isLogisticsPrinted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isDeliveryPrinted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoiceRequirement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.receiverDistrict = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipService = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payAcountType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deliveryPrintNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logisticsNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopCompanyId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newPayment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fulFillMentChanel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgBillList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgBillList
            // 
            dgBillList.AllowUserToAddRows = false;
            dgBillList.AllowUserToDeleteRows = false;
            dgBillList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            dgBillList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgBillList.BackgroundColor = System.Drawing.SystemColors.Window;
            dgBillList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgBillList.CheckBoxColumnVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgBillList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgBillList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgBillList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.operateTypes,
            this.isPrinted,
            this.remarkFlag,
            this.handle,
            this.code,
            this.saleTag,
            this.buyerNick,
            this.buyerTag,
            this.shopId,
            this.receiverName,
            this.isLogisticsPrinted,
            this.isDeliveryPrinted,
            this.invoiceRequirement,
            this.receiverDistrict,
            this.shipService,
            this.payAcountType,
            this.deliveryPrintNo,
            this.logisticsNo,
            this.shopCompany,
            this.shopCompanyId,
            this.product,
            this.newPayment,
            this.fulFillMentChanel,
            this.state,
            this.tradeTime,
            this.billId,
            this.detailUrl});
            dgBillList.Dock = System.Windows.Forms.DockStyle.Fill;
            dgBillList.Location = new System.Drawing.Point(0, 0);
            dgBillList.Name = "dgBillList";
            dgBillList.ReadOnly = true;
            dgBillList.RowHeadersWidth = 65;
            dgBillList.RowTemplate.Height = 18;
            dgBillList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dgBillList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgBillList.Size = new System.Drawing.Size(861, 156);
            dgBillList.TabIndex = 2;
            dgBillList.TabStop = false;
            // 
            // operateTypes
            // 
            this.operateTypes.Frozen = true;
            this.operateTypes.HeaderText = "";
            this.operateTypes.Name = "operateTypes";
            this.operateTypes.ReadOnly = true;
            this.operateTypes.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.operateTypes.Width = 30;
            // 
            // isPrinted
            // 
            this.isPrinted.Frozen = true;
            this.isPrinted.HeaderText = "";
            this.isPrinted.Name = "isPrinted";
            this.isPrinted.ReadOnly = true;
            this.isPrinted.Visible = false;
            this.isPrinted.Width = 30;
            // 
            // remarkFlag
            // 
            this.remarkFlag.DataPropertyName = "orderRemarkFlag";
            this.remarkFlag.Frozen = true;
            this.remarkFlag.HeaderText = "备注";
            this.remarkFlag.Name = "remarkFlag";
            this.remarkFlag.ReadOnly = true;
            this.remarkFlag.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.remarkFlag.Width = 40;
            // 
            // handle
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.handle.DefaultCellStyle = dataGridViewCellStyle3;
            this.handle.Frozen = true;
            this.handle.HeaderText = "处理";
            this.handle.Name = "handle";
            this.handle.ReadOnly = true;
            this.handle.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.handle.Width = 80;
            // 
            // code
            // 
            this.code.Frozen = true;
            this.code.HeaderText = "订单编号";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.Width = 135;
            // 
            // saleTag
            // 
            this.saleTag.Frozen = true;
            this.saleTag.HeaderText = "卖家留言";
            this.saleTag.Name = "saleTag";
            this.saleTag.ReadOnly = true;
            this.saleTag.Width = 75;
            // 
            // buyerNick
            // 
            this.buyerNick.DataPropertyName = "buyerNick";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.buyerNick.DefaultCellStyle = dataGridViewCellStyle4;
            this.buyerNick.Frozen = true;
            this.buyerNick.HeaderText = "买家昵称";
            this.buyerNick.Name = "buyerNick";
            this.buyerNick.ReadOnly = true;
            this.buyerNick.Width = 80;
            // 
            // buyerTag
            // 
            this.buyerTag.HeaderText = "买家留言";
            this.buyerTag.Name = "buyerTag";
            this.buyerTag.ReadOnly = true;
            this.buyerTag.Width = 75;
            // 
            // shopId
            // 
            this.shopId.DataPropertyName = "shopId";
            this.shopId.HeaderText = "网店ID（不可见）";
            this.shopId.Name = "shopId";
            this.shopId.ReadOnly = true;
            this.shopId.Visible = false;
            // 
            // receiverName
            // 
            this.receiverName.HeaderText = "收货人姓名";
            this.receiverName.Name = "receiverName";
            this.receiverName.ReadOnly = true;
            this.receiverName.Width = 80;
            // 
            // isLogisticsPrinted
            // 
            this.isLogisticsPrinted.HeaderText = "快递单";
            this.isLogisticsPrinted.Name = "isLogisticsPrinted";
            this.isLogisticsPrinted.ReadOnly = true;
            this.isLogisticsPrinted.Width = 50;
            // 
            // isDeliveryPrinted
            // 
            this.isDeliveryPrinted.HeaderText = "发货单";
            this.isDeliveryPrinted.Name = "isDeliveryPrinted";
            this.isDeliveryPrinted.ReadOnly = true;
            this.isDeliveryPrinted.Width = 50;
            // 
            // invoiceRequirement
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.invoiceRequirement.DefaultCellStyle = dataGridViewCellStyle5;
            this.invoiceRequirement.HeaderText = "打印发票";
            this.invoiceRequirement.Name = "invoiceRequirement";
            this.invoiceRequirement.ReadOnly = true;
            this.invoiceRequirement.Width = 70;
            // 
            // receiverDistrict
            // 
            this.receiverDistrict.HeaderText = "收货人所在地区";
            this.receiverDistrict.Name = "receiverDistrict";
            this.receiverDistrict.ReadOnly = true;
            // 
            // shipService
            // 
            this.shipService.HeaderText = "配送服务";
            this.shipService.Name = "shipService";
            this.shipService.ReadOnly = true;
            this.shipService.Width = 70;
            // 
            // payAcountType
            // 
            this.payAcountType.HeaderText = "支付方式";
            this.payAcountType.Name = "payAcountType";
            this.payAcountType.ReadOnly = true;
            // 
            // deliveryPrintNo
            // 
            this.deliveryPrintNo.HeaderText = "打印编号";
            this.deliveryPrintNo.Name = "deliveryPrintNo";
            this.deliveryPrintNo.ReadOnly = true;
            // 
            // logisticsNo
            // 
            this.logisticsNo.HeaderText = "运单号";
            this.logisticsNo.Name = "logisticsNo";
            this.logisticsNo.ReadOnly = true;
            // 
            // shopCompany
            // 
            this.shopCompany.HeaderText = "快递公司";
            this.shopCompany.Name = "shopCompany";
            this.shopCompany.ReadOnly = true;
            // 
            // shopCompanyId
            // 
            this.shopCompanyId.HeaderText = "shopCompanyId";
            this.shopCompanyId.Name = "shopCompanyId";
            this.shopCompanyId.ReadOnly = true;
            this.shopCompanyId.Visible = false;
            // 
            // product
            // 
            this.product.DataPropertyName = "productName";
            this.product.HeaderText = "订单商品";
            this.product.Name = "product";
            this.product.ReadOnly = true;
            this.product.Width = 300;
            // 
            // newPayment
            // 
            this.newPayment.DataPropertyName = "payment";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.newPayment.DefaultCellStyle = dataGridViewCellStyle6;
            this.newPayment.HeaderText = "实付金额(元)";
            this.newPayment.Name = "newPayment";
            this.newPayment.ReadOnly = true;
            this.newPayment.Width = 120;
            // 
            // fulFillMentChanel
            // 
            this.fulFillMentChanel.HeaderText = "配送渠道";
            this.fulFillMentChanel.Name = "fulFillMentChanel";
            this.fulFillMentChanel.ReadOnly = true;
            this.fulFillMentChanel.Width = 75;
            // 
            // state
            // 
            this.state.DataPropertyName = "state";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.state.DefaultCellStyle = dataGridViewCellStyle7;
            this.state.HeaderText = "交易状态";
            this.state.Name = "state";
            this.state.ReadOnly = true;
            this.state.Width = 75;
            // 
            // tradeTime
            // 
            this.tradeTime.DataPropertyName = "tradeTime";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.tradeTime.DefaultCellStyle = dataGridViewCellStyle8;
            this.tradeTime.HeaderText = "下单时间";
            this.tradeTime.Name = "tradeTime";
            this.tradeTime.ReadOnly = true;
            this.tradeTime.Width = 120;
            // 
            // billId
            // 
            this.billId.HeaderText = "billId";
            this.billId.Name = "billId";
            this.billId.ReadOnly = true;
            this.billId.Visible = false;
            // 
            // detailUrl
            // 
            this.detailUrl.HeaderText = "地址";
            this.detailUrl.Name = "detailUrl";
            this.detailUrl.ReadOnly = true;
            this.detailUrl.Visible = false;
            // 
            // AmazonOrderListGridUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(dgBillList);
            this.Name = "AmazonOrderListGridUCL";
            this.Size = new System.Drawing.Size(861, 156);
            ((System.ComponentModel.ISupportInitialize)(this.dgBillList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public NetShop.Controls.MyDataGridViewWithCheckBox dgBillList;
        private System.Windows.Forms.DataGridViewImageColumn operateTypes;
        private System.Windows.Forms.DataGridViewImageColumn isPrinted;
        private System.Windows.Forms.DataGridViewImageColumn remarkFlag;
        private System.Windows.Forms.DataGridViewLinkColumn handle;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn saleTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn buyerNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn buyerTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopId;
        private System.Windows.Forms.DataGridViewTextBoxColumn receiverName;
        private System.Windows.Forms.DataGridViewTextBoxColumn isLogisticsPrinted;
        private System.Windows.Forms.DataGridViewTextBoxColumn isDeliveryPrinted;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoiceRequirement;
        private System.Windows.Forms.DataGridViewTextBoxColumn receiverDistrict;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipService;
        private System.Windows.Forms.DataGridViewTextBoxColumn payAcountType;
        private System.Windows.Forms.DataGridViewTextBoxColumn deliveryPrintNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn logisticsNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopCompanyId;
        private System.Windows.Forms.DataGridViewTextBoxColumn product;
        private System.Windows.Forms.DataGridViewTextBoxColumn newPayment;
        private System.Windows.Forms.DataGridViewTextBoxColumn fulFillMentChanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn state;
        private System.Windows.Forms.DataGridViewTextBoxColumn tradeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn billId;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailUrl;
    }
}
