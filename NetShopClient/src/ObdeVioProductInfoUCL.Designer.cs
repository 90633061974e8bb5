namespace NetShop.Client
{
    partial class ObdeVioProductInfoUCL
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.qqDetailEdit = new Renrafen.Tool.RalsavelToQQ.View.Editorhtml.QQDetailEditor();
            this.tabItem = new NetShop.Controls.MyTabControl();
            this.tabBaseDetail = new System.Windows.Forms.TabPage();
            this.mySplitContainer1 = new NetShop.Controls.MySplitContainer();
            this.groupItemDetail = new NetShop.Controls.MyGroupBox();
            this.btnPicManmger = new NetShop.Controls.MyButton();
            this.btnSetSellerSort = new NetShop.Controls.MyButton();
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.chkCanNotReturned = new NetShop.Controls.MyCheckBox();
            this.chkVatInvoiceFlag = new NetShop.Controls.MyCheckBox();
            this.chkPlainInvoiceFlag = new NetShop.Controls.MyCheckBox();
            this.txtSellerSort = new NetShop.Controls.MyTextBox();
            this.txtBuyLimit = new NetShop.Controls.MyTextBox();
            this.txtWeight = new NetShop.Controls.MyTextBox();
            this.txtBarCode = new NetShop.Controls.MyTextBox();
            this.txtLocalCode = new NetShop.Controls.MyTextBox();
            this.txtProducerBarCode = new NetShop.Controls.MyTextBox();
            this.txtMarketPrice = new NetShop.Controls.MyTextBox();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.lblCode = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.lblMarketPrice = new NetShop.Controls.MyLabel();
            this.txtTitle = new NetShop.Controls.MyTextBox();
            this.lblPrdName = new NetShop.Controls.MyLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblLoading = new NetShop.Controls.MyLabel();
            this.wbProperty = new System.Windows.Forms.WebBrowser();
            this.tabStockInfo = new System.Windows.Forms.TabPage();
            this.lblAddNewSku = new NetShop.Controls.MyLinkLabel();
            this.myButton1 = new NetShop.Controls.MyButton();
            this.btnAddStock = new NetShop.Controls.MyButton();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.btnStockEstimateDispatch = new NetShop.Controls.MyButton();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.btnStockLocalCode = new NetShop.Controls.MyButton();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.btnPrice = new NetShop.Controls.MyButton();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.btnStockCount = new NetShop.Controls.MyButton();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.btnStockSaleState = new NetShop.Controls.MyButton();
            this.dgvStock = new System.Windows.Forms.DataGridView();
            this.tabPictures = new System.Windows.Forms.TabPage();
            this.myGroupBox3 = new NetShop.Controls.MyGroupBox();
            this.flpPic = new NetShop.Controls.MyFlowLayoutPanel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.btnAddIntelnetPic = new NetShop.Controls.MyButton();
            this.btnAddLocalPic = new NetShop.Controls.MyButton();
            this.tabDetail = new System.Windows.Forms.TabPage();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.txtSkuid = new NetShop.Controls.MyTextBox();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.tabItem.SuspendLayout();
            this.tabBaseDetail.SuspendLayout();
            this.mySplitContainer1.Panel1.SuspendLayout();
            this.mySplitContainer1.Panel2.SuspendLayout();
            this.mySplitContainer1.SuspendLayout();
            this.groupItemDetail.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabStockInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStock)).BeginInit();
            this.tabPictures.SuspendLayout();
            this.myGroupBox3.SuspendLayout();
            this.tabDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // qqDetailEdit
            // 
            this.qqDetailEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qqDetailEdit.Location = new System.Drawing.Point(3, 3);
            this.qqDetailEdit.Name = "qqDetailEdit";
            this.qqDetailEdit.Size = new System.Drawing.Size(786, 299);
            this.qqDetailEdit.SkuComment = "";
            this.qqDetailEdit.SkuDetail = "";
            this.qqDetailEdit.SkuNotice = "";
            this.qqDetailEdit.SkuPackage = "";
            this.qqDetailEdit.SkuPerformance = "";
            this.qqDetailEdit.SkuRepair = "";
            this.qqDetailEdit.SkuUse = "";
            this.qqDetailEdit.TabIndex = 0;
            // 
            // tabItem
            // 
            this.tabItem.Controls.Add(this.tabBaseDetail);
            this.tabItem.Controls.Add(this.tabStockInfo);
            this.tabItem.Controls.Add(this.tabPictures);
            this.tabItem.Controls.Add(this.tabDetail);
            this.tabItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabItem.Location = new System.Drawing.Point(0, 0);
            this.tabItem.Name = "tabItem";
            this.tabItem.SelectedIndex = 0;
            this.tabItem.Size = new System.Drawing.Size(800, 330);
            this.tabItem.TabIndex = 0;
            // 
            // tabBaseDetail
            // 
            this.tabBaseDetail.Controls.Add(this.mySplitContainer1);
            this.tabBaseDetail.Location = new System.Drawing.Point(4, 21);
            this.tabBaseDetail.Name = "tabBaseDetail";
            this.tabBaseDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabBaseDetail.Size = new System.Drawing.Size(792, 305);
            this.tabBaseDetail.TabIndex = 0;
            this.tabBaseDetail.Text = "基本信息";
            this.tabBaseDetail.UseVisualStyleBackColor = true;
            // 
            // mySplitContainer1
            // 
            this.mySplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mySplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mySplitContainer1.Location = new System.Drawing.Point(3, 3);
            this.mySplitContainer1.Name = "mySplitContainer1";
            // 
            // mySplitContainer1.Panel1
            // 
            this.mySplitContainer1.Panel1.Controls.Add(this.groupItemDetail);
            // 
            // mySplitContainer1.Panel2
            // 
            this.mySplitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.mySplitContainer1.Size = new System.Drawing.Size(786, 299);
            this.mySplitContainer1.SplitterDistance = 455;
            this.mySplitContainer1.TabIndex = 0;
            // 
            // groupItemDetail
            // 
            this.groupItemDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupItemDetail.Controls.Add(this.txtSkuid);
            this.groupItemDetail.Controls.Add(this.myLabel12);
            this.groupItemDetail.Controls.Add(this.btnPicManmger);
            this.groupItemDetail.Controls.Add(this.btnSetSellerSort);
            this.groupItemDetail.Controls.Add(this.myGroupBox2);
            this.groupItemDetail.Controls.Add(this.txtSellerSort);
            this.groupItemDetail.Controls.Add(this.txtBuyLimit);
            this.groupItemDetail.Controls.Add(this.txtWeight);
            this.groupItemDetail.Controls.Add(this.txtBarCode);
            this.groupItemDetail.Controls.Add(this.txtLocalCode);
            this.groupItemDetail.Controls.Add(this.txtProducerBarCode);
            this.groupItemDetail.Controls.Add(this.txtMarketPrice);
            this.groupItemDetail.Controls.Add(this.myLabel8);
            this.groupItemDetail.Controls.Add(this.myLabel7);
            this.groupItemDetail.Controls.Add(this.myLabel6);
            this.groupItemDetail.Controls.Add(this.myLabel5);
            this.groupItemDetail.Controls.Add(this.lblCode);
            this.groupItemDetail.Controls.Add(this.myLabel3);
            this.groupItemDetail.Controls.Add(this.lblMarketPrice);
            this.groupItemDetail.Controls.Add(this.txtTitle);
            this.groupItemDetail.Controls.Add(this.lblPrdName);
            this.groupItemDetail.Location = new System.Drawing.Point(3, 3);
            this.groupItemDetail.Name = "groupItemDetail";
            this.groupItemDetail.Size = new System.Drawing.Size(449, 293);
            this.groupItemDetail.TabIndex = 0;
            this.groupItemDetail.TabStop = false;
            this.groupItemDetail.Text = "商品信息";
            // 
            // btnPicManmger
            // 
            this.btnPicManmger.Location = new System.Drawing.Point(361, 266);
            this.btnPicManmger.Name = "btnPicManmger";
            this.btnPicManmger.Size = new System.Drawing.Size(82, 23);
            this.btnPicManmger.TabIndex = 18;
            this.btnPicManmger.Text = "图片管理";
            this.btnPicManmger.UseVisualStyleBackColor = true;
            this.btnPicManmger.Click += new System.EventHandler(this.btnPicManmger_Click);
            // 
            // btnSetSellerSort
            // 
            this.btnSetSellerSort.Location = new System.Drawing.Point(366, 238);
            this.btnSetSellerSort.Name = "btnSetSellerSort";
            this.btnSetSellerSort.Size = new System.Drawing.Size(75, 23);
            this.btnSetSellerSort.TabIndex = 17;
            this.btnSetSellerSort.Text = "设置";
            this.btnSetSellerSort.UseVisualStyleBackColor = true;
            this.btnSetSellerSort.Click += new System.EventHandler(this.btnSetSellerSort_Click);
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Controls.Add(this.chkCanNotReturned);
            this.myGroupBox2.Controls.Add(this.chkVatInvoiceFlag);
            this.myGroupBox2.Controls.Add(this.chkPlainInvoiceFlag);
            this.myGroupBox2.Location = new System.Drawing.Point(224, 134);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(217, 92);
            this.myGroupBox2.TabIndex = 16;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "商品标识";
            // 
            // chkCanNotReturned
            // 
            this.chkCanNotReturned.AutoSize = true;
            this.chkCanNotReturned.Location = new System.Drawing.Point(13, 64);
            this.chkCanNotReturned.Name = "chkCanNotReturned";
            this.chkCanNotReturned.Size = new System.Drawing.Size(72, 16);
            this.chkCanNotReturned.TabIndex = 19;
            this.chkCanNotReturned.Text = "不可退货";
            this.chkCanNotReturned.UseVisualStyleBackColor = true;
            // 
            // chkVatInvoiceFlag
            // 
            this.chkVatInvoiceFlag.AutoSize = true;
            this.chkVatInvoiceFlag.Location = new System.Drawing.Point(13, 42);
            this.chkVatInvoiceFlag.Name = "chkVatInvoiceFlag";
            this.chkVatInvoiceFlag.Size = new System.Drawing.Size(108, 16);
            this.chkVatInvoiceFlag.TabIndex = 18;
            this.chkVatInvoiceFlag.Text = "可提供增值发票";
            this.chkVatInvoiceFlag.UseVisualStyleBackColor = true;
            // 
            // chkPlainInvoiceFlag
            // 
            this.chkPlainInvoiceFlag.AutoSize = true;
            this.chkPlainInvoiceFlag.Location = new System.Drawing.Point(13, 20);
            this.chkPlainInvoiceFlag.Name = "chkPlainInvoiceFlag";
            this.chkPlainInvoiceFlag.Size = new System.Drawing.Size(108, 16);
            this.chkPlainInvoiceFlag.TabIndex = 17;
            this.chkPlainInvoiceFlag.Text = "可提供普通发票";
            this.chkPlainInvoiceFlag.UseVisualStyleBackColor = true;
            // 
            // txtSellerSort
            // 
            this.txtSellerSort.Location = new System.Drawing.Point(77, 239);
            this.txtSellerSort.Name = "txtSellerSort";
            this.txtSellerSort.ShowWaterMark = false;
            this.txtSellerSort.Size = new System.Drawing.Size(283, 21);
            this.txtSellerSort.TabIndex = 15;
            this.txtSellerSort.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSellerSort.WaterMarkText = "";
            // 
            // txtBuyLimit
            // 
            this.txtBuyLimit.Location = new System.Drawing.Point(77, 174);
            this.txtBuyLimit.Name = "txtBuyLimit";
            this.txtBuyLimit.ShowWaterMark = false;
            this.txtBuyLimit.Size = new System.Drawing.Size(137, 21);
            this.txtBuyLimit.TabIndex = 14;
            this.txtBuyLimit.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyLimit.WaterMarkText = "";
            this.txtBuyLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNums_KeyPress);
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(77, 144);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.ShowWaterMark = false;
            this.txtWeight.Size = new System.Drawing.Size(137, 21);
            this.txtWeight.TabIndex = 13;
            this.txtWeight.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtWeight.WaterMarkText = "";
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(320, 107);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.ShowWaterMark = false;
            this.txtBarCode.Size = new System.Drawing.Size(121, 21);
            this.txtBarCode.TabIndex = 12;
            this.txtBarCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBarCode.WaterMarkText = "";
            // 
            // txtLocalCode
            // 
            this.txtLocalCode.Location = new System.Drawing.Point(77, 107);
            this.txtLocalCode.Name = "txtLocalCode";
            this.txtLocalCode.ShowWaterMark = false;
            this.txtLocalCode.Size = new System.Drawing.Size(137, 21);
            this.txtLocalCode.TabIndex = 11;
            this.txtLocalCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLocalCode.WaterMarkText = "";
            // 
            // txtProducerBarCode
            // 
            this.txtProducerBarCode.Location = new System.Drawing.Point(320, 74);
            this.txtProducerBarCode.Name = "txtProducerBarCode";
            this.txtProducerBarCode.ShowWaterMark = false;
            this.txtProducerBarCode.Size = new System.Drawing.Size(121, 21);
            this.txtProducerBarCode.TabIndex = 10;
            this.txtProducerBarCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtProducerBarCode.WaterMarkText = "";
            // 
            // txtMarketPrice
            // 
            this.txtMarketPrice.Location = new System.Drawing.Point(77, 74);
            this.txtMarketPrice.Name = "txtMarketPrice";
            this.txtMarketPrice.ShowWaterMark = false;
            this.txtMarketPrice.Size = new System.Drawing.Size(137, 21);
            this.txtMarketPrice.TabIndex = 9;
            this.txtMarketPrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtMarketPrice.WaterMarkText = "";
            this.txtMarketPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(18, 243);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(53, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 8;
            this.myLabel8.Text = "所属分类";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(18, 178);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(53, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 7;
            this.myLabel7.Text = "限购数量";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(18, 147);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(53, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 6;
            this.myLabel6.Text = "重量(克)";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(223, 110);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(89, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "*";
            this.myLabel5.TabIndex = 5;
            this.myLabel5.Text = "国际通用条形码";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(12, 113);
            this.lblCode.Name = "lblCode";
            this.lblCode.ShowSuffix = true;
            this.lblCode.Size = new System.Drawing.Size(59, 12);
            this.lblCode.SuffixColor = System.Drawing.Color.Red;
            this.lblCode.SuffixText = "*";
            this.lblCode.TabIndex = 4;
            this.lblCode.Text = "商品编码*";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(235, 77);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(77, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "*";
            this.myLabel3.TabIndex = 3;
            this.myLabel3.Text = "生产商条形码";
            // 
            // lblMarketPrice
            // 
            this.lblMarketPrice.AutoSize = true;
            this.lblMarketPrice.Location = new System.Drawing.Point(12, 77);
            this.lblMarketPrice.Name = "lblMarketPrice";
            this.lblMarketPrice.ShowSuffix = true;
            this.lblMarketPrice.Size = new System.Drawing.Size(59, 12);
            this.lblMarketPrice.SuffixColor = System.Drawing.Color.Red;
            this.lblMarketPrice.SuffixText = "*";
            this.lblMarketPrice.TabIndex = 2;
            this.lblMarketPrice.Text = "市场价格*";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(77, 17);
            this.txtTitle.Multiline = true;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTitle.ShowWaterMark = false;
            this.txtTitle.Size = new System.Drawing.Size(364, 42);
            this.txtTitle.TabIndex = 1;
            this.txtTitle.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTitle.WaterMarkText = "";
            // 
            // lblPrdName
            // 
            this.lblPrdName.AutoSize = true;
            this.lblPrdName.Location = new System.Drawing.Point(12, 20);
            this.lblPrdName.Name = "lblPrdName";
            this.lblPrdName.ShowSuffix = true;
            this.lblPrdName.Size = new System.Drawing.Size(59, 12);
            this.lblPrdName.SuffixColor = System.Drawing.Color.Red;
            this.lblPrdName.SuffixText = "*";
            this.lblPrdName.TabIndex = 0;
            this.lblPrdName.Text = "商品名称*";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.lblLoading);
            this.groupBox2.Controls.Add(this.wbProperty);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(321, 293);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "类目信息";
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(6, 20);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.ShowSuffix = false;
            this.lblLoading.Size = new System.Drawing.Size(119, 12);
            this.lblLoading.SuffixColor = System.Drawing.Color.Red;
            this.lblLoading.SuffixText = "*";
            this.lblLoading.TabIndex = 4;
            this.lblLoading.Text = "正在加载属性信息...";
            this.lblLoading.Visible = false;
            // 
            // wbProperty
            // 
            this.wbProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wbProperty.Location = new System.Drawing.Point(6, 20);
            this.wbProperty.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbProperty.Name = "wbProperty";
            this.wbProperty.Size = new System.Drawing.Size(309, 267);
            this.wbProperty.TabIndex = 1;
            // 
            // tabStockInfo
            // 
            this.tabStockInfo.Controls.Add(this.lblAddNewSku);
            this.tabStockInfo.Controls.Add(this.myButton1);
            this.tabStockInfo.Controls.Add(this.btnAddStock);
            this.tabStockInfo.Controls.Add(this.myLabel11);
            this.tabStockInfo.Controls.Add(this.btnStockEstimateDispatch);
            this.tabStockInfo.Controls.Add(this.myLabel9);
            this.tabStockInfo.Controls.Add(this.btnStockLocalCode);
            this.tabStockInfo.Controls.Add(this.myLabel4);
            this.tabStockInfo.Controls.Add(this.btnPrice);
            this.tabStockInfo.Controls.Add(this.myLabel2);
            this.tabStockInfo.Controls.Add(this.btnStockCount);
            this.tabStockInfo.Controls.Add(this.myLabel1);
            this.tabStockInfo.Controls.Add(this.btnStockSaleState);
            this.tabStockInfo.Controls.Add(this.dgvStock);
            this.tabStockInfo.Location = new System.Drawing.Point(4, 21);
            this.tabStockInfo.Name = "tabStockInfo";
            this.tabStockInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabStockInfo.Size = new System.Drawing.Size(792, 305);
            this.tabStockInfo.TabIndex = 1;
            this.tabStockInfo.Text = "库存配置";
            this.tabStockInfo.UseVisualStyleBackColor = true;
            // 
            // lblAddNewSku
            // 
            this.lblAddNewSku.AutoSize = true;
            this.lblAddNewSku.Location = new System.Drawing.Point(653, 14);
            this.lblAddNewSku.Name = "lblAddNewSku";
            this.lblAddNewSku.Size = new System.Drawing.Size(0, 12);
            this.lblAddNewSku.TabIndex = 21;
            this.lblAddNewSku.Visible = false;
            this.lblAddNewSku.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAddNewSku_LinkClicked);
            // 
            // myButton1
            // 
            this.myButton1.Location = new System.Drawing.Point(95, 11);
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(73, 20);
            this.myButton1.TabIndex = 20;
            this.myButton1.Text = "添加库存";
            this.toolTip.SetToolTip(this.myButton1, "添加库存");
            this.myButton1.UseVisualStyleBackColor = true;
            this.myButton1.Visible = false;
            // 
            // btnAddStock
            // 
            this.btnAddStock.Location = new System.Drawing.Point(16, 11);
            this.btnAddStock.Name = "btnAddStock";
            this.btnAddStock.Size = new System.Drawing.Size(73, 20);
            this.btnAddStock.TabIndex = 19;
            this.btnAddStock.Text = "添加库存";
            this.toolTip.SetToolTip(this.btnAddStock, "添加库存");
            this.btnAddStock.UseVisualStyleBackColor = true;
            this.btnAddStock.Visible = false;
            this.btnAddStock.Click += new System.EventHandler(this.btnAddStock_Click_1);
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Location = new System.Drawing.Point(549, 14);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(53, 12);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 18;
            this.myLabel11.Text = "发货时间";
            // 
            // btnStockEstimateDispatch
            // 
            this.btnStockEstimateDispatch.Location = new System.Drawing.Point(608, 11);
            this.btnStockEstimateDispatch.Name = "btnStockEstimateDispatch";
            this.btnStockEstimateDispatch.Size = new System.Drawing.Size(16, 17);
            this.btnStockEstimateDispatch.TabIndex = 17;
            this.btnStockEstimateDispatch.Text = "↓";
            this.toolTip.SetToolTip(this.btnStockEstimateDispatch, "设置发货时间所有列值同第一行");
            this.btnStockEstimateDispatch.UseVisualStyleBackColor = true;
            this.btnStockEstimateDispatch.Click += new System.EventHandler(this.btnStockEstimateDispatch_Click);
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Location = new System.Drawing.Point(449, 13);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(53, 12);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 16;
            this.myLabel9.Text = "库存编码";
            // 
            // btnStockLocalCode
            // 
            this.btnStockLocalCode.Location = new System.Drawing.Point(508, 11);
            this.btnStockLocalCode.Name = "btnStockLocalCode";
            this.btnStockLocalCode.Size = new System.Drawing.Size(16, 17);
            this.btnStockLocalCode.TabIndex = 15;
            this.btnStockLocalCode.Text = "↓";
            this.toolTip.SetToolTip(this.btnStockLocalCode, "设置库存编码所有列值同第一行");
            this.btnStockLocalCode.UseVisualStyleBackColor = true;
            this.btnStockLocalCode.Click += new System.EventHandler(this.btnStockLocalCode_Click);
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(369, 13);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(29, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 14;
            this.myLabel4.Text = "价格";
            // 
            // btnPrice
            // 
            this.btnPrice.Location = new System.Drawing.Point(404, 11);
            this.btnPrice.Name = "btnPrice";
            this.btnPrice.Size = new System.Drawing.Size(16, 17);
            this.btnPrice.TabIndex = 13;
            this.btnPrice.Text = "↓";
            this.toolTip.SetToolTip(this.btnPrice, "设置价格所有列值同第一行");
            this.btnPrice.UseVisualStyleBackColor = true;
            this.btnPrice.Click += new System.EventHandler(this.btnPrice_Click);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(297, 13);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(29, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 12;
            this.myLabel2.Text = "数量";
            // 
            // btnStockCount
            // 
            this.btnStockCount.Location = new System.Drawing.Point(332, 11);
            this.btnStockCount.Name = "btnStockCount";
            this.btnStockCount.Size = new System.Drawing.Size(16, 17);
            this.btnStockCount.TabIndex = 11;
            this.btnStockCount.Text = "↓";
            this.toolTip.SetToolTip(this.btnStockCount, "设置数量所有列值同第一行");
            this.btnStockCount.UseVisualStyleBackColor = true;
            this.btnStockCount.Click += new System.EventHandler(this.btnStockCount_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(197, 13);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 10;
            this.myLabel1.Text = "库存状态";
            // 
            // btnStockSaleState
            // 
            this.btnStockSaleState.Location = new System.Drawing.Point(256, 11);
            this.btnStockSaleState.Name = "btnStockSaleState";
            this.btnStockSaleState.Size = new System.Drawing.Size(16, 17);
            this.btnStockSaleState.TabIndex = 9;
            this.btnStockSaleState.Text = "↓";
            this.toolTip.SetToolTip(this.btnStockSaleState, "设置库存状态所有列值同第一行");
            this.btnStockSaleState.UseVisualStyleBackColor = true;
            this.btnStockSaleState.Click += new System.EventHandler(this.btnStockSaleState_Click);
            // 
            // dgvStock
            // 
            this.dgvStock.AllowUserToAddRows = false;
            this.dgvStock.AllowUserToDeleteRows = false;
            this.dgvStock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvStock.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvStock.Location = new System.Drawing.Point(6, 37);
            this.dgvStock.Name = "dgvStock";
            this.dgvStock.RowHeadersVisible = false;
            this.dgvStock.RowTemplate.Height = 23;
            this.dgvStock.Size = new System.Drawing.Size(780, 262);
            this.dgvStock.TabIndex = 3;
            this.dgvStock.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStock_CellContentClick);
            // 
            // tabPictures
            // 
            this.tabPictures.Controls.Add(this.myGroupBox3);
            this.tabPictures.Controls.Add(this.myLabel10);
            this.tabPictures.Controls.Add(this.btnAddIntelnetPic);
            this.tabPictures.Controls.Add(this.btnAddLocalPic);
            this.tabPictures.Location = new System.Drawing.Point(4, 21);
            this.tabPictures.Name = "tabPictures";
            this.tabPictures.Padding = new System.Windows.Forms.Padding(3);
            this.tabPictures.Size = new System.Drawing.Size(792, 305);
            this.tabPictures.TabIndex = 2;
            this.tabPictures.Text = "图片管理";
            this.tabPictures.UseVisualStyleBackColor = true;
            // 
            // myGroupBox3
            // 
            this.myGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.myGroupBox3.Controls.Add(this.flpPic);
            this.myGroupBox3.Location = new System.Drawing.Point(8, 37);
            this.myGroupBox3.Name = "myGroupBox3";
            this.myGroupBox3.Size = new System.Drawing.Size(778, 250);
            this.myGroupBox3.TabIndex = 3;
            this.myGroupBox3.TabStop = false;
            this.myGroupBox3.Text = "已选图片(最多20张)";
            // 
            // flpPic
            // 
            this.flpPic.AutoScroll = true;
            this.flpPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPic.Location = new System.Drawing.Point(3, 17);
            this.flpPic.Name = "flpPic";
            this.flpPic.Size = new System.Drawing.Size(772, 230);
            this.flpPic.TabIndex = 0;
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.ForeColor = System.Drawing.Color.DarkRed;
            this.myLabel10.Location = new System.Drawing.Point(213, 13);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(515, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 2;
            this.myLabel10.Text = "图片尺寸不能小于400*400，大小不能大于900K，类型为JPG、GIF和BMP!不符合的图片将自动去除";
            // 
            // btnAddIntelnetPic
            // 
            this.btnAddIntelnetPic.Location = new System.Drawing.Point(89, 8);
            this.btnAddIntelnetPic.Name = "btnAddIntelnetPic";
            this.btnAddIntelnetPic.Size = new System.Drawing.Size(75, 23);
            this.btnAddIntelnetPic.TabIndex = 1;
            this.btnAddIntelnetPic.Text = "添加网络图片";
            this.btnAddIntelnetPic.UseVisualStyleBackColor = true;
            this.btnAddIntelnetPic.Click += new System.EventHandler(this.btnAddIntelnetPic_Click);
            // 
            // btnAddLocalPic
            // 
            this.btnAddLocalPic.Location = new System.Drawing.Point(8, 8);
            this.btnAddLocalPic.Name = "btnAddLocalPic";
            this.btnAddLocalPic.Size = new System.Drawing.Size(75, 23);
            this.btnAddLocalPic.TabIndex = 0;
            this.btnAddLocalPic.Text = "添加本地图片";
            this.btnAddLocalPic.UseVisualStyleBackColor = true;
            this.btnAddLocalPic.Click += new System.EventHandler(this.btnAddLocalPic_Click);
            // 
            // tabDetail
            // 
            this.tabDetail.Controls.Add(this.qqDetailEdit);
            this.tabDetail.Location = new System.Drawing.Point(4, 21);
            this.tabDetail.Name = "tabDetail";
            this.tabDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabDetail.Size = new System.Drawing.Size(792, 305);
            this.tabDetail.TabIndex = 3;
            this.tabDetail.Text = "商品详情";
            this.tabDetail.UseVisualStyleBackColor = true;
            // 
            // txtSkuid
            // 
            this.txtSkuid.Location = new System.Drawing.Point(77, 202);
            this.txtSkuid.Name = "txtSkuid";
            this.txtSkuid.ReadOnly = true;
            this.txtSkuid.ShowWaterMark = false;
            this.txtSkuid.Size = new System.Drawing.Size(137, 21);
            this.txtSkuid.TabIndex = 20;
            this.txtSkuid.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSkuid.WaterMarkText = "";
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Location = new System.Drawing.Point(18, 205);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(41, 12);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 19;
            this.myLabel12.Text = "SKU ID";
            // 
            // ObdeVioProductInfoUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabItem);
            this.Name = "ObdeVioProductInfoUCL";
            this.Size = new System.Drawing.Size(800, 330);
            this.tabItem.ResumeLayout(false);
            this.tabBaseDetail.ResumeLayout(false);
            this.mySplitContainer1.Panel1.ResumeLayout(false);
            this.mySplitContainer1.Panel2.ResumeLayout(false);
            this.mySplitContainer1.ResumeLayout(false);
            this.groupItemDetail.ResumeLayout(false);
            this.groupItemDetail.PerformLayout();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabStockInfo.ResumeLayout(false);
            this.tabStockInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStock)).EndInit();
            this.tabPictures.ResumeLayout(false);
            this.tabPictures.PerformLayout();
            this.myGroupBox3.ResumeLayout(false);
            this.tabDetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Renrafen.Tool.RalsavelToQQ.View.Editorhtml.QQDetailEditor qqDetailEdit;
        private NetShop.Controls.MyTabControl tabItem;
        private System.Windows.Forms.TabPage tabBaseDetail;
        private System.Windows.Forms.TabPage tabStockInfo;
        private System.Windows.Forms.TabPage tabPictures;
        private System.Windows.Forms.TabPage tabDetail;
        private NetShop.Controls.MySplitContainer mySplitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.WebBrowser wbProperty;
        private NetShop.Controls.MyGroupBox groupItemDetail;
        private NetShop.Controls.MyLabel lblPrdName;
        private NetShop.Controls.MyGroupBox myGroupBox2;
        private NetShop.Controls.MyTextBox txtSellerSort;
        private NetShop.Controls.MyTextBox txtBuyLimit;
        private NetShop.Controls.MyTextBox txtWeight;
        private NetShop.Controls.MyTextBox txtBarCode;
        private NetShop.Controls.MyTextBox txtLocalCode;
        private NetShop.Controls.MyTextBox txtProducerBarCode;
        private NetShop.Controls.MyTextBox txtMarketPrice;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel lblCode;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel lblMarketPrice;
        private NetShop.Controls.MyTextBox txtTitle;
        private NetShop.Controls.MyCheckBox chkCanNotReturned;
        private NetShop.Controls.MyCheckBox chkVatInvoiceFlag;
        private NetShop.Controls.MyCheckBox chkPlainInvoiceFlag;
        private NetShop.Controls.MyButton btnSetSellerSort;
        private NetShop.Controls.MyLabel lblLoading;
        private NetShop.Controls.MyGroupBox myGroupBox3;
        private NetShop.Controls.MyFlowLayoutPanel flpPic;
        private NetShop.Controls.MyLabel myLabel10;
        private NetShop.Controls.MyButton btnAddIntelnetPic;
        private NetShop.Controls.MyButton btnAddLocalPic;
        private System.Windows.Forms.DataGridView dgvStock;
        private System.Windows.Forms.ToolTip toolTip;
        private NetShop.Controls.MyLabel myLabel11;
        private NetShop.Controls.MyButton btnStockEstimateDispatch;
        private NetShop.Controls.MyLabel myLabel9;
        private NetShop.Controls.MyButton btnStockLocalCode;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyButton btnStockCount;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyButton btnStockSaleState;
        private NetShop.Controls.MyButton btnPrice;
        private NetShop.Controls.MyButton btnAddStock;
        private NetShop.Controls.MyButton myButton1;
        private NetShop.Controls.MyLinkLabel lblAddNewSku;
        private NetShop.Controls.MyButton btnPicManmger;
        private NetShop.Controls.MyTextBox txtSkuid;
        private NetShop.Controls.MyLabel myLabel12;
    }
}
