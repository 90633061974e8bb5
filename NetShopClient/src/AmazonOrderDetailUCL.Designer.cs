namespace NetShop.Client
{
    partial class AmazonOrderDetailUCL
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
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.btnSave = new NetShop.Controls.MyButton();
            this.txtOtherCompany = new NetShop.Controls.MyTextBox();
            this.cmbShipWay = new NetShop.Controls.MyComboBox();
            this.cmbArriveTime = new NetShop.Controls.MyComboBox();
            this.cmbShipCompany = new NetShop.Controls.MyComboBox();
            this.btnSellerAddress = new NetShop.Controls.MyButton();
            this.btnBuyerAddress = new NetShop.Controls.MyButton();
            this.myLabel40 = new NetShop.Controls.MyLabel();
            this.txtTag = new NetShop.Controls.MyTextBox();
            this.txtShipUrl = new NetShop.Controls.MyTextBox();
            this.txtBuyerCustom3 = new NetShop.Controls.MyTextBox();
            this.myLabel33 = new NetShop.Controls.MyLabel();
            this.lnkShipTrack = new NetShop.Controls.MyLinkLabel();
            this.btnLook = new NetShop.Controls.MyButton();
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
            this.myLabel38 = new NetShop.Controls.MyLabel();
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
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.txtPayTime = new NetShop.Controls.MyTextBox();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.txtShippintType = new NetShop.Controls.MyTextBox();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.txtZipCode = new NetShop.Controls.MyTextBox();
            this.txtBuyPhone = new NetShop.Controls.MyTextBox();
            this.txtLeaveWord = new NetShop.Controls.MyTextBox();
            this.txtAddress = new NetShop.Controls.MyTextBox();
            this.txtReceiver = new NetShop.Controls.MyTextBox();
            this.myLabel23 = new NetShop.Controls.MyLabel();
            this.myLabel19 = new NetShop.Controls.MyLabel();
            this.myLabel16 = new NetShop.Controls.MyLabel();
            this.myLabel15 = new NetShop.Controls.MyLabel();
            this.myLabel14 = new NetShop.Controls.MyLabel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvOrderProduct = new NetShop.Controls.MyDataGridView();
            this.productSellProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bill_order_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productName = new System.Windows.Forms.DataGridViewLinkColumn();
            this.proShortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoiceRequirement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buyerSelectedInvoiceCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoiceTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoiceInformation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productOnlineKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adjustFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.txtShippingType = new NetShop.Controls.MyTextBox();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLinkLabel1 = new NetShop.Controls.MyLinkLabel();
            this.txtActualPrice = new NetShop.Controls.MyTextBox();
            this.txtTradeTime = new NetShop.Controls.MyTextBox();
            this.txtState = new NetShop.Controls.MyTextBox();
            this.txtShip = new NetShop.Controls.MyTextBox();
            this.txtTotal = new NetShop.Controls.MyTextBox();
            this.txtEmail = new NetShop.Controls.MyTextBox();
            this.txtNickName = new NetShop.Controls.MyTextBox();
            this.txtOrderCode = new NetShop.Controls.MyTextBox();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myTabControl1 = new NetShop.Controls.MyTabControl();
            this.tabPage3.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderProduct)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.myTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.myPanel3);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(784, 292);
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Text = "发货信息";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // myPanel3
            // 
            this.myPanel3.AutoScroll = true;
            this.myPanel3.Controls.Add(this.btnSave);
            this.myPanel3.Controls.Add(this.txtOtherCompany);
            this.myPanel3.Controls.Add(this.cmbShipWay);
            this.myPanel3.Controls.Add(this.cmbArriveTime);
            this.myPanel3.Controls.Add(this.cmbShipCompany);
            this.myPanel3.Controls.Add(this.btnSellerAddress);
            this.myPanel3.Controls.Add(this.btnBuyerAddress);
            this.myPanel3.Controls.Add(this.myLabel40);
            this.myPanel3.Controls.Add(this.txtTag);
            this.myPanel3.Controls.Add(this.txtShipUrl);
            this.myPanel3.Controls.Add(this.txtBuyerCustom3);
            this.myPanel3.Controls.Add(this.myLabel33);
            this.myPanel3.Controls.Add(this.lnkShipTrack);
            this.myPanel3.Controls.Add(this.btnLook);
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
            this.myPanel3.Controls.Add(this.myLabel38);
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
            this.myPanel3.Location = new System.Drawing.Point(0, 6);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(781, 201);
            this.myPanel3.TabIndex = 27;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(694, 169);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 28;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtOtherCompany
            // 
            this.txtOtherCompany.Location = new System.Drawing.Point(203, 29);
            this.txtOtherCompany.Name = "txtOtherCompany";
            this.txtOtherCompany.ShowWaterMark = false;
            this.txtOtherCompany.Size = new System.Drawing.Size(78, 21);
            this.txtOtherCompany.TabIndex = 53;
            this.txtOtherCompany.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOtherCompany.WaterMarkText = "";
            // 
            // cmbShipWay
            // 
            this.cmbShipWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShipWay.FormattingEnabled = true;
            this.cmbShipWay.Items.AddRange(new object[] {
            "自己联系物流",
            "无需物流"});
            this.cmbShipWay.Location = new System.Drawing.Point(92, 6);
            this.cmbShipWay.Name = "cmbShipWay";
            this.cmbShipWay.Size = new System.Drawing.Size(189, 20);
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
            this.cmbArriveTime.Location = new System.Drawing.Point(360, 30);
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
            this.cmbShipCompany.Size = new System.Drawing.Size(105, 20);
            this.cmbShipCompany.TabIndex = 50;
            this.cmbShipCompany.SelectedIndexChanged += new System.EventHandler(this.cmbShipCompany_SelectedIndexChanged);
            // 
            // btnSellerAddress
            // 
            this.btnSellerAddress.Location = new System.Drawing.Point(694, 89);
            this.btnSellerAddress.Name = "btnSellerAddress";
            this.btnSellerAddress.Size = new System.Drawing.Size(75, 23);
            this.btnSellerAddress.TabIndex = 49;
            this.btnSellerAddress.Text = "修改";
            this.btnSellerAddress.UseVisualStyleBackColor = true;
            this.btnSellerAddress.Click += new System.EventHandler(this.btnSellerAddress_Click);
            // 
            // btnBuyerAddress
            // 
            this.btnBuyerAddress.Location = new System.Drawing.Point(694, 57);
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
            this.myLabel40.Location = new System.Drawing.Point(414, 119);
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
            this.txtTag.Location = new System.Drawing.Point(449, 116);
            this.txtTag.MaxLength = 50;
            this.txtTag.Name = "txtTag";
            this.txtTag.ShowWaterMark = false;
            this.txtTag.Size = new System.Drawing.Size(320, 21);
            this.txtTag.TabIndex = 46;
            this.txtTag.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTag.WaterMarkText = "";
            // 
            // txtShipUrl
            // 
            this.txtShipUrl.Location = new System.Drawing.Point(90, 171);
            this.txtShipUrl.Name = "txtShipUrl";
            this.txtShipUrl.ReadOnly = true;
            this.txtShipUrl.ShowWaterMark = false;
            this.txtShipUrl.Size = new System.Drawing.Size(593, 21);
            this.txtShipUrl.TabIndex = 12;
            this.txtShipUrl.Visible = false;
            this.txtShipUrl.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShipUrl.WaterMarkText = "";
            // 
            // txtBuyerCustom3
            // 
            this.txtBuyerCustom3.Location = new System.Drawing.Point(598, 143);
            this.txtBuyerCustom3.MaxLength = 255;
            this.txtBuyerCustom3.Name = "txtBuyerCustom3";
            this.txtBuyerCustom3.ShowWaterMark = false;
            this.txtBuyerCustom3.Size = new System.Drawing.Size(169, 21);
            this.txtBuyerCustom3.TabIndex = 11;
            this.txtBuyerCustom3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerCustom3.WaterMarkText = "";
            // 
            // myLabel33
            // 
            this.myLabel33.AutoSize = true;
            this.myLabel33.Location = new System.Drawing.Point(505, 147);
            this.myLabel33.Name = "myLabel33";
            this.myLabel33.ShowSuffix = false;
            this.myLabel33.Size = new System.Drawing.Size(89, 12);
            this.myLabel33.SuffixColor = System.Drawing.Color.Red;
            this.myLabel33.SuffixText = "";
            this.myLabel33.TabIndex = 33;
            this.myLabel33.Text = "收件人自定义_3";
            // 
            // lnkShipTrack
            // 
            this.lnkShipTrack.AutoSize = true;
            this.lnkShipTrack.Location = new System.Drawing.Point(716, 36);
            this.lnkShipTrack.Name = "lnkShipTrack";
            this.lnkShipTrack.Size = new System.Drawing.Size(53, 12);
            this.lnkShipTrack.TabIndex = 45;
            this.lnkShipTrack.TabStop = true;
            this.lnkShipTrack.Text = "运单跟踪";
            this.lnkShipTrack.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkShipTrack_LinkClicked);
            // 
            // btnLook
            // 
            this.btnLook.Location = new System.Drawing.Point(692, 169);
            this.btnLook.Name = "btnLook";
            this.btnLook.Size = new System.Drawing.Size(75, 23);
            this.btnLook.TabIndex = 13;
            this.btnLook.Text = "浏览...";
            this.btnLook.UseVisualStyleBackColor = true;
            this.btnLook.Visible = false;
            this.btnLook.Click += new System.EventHandler(this.btnLook_Click);
            // 
            // txtBuyerCustom2
            // 
            this.txtBuyerCustom2.AcceptsTab = true;
            this.txtBuyerCustom2.Location = new System.Drawing.Point(365, 143);
            this.txtBuyerCustom2.MaxLength = 255;
            this.txtBuyerCustom2.Name = "txtBuyerCustom2";
            this.txtBuyerCustom2.ShowWaterMark = false;
            this.txtBuyerCustom2.Size = new System.Drawing.Size(135, 21);
            this.txtBuyerCustom2.TabIndex = 10;
            this.txtBuyerCustom2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerCustom2.WaterMarkText = "";
            // 
            // myLabel34
            // 
            this.myLabel34.AutoSize = true;
            this.myLabel34.Location = new System.Drawing.Point(270, 146);
            this.myLabel34.Name = "myLabel34";
            this.myLabel34.ShowSuffix = false;
            this.myLabel34.Size = new System.Drawing.Size(89, 12);
            this.myLabel34.SuffixColor = System.Drawing.Color.Red;
            this.myLabel34.SuffixText = "";
            this.myLabel34.TabIndex = 34;
            this.myLabel34.Text = "收件人自定义_2";
            // 
            // txtShipNum
            // 
            this.txtShipNum.Location = new System.Drawing.Point(598, 30);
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
            this.txtBuyerCustom1.Location = new System.Drawing.Point(90, 144);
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
            this.myLabel29.Location = new System.Drawing.Point(3, 147);
            this.myLabel29.Name = "myLabel29";
            this.myLabel29.ShowSuffix = false;
            this.myLabel29.Size = new System.Drawing.Size(89, 12);
            this.myLabel29.SuffixColor = System.Drawing.Color.Red;
            this.myLabel29.SuffixText = "";
            this.myLabel29.TabIndex = 30;
            this.myLabel29.Text = "收件人自定义_1";
            // 
            // txtTruePrice
            // 
            this.txtTruePrice.Location = new System.Drawing.Point(598, 3);
            this.txtTruePrice.Name = "txtTruePrice";
            this.txtTruePrice.ShowWaterMark = false;
            this.txtTruePrice.Size = new System.Drawing.Size(112, 21);
            this.txtTruePrice.TabIndex = 3;
            this.txtTruePrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTruePrice.WaterMarkText = "";
            // 
            // txtSendTime
            // 
            this.txtSendTime.Location = new System.Drawing.Point(360, 5);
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
            this.txtSellerMessage.Size = new System.Drawing.Size(299, 21);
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
            this.txtBuyerAddress.Size = new System.Drawing.Size(596, 21);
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
            this.txtConsignerAddress.Size = new System.Drawing.Size(596, 21);
            this.txtConsignerAddress.TabIndex = 7;
            this.txtConsignerAddress.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtConsignerAddress.WaterMarkText = "";
            // 
            // myLabel38
            // 
            this.myLabel38.AutoSize = true;
            this.myLabel38.Location = new System.Drawing.Point(7, 174);
            this.myLabel38.Name = "myLabel38";
            this.myLabel38.ShowSuffix = false;
            this.myLabel38.Size = new System.Drawing.Size(77, 12);
            this.myLabel38.SuffixColor = System.Drawing.Color.Red;
            this.myLabel38.SuffixText = "";
            this.myLabel38.TabIndex = 38;
            this.myLabel38.Text = "快递单复印件";
            this.myLabel38.Visible = false;
            // 
            // myLabel37
            // 
            this.myLabel37.AutoSize = true;
            this.myLabel37.Location = new System.Drawing.Point(716, 8);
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
            this.myLabel36.Location = new System.Drawing.Point(541, 33);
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
            this.myLabel35.Location = new System.Drawing.Point(281, 35);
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
            this.myLabel32.Location = new System.Drawing.Point(529, 8);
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
            this.myLabel31.Location = new System.Drawing.Point(305, 8);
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
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.myPanel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(784, 292);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "买家购买信息";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // myPanel2
            // 
            this.myPanel2.AutoScroll = true;
            this.myPanel2.Controls.Add(this.txtPayTime);
            this.myPanel2.Controls.Add(this.myLabel7);
            this.myPanel2.Controls.Add(this.txtShippintType);
            this.myPanel2.Controls.Add(this.myLabel6);
            this.myPanel2.Controls.Add(this.txtZipCode);
            this.myPanel2.Controls.Add(this.txtBuyPhone);
            this.myPanel2.Controls.Add(this.txtLeaveWord);
            this.myPanel2.Controls.Add(this.txtAddress);
            this.myPanel2.Controls.Add(this.txtReceiver);
            this.myPanel2.Controls.Add(this.myLabel23);
            this.myPanel2.Controls.Add(this.myLabel19);
            this.myPanel2.Controls.Add(this.myLabel16);
            this.myPanel2.Controls.Add(this.myLabel15);
            this.myPanel2.Controls.Add(this.myLabel14);
            this.myPanel2.Location = new System.Drawing.Point(3, 0);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(775, 150);
            this.myPanel2.TabIndex = 24;
            // 
            // txtPayTime
            // 
            this.txtPayTime.Location = new System.Drawing.Point(313, 8);
            this.txtPayTime.Name = "txtPayTime";
            this.txtPayTime.ReadOnly = true;
            this.txtPayTime.ShowWaterMark = false;
            this.txtPayTime.Size = new System.Drawing.Size(180, 21);
            this.txtPayTime.TabIndex = 37;
            this.txtPayTime.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPayTime.WaterMarkText = "";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(254, 11);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(53, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 36;
            this.myLabel7.Text = "付款时间";
            // 
            // txtShippintType
            // 
            this.txtShippintType.Location = new System.Drawing.Point(569, 8);
            this.txtShippintType.Name = "txtShippintType";
            this.txtShippintType.ReadOnly = true;
            this.txtShippintType.ShowWaterMark = false;
            this.txtShippintType.Size = new System.Drawing.Size(197, 21);
            this.txtShippintType.TabIndex = 35;
            this.txtShippintType.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShippintType.WaterMarkText = "";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(510, 13);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(53, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 34;
            this.myLabel6.Text = "配送服务";
            // 
            // txtZipCode
            // 
            this.txtZipCode.Location = new System.Drawing.Point(313, 37);
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.ReadOnly = true;
            this.txtZipCode.ShowWaterMark = false;
            this.txtZipCode.Size = new System.Drawing.Size(180, 21);
            this.txtZipCode.TabIndex = 7;
            this.txtZipCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtZipCode.WaterMarkText = "";
            // 
            // txtBuyPhone
            // 
            this.txtBuyPhone.Location = new System.Drawing.Point(75, 37);
            this.txtBuyPhone.Name = "txtBuyPhone";
            this.txtBuyPhone.ReadOnly = true;
            this.txtBuyPhone.ShowWaterMark = false;
            this.txtBuyPhone.Size = new System.Drawing.Size(175, 21);
            this.txtBuyPhone.TabIndex = 4;
            this.txtBuyPhone.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyPhone.WaterMarkText = "";
            // 
            // txtLeaveWord
            // 
            this.txtLeaveWord.Location = new System.Drawing.Point(73, 96);
            this.txtLeaveWord.Multiline = true;
            this.txtLeaveWord.Name = "txtLeaveWord";
            this.txtLeaveWord.ReadOnly = true;
            this.txtLeaveWord.ShowWaterMark = false;
            this.txtLeaveWord.Size = new System.Drawing.Size(693, 46);
            this.txtLeaveWord.TabIndex = 8;
            this.txtLeaveWord.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLeaveWord.WaterMarkText = "";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(75, 63);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.ShowWaterMark = false;
            this.txtAddress.Size = new System.Drawing.Size(691, 21);
            this.txtAddress.TabIndex = 6;
            this.txtAddress.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtAddress.WaterMarkText = "";
            // 
            // txtReceiver
            // 
            this.txtReceiver.Location = new System.Drawing.Point(75, 8);
            this.txtReceiver.Name = "txtReceiver";
            this.txtReceiver.ReadOnly = true;
            this.txtReceiver.ShowWaterMark = false;
            this.txtReceiver.Size = new System.Drawing.Size(175, 21);
            this.txtReceiver.TabIndex = 3;
            this.txtReceiver.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtReceiver.WaterMarkText = "";
            // 
            // myLabel23
            // 
            this.myLabel23.AutoSize = true;
            this.myLabel23.Location = new System.Drawing.Point(263, 41);
            this.myLabel23.Name = "myLabel23";
            this.myLabel23.ShowSuffix = false;
            this.myLabel23.Size = new System.Drawing.Size(41, 12);
            this.myLabel23.SuffixColor = System.Drawing.Color.Red;
            this.myLabel23.SuffixText = "";
            this.myLabel23.TabIndex = 33;
            this.myLabel23.Text = "邮  编";
            // 
            // myLabel19
            // 
            this.myLabel19.AutoSize = true;
            this.myLabel19.Location = new System.Drawing.Point(16, 40);
            this.myLabel19.Name = "myLabel19";
            this.myLabel19.ShowSuffix = false;
            this.myLabel19.Size = new System.Drawing.Size(53, 12);
            this.myLabel19.SuffixColor = System.Drawing.Color.Red;
            this.myLabel19.SuffixText = "";
            this.myLabel19.TabIndex = 29;
            this.myLabel19.Text = "联系电话";
            // 
            // myLabel16
            // 
            this.myLabel16.AutoSize = true;
            this.myLabel16.Location = new System.Drawing.Point(16, 96);
            this.myLabel16.Name = "myLabel16";
            this.myLabel16.ShowSuffix = false;
            this.myLabel16.Size = new System.Drawing.Size(53, 12);
            this.myLabel16.SuffixColor = System.Drawing.Color.Red;
            this.myLabel16.SuffixText = "";
            this.myLabel16.TabIndex = 26;
            this.myLabel16.Text = "发货附言";
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.Location = new System.Drawing.Point(16, 66);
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
            this.myLabel14.Location = new System.Drawing.Point(28, 11);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.ShowSuffix = false;
            this.myLabel14.Size = new System.Drawing.Size(41, 12);
            this.myLabel14.SuffixColor = System.Drawing.Color.Red;
            this.myLabel14.SuffixText = "";
            this.myLabel14.TabIndex = 24;
            this.myLabel14.Text = "收货人";
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.dgvOrderProduct);
            this.tabPage1.Controls.Add(this.myPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(784, 292);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "订单基本信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvOrderProduct
            // 
            this.dgvOrderProduct.AllowUserToAddRows = false;
            this.dgvOrderProduct.AllowUserToDeleteRows = false;
            this.dgvOrderProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOrderProduct.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrderProduct.BorderStyle = System.Windows.Forms.BorderStyle.None;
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
            this.productSellProperty,
            this.bill_order_id,
            this.id,
            this.productName,
            this.proShortName,
            this.invoiceRequirement,
            this.buyerSelectedInvoiceCategory,
            this.invoiceTitle,
            this.invoiceInformation,
            this.productOnlineKey,
            this.proCode,
            this.price,
            this.nums,
            this.adjustFee,
            this.totalPrice});
            this.dgvOrderProduct.Location = new System.Drawing.Point(0, 96);
            this.dgvOrderProduct.Name = "dgvOrderProduct";
            this.dgvOrderProduct.RowHeadersVisible = false;
            this.dgvOrderProduct.RowHeadersWidth = 18;
            this.dgvOrderProduct.RowTemplate.Height = 20;
            this.dgvOrderProduct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderProduct.Size = new System.Drawing.Size(780, 189);
            this.dgvOrderProduct.TabIndex = 1;
            this.dgvOrderProduct.TabStop = false;
            this.dgvOrderProduct.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderProduct_CellEndEdit);
            this.dgvOrderProduct.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderProduct_CellClick);
            this.dgvOrderProduct.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderProduct_CellContentClick);
            // 
            // productSellProperty
            // 
            this.productSellProperty.DataPropertyName = "productSellProperty";
            this.productSellProperty.HeaderText = "订单商品编号";
            this.productSellProperty.Name = "productSellProperty";
            this.productSellProperty.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.productSellProperty.Width = 120;
            // 
            // bill_order_id
            // 
            this.bill_order_id.DataPropertyName = "bill_order_id";
            this.bill_order_id.HeaderText = "bill_order_id";
            this.bill_order_id.Name = "bill_order_id";
            this.bill_order_id.Visible = false;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // productName
            // 
            this.productName.ActiveLinkColor = System.Drawing.Color.Blue;
            this.productName.DataPropertyName = "productName";
            this.productName.HeaderText = "商品名称";
            this.productName.Name = "productName";
            this.productName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.productName.Width = 194;
            // 
            // proShortName
            // 
            this.proShortName.DataPropertyName = "shorttitle";
            this.proShortName.HeaderText = "商品简称(可输入,用于快递单打印)";
            this.proShortName.MaxInputLength = 30;
            this.proShortName.Name = "proShortName";
            this.proShortName.Width = 200;
            // 
            // invoiceRequirement
            // 
            this.invoiceRequirement.DataPropertyName = "invoiceRequirement";
            this.invoiceRequirement.HeaderText = "发票要求";
            this.invoiceRequirement.Name = "invoiceRequirement";
            // 
            // buyerSelectedInvoiceCategory
            // 
            this.buyerSelectedInvoiceCategory.DataPropertyName = "buyerSelectedInvoiceCategory";
            this.buyerSelectedInvoiceCategory.HeaderText = "发票分类";
            this.buyerSelectedInvoiceCategory.Name = "buyerSelectedInvoiceCategory";
            // 
            // invoiceTitle
            // 
            this.invoiceTitle.DataPropertyName = "invoiceTitle";
            this.invoiceTitle.HeaderText = "发票抬头";
            this.invoiceTitle.MaxInputLength = 100;
            this.invoiceTitle.Name = "invoiceTitle";
            // 
            // invoiceInformation
            // 
            this.invoiceInformation.DataPropertyName = "invoiceInformation";
            this.invoiceInformation.HeaderText = "发票信息";
            this.invoiceInformation.Name = "invoiceInformation";
            // 
            // productOnlineKey
            // 
            this.productOnlineKey.DataPropertyName = "productOnlineKey";
            this.productOnlineKey.HeaderText = "商品ASIN";
            this.productOnlineKey.Name = "productOnlineKey";
            this.productOnlineKey.Width = 120;
            // 
            // proCode
            // 
            this.proCode.DataPropertyName = "skuOuterCode";
            this.proCode.HeaderText = "商品SKU";
            this.proCode.Name = "proCode";
            // 
            // price
            // 
            this.price.DataPropertyName = "price";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = null;
            this.price.DefaultCellStyle = dataGridViewCellStyle2;
            this.price.HeaderText = "单价(元)";
            this.price.Name = "price";
            this.price.Width = 85;
            // 
            // nums
            // 
            this.nums.DataPropertyName = "nums";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.nums.DefaultCellStyle = dataGridViewCellStyle3;
            this.nums.HeaderText = "数量";
            this.nums.Name = "nums";
            this.nums.Width = 80;
            // 
            // adjustFee
            // 
            this.adjustFee.DataPropertyName = "adjustFee";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = null;
            this.adjustFee.DefaultCellStyle = dataGridViewCellStyle4;
            this.adjustFee.HeaderText = "运费";
            this.adjustFee.Name = "adjustFee";
            // 
            // totalPrice
            // 
            this.totalPrice.DataPropertyName = "totalPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = null;
            this.totalPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.totalPrice.HeaderText = "小计(元)";
            this.totalPrice.Name = "totalPrice";
            this.totalPrice.Width = 80;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.txtShippingType);
            this.myPanel1.Controls.Add(this.myLabel5);
            this.myPanel1.Controls.Add(this.myLinkLabel1);
            this.myPanel1.Controls.Add(this.txtActualPrice);
            this.myPanel1.Controls.Add(this.txtTradeTime);
            this.myPanel1.Controls.Add(this.txtState);
            this.myPanel1.Controls.Add(this.txtShip);
            this.myPanel1.Controls.Add(this.txtTotal);
            this.myPanel1.Controls.Add(this.txtEmail);
            this.myPanel1.Controls.Add(this.txtNickName);
            this.myPanel1.Controls.Add(this.txtOrderCode);
            this.myPanel1.Controls.Add(this.myLabel12);
            this.myPanel1.Controls.Add(this.myLabel11);
            this.myPanel1.Controls.Add(this.myLabel9);
            this.myPanel1.Controls.Add(this.myLabel8);
            this.myPanel1.Controls.Add(this.myLabel4);
            this.myPanel1.Controls.Add(this.myLabel3);
            this.myPanel1.Controls.Add(this.myLabel2);
            this.myPanel1.Controls.Add(this.myLabel1);
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(780, 90);
            this.myPanel1.TabIndex = 0;
            // 
            // txtShippingType
            // 
            this.txtShippingType.BackColor = System.Drawing.SystemColors.Control;
            this.txtShippingType.Location = new System.Drawing.Point(625, 4);
            this.txtShippingType.Name = "txtShippingType";
            this.txtShippingType.ReadOnly = true;
            this.txtShippingType.ShowWaterMark = false;
            this.txtShippingType.Size = new System.Drawing.Size(145, 21);
            this.txtShippingType.TabIndex = 29;
            this.txtShippingType.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShippingType.WaterMarkText = "";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(563, 8);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(53, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 4;
            this.myLabel5.Text = "配送渠道";
            // 
            // myLinkLabel1
            // 
            this.myLinkLabel1.AutoSize = true;
            this.myLinkLabel1.Location = new System.Drawing.Point(481, 7);
            this.myLinkLabel1.Name = "myLinkLabel1";
            this.myLinkLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLinkLabel1.TabIndex = 28;
            this.myLinkLabel1.TabStop = true;
            this.myLinkLabel1.Text = "联系买家";
            this.myLinkLabel1.Click += new System.EventHandler(this.myLinkLabel1_Click);
            // 
            // txtActualPrice
            // 
            this.txtActualPrice.Location = new System.Drawing.Point(624, 59);
            this.txtActualPrice.Name = "txtActualPrice";
            this.txtActualPrice.ReadOnly = true;
            this.txtActualPrice.ShowWaterMark = false;
            this.txtActualPrice.Size = new System.Drawing.Size(146, 21);
            this.txtActualPrice.TabIndex = 12;
            this.txtActualPrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtActualPrice.WaterMarkText = "";
            // 
            // txtTradeTime
            // 
            this.txtTradeTime.Location = new System.Drawing.Point(353, 31);
            this.txtTradeTime.Name = "txtTradeTime";
            this.txtTradeTime.ReadOnly = true;
            this.txtTradeTime.ShowWaterMark = false;
            this.txtTradeTime.Size = new System.Drawing.Size(181, 21);
            this.txtTradeTime.TabIndex = 6;
            this.txtTradeTime.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTradeTime.WaterMarkText = "";
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(65, 32);
            this.txtState.Name = "txtState";
            this.txtState.ReadOnly = true;
            this.txtState.ShowWaterMark = false;
            this.txtState.Size = new System.Drawing.Size(197, 21);
            this.txtState.TabIndex = 2;
            this.txtState.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtState.WaterMarkText = "";
            // 
            // txtShip
            // 
            this.txtShip.Location = new System.Drawing.Point(65, 61);
            this.txtShip.Name = "txtShip";
            this.txtShip.ReadOnly = true;
            this.txtShip.ShowWaterMark = false;
            this.txtShip.Size = new System.Drawing.Size(197, 21);
            this.txtShip.TabIndex = 5;
            this.txtShip.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShip.WaterMarkText = "";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(353, 60);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.ShowWaterMark = false;
            this.txtTotal.Size = new System.Drawing.Size(181, 21);
            this.txtTotal.TabIndex = 8;
            this.txtTotal.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTotal.WaterMarkText = "";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(624, 30);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.ShowWaterMark = false;
            this.txtEmail.Size = new System.Drawing.Size(146, 21);
            this.txtEmail.TabIndex = 11;
            this.txtEmail.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtEmail.WaterMarkText = "";
            // 
            // txtNickName
            // 
            this.txtNickName.Location = new System.Drawing.Point(353, 4);
            this.txtNickName.Name = "txtNickName";
            this.txtNickName.ReadOnly = true;
            this.txtNickName.ShowWaterMark = false;
            this.txtNickName.Size = new System.Drawing.Size(122, 21);
            this.txtNickName.TabIndex = 1;
            this.txtNickName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNickName.WaterMarkText = "";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(65, 5);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.ReadOnly = true;
            this.txtOrderCode.ShowWaterMark = false;
            this.txtOrderCode.Size = new System.Drawing.Size(197, 21);
            this.txtOrderCode.TabIndex = 0;
            this.txtOrderCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOrderCode.WaterMarkText = "";
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Location = new System.Drawing.Point(553, 63);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(65, 12);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 11;
            this.myLabel12.Text = "实收价(元)";
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Location = new System.Drawing.Point(294, 37);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(53, 12);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 10;
            this.myLabel11.Text = "下单时间";
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Location = new System.Drawing.Point(6, 35);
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
            this.myLabel8.Location = new System.Drawing.Point(6, 63);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(53, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 7;
            this.myLabel8.Text = "运费(元)";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(270, 64);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(77, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 3;
            this.myLabel4.Text = "商品总价(元)";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(563, 35);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 2;
            this.myLabel3.Text = "买家邮箱";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(294, 8);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "买家昵称";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(6, 8);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "订单编号";
            // 
            // myTabControl1
            // 
            this.myTabControl1.Controls.Add(this.tabPage1);
            this.myTabControl1.Controls.Add(this.tabPage2);
            this.myTabControl1.Controls.Add(this.tabPage3);
            this.myTabControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.myTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myTabControl1.Location = new System.Drawing.Point(0, 0);
            this.myTabControl1.Name = "myTabControl1";
            this.myTabControl1.SelectedIndex = 0;
            this.myTabControl1.Size = new System.Drawing.Size(792, 317);
            this.myTabControl1.TabIndex = 3;
            // 
            // AmazonOrderDetailUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.myTabControl1);
            this.Name = "AmazonOrderDetailUCL";
            this.Size = new System.Drawing.Size(792, 317);
            this.tabPage3.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderProduct)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage2;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyTextBox txtZipCode;
        private NetShop.Controls.MyTextBox txtBuyPhone;
        private NetShop.Controls.MyTextBox txtLeaveWord;
        private NetShop.Controls.MyTextBox txtAddress;
        private NetShop.Controls.MyTextBox txtReceiver;
        private NetShop.Controls.MyLabel myLabel23;
        private NetShop.Controls.MyLabel myLabel19;
        private NetShop.Controls.MyLabel myLabel16;
        private NetShop.Controls.MyLabel myLabel15;
        private NetShop.Controls.MyLabel myLabel14;
        private System.Windows.Forms.TabPage tabPage1;
        private NetShop.Controls.MyDataGridView dgvOrderProduct;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyTextBox txtActualPrice;
        private NetShop.Controls.MyTextBox txtTradeTime;
        private NetShop.Controls.MyTextBox txtState;
        private NetShop.Controls.MyTextBox txtShip;
        private NetShop.Controls.MyTextBox txtTotal;
        private NetShop.Controls.MyTextBox txtEmail;
        private NetShop.Controls.MyTextBox txtNickName;
        private NetShop.Controls.MyTextBox txtOrderCode;
        private NetShop.Controls.MyLabel myLabel12;
        private NetShop.Controls.MyLabel myLabel11;
        private NetShop.Controls.MyLabel myLabel9;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTabControl myTabControl1;
        private NetShop.Controls.MyLinkLabel myLinkLabel1;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyTextBox txtShippingType;
        private NetShop.Controls.MyPanel myPanel3;
        private NetShop.Controls.MyComboBox cmbShipWay;
        private NetShop.Controls.MyComboBox cmbArriveTime;
        private NetShop.Controls.MyComboBox cmbShipCompany;
        private NetShop.Controls.MyButton btnSellerAddress;
        private NetShop.Controls.MyButton btnBuyerAddress;
        private NetShop.Controls.MyLabel myLabel40;
        private NetShop.Controls.MyTextBox txtTag;
        private NetShop.Controls.MyTextBox txtShipUrl;
        private NetShop.Controls.MyTextBox txtBuyerCustom3;
        private NetShop.Controls.MyLabel myLabel33;
        private NetShop.Controls.MyLinkLabel lnkShipTrack;
        private NetShop.Controls.MyButton btnLook;
        private NetShop.Controls.MyTextBox txtBuyerCustom2;
        private NetShop.Controls.MyLabel myLabel34;
        private NetShop.Controls.MyTextBox txtShipNum;
        private NetShop.Controls.MyTextBox txtBuyerCustom1;
        private NetShop.Controls.MyLabel myLabel29;
        private NetShop.Controls.MyTextBox txtTruePrice;
        private NetShop.Controls.MyTextBox txtSendTime;
        private NetShop.Controls.MyTextBox txtSellerMessage;
        private NetShop.Controls.MyTextBox txtBuyerAddress;
        private NetShop.Controls.MyTextBox txtConsignerAddress;
        private NetShop.Controls.MyLabel myLabel38;
        private NetShop.Controls.MyLabel myLabel37;
        private NetShop.Controls.MyLabel myLabel36;
        private NetShop.Controls.MyLabel myLabel35;
        private NetShop.Controls.MyLabel myLabel32;
        private NetShop.Controls.MyLabel myLabel31;
        private NetShop.Controls.MyLabel myLabel28;
        private NetShop.Controls.MyLabel myLabel27;
        private NetShop.Controls.MyLabel myLabel26;
        private NetShop.Controls.MyLabel myLabel25;
        private NetShop.Controls.MyLabel myLabel30;
        private NetShop.Controls.MyButton btnSave;
        private NetShop.Controls.MyTextBox txtOtherCompany;
        private NetShop.Controls.MyTextBox txtShippintType;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyTextBox txtPayTime;
        private NetShop.Controls.MyLabel myLabel7;
        private System.Windows.Forms.DataGridViewTextBoxColumn productSellProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn bill_order_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewLinkColumn productName;
        private System.Windows.Forms.DataGridViewTextBoxColumn proShortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoiceRequirement;
        private System.Windows.Forms.DataGridViewTextBoxColumn buyerSelectedInvoiceCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoiceTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoiceInformation;
        private System.Windows.Forms.DataGridViewTextBoxColumn productOnlineKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn proCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn nums;
        private System.Windows.Forms.DataGridViewTextBoxColumn adjustFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalPrice;
    }
}
