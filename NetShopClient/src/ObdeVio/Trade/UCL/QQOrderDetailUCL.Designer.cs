namespace NetShop.Client.ObdeVio.Trade.UCL
{
    partial class QQOrderDetailUCL
    {
        public System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSave = new NetShop.Controls.MyButton();
            this.txtLeaveWord1 = new NetShop.Controls.MyTextBox();
            this.cmbShipWay = new NetShop.Controls.MyComboBox();
            this.cmbArriveTime = new NetShop.Controls.MyComboBox();
            this.cmbShipCompany = new NetShop.Controls.MyComboBox();
            this.btnSellerAddress = new NetShop.Controls.MyButton();
            this.myLabel17 = new NetShop.Controls.MyLabel();
            this.btnBuyerAddress = new NetShop.Controls.MyButton();
            this.myLabel40 = new NetShop.Controls.MyLabel();
            this.txtTag = new NetShop.Controls.MyTextBox();
            this.myLabel33 = new NetShop.Controls.MyLabel();
            this.myTabDetail = new NetShop.Controls.MyTabControl();
            this.tabOrderBasicInfo = new System.Windows.Forms.TabPage();
            this.dgvOrderProduct = new NetShop.Controls.MyDataGridView();
            this.productName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proShortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productSellProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adjustFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bill_order_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productOnlineKey1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.txtActualPrice = new NetShop.Controls.MyTextBox();
            this.txtTradeTime = new NetShop.Controls.MyTextBox();
            this.txtMobile = new NetShop.Controls.MyTextBox();
            this.txtState = new NetShop.Controls.MyTextBox();
            this.txtShip = new NetShop.Controls.MyTextBox();
            this.txtName = new NetShop.Controls.MyTextBox();
            this.txtTotal = new NetShop.Controls.MyTextBox();
            this.txtOrderCode = new NetShop.Controls.MyTextBox();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.tabBuyerInfo = new System.Windows.Forms.TabPage();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.myLabel13 = new NetShop.Controls.MyLabel();
            this.txtZipCode = new NetShop.Controls.MyTextBox();
            this.txtConfirmDate = new NetShop.Controls.MyTextBox();
            this.txtBuyPhone = new NetShop.Controls.MyTextBox();
            this.txtPayTime = new NetShop.Controls.MyTextBox();
            this.txtLeaveWord = new NetShop.Controls.MyTextBox();
            this.txtAddress = new NetShop.Controls.MyTextBox();
            this.txtReceiver = new NetShop.Controls.MyTextBox();
            this.txttradeTime2 = new NetShop.Controls.MyTextBox();
            this.myLabel23 = new NetShop.Controls.MyLabel();
            this.myLabel21 = new NetShop.Controls.MyLabel();
            this.myLabel19 = new NetShop.Controls.MyLabel();
            this.myLabel18 = new NetShop.Controls.MyLabel();
            this.myLabel16 = new NetShop.Controls.MyLabel();
            this.myLabel15 = new NetShop.Controls.MyLabel();
            this.myLabel14 = new NetShop.Controls.MyLabel();
            this.tabDeliverInfo = new System.Windows.Forms.TabPage();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.txtBuyerCustom3 = new NetShop.Controls.MyTextBox();
            this.lnkShipTrack = new NetShop.Controls.MyLinkLabel();
            this.txtBuyerCustom2 = new NetShop.Controls.MyTextBox();
            this.myLabel34 = new NetShop.Controls.MyLabel();
            this.txtShipNum = new NetShop.Controls.MyTextBox();
            this.txtBuyerCustom1 = new NetShop.Controls.MyTextBox();
            this.myLabel29 = new NetShop.Controls.MyLabel();
            this.txtTruePrice = new NetShop.Controls.MyTextBox();
            this.txtSendTime = new NetShop.Controls.MyTextBox();
            this.txtSellerMessage = new NetShop.Controls.MyTextBox();
            this.txtBuyerAddress = new NetShop.Controls.MyTextBox();
            this.txtConsignerAddress = new NetShop.Controls.MyTextBox();
            this.myLabel37 = new NetShop.Controls.MyLabel();
            this.myLabel36 = new NetShop.Controls.MyLabel();
            this.myLabel35 = new NetShop.Controls.MyLabel();
            this.myLabel32 = new NetShop.Controls.MyLabel();
            this.myLabel31 = new NetShop.Controls.MyLabel();
            this.myLabel28 = new NetShop.Controls.MyLabel();
            this.myLabel27 = new NetShop.Controls.MyLabel();
            this.myLabel26 = new NetShop.Controls.MyLabel();
            this.myLabel25 = new NetShop.Controls.MyLabel();
            this.myLabel30 = new NetShop.Controls.MyLabel();
            this.txtOtherCompanyName = new NetShop.Controls.MyTextBox();
            this.myTabDetail.SuspendLayout();
            this.tabOrderBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderProduct)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.tabBuyerInfo.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.tabDeliverInfo.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(676, 186);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtLeaveWord1
            // 
            this.txtLeaveWord1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLeaveWord1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLeaveWord1.Location = new System.Drawing.Point(321, 67);
            this.txtLeaveWord1.Name = "txtLeaveWord1";
            this.txtLeaveWord1.ReadOnly = true;
            this.txtLeaveWord1.ShowWaterMark = false;
            this.txtLeaveWord1.Size = new System.Drawing.Size(256, 21);
            this.txtLeaveWord1.TabIndex = 28;
            this.txtLeaveWord1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLeaveWord1.WaterMarkText = "";
            // 
            // cmbShipWay
            // 
            this.cmbShipWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShipWay.FormattingEnabled = true;
            this.cmbShipWay.Items.AddRange(new object[] {
            "第三方快递",
            "自建物流",
            "EMS发货"});
            this.cmbShipWay.Location = new System.Drawing.Point(92, 6);
            this.cmbShipWay.Name = "cmbShipWay";
            this.cmbShipWay.Size = new System.Drawing.Size(150, 20);
            this.cmbShipWay.TabIndex = 52;
            this.cmbShipWay.SelectedValueChanged += new System.EventHandler(this.cmbShipWay_SelectedValueChanged);
            // 
            // cmbArriveTime
            // 
            this.cmbArriveTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArriveTime.FormattingEnabled = true;
            this.cmbArriveTime.Items.AddRange(new object[] {
            "1天",
            "2天",
            "3天",
            "4天",
            "5天",
            "6天",
            "7天",
            "10天",
            "15天",
            "20天",
            "30天"});
            this.cmbArriveTime.Location = new System.Drawing.Point(327, 30);
            this.cmbArriveTime.Name = "cmbArriveTime";
            this.cmbArriveTime.Size = new System.Drawing.Size(163, 20);
            this.cmbArriveTime.TabIndex = 51;
            // 
            // cmbShipCompany
            // 
            this.cmbShipCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShipCompany.FormattingEnabled = true;
            this.cmbShipCompany.Location = new System.Drawing.Point(92, 30);
            this.cmbShipCompany.Name = "cmbShipCompany";
            this.cmbShipCompany.Size = new System.Drawing.Size(73, 20);
            this.cmbShipCompany.TabIndex = 50;
            this.cmbShipCompany.SelectedIndexChanged += new System.EventHandler(this.cmbShipCompany_SelectedIndexChanged);
            // 
            // btnSellerAddress
            // 
            this.btnSellerAddress.Location = new System.Drawing.Point(683, 88);
            this.btnSellerAddress.Name = "btnSellerAddress";
            this.btnSellerAddress.Size = new System.Drawing.Size(75, 23);
            this.btnSellerAddress.TabIndex = 49;
            this.btnSellerAddress.Text = "修改";
            this.btnSellerAddress.UseVisualStyleBackColor = true;
            this.btnSellerAddress.Click += new System.EventHandler(this.btnSellerAddress_Click);
            // 
            // myLabel17
            // 
            this.myLabel17.AutoSize = true;
            this.myLabel17.Location = new System.Drawing.Point(262, 72);
            this.myLabel17.Name = "myLabel17";
            this.myLabel17.ShowSuffix = false;
            this.myLabel17.Size = new System.Drawing.Size(53, 12);
            this.myLabel17.SuffixColor = System.Drawing.Color.Red;
            this.myLabel17.SuffixText = "";
            this.myLabel17.TabIndex = 27;
            this.myLabel17.Text = "买家留言";
            // 
            // btnBuyerAddress
            // 
            this.btnBuyerAddress.Location = new System.Drawing.Point(682, 57);
            this.btnBuyerAddress.Name = "btnBuyerAddress";
            this.btnBuyerAddress.Size = new System.Drawing.Size(75, 23);
            this.btnBuyerAddress.TabIndex = 48;
            this.btnBuyerAddress.Text = "修改";
            this.btnBuyerAddress.UseVisualStyleBackColor = true;
            this.btnBuyerAddress.Click += new System.EventHandler(this.btnBuyerAddress_Click);
            // 
            // myLabel40
            // 
            this.myLabel40.AutoSize = true;
            this.myLabel40.Location = new System.Drawing.Point(386, 122);
            this.myLabel40.Name = "myLabel40";
            this.myLabel40.ShowSuffix = false;
            this.myLabel40.Size = new System.Drawing.Size(29, 12);
            this.myLabel40.SuffixColor = System.Drawing.Color.Red;
            this.myLabel40.SuffixText = "";
            this.myLabel40.TabIndex = 47;
            this.myLabel40.Text = "便签";
            // 
            // txtTag
            // 
            this.txtTag.Location = new System.Drawing.Point(421, 119);
            this.txtTag.MaxLength = 50;
            this.txtTag.Name = "txtTag";
            this.txtTag.ShowWaterMark = false;
            this.txtTag.Size = new System.Drawing.Size(336, 21);
            this.txtTag.TabIndex = 46;
            this.txtTag.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTag.WaterMarkText = "";
            // 
            // myLabel33
            // 
            this.myLabel33.AutoSize = true;
            this.myLabel33.Location = new System.Drawing.Point(533, 150);
            this.myLabel33.Name = "myLabel33";
            this.myLabel33.ShowSuffix = false;
            this.myLabel33.Size = new System.Drawing.Size(53, 12);
            this.myLabel33.SuffixColor = System.Drawing.Color.Red;
            this.myLabel33.SuffixText = "";
            this.myLabel33.TabIndex = 33;
            this.myLabel33.Text = "自定义_3";
            // 
            // myTabDetail
            // 
            this.myTabDetail.Controls.Add(this.tabOrderBasicInfo);
            this.myTabDetail.Controls.Add(this.tabBuyerInfo);
            this.myTabDetail.Controls.Add(this.tabDeliverInfo);
            this.myTabDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.myTabDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myTabDetail.Location = new System.Drawing.Point(0, 0);
            this.myTabDetail.Name = "myTabDetail";
            this.myTabDetail.SelectedIndex = 0;
            this.myTabDetail.Size = new System.Drawing.Size(792, 317);
            this.myTabDetail.TabIndex = 4;
            // 
            // tabOrderBasicInfo
            // 
            this.tabOrderBasicInfo.AutoScroll = true;
            this.tabOrderBasicInfo.Controls.Add(this.dgvOrderProduct);
            this.tabOrderBasicInfo.Controls.Add(this.myPanel1);
            this.tabOrderBasicInfo.Location = new System.Drawing.Point(4, 21);
            this.tabOrderBasicInfo.Name = "tabOrderBasicInfo";
            this.tabOrderBasicInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabOrderBasicInfo.Size = new System.Drawing.Size(784, 292);
            this.tabOrderBasicInfo.TabIndex = 0;
            this.tabOrderBasicInfo.Text = "订单基本信息";
            this.tabOrderBasicInfo.UseVisualStyleBackColor = true;
            // 
            // dgvOrderProduct
            // 
            this.dgvOrderProduct.AllowUserToAddRows = false;
            this.dgvOrderProduct.AllowUserToDeleteRows = false;
            this.dgvOrderProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOrderProduct.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrderProduct.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOrderProduct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOrderProduct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrderProduct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.productName,
            this.code,
            this.proShortName,
            this.productSellProperty,
            this.statename,
            this.price,
            this.nums,
            this.adjustFee,
            this.totalPrice,
            this.id,
            this.bill_order_id,
            this.productOnlineKey1});
            this.dgvOrderProduct.Location = new System.Drawing.Point(3, 114);
            this.dgvOrderProduct.Name = "dgvOrderProduct";
            this.dgvOrderProduct.RowHeadersVisible = false;
            this.dgvOrderProduct.RowTemplate.Height = 30;
            this.dgvOrderProduct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderProduct.Size = new System.Drawing.Size(777, 172);
            this.dgvOrderProduct.TabIndex = 1;
            this.dgvOrderProduct.TabStop = false;
            this.dgvOrderProduct.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderProduct_CellEndEdit);
            this.dgvOrderProduct.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderProduct_CellClick);
            // 
            // productName
            // 
            this.productName.DataPropertyName = "productName";
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(58, 0, 0, 0);
            this.productName.DefaultCellStyle = dataGridViewCellStyle2;
            this.productName.HeaderText = "商品名称";
            this.productName.Name = "productName";
            this.productName.ReadOnly = true;
            this.productName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.productName.Width = 199;
            // 
            // code
            // 
            this.code.DataPropertyName = "skuOuterCode";
            this.code.HeaderText = "商家编码";
            this.code.Name = "code";
            this.code.Visible = false;
            // 
            // proShortName
            // 
            this.proShortName.DataPropertyName = "shorttitle";
            this.proShortName.HeaderText = "商品简称(可输入,用于快递单打印)";
            this.proShortName.MaxInputLength = 30;
            this.proShortName.Name = "proShortName";
            this.proShortName.Width = 200;
            // 
            // productSellProperty
            // 
            this.productSellProperty.DataPropertyName = "productSellProperty";
            this.productSellProperty.HeaderText = "商品属性";
            this.productSellProperty.Name = "productSellProperty";
            this.productSellProperty.ReadOnly = true;
            this.productSellProperty.Width = 200;
            // 
            // statename
            // 
            this.statename.DataPropertyName = "statename";
            this.statename.HeaderText = "状态";
            this.statename.Name = "statename";
            this.statename.ReadOnly = true;
            this.statename.Visible = false;
            this.statename.Width = 80;
            // 
            // price
            // 
            this.price.DataPropertyName = "price";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "C2";
            dataGridViewCellStyle3.NullValue = null;
            this.price.DefaultCellStyle = dataGridViewCellStyle3;
            this.price.HeaderText = "单价(元)";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.Width = 80;
            // 
            // nums
            // 
            this.nums.DataPropertyName = "nums";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.nums.DefaultCellStyle = dataGridViewCellStyle4;
            this.nums.HeaderText = "数量";
            this.nums.Name = "nums";
            this.nums.ReadOnly = true;
            this.nums.Width = 80;
            // 
            // adjustFee
            // 
            this.adjustFee.DataPropertyName = "adjustFee";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "C2";
            this.adjustFee.DefaultCellStyle = dataGridViewCellStyle5;
            this.adjustFee.HeaderText = "调价";
            this.adjustFee.Name = "adjustFee";
            this.adjustFee.ReadOnly = true;
            this.adjustFee.Width = 80;
            // 
            // totalPrice
            // 
            this.totalPrice.DataPropertyName = "totalPrice";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C2";
            dataGridViewCellStyle6.NullValue = null;
            this.totalPrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.totalPrice.HeaderText = "小计(元)";
            this.totalPrice.Name = "totalPrice";
            this.totalPrice.ReadOnly = true;
            this.totalPrice.Width = 80;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // bill_order_id
            // 
            this.bill_order_id.DataPropertyName = "bill_order_id";
            this.bill_order_id.HeaderText = "bill_order_id";
            this.bill_order_id.Name = "bill_order_id";
            this.bill_order_id.Visible = false;
            // 
            // productOnlineKey1
            // 
            this.productOnlineKey1.DataPropertyName = "productOnlineKey";
            this.productOnlineKey1.HeaderText = "productOnlineKey1";
            this.productOnlineKey1.Name = "productOnlineKey1";
            this.productOnlineKey1.Visible = false;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.txtLeaveWord1);
            this.myPanel1.Controls.Add(this.myLabel17);
            this.myPanel1.Controls.Add(this.txtActualPrice);
            this.myPanel1.Controls.Add(this.txtTradeTime);
            this.myPanel1.Controls.Add(this.txtMobile);
            this.myPanel1.Controls.Add(this.txtState);
            this.myPanel1.Controls.Add(this.txtShip);
            this.myPanel1.Controls.Add(this.txtName);
            this.myPanel1.Controls.Add(this.txtTotal);
            this.myPanel1.Controls.Add(this.txtOrderCode);
            this.myPanel1.Controls.Add(this.myLabel12);
            this.myPanel1.Controls.Add(this.myLabel11);
            this.myPanel1.Controls.Add(this.myLabel10);
            this.myPanel1.Controls.Add(this.myLabel9);
            this.myPanel1.Controls.Add(this.myLabel8);
            this.myPanel1.Controls.Add(this.myLabel6);
            this.myPanel1.Controls.Add(this.myLabel4);
            this.myPanel1.Controls.Add(this.myLabel1);
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(780, 120);
            this.myPanel1.TabIndex = 0;
            // 
            // txtActualPrice
            // 
            this.txtActualPrice.Location = new System.Drawing.Point(646, 67);
            this.txtActualPrice.Name = "txtActualPrice";
            this.txtActualPrice.ReadOnly = true;
            this.txtActualPrice.ShowWaterMark = false;
            this.txtActualPrice.Size = new System.Drawing.Size(130, 21);
            this.txtActualPrice.TabIndex = 12;
            this.txtActualPrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtActualPrice.WaterMarkText = "";
            // 
            // txtTradeTime
            // 
            this.txtTradeTime.Location = new System.Drawing.Point(65, 66);
            this.txtTradeTime.Name = "txtTradeTime";
            this.txtTradeTime.ReadOnly = true;
            this.txtTradeTime.ShowWaterMark = false;
            this.txtTradeTime.Size = new System.Drawing.Size(170, 21);
            this.txtTradeTime.TabIndex = 6;
            this.txtTradeTime.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTradeTime.WaterMarkText = "";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(321, 40);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.ReadOnly = true;
            this.txtMobile.ShowWaterMark = false;
            this.txtMobile.Size = new System.Drawing.Size(165, 21);
            this.txtMobile.TabIndex = 7;
            this.txtMobile.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtMobile.WaterMarkText = "";
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(65, 39);
            this.txtState.Name = "txtState";
            this.txtState.ReadOnly = true;
            this.txtState.ShowWaterMark = false;
            this.txtState.Size = new System.Drawing.Size(170, 21);
            this.txtState.TabIndex = 2;
            this.txtState.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtState.WaterMarkText = "";
            // 
            // txtShip
            // 
            this.txtShip.Location = new System.Drawing.Point(646, 13);
            this.txtShip.Name = "txtShip";
            this.txtShip.ReadOnly = true;
            this.txtShip.ShowWaterMark = false;
            this.txtShip.Size = new System.Drawing.Size(130, 21);
            this.txtShip.TabIndex = 5;
            this.txtShip.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShip.WaterMarkText = "";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(321, 13);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.ShowWaterMark = false;
            this.txtName.Size = new System.Drawing.Size(165, 21);
            this.txtName.TabIndex = 4;
            this.txtName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtName.WaterMarkText = "";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(646, 40);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.ShowWaterMark = false;
            this.txtTotal.Size = new System.Drawing.Size(130, 21);
            this.txtTotal.TabIndex = 8;
            this.txtTotal.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTotal.WaterMarkText = "";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(65, 12);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.ReadOnly = true;
            this.txtOrderCode.ShowWaterMark = false;
            this.txtOrderCode.Size = new System.Drawing.Size(170, 21);
            this.txtOrderCode.TabIndex = 0;
            this.txtOrderCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOrderCode.WaterMarkText = "";
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Location = new System.Drawing.Point(599, 71);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(41, 12);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 11;
            this.myLabel12.Text = "实收价";
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Location = new System.Drawing.Point(6, 71);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(53, 12);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 10;
            this.myLabel11.Text = "下单时间";
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Location = new System.Drawing.Point(268, 46);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(29, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 9;
            this.myLabel10.Text = "电话";
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Location = new System.Drawing.Point(6, 42);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(53, 12);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 8;
            this.myLabel9.Text = "交易状态";
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(587, 16);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(53, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 7;
            this.myLabel8.Text = "运费(元)";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(262, 16);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(53, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 5;
            this.myLabel6.Text = "买家姓名";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(587, 42);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(53, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 3;
            this.myLabel4.Text = "商品总价";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(6, 15);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "订单编号";
            // 
            // tabBuyerInfo
            // 
            this.tabBuyerInfo.AutoScroll = true;
            this.tabBuyerInfo.Controls.Add(this.myPanel2);
            this.tabBuyerInfo.Location = new System.Drawing.Point(4, 21);
            this.tabBuyerInfo.Name = "tabBuyerInfo";
            this.tabBuyerInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabBuyerInfo.Size = new System.Drawing.Size(784, 292);
            this.tabBuyerInfo.TabIndex = 1;
            this.tabBuyerInfo.Text = "买家购买信息";
            this.tabBuyerInfo.UseVisualStyleBackColor = true;
            // 
            // myPanel2
            // 
            this.myPanel2.AutoScroll = true;
            this.myPanel2.Controls.Add(this.myLabel13);
            this.myPanel2.Controls.Add(this.txtZipCode);
            this.myPanel2.Controls.Add(this.txtConfirmDate);
            this.myPanel2.Controls.Add(this.txtBuyPhone);
            this.myPanel2.Controls.Add(this.txtPayTime);
            this.myPanel2.Controls.Add(this.txtLeaveWord);
            this.myPanel2.Controls.Add(this.txtAddress);
            this.myPanel2.Controls.Add(this.txtReceiver);
            this.myPanel2.Controls.Add(this.txttradeTime2);
            this.myPanel2.Controls.Add(this.myLabel23);
            this.myPanel2.Controls.Add(this.myLabel21);
            this.myPanel2.Controls.Add(this.myLabel19);
            this.myPanel2.Controls.Add(this.myLabel18);
            this.myPanel2.Controls.Add(this.myLabel16);
            this.myPanel2.Controls.Add(this.myLabel15);
            this.myPanel2.Controls.Add(this.myLabel14);
            this.myPanel2.Location = new System.Drawing.Point(3, 0);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(775, 182);
            this.myPanel2.TabIndex = 24;
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Location = new System.Drawing.Point(16, 13);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.ShowSuffix = false;
            this.myLabel13.Size = new System.Drawing.Size(53, 12);
            this.myLabel13.SuffixColor = System.Drawing.Color.Red;
            this.myLabel13.SuffixText = "";
            this.myLabel13.TabIndex = 0;
            this.myLabel13.Text = "下单时间";
            // 
            // txtZipCode
            // 
            this.txtZipCode.Location = new System.Drawing.Point(592, 38);
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.ReadOnly = true;
            this.txtZipCode.ShowWaterMark = false;
            this.txtZipCode.Size = new System.Drawing.Size(180, 21);
            this.txtZipCode.TabIndex = 7;
            this.txtZipCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtZipCode.WaterMarkText = "";
            // 
            // txtConfirmDate
            // 
            this.txtConfirmDate.Location = new System.Drawing.Point(592, 10);
            this.txtConfirmDate.Name = "txtConfirmDate";
            this.txtConfirmDate.ReadOnly = true;
            this.txtConfirmDate.ShowWaterMark = false;
            this.txtConfirmDate.Size = new System.Drawing.Size(180, 21);
            this.txtConfirmDate.TabIndex = 2;
            this.txtConfirmDate.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtConfirmDate.WaterMarkText = "";
            // 
            // txtBuyPhone
            // 
            this.txtBuyPhone.Location = new System.Drawing.Point(328, 38);
            this.txtBuyPhone.Name = "txtBuyPhone";
            this.txtBuyPhone.ReadOnly = true;
            this.txtBuyPhone.ShowWaterMark = false;
            this.txtBuyPhone.Size = new System.Drawing.Size(175, 21);
            this.txtBuyPhone.TabIndex = 4;
            this.txtBuyPhone.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyPhone.WaterMarkText = "";
            // 
            // txtPayTime
            // 
            this.txtPayTime.Location = new System.Drawing.Point(328, 10);
            this.txtPayTime.Name = "txtPayTime";
            this.txtPayTime.ReadOnly = true;
            this.txtPayTime.ShowWaterMark = false;
            this.txtPayTime.Size = new System.Drawing.Size(175, 21);
            this.txtPayTime.TabIndex = 1;
            this.txtPayTime.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPayTime.WaterMarkText = "";
            // 
            // txtLeaveWord
            // 
            this.txtLeaveWord.Location = new System.Drawing.Point(75, 110);
            this.txtLeaveWord.Multiline = true;
            this.txtLeaveWord.Name = "txtLeaveWord";
            this.txtLeaveWord.ReadOnly = true;
            this.txtLeaveWord.ShowWaterMark = false;
            this.txtLeaveWord.Size = new System.Drawing.Size(697, 60);
            this.txtLeaveWord.TabIndex = 8;
            this.txtLeaveWord.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLeaveWord.WaterMarkText = "";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(75, 67);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.ShowWaterMark = false;
            this.txtAddress.Size = new System.Drawing.Size(697, 35);
            this.txtAddress.TabIndex = 6;
            this.txtAddress.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtAddress.WaterMarkText = "";
            // 
            // txtReceiver
            // 
            this.txtReceiver.Location = new System.Drawing.Point(75, 38);
            this.txtReceiver.Name = "txtReceiver";
            this.txtReceiver.ReadOnly = true;
            this.txtReceiver.ShowWaterMark = false;
            this.txtReceiver.Size = new System.Drawing.Size(175, 21);
            this.txtReceiver.TabIndex = 3;
            this.txtReceiver.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtReceiver.WaterMarkText = "";
            // 
            // txttradeTime2
            // 
            this.txttradeTime2.Location = new System.Drawing.Point(75, 10);
            this.txttradeTime2.Name = "txttradeTime2";
            this.txttradeTime2.ReadOnly = true;
            this.txttradeTime2.ShowWaterMark = false;
            this.txttradeTime2.Size = new System.Drawing.Size(175, 21);
            this.txttradeTime2.TabIndex = 0;
            this.txttradeTime2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txttradeTime2.WaterMarkText = "";
            // 
            // myLabel23
            // 
            this.myLabel23.AutoSize = true;
            this.myLabel23.Location = new System.Drawing.Point(545, 41);
            this.myLabel23.Name = "myLabel23";
            this.myLabel23.ShowSuffix = false;
            this.myLabel23.Size = new System.Drawing.Size(41, 12);
            this.myLabel23.SuffixColor = System.Drawing.Color.Red;
            this.myLabel23.SuffixText = "";
            this.myLabel23.TabIndex = 33;
            this.myLabel23.Text = "邮  编";
            // 
            // myLabel21
            // 
            this.myLabel21.AutoSize = true;
            this.myLabel21.Location = new System.Drawing.Point(509, 13);
            this.myLabel21.Name = "myLabel21";
            this.myLabel21.ShowSuffix = false;
            this.myLabel21.Size = new System.Drawing.Size(77, 12);
            this.myLabel21.SuffixColor = System.Drawing.Color.Red;
            this.myLabel21.SuffixText = "";
            this.myLabel21.TabIndex = 31;
            this.myLabel21.Text = "确认收货时间";
            // 
            // myLabel19
            // 
            this.myLabel19.AutoSize = true;
            this.myLabel19.Location = new System.Drawing.Point(257, 40);
            this.myLabel19.Name = "myLabel19";
            this.myLabel19.ShowSuffix = false;
            this.myLabel19.Size = new System.Drawing.Size(65, 12);
            this.myLabel19.SuffixColor = System.Drawing.Color.Red;
            this.myLabel19.SuffixText = "";
            this.myLabel19.TabIndex = 29;
            this.myLabel19.Text = "收货人电话";
            // 
            // myLabel18
            // 
            this.myLabel18.AutoSize = true;
            this.myLabel18.Location = new System.Drawing.Point(269, 13);
            this.myLabel18.Name = "myLabel18";
            this.myLabel18.ShowSuffix = false;
            this.myLabel18.Size = new System.Drawing.Size(53, 12);
            this.myLabel18.SuffixColor = System.Drawing.Color.Red;
            this.myLabel18.SuffixText = "";
            this.myLabel18.TabIndex = 28;
            this.myLabel18.Text = "付款时间";
            // 
            // myLabel16
            // 
            this.myLabel16.AutoSize = true;
            this.myLabel16.Location = new System.Drawing.Point(16, 108);
            this.myLabel16.Name = "myLabel16";
            this.myLabel16.ShowSuffix = false;
            this.myLabel16.Size = new System.Drawing.Size(53, 12);
            this.myLabel16.SuffixColor = System.Drawing.Color.Red;
            this.myLabel16.SuffixText = "";
            this.myLabel16.TabIndex = 26;
            this.myLabel16.Text = "买家留言";
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.Location = new System.Drawing.Point(16, 70);
            this.myLabel15.Name = "myLabel15";
            this.myLabel15.ShowSuffix = false;
            this.myLabel15.Size = new System.Drawing.Size(53, 12);
            this.myLabel15.SuffixColor = System.Drawing.Color.Red;
            this.myLabel15.SuffixText = "";
            this.myLabel15.TabIndex = 25;
            this.myLabel15.Text = "收货地址";
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.Location = new System.Drawing.Point(16, 40);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.ShowSuffix = false;
            this.myLabel14.Size = new System.Drawing.Size(53, 12);
            this.myLabel14.SuffixColor = System.Drawing.Color.Red;
            this.myLabel14.SuffixText = "";
            this.myLabel14.TabIndex = 24;
            this.myLabel14.Text = "收 货 人";
            // 
            // tabDeliverInfo
            // 
            this.tabDeliverInfo.AutoScroll = true;
            this.tabDeliverInfo.Controls.Add(this.myPanel3);
            this.tabDeliverInfo.Location = new System.Drawing.Point(4, 21);
            this.tabDeliverInfo.Name = "tabDeliverInfo";
            this.tabDeliverInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabDeliverInfo.Size = new System.Drawing.Size(784, 292);
            this.tabDeliverInfo.TabIndex = 4;
            this.tabDeliverInfo.Text = "发货信息";
            this.tabDeliverInfo.UseVisualStyleBackColor = true;
            // 
            // myPanel3
            // 
            this.myPanel3.AutoScroll = true;
            this.myPanel3.Controls.Add(this.txtOtherCompanyName);
            this.myPanel3.Controls.Add(this.btnSave);
            this.myPanel3.Controls.Add(this.cmbShipWay);
            this.myPanel3.Controls.Add(this.cmbArriveTime);
            this.myPanel3.Controls.Add(this.cmbShipCompany);
            this.myPanel3.Controls.Add(this.btnSellerAddress);
            this.myPanel3.Controls.Add(this.btnBuyerAddress);
            this.myPanel3.Controls.Add(this.myLabel40);
            this.myPanel3.Controls.Add(this.txtTag);
            this.myPanel3.Controls.Add(this.txtBuyerCustom3);
            this.myPanel3.Controls.Add(this.myLabel33);
            this.myPanel3.Controls.Add(this.lnkShipTrack);
            this.myPanel3.Controls.Add(this.txtBuyerCustom2);
            this.myPanel3.Controls.Add(this.myLabel34);
            this.myPanel3.Controls.Add(this.txtShipNum);
            this.myPanel3.Controls.Add(this.txtBuyerCustom1);
            this.myPanel3.Controls.Add(this.myLabel29);
            this.myPanel3.Controls.Add(this.txtTruePrice);
            this.myPanel3.Controls.Add(this.txtSendTime);
            this.myPanel3.Controls.Add(this.txtSellerMessage);
            this.myPanel3.Controls.Add(this.txtBuyerAddress);
            this.myPanel3.Controls.Add(this.txtConsignerAddress);
            this.myPanel3.Controls.Add(this.myLabel37);
            this.myPanel3.Controls.Add(this.myLabel36);
            this.myPanel3.Controls.Add(this.myLabel35);
            this.myPanel3.Controls.Add(this.myLabel32);
            this.myPanel3.Controls.Add(this.myLabel31);
            this.myPanel3.Controls.Add(this.myLabel28);
            this.myPanel3.Controls.Add(this.myLabel27);
            this.myPanel3.Controls.Add(this.myLabel26);
            this.myPanel3.Controls.Add(this.myLabel25);
            this.myPanel3.Controls.Add(this.myLabel30);
            this.myPanel3.Location = new System.Drawing.Point(3, 5);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(762, 230);
            this.myPanel3.TabIndex = 26;
            // 
            // txtBuyerCustom3
            // 
            this.txtBuyerCustom3.Location = new System.Drawing.Point(598, 146);
            this.txtBuyerCustom3.MaxLength = 255;
            this.txtBuyerCustom3.Name = "txtBuyerCustom3";
            this.txtBuyerCustom3.ShowWaterMark = false;
            this.txtBuyerCustom3.Size = new System.Drawing.Size(159, 21);
            this.txtBuyerCustom3.TabIndex = 11;
            this.txtBuyerCustom3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerCustom3.WaterMarkText = "";
            // 
            // lnkShipTrack
            // 
            this.lnkShipTrack.AutoSize = true;
            this.lnkShipTrack.Location = new System.Drawing.Point(706, 36);
            this.lnkShipTrack.Name = "lnkShipTrack";
            this.lnkShipTrack.Size = new System.Drawing.Size(53, 12);
            this.lnkShipTrack.TabIndex = 45;
            this.lnkShipTrack.TabStop = true;
            this.lnkShipTrack.Text = "运单跟踪";
            this.lnkShipTrack.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkShipTrack_LinkClicked);
            // 
            // txtBuyerCustom2
            // 
            this.txtBuyerCustom2.Location = new System.Drawing.Point(329, 146);
            this.txtBuyerCustom2.MaxLength = 255;
            this.txtBuyerCustom2.Name = "txtBuyerCustom2";
            this.txtBuyerCustom2.ShowWaterMark = false;
            this.txtBuyerCustom2.Size = new System.Drawing.Size(171, 21);
            this.txtBuyerCustom2.TabIndex = 10;
            this.txtBuyerCustom2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerCustom2.WaterMarkText = "";
            // 
            // myLabel34
            // 
            this.myLabel34.AutoSize = true;
            this.myLabel34.Location = new System.Drawing.Point(270, 149);
            this.myLabel34.Name = "myLabel34";
            this.myLabel34.ShowSuffix = false;
            this.myLabel34.Size = new System.Drawing.Size(53, 12);
            this.myLabel34.SuffixColor = System.Drawing.Color.Red;
            this.myLabel34.SuffixText = "";
            this.myLabel34.TabIndex = 34;
            this.myLabel34.Text = "自定义_2";
            // 
            // txtShipNum
            // 
            this.txtShipNum.Location = new System.Drawing.Point(588, 30);
            this.txtShipNum.MaxLength = 255;
            this.txtShipNum.Name = "txtShipNum";
            this.txtShipNum.ShowWaterMark = false;
            this.txtShipNum.Size = new System.Drawing.Size(112, 21);
            this.txtShipNum.TabIndex = 5;
            this.txtShipNum.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShipNum.WaterMarkText = "";
            // 
            // txtBuyerCustom1
            // 
            this.txtBuyerCustom1.Location = new System.Drawing.Point(90, 147);
            this.txtBuyerCustom1.MaxLength = 255;
            this.txtBuyerCustom1.Name = "txtBuyerCustom1";
            this.txtBuyerCustom1.ShowWaterMark = false;
            this.txtBuyerCustom1.Size = new System.Drawing.Size(171, 21);
            this.txtBuyerCustom1.TabIndex = 9;
            this.txtBuyerCustom1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerCustom1.WaterMarkText = "";
            // 
            // myLabel29
            // 
            this.myLabel29.AutoSize = true;
            this.myLabel29.Location = new System.Drawing.Point(31, 150);
            this.myLabel29.Name = "myLabel29";
            this.myLabel29.ShowSuffix = false;
            this.myLabel29.Size = new System.Drawing.Size(53, 12);
            this.myLabel29.SuffixColor = System.Drawing.Color.Red;
            this.myLabel29.SuffixText = "";
            this.myLabel29.TabIndex = 30;
            this.myLabel29.Text = "自定义_1";
            // 
            // txtTruePrice
            // 
            this.txtTruePrice.Location = new System.Drawing.Point(588, 3);
            this.txtTruePrice.Name = "txtTruePrice";
            this.txtTruePrice.ShowWaterMark = false;
            this.txtTruePrice.Size = new System.Drawing.Size(112, 21);
            this.txtTruePrice.TabIndex = 3;
            this.txtTruePrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTruePrice.WaterMarkText = "";
            // 
            // txtSendTime
            // 
            this.txtSendTime.Location = new System.Drawing.Point(327, 5);
            this.txtSendTime.Name = "txtSendTime";
            this.txtSendTime.ReadOnly = true;
            this.txtSendTime.ShowWaterMark = false;
            this.txtSendTime.Size = new System.Drawing.Size(163, 21);
            this.txtSendTime.TabIndex = 1;
            this.txtSendTime.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSendTime.WaterMarkText = "";
            // 
            // txtSellerMessage
            // 
            this.txtSellerMessage.Location = new System.Drawing.Point(92, 118);
            this.txtSellerMessage.Name = "txtSellerMessage";
            this.txtSellerMessage.ShowWaterMark = false;
            this.txtSellerMessage.Size = new System.Drawing.Size(281, 21);
            this.txtSellerMessage.TabIndex = 8;
            this.txtSellerMessage.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSellerMessage.WaterMarkText = "";
            // 
            // txtBuyerAddress
            // 
            this.txtBuyerAddress.Location = new System.Drawing.Point(92, 59);
            this.txtBuyerAddress.Name = "txtBuyerAddress";
            this.txtBuyerAddress.ReadOnly = true;
            this.txtBuyerAddress.ShowWaterMark = false;
            this.txtBuyerAddress.Size = new System.Drawing.Size(578, 21);
            this.txtBuyerAddress.TabIndex = 6;
            this.txtBuyerAddress.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerAddress.WaterMarkText = "";
            // 
            // txtConsignerAddress
            // 
            this.txtConsignerAddress.Location = new System.Drawing.Point(92, 89);
            this.txtConsignerAddress.Name = "txtConsignerAddress";
            this.txtConsignerAddress.ReadOnly = true;
            this.txtConsignerAddress.ShowWaterMark = false;
            this.txtConsignerAddress.Size = new System.Drawing.Size(578, 21);
            this.txtConsignerAddress.TabIndex = 7;
            this.txtConsignerAddress.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtConsignerAddress.WaterMarkText = "";
            // 
            // myLabel37
            // 
            this.myLabel37.AutoSize = true;
            this.myLabel37.Location = new System.Drawing.Point(706, 8);
            this.myLabel37.Name = "myLabel37";
            this.myLabel37.ShowSuffix = false;
            this.myLabel37.Size = new System.Drawing.Size(17, 12);
            this.myLabel37.SuffixColor = System.Drawing.Color.Red;
            this.myLabel37.SuffixText = "";
            this.myLabel37.TabIndex = 37;
            this.myLabel37.Text = "元";
            // 
            // myLabel36
            // 
            this.myLabel36.AutoSize = true;
            this.myLabel36.Location = new System.Drawing.Point(531, 33);
            this.myLabel36.Name = "myLabel36";
            this.myLabel36.ShowSuffix = false;
            this.myLabel36.Size = new System.Drawing.Size(41, 12);
            this.myLabel36.SuffixColor = System.Drawing.Color.Red;
            this.myLabel36.SuffixText = "";
            this.myLabel36.TabIndex = 36;
            this.myLabel36.Text = "运单号";
            // 
            // myLabel35
            // 
            this.myLabel35.AutoSize = true;
            this.myLabel35.Location = new System.Drawing.Point(248, 35);
            this.myLabel35.Name = "myLabel35";
            this.myLabel35.ShowSuffix = false;
            this.myLabel35.Size = new System.Drawing.Size(77, 12);
            this.myLabel35.SuffixColor = System.Drawing.Color.Red;
            this.myLabel35.SuffixText = "";
            this.myLabel35.TabIndex = 35;
            this.myLabel35.Text = "预计到货时间";
            // 
            // myLabel32
            // 
            this.myLabel32.AutoSize = true;
            this.myLabel32.Location = new System.Drawing.Point(519, 8);
            this.myLabel32.Name = "myLabel32";
            this.myLabel32.ShowSuffix = false;
            this.myLabel32.Size = new System.Drawing.Size(53, 12);
            this.myLabel32.SuffixColor = System.Drawing.Color.Red;
            this.myLabel32.SuffixText = "";
            this.myLabel32.TabIndex = 32;
            this.myLabel32.Text = "实际运费";
            // 
            // myLabel31
            // 
            this.myLabel31.AutoSize = true;
            this.myLabel31.Location = new System.Drawing.Point(272, 8);
            this.myLabel31.Name = "myLabel31";
            this.myLabel31.ShowSuffix = false;
            this.myLabel31.Size = new System.Drawing.Size(53, 12);
            this.myLabel31.SuffixColor = System.Drawing.Color.Red;
            this.myLabel31.SuffixText = "";
            this.myLabel31.TabIndex = 31;
            this.myLabel31.Text = "发货时间";
            // 
            // myLabel28
            // 
            this.myLabel28.AutoSize = true;
            this.myLabel28.Location = new System.Drawing.Point(9, 92);
            this.myLabel28.Name = "myLabel28";
            this.myLabel28.ShowSuffix = false;
            this.myLabel28.Size = new System.Drawing.Size(77, 12);
            this.myLabel28.SuffixColor = System.Drawing.Color.Red;
            this.myLabel28.SuffixText = "";
            this.myLabel28.TabIndex = 29;
            this.myLabel28.Text = "卖家发货地址";
            // 
            // myLabel27
            // 
            this.myLabel27.AutoSize = true;
            this.myLabel27.Location = new System.Drawing.Point(9, 62);
            this.myLabel27.Name = "myLabel27";
            this.myLabel27.ShowSuffix = false;
            this.myLabel27.Size = new System.Drawing.Size(77, 12);
            this.myLabel27.SuffixColor = System.Drawing.Color.Red;
            this.myLabel27.SuffixText = "";
            this.myLabel27.TabIndex = 28;
            this.myLabel27.Text = "买家收货地址";
            // 
            // myLabel26
            // 
            this.myLabel26.AutoSize = true;
            this.myLabel26.Location = new System.Drawing.Point(33, 35);
            this.myLabel26.Name = "myLabel26";
            this.myLabel26.ShowSuffix = false;
            this.myLabel26.Size = new System.Drawing.Size(53, 12);
            this.myLabel26.SuffixColor = System.Drawing.Color.Red;
            this.myLabel26.SuffixText = "";
            this.myLabel26.TabIndex = 27;
            this.myLabel26.Text = "物流公司";
            // 
            // myLabel25
            // 
            this.myLabel25.AutoSize = true;
            this.myLabel25.Location = new System.Drawing.Point(33, 8);
            this.myLabel25.Name = "myLabel25";
            this.myLabel25.ShowSuffix = false;
            this.myLabel25.Size = new System.Drawing.Size(53, 12);
            this.myLabel25.SuffixColor = System.Drawing.Color.Red;
            this.myLabel25.SuffixText = "";
            this.myLabel25.TabIndex = 26;
            this.myLabel25.Text = "物流类型";
            // 
            // myLabel30
            // 
            this.myLabel30.AutoSize = true;
            this.myLabel30.Location = new System.Drawing.Point(9, 119);
            this.myLabel30.Name = "myLabel30";
            this.myLabel30.ShowSuffix = false;
            this.myLabel30.Size = new System.Drawing.Size(77, 12);
            this.myLabel30.SuffixColor = System.Drawing.Color.Red;
            this.myLabel30.SuffixText = "";
            this.myLabel30.TabIndex = 5;
            this.myLabel30.Text = "卖家发货附言";
            // 
            // txtOtherCompanyName
            // 
            this.txtOtherCompanyName.Location = new System.Drawing.Point(171, 30);
            this.txtOtherCompanyName.Name = "txtOtherCompanyName";
            this.txtOtherCompanyName.ShowWaterMark = false;
            this.txtOtherCompanyName.Size = new System.Drawing.Size(71, 21);
            this.txtOtherCompanyName.TabIndex = 53;
            this.txtOtherCompanyName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOtherCompanyName.WaterMarkText = "";
            // 
            // QQOrderDetailUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myTabDetail);
            this.Name = "QQOrderDetailUCL";
            this.Size = new System.Drawing.Size(792, 317);
            this.Load += new System.EventHandler(this.OrderDetailUCL_Load);
            this.myTabDetail.ResumeLayout(false);
            this.tabOrderBasicInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderProduct)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.tabBuyerInfo.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.tabDeliverInfo.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        public NetShop.Controls.MyButton btnSave;
        public NetShop.Controls.MyTextBox txtLeaveWord1;
        public NetShop.Controls.MyComboBox cmbShipWay;
        public NetShop.Controls.MyComboBox cmbArriveTime;
        public NetShop.Controls.MyComboBox cmbShipCompany;
        public NetShop.Controls.MyButton btnSellerAddress;
        public NetShop.Controls.MyLabel myLabel17;
        public NetShop.Controls.MyButton btnBuyerAddress;
        public NetShop.Controls.MyLabel myLabel40;
        public NetShop.Controls.MyTextBox txtTag;
        public NetShop.Controls.MyLabel myLabel33;
        public NetShop.Controls.MyTabControl myTabDetail;
        public System.Windows.Forms.TabPage tabOrderBasicInfo;
        public NetShop.Controls.MyDataGridView dgvOrderProduct;
        public NetShop.Controls.MyPanel myPanel1;
        public NetShop.Controls.MyTextBox txtActualPrice;
        public NetShop.Controls.MyTextBox txtTradeTime;
        public NetShop.Controls.MyTextBox txtMobile;
        public NetShop.Controls.MyTextBox txtState;
        public NetShop.Controls.MyTextBox txtShip;
        public NetShop.Controls.MyTextBox txtName;
        public NetShop.Controls.MyTextBox txtTotal;
        public NetShop.Controls.MyTextBox txtOrderCode;
        public NetShop.Controls.MyLabel myLabel12;
        public NetShop.Controls.MyLabel myLabel11;
        public NetShop.Controls.MyLabel myLabel10;
        public NetShop.Controls.MyLabel myLabel9;
        public NetShop.Controls.MyLabel myLabel8;
        public NetShop.Controls.MyLabel myLabel6;
        public NetShop.Controls.MyLabel myLabel4;
        public NetShop.Controls.MyLabel myLabel1;
        public System.Windows.Forms.TabPage tabBuyerInfo;
        public NetShop.Controls.MyPanel myPanel2;
        public NetShop.Controls.MyLabel myLabel13;
        public NetShop.Controls.MyTextBox txtZipCode;
        public NetShop.Controls.MyTextBox txtConfirmDate;
        public NetShop.Controls.MyTextBox txtBuyPhone;
        public NetShop.Controls.MyTextBox txtPayTime;
        public NetShop.Controls.MyTextBox txtLeaveWord;
        public NetShop.Controls.MyTextBox txtAddress;
        public NetShop.Controls.MyTextBox txtReceiver;
        public NetShop.Controls.MyTextBox txttradeTime2;
        public NetShop.Controls.MyLabel myLabel23;
        public NetShop.Controls.MyLabel myLabel21;
        public NetShop.Controls.MyLabel myLabel19;
        public NetShop.Controls.MyLabel myLabel18;
        public NetShop.Controls.MyLabel myLabel16;
        public NetShop.Controls.MyLabel myLabel15;
        public NetShop.Controls.MyLabel myLabel14;
        public System.Windows.Forms.TabPage tabDeliverInfo;
        public NetShop.Controls.MyPanel myPanel3;
        public NetShop.Controls.MyTextBox txtBuyerCustom3;
        public NetShop.Controls.MyLinkLabel lnkShipTrack;
        public NetShop.Controls.MyTextBox txtBuyerCustom2;
        public NetShop.Controls.MyLabel myLabel34;
        public NetShop.Controls.MyTextBox txtShipNum;
        public NetShop.Controls.MyTextBox txtBuyerCustom1;
        public NetShop.Controls.MyLabel myLabel29;
        public NetShop.Controls.MyTextBox txtTruePrice;
        public NetShop.Controls.MyTextBox txtSendTime;
        public NetShop.Controls.MyTextBox txtSellerMessage;
        public NetShop.Controls.MyTextBox txtBuyerAddress;
        public NetShop.Controls.MyTextBox txtConsignerAddress;
        public NetShop.Controls.MyLabel myLabel37;
        public NetShop.Controls.MyLabel myLabel36;
        public NetShop.Controls.MyLabel myLabel35;
        public NetShop.Controls.MyLabel myLabel32;
        public NetShop.Controls.MyLabel myLabel31;
        public NetShop.Controls.MyLabel myLabel28;
        public NetShop.Controls.MyLabel myLabel27;
        public NetShop.Controls.MyLabel myLabel26;
        public NetShop.Controls.MyLabel myLabel25;
        public NetShop.Controls.MyLabel myLabel30;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn proShortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn productSellProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn statename;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn nums;
        private System.Windows.Forms.DataGridViewTextBoxColumn adjustFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn bill_order_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn productOnlineKey1;
        public NetShop.Controls.MyTextBox txtOtherCompanyName;
    }
}
