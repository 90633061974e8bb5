namespace NetShop.Client
{
    partial class SetImportCoverForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.btnOk = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkTaoBaoIsRmd = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoIsTicket = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoNums = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoContent = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoShipWay = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoNewOrOld = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoPrice = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoPicture = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoName = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoPayType = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoIsRepair = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoSellProperty = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoProperty = new NetShop.Controls.MyCheckBox();
            this.chkTaoBaoCode = new NetShop.Controls.MyCheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkRalsaVelIsRmd = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelIsTicket = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelNums = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelContent = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelShipWay = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelNewOrOld = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelPrice = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelPicture = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelName = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelPayType = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelIsRepair = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelSellProperty = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelProperty = new NetShop.Controls.MyCheckBox();
            this.chkRalsaVelCode = new NetShop.Controls.MyCheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.chkAmazonLengthOfWeight = new NetShop.Controls.MyCheckBox();
            this.chkAmazonPlatiNumKeyWords = new NetShop.Controls.MyCheckBox();
            this.chkAmazonManufacturer = new NetShop.Controls.MyCheckBox();
            this.chkAmazonSalePrice = new NetShop.Controls.MyCheckBox();
            this.chkAmazonFulfillment = new NetShop.Controls.MyCheckBox();
            this.chkAmazonBrowseNode = new NetShop.Controls.MyCheckBox();
            this.chkAmazonProperty = new NetShop.Controls.MyCheckBox();
            this.chkAmazonStandardProductId = new NetShop.Controls.MyCheckBox();
            this.chkAmazonOthers = new NetShop.Controls.MyCheckBox();
            this.chkAmazonBatteries = new NetShop.Controls.MyCheckBox();
            this.chkAmazonItemWarranty = new NetShop.Controls.MyCheckBox();
            this.chkAmazonSellOfDate = new NetShop.Controls.MyCheckBox();
            this.chkAmazonSearchTerms = new NetShop.Controls.MyCheckBox();
            this.chkAmazonChildProduct = new NetShop.Controls.MyCheckBox();
            this.chkAmazonCountryOfOrigin = new NetShop.Controls.MyCheckBox();
            this.chkAmazonNums = new NetShop.Controls.MyCheckBox();
            this.chkAmazonContent = new NetShop.Controls.MyCheckBox();
            this.chkAmazonNewOrOld = new NetShop.Controls.MyCheckBox();
            this.chkAmazonPrice = new NetShop.Controls.MyCheckBox();
            this.chkAmazonPicture = new NetShop.Controls.MyCheckBox();
            this.chkAmazonName = new NetShop.Controls.MyCheckBox();
            this.chkAmazonBulletPint = new NetShop.Controls.MyCheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(12, 9);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(89, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 14;
            this.myLabel1.Text = "需要覆盖的内容";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(257, 330);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(338, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(400, 300);
            this.tabControl1.TabIndex = 17;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkTaoBaoIsRmd);
            this.tabPage1.Controls.Add(this.chkTaoBaoIsTicket);
            this.tabPage1.Controls.Add(this.chkTaoBaoNums);
            this.tabPage1.Controls.Add(this.chkTaoBaoContent);
            this.tabPage1.Controls.Add(this.chkTaoBaoShipWay);
            this.tabPage1.Controls.Add(this.chkTaoBaoNewOrOld);
            this.tabPage1.Controls.Add(this.chkTaoBaoPrice);
            this.tabPage1.Controls.Add(this.chkTaoBaoPicture);
            this.tabPage1.Controls.Add(this.chkTaoBaoName);
            this.tabPage1.Controls.Add(this.chkTaoBaoPayType);
            this.tabPage1.Controls.Add(this.chkTaoBaoIsRepair);
            this.tabPage1.Controls.Add(this.chkTaoBaoSellProperty);
            this.tabPage1.Controls.Add(this.chkTaoBaoProperty);
            this.tabPage1.Controls.Add(this.chkTaoBaoCode);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(392, 275);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "淘宝";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkTaoBaoIsRmd
            // 
            this.chkTaoBaoIsRmd.AutoSize = true;
            this.chkTaoBaoIsRmd.Location = new System.Drawing.Point(293, 227);
            this.chkTaoBaoIsRmd.Name = "chkTaoBaoIsRmd";
            this.chkTaoBaoIsRmd.Size = new System.Drawing.Size(72, 16);
            this.chkTaoBaoIsRmd.TabIndex = 27;
            this.chkTaoBaoIsRmd.Text = "橱窗推荐";
            this.chkTaoBaoIsRmd.UseVisualStyleBackColor = true;
            // 
            // chkTaoBaoIsTicket
            // 
            this.chkTaoBaoIsTicket.AutoSize = true;
            this.chkTaoBaoIsTicket.Location = new System.Drawing.Point(293, 172);
            this.chkTaoBaoIsTicket.Name = "chkTaoBaoIsTicket";
            this.chkTaoBaoIsTicket.Size = new System.Drawing.Size(48, 16);
            this.chkTaoBaoIsTicket.TabIndex = 26;
            this.chkTaoBaoIsTicket.Text = "发票";
            this.chkTaoBaoIsTicket.UseVisualStyleBackColor = true;
            // 
            // chkTaoBaoNums
            // 
            this.chkTaoBaoNums.AutoSize = true;
            this.chkTaoBaoNums.Location = new System.Drawing.Point(293, 116);
            this.chkTaoBaoNums.Name = "chkTaoBaoNums";
            this.chkTaoBaoNums.Size = new System.Drawing.Size(48, 16);
            this.chkTaoBaoNums.TabIndex = 25;
            this.chkTaoBaoNums.Text = "数量";
            this.chkTaoBaoNums.UseVisualStyleBackColor = true;
            this.chkTaoBaoNums.CheckedChanged += new System.EventHandler(this.chkTaoBaoNums_CheckedChanged);
            // 
            // chkTaoBaoContent
            // 
            this.chkTaoBaoContent.AutoSize = true;
            this.chkTaoBaoContent.Location = new System.Drawing.Point(293, 23);
            this.chkTaoBaoContent.Name = "chkTaoBaoContent";
            this.chkTaoBaoContent.Size = new System.Drawing.Size(48, 16);
            this.chkTaoBaoContent.TabIndex = 24;
            this.chkTaoBaoContent.Text = "描述";
            this.chkTaoBaoContent.UseVisualStyleBackColor = true;
            // 
            // chkTaoBaoShipWay
            // 
            this.chkTaoBaoShipWay.AutoSize = true;
            this.chkTaoBaoShipWay.Location = new System.Drawing.Point(153, 227);
            this.chkTaoBaoShipWay.Name = "chkTaoBaoShipWay";
            this.chkTaoBaoShipWay.Size = new System.Drawing.Size(72, 16);
            this.chkTaoBaoShipWay.TabIndex = 23;
            this.chkTaoBaoShipWay.Text = "运费承担";
            this.chkTaoBaoShipWay.UseVisualStyleBackColor = true;
            // 
            // chkTaoBaoNewOrOld
            // 
            this.chkTaoBaoNewOrOld.AutoSize = true;
            this.chkTaoBaoNewOrOld.Location = new System.Drawing.Point(153, 172);
            this.chkTaoBaoNewOrOld.Name = "chkTaoBaoNewOrOld";
            this.chkTaoBaoNewOrOld.Size = new System.Drawing.Size(72, 16);
            this.chkTaoBaoNewOrOld.TabIndex = 22;
            this.chkTaoBaoNewOrOld.Text = "新旧程度";
            this.chkTaoBaoNewOrOld.UseVisualStyleBackColor = true;
            // 
            // chkTaoBaoPrice
            // 
            this.chkTaoBaoPrice.AutoSize = true;
            this.chkTaoBaoPrice.Location = new System.Drawing.Point(153, 116);
            this.chkTaoBaoPrice.Name = "chkTaoBaoPrice";
            this.chkTaoBaoPrice.Size = new System.Drawing.Size(48, 16);
            this.chkTaoBaoPrice.TabIndex = 21;
            this.chkTaoBaoPrice.Text = "价格";
            this.chkTaoBaoPrice.UseVisualStyleBackColor = true;
            this.chkTaoBaoPrice.CheckedChanged += new System.EventHandler(this.chkTaoBaoPrice_CheckedChanged);
            // 
            // chkTaoBaoPicture
            // 
            this.chkTaoBaoPicture.AutoSize = true;
            this.chkTaoBaoPicture.Location = new System.Drawing.Point(153, 67);
            this.chkTaoBaoPicture.Name = "chkTaoBaoPicture";
            this.chkTaoBaoPicture.Size = new System.Drawing.Size(72, 16);
            this.chkTaoBaoPicture.TabIndex = 20;
            this.chkTaoBaoPicture.Text = "商品图片";
            this.chkTaoBaoPicture.UseVisualStyleBackColor = true;
            // 
            // chkTaoBaoName
            // 
            this.chkTaoBaoName.AutoSize = true;
            this.chkTaoBaoName.Location = new System.Drawing.Point(153, 23);
            this.chkTaoBaoName.Name = "chkTaoBaoName";
            this.chkTaoBaoName.Size = new System.Drawing.Size(72, 16);
            this.chkTaoBaoName.TabIndex = 19;
            this.chkTaoBaoName.Text = "商品名称";
            this.chkTaoBaoName.UseVisualStyleBackColor = true;
            // 
            // chkTaoBaoPayType
            // 
            this.chkTaoBaoPayType.AutoSize = true;
            this.chkTaoBaoPayType.Location = new System.Drawing.Point(28, 227);
            this.chkTaoBaoPayType.Name = "chkTaoBaoPayType";
            this.chkTaoBaoPayType.Size = new System.Drawing.Size(72, 16);
            this.chkTaoBaoPayType.TabIndex = 18;
            this.chkTaoBaoPayType.Text = "出售方式";
            this.chkTaoBaoPayType.UseVisualStyleBackColor = true;
            // 
            // chkTaoBaoIsRepair
            // 
            this.chkTaoBaoIsRepair.AutoSize = true;
            this.chkTaoBaoIsRepair.Location = new System.Drawing.Point(28, 172);
            this.chkTaoBaoIsRepair.Name = "chkTaoBaoIsRepair";
            this.chkTaoBaoIsRepair.Size = new System.Drawing.Size(48, 16);
            this.chkTaoBaoIsRepair.TabIndex = 17;
            this.chkTaoBaoIsRepair.Text = "保修";
            this.chkTaoBaoIsRepair.UseVisualStyleBackColor = true;
            // 
            // chkTaoBaoSellProperty
            // 
            this.chkTaoBaoSellProperty.AutoSize = true;
            this.chkTaoBaoSellProperty.Location = new System.Drawing.Point(28, 116);
            this.chkTaoBaoSellProperty.Name = "chkTaoBaoSellProperty";
            this.chkTaoBaoSellProperty.Size = new System.Drawing.Size(72, 16);
            this.chkTaoBaoSellProperty.TabIndex = 16;
            this.chkTaoBaoSellProperty.Text = "销售属性";
            this.chkTaoBaoSellProperty.UseVisualStyleBackColor = true;
            this.chkTaoBaoSellProperty.CheckedChanged += new System.EventHandler(this.chkTaoBaoSellProperty_CheckedChanged);
            // 
            // chkTaoBaoProperty
            // 
            this.chkTaoBaoProperty.AutoSize = true;
            this.chkTaoBaoProperty.Location = new System.Drawing.Point(28, 67);
            this.chkTaoBaoProperty.Name = "chkTaoBaoProperty";
            this.chkTaoBaoProperty.Size = new System.Drawing.Size(48, 16);
            this.chkTaoBaoProperty.TabIndex = 15;
            this.chkTaoBaoProperty.Text = "属性";
            this.chkTaoBaoProperty.UseVisualStyleBackColor = true;
            // 
            // chkTaoBaoCode
            // 
            this.chkTaoBaoCode.AutoSize = true;
            this.chkTaoBaoCode.Location = new System.Drawing.Point(28, 23);
            this.chkTaoBaoCode.Name = "chkTaoBaoCode";
            this.chkTaoBaoCode.Size = new System.Drawing.Size(72, 16);
            this.chkTaoBaoCode.TabIndex = 14;
            this.chkTaoBaoCode.Text = "商家编码";
            this.chkTaoBaoCode.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chkRalsaVelIsRmd);
            this.tabPage2.Controls.Add(this.chkRalsaVelIsTicket);
            this.tabPage2.Controls.Add(this.chkRalsaVelNums);
            this.tabPage2.Controls.Add(this.chkRalsaVelContent);
            this.tabPage2.Controls.Add(this.chkRalsaVelShipWay);
            this.tabPage2.Controls.Add(this.chkRalsaVelNewOrOld);
            this.tabPage2.Controls.Add(this.chkRalsaVelPrice);
            this.tabPage2.Controls.Add(this.chkRalsaVelPicture);
            this.tabPage2.Controls.Add(this.chkRalsaVelName);
            this.tabPage2.Controls.Add(this.chkRalsaVelPayType);
            this.tabPage2.Controls.Add(this.chkRalsaVelIsRepair);
            this.tabPage2.Controls.Add(this.chkRalsaVelSellProperty);
            this.tabPage2.Controls.Add(this.chkRalsaVelProperty);
            this.tabPage2.Controls.Add(this.chkRalsaVelCode);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(392, 275);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "拍拍";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // chkRalsaVelIsRmd
            // 
            this.chkRalsaVelIsRmd.AutoSize = true;
            this.chkRalsaVelIsRmd.Location = new System.Drawing.Point(293, 231);
            this.chkRalsaVelIsRmd.Name = "chkRalsaVelIsRmd";
            this.chkRalsaVelIsRmd.Size = new System.Drawing.Size(72, 16);
            this.chkRalsaVelIsRmd.TabIndex = 41;
            this.chkRalsaVelIsRmd.Text = "橱窗推荐";
            this.chkRalsaVelIsRmd.UseVisualStyleBackColor = true;
            // 
            // chkRalsaVelIsTicket
            // 
            this.chkRalsaVelIsTicket.AutoSize = true;
            this.chkRalsaVelIsTicket.Location = new System.Drawing.Point(293, 176);
            this.chkRalsaVelIsTicket.Name = "chkRalsaVelIsTicket";
            this.chkRalsaVelIsTicket.Size = new System.Drawing.Size(48, 16);
            this.chkRalsaVelIsTicket.TabIndex = 40;
            this.chkRalsaVelIsTicket.Text = "发票";
            this.chkRalsaVelIsTicket.UseVisualStyleBackColor = true;
            // 
            // chkRalsaVelNums
            // 
            this.chkRalsaVelNums.AutoSize = true;
            this.chkRalsaVelNums.Location = new System.Drawing.Point(293, 120);
            this.chkRalsaVelNums.Name = "chkRalsaVelNums";
            this.chkRalsaVelNums.Size = new System.Drawing.Size(48, 16);
            this.chkRalsaVelNums.TabIndex = 39;
            this.chkRalsaVelNums.Text = "数量";
            this.chkRalsaVelNums.UseVisualStyleBackColor = true;
            this.chkRalsaVelNums.CheckedChanged += new System.EventHandler(this.chkRalsaVelNums_CheckedChanged);
            // 
            // chkRalsaVelContent
            // 
            this.chkRalsaVelContent.AutoSize = true;
            this.chkRalsaVelContent.Location = new System.Drawing.Point(293, 27);
            this.chkRalsaVelContent.Name = "chkRalsaVelContent";
            this.chkRalsaVelContent.Size = new System.Drawing.Size(48, 16);
            this.chkRalsaVelContent.TabIndex = 38;
            this.chkRalsaVelContent.Text = "描述";
            this.chkRalsaVelContent.UseVisualStyleBackColor = true;
            // 
            // chkRalsaVelShipWay
            // 
            this.chkRalsaVelShipWay.AutoSize = true;
            this.chkRalsaVelShipWay.Location = new System.Drawing.Point(153, 231);
            this.chkRalsaVelShipWay.Name = "chkRalsaVelShipWay";
            this.chkRalsaVelShipWay.Size = new System.Drawing.Size(72, 16);
            this.chkRalsaVelShipWay.TabIndex = 37;
            this.chkRalsaVelShipWay.Text = "运费承担";
            this.chkRalsaVelShipWay.UseVisualStyleBackColor = true;
            // 
            // chkRalsaVelNewOrOld
            // 
            this.chkRalsaVelNewOrOld.AutoSize = true;
            this.chkRalsaVelNewOrOld.Location = new System.Drawing.Point(153, 176);
            this.chkRalsaVelNewOrOld.Name = "chkRalsaVelNewOrOld";
            this.chkRalsaVelNewOrOld.Size = new System.Drawing.Size(72, 16);
            this.chkRalsaVelNewOrOld.TabIndex = 36;
            this.chkRalsaVelNewOrOld.Text = "新旧程度";
            this.chkRalsaVelNewOrOld.UseVisualStyleBackColor = true;
            // 
            // chkRalsaVelPrice
            // 
            this.chkRalsaVelPrice.AutoSize = true;
            this.chkRalsaVelPrice.Location = new System.Drawing.Point(153, 120);
            this.chkRalsaVelPrice.Name = "chkRalsaVelPrice";
            this.chkRalsaVelPrice.Size = new System.Drawing.Size(48, 16);
            this.chkRalsaVelPrice.TabIndex = 35;
            this.chkRalsaVelPrice.Text = "价格";
            this.chkRalsaVelPrice.UseVisualStyleBackColor = true;
            this.chkRalsaVelPrice.CheckedChanged += new System.EventHandler(this.chkRalsaVelPrice_CheckedChanged);
            // 
            // chkRalsaVelPicture
            // 
            this.chkRalsaVelPicture.AutoSize = true;
            this.chkRalsaVelPicture.Location = new System.Drawing.Point(153, 71);
            this.chkRalsaVelPicture.Name = "chkRalsaVelPicture";
            this.chkRalsaVelPicture.Size = new System.Drawing.Size(72, 16);
            this.chkRalsaVelPicture.TabIndex = 34;
            this.chkRalsaVelPicture.Text = "商品图片";
            this.chkRalsaVelPicture.UseVisualStyleBackColor = true;
            // 
            // chkRalsaVelName
            // 
            this.chkRalsaVelName.AutoSize = true;
            this.chkRalsaVelName.Location = new System.Drawing.Point(153, 27);
            this.chkRalsaVelName.Name = "chkRalsaVelName";
            this.chkRalsaVelName.Size = new System.Drawing.Size(72, 16);
            this.chkRalsaVelName.TabIndex = 33;
            this.chkRalsaVelName.Text = "商品名称";
            this.chkRalsaVelName.UseVisualStyleBackColor = true;
            // 
            // chkRalsaVelPayType
            // 
            this.chkRalsaVelPayType.AutoSize = true;
            this.chkRalsaVelPayType.Location = new System.Drawing.Point(28, 231);
            this.chkRalsaVelPayType.Name = "chkRalsaVelPayType";
            this.chkRalsaVelPayType.Size = new System.Drawing.Size(72, 16);
            this.chkRalsaVelPayType.TabIndex = 32;
            this.chkRalsaVelPayType.Text = "出售方式";
            this.chkRalsaVelPayType.UseVisualStyleBackColor = true;
            // 
            // chkRalsaVelIsRepair
            // 
            this.chkRalsaVelIsRepair.AutoSize = true;
            this.chkRalsaVelIsRepair.Location = new System.Drawing.Point(28, 176);
            this.chkRalsaVelIsRepair.Name = "chkRalsaVelIsRepair";
            this.chkRalsaVelIsRepair.Size = new System.Drawing.Size(48, 16);
            this.chkRalsaVelIsRepair.TabIndex = 31;
            this.chkRalsaVelIsRepair.Text = "保修";
            this.chkRalsaVelIsRepair.UseVisualStyleBackColor = true;
            // 
            // chkRalsaVelSellProperty
            // 
            this.chkRalsaVelSellProperty.AutoSize = true;
            this.chkRalsaVelSellProperty.Location = new System.Drawing.Point(28, 120);
            this.chkRalsaVelSellProperty.Name = "chkRalsaVelSellProperty";
            this.chkRalsaVelSellProperty.Size = new System.Drawing.Size(72, 16);
            this.chkRalsaVelSellProperty.TabIndex = 30;
            this.chkRalsaVelSellProperty.Text = "销售属性";
            this.chkRalsaVelSellProperty.UseVisualStyleBackColor = true;
            this.chkRalsaVelSellProperty.CheckedChanged += new System.EventHandler(this.chkRalsaVelSellProperty_CheckedChanged);
            // 
            // chkRalsaVelProperty
            // 
            this.chkRalsaVelProperty.AutoSize = true;
            this.chkRalsaVelProperty.Location = new System.Drawing.Point(28, 71);
            this.chkRalsaVelProperty.Name = "chkRalsaVelProperty";
            this.chkRalsaVelProperty.Size = new System.Drawing.Size(48, 16);
            this.chkRalsaVelProperty.TabIndex = 29;
            this.chkRalsaVelProperty.Text = "属性";
            this.chkRalsaVelProperty.UseVisualStyleBackColor = true;
            // 
            // chkRalsaVelCode
            // 
            this.chkRalsaVelCode.AutoSize = true;
            this.chkRalsaVelCode.Location = new System.Drawing.Point(28, 27);
            this.chkRalsaVelCode.Name = "chkRalsaVelCode";
            this.chkRalsaVelCode.Size = new System.Drawing.Size(72, 16);
            this.chkRalsaVelCode.TabIndex = 28;
            this.chkRalsaVelCode.Text = "商家编码";
            this.chkRalsaVelCode.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.chkAmazonLengthOfWeight);
            this.tabPage3.Controls.Add(this.chkAmazonPlatiNumKeyWords);
            this.tabPage3.Controls.Add(this.chkAmazonManufacturer);
            this.tabPage3.Controls.Add(this.chkAmazonSalePrice);
            this.tabPage3.Controls.Add(this.chkAmazonFulfillment);
            this.tabPage3.Controls.Add(this.chkAmazonBrowseNode);
            this.tabPage3.Controls.Add(this.chkAmazonProperty);
            this.tabPage3.Controls.Add(this.chkAmazonStandardProductId);
            this.tabPage3.Controls.Add(this.chkAmazonOthers);
            this.tabPage3.Controls.Add(this.chkAmazonBatteries);
            this.tabPage3.Controls.Add(this.chkAmazonItemWarranty);
            this.tabPage3.Controls.Add(this.chkAmazonSellOfDate);
            this.tabPage3.Controls.Add(this.chkAmazonSearchTerms);
            this.tabPage3.Controls.Add(this.chkAmazonChildProduct);
            this.tabPage3.Controls.Add(this.chkAmazonCountryOfOrigin);
            this.tabPage3.Controls.Add(this.chkAmazonNums);
            this.tabPage3.Controls.Add(this.chkAmazonContent);
            this.tabPage3.Controls.Add(this.chkAmazonNewOrOld);
            this.tabPage3.Controls.Add(this.chkAmazonPrice);
            this.tabPage3.Controls.Add(this.chkAmazonPicture);
            this.tabPage3.Controls.Add(this.chkAmazonName);
            this.tabPage3.Controls.Add(this.chkAmazonBulletPint);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(392, 275);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "卓越亚马逊";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // chkAmazonLengthOfWeight
            // 
            this.chkAmazonLengthOfWeight.AutoSize = true;
            this.chkAmazonLengthOfWeight.Location = new System.Drawing.Point(153, 192);
            this.chkAmazonLengthOfWeight.Name = "chkAmazonLengthOfWeight";
            this.chkAmazonLengthOfWeight.Size = new System.Drawing.Size(72, 16);
            this.chkAmazonLengthOfWeight.TabIndex = 35;
            this.chkAmazonLengthOfWeight.Text = "尺寸重量";
            this.chkAmazonLengthOfWeight.UseVisualStyleBackColor = true;
            // 
            // chkAmazonPlatiNumKeyWords
            // 
            this.chkAmazonPlatiNumKeyWords.AutoSize = true;
            this.chkAmazonPlatiNumKeyWords.Location = new System.Drawing.Point(28, 161);
            this.chkAmazonPlatiNumKeyWords.Name = "chkAmazonPlatiNumKeyWords";
            this.chkAmazonPlatiNumKeyWords.Size = new System.Drawing.Size(84, 16);
            this.chkAmazonPlatiNumKeyWords.TabIndex = 32;
            this.chkAmazonPlatiNumKeyWords.Text = "超级关键字";
            this.chkAmazonPlatiNumKeyWords.UseVisualStyleBackColor = true;
            // 
            // chkAmazonManufacturer
            // 
            this.chkAmazonManufacturer.AutoSize = true;
            this.chkAmazonManufacturer.Location = new System.Drawing.Point(28, 40);
            this.chkAmazonManufacturer.Name = "chkAmazonManufacturer";
            this.chkAmazonManufacturer.Size = new System.Drawing.Size(60, 16);
            this.chkAmazonManufacturer.TabIndex = 29;
            this.chkAmazonManufacturer.Text = "制造商";
            this.chkAmazonManufacturer.UseVisualStyleBackColor = true;
            // 
            // chkAmazonSalePrice
            // 
            this.chkAmazonSalePrice.AutoSize = true;
            this.chkAmazonSalePrice.Location = new System.Drawing.Point(153, 98);
            this.chkAmazonSalePrice.Name = "chkAmazonSalePrice";
            this.chkAmazonSalePrice.Size = new System.Drawing.Size(108, 16);
            this.chkAmazonSalePrice.TabIndex = 26;
            this.chkAmazonSalePrice.Text = "特价及特价时间";
            this.chkAmazonSalePrice.UseVisualStyleBackColor = true;
            // 
            // chkAmazonFulfillment
            // 
            this.chkAmazonFulfillment.AutoSize = true;
            this.chkAmazonFulfillment.Location = new System.Drawing.Point(28, 130);
            this.chkAmazonFulfillment.Name = "chkAmazonFulfillment";
            this.chkAmazonFulfillment.Size = new System.Drawing.Size(72, 16);
            this.chkAmazonFulfillment.TabIndex = 18;
            this.chkAmazonFulfillment.Text = "配送方式";
            this.chkAmazonFulfillment.UseVisualStyleBackColor = true;
            // 
            // chkAmazonBrowseNode
            // 
            this.chkAmazonBrowseNode.AutoSize = true;
            this.chkAmazonBrowseNode.Location = new System.Drawing.Point(293, 98);
            this.chkAmazonBrowseNode.Name = "chkAmazonBrowseNode";
            this.chkAmazonBrowseNode.Size = new System.Drawing.Size(72, 16);
            this.chkAmazonBrowseNode.TabIndex = 17;
            this.chkAmazonBrowseNode.Text = "推荐分类";
            this.chkAmazonBrowseNode.UseVisualStyleBackColor = true;
            // 
            // chkAmazonProperty
            // 
            this.chkAmazonProperty.AutoSize = true;
            this.chkAmazonProperty.Location = new System.Drawing.Point(28, 98);
            this.chkAmazonProperty.Name = "chkAmazonProperty";
            this.chkAmazonProperty.Size = new System.Drawing.Size(48, 16);
            this.chkAmazonProperty.TabIndex = 15;
            this.chkAmazonProperty.Text = "属性";
            this.chkAmazonProperty.UseVisualStyleBackColor = true;
            // 
            // chkAmazonStandardProductId
            // 
            this.chkAmazonStandardProductId.AutoSize = true;
            this.chkAmazonStandardProductId.Location = new System.Drawing.Point(28, 12);
            this.chkAmazonStandardProductId.Name = "chkAmazonStandardProductId";
            this.chkAmazonStandardProductId.Size = new System.Drawing.Size(72, 16);
            this.chkAmazonStandardProductId.TabIndex = 14;
            this.chkAmazonStandardProductId.Text = "标准编码";
            this.chkAmazonStandardProductId.UseVisualStyleBackColor = true;
            // 
            // chkAmazonOthers
            // 
            this.chkAmazonOthers.AutoSize = true;
            this.chkAmazonOthers.Location = new System.Drawing.Point(28, 225);
            this.chkAmazonOthers.Name = "chkAmazonOthers";
            this.chkAmazonOthers.Size = new System.Drawing.Size(72, 16);
            this.chkAmazonOthers.TabIndex = 37;
            this.chkAmazonOthers.Text = "其他信息";
            this.chkAmazonOthers.UseVisualStyleBackColor = true;
            // 
            // chkAmazonBatteries
            // 
            this.chkAmazonBatteries.AutoSize = true;
            this.chkAmazonBatteries.Location = new System.Drawing.Point(293, 192);
            this.chkAmazonBatteries.Name = "chkAmazonBatteries";
            this.chkAmazonBatteries.Size = new System.Drawing.Size(72, 16);
            this.chkAmazonBatteries.TabIndex = 36;
            this.chkAmazonBatteries.Text = "电池信息";
            this.chkAmazonBatteries.UseVisualStyleBackColor = true;
            // 
            // chkAmazonItemWarranty
            // 
            this.chkAmazonItemWarranty.AutoSize = true;
            this.chkAmazonItemWarranty.Location = new System.Drawing.Point(293, 161);
            this.chkAmazonItemWarranty.Name = "chkAmazonItemWarranty";
            this.chkAmazonItemWarranty.Size = new System.Drawing.Size(84, 16);
            this.chkAmazonItemWarranty.TabIndex = 34;
            this.chkAmazonItemWarranty.Text = "制造商保修";
            this.chkAmazonItemWarranty.UseVisualStyleBackColor = true;
            // 
            // chkAmazonSellOfDate
            // 
            this.chkAmazonSellOfDate.AutoSize = true;
            this.chkAmazonSellOfDate.Location = new System.Drawing.Point(28, 192);
            this.chkAmazonSellOfDate.Name = "chkAmazonSellOfDate";
            this.chkAmazonSellOfDate.Size = new System.Drawing.Size(96, 16);
            this.chkAmazonSellOfDate.TabIndex = 33;
            this.chkAmazonSellOfDate.Text = "销售相关日期";
            this.chkAmazonSellOfDate.UseVisualStyleBackColor = true;
            // 
            // chkAmazonSearchTerms
            // 
            this.chkAmazonSearchTerms.AutoSize = true;
            this.chkAmazonSearchTerms.Location = new System.Drawing.Point(153, 161);
            this.chkAmazonSearchTerms.Name = "chkAmazonSearchTerms";
            this.chkAmazonSearchTerms.Size = new System.Drawing.Size(84, 16);
            this.chkAmazonSearchTerms.TabIndex = 31;
            this.chkAmazonSearchTerms.Text = "搜索关键字";
            this.chkAmazonSearchTerms.UseVisualStyleBackColor = true;
            // 
            // chkAmazonChildProduct
            // 
            this.chkAmazonChildProduct.AutoSize = true;
            this.chkAmazonChildProduct.Location = new System.Drawing.Point(28, 67);
            this.chkAmazonChildProduct.Name = "chkAmazonChildProduct";
            this.chkAmazonChildProduct.Size = new System.Drawing.Size(60, 16);
            this.chkAmazonChildProduct.TabIndex = 28;
            this.chkAmazonChildProduct.Text = "子商品";
            this.chkAmazonChildProduct.UseVisualStyleBackColor = true;
            this.chkAmazonChildProduct.CheckedChanged += new System.EventHandler(this.chkAmazonChildProduct_CheckedChanged);
            // 
            // chkAmazonCountryOfOrigin
            // 
            this.chkAmazonCountryOfOrigin.AutoSize = true;
            this.chkAmazonCountryOfOrigin.Location = new System.Drawing.Point(293, 130);
            this.chkAmazonCountryOfOrigin.Name = "chkAmazonCountryOfOrigin";
            this.chkAmazonCountryOfOrigin.Size = new System.Drawing.Size(60, 16);
            this.chkAmazonCountryOfOrigin.TabIndex = 27;
            this.chkAmazonCountryOfOrigin.Text = "原产地";
            this.chkAmazonCountryOfOrigin.UseVisualStyleBackColor = true;
            // 
            // chkAmazonNums
            // 
            this.chkAmazonNums.AutoSize = true;
            this.chkAmazonNums.Location = new System.Drawing.Point(293, 67);
            this.chkAmazonNums.Name = "chkAmazonNums";
            this.chkAmazonNums.Size = new System.Drawing.Size(48, 16);
            this.chkAmazonNums.TabIndex = 25;
            this.chkAmazonNums.Text = "数量";
            this.chkAmazonNums.UseVisualStyleBackColor = true;
            this.chkAmazonNums.CheckedChanged += new System.EventHandler(this.chkAmazonNums_CheckedChanged);
            // 
            // chkAmazonContent
            // 
            this.chkAmazonContent.AutoSize = true;
            this.chkAmazonContent.Location = new System.Drawing.Point(293, 12);
            this.chkAmazonContent.Name = "chkAmazonContent";
            this.chkAmazonContent.Size = new System.Drawing.Size(72, 16);
            this.chkAmazonContent.TabIndex = 24;
            this.chkAmazonContent.Text = "商品描述";
            this.chkAmazonContent.UseVisualStyleBackColor = true;
            // 
            // chkAmazonNewOrOld
            // 
            this.chkAmazonNewOrOld.AutoSize = true;
            this.chkAmazonNewOrOld.Location = new System.Drawing.Point(153, 130);
            this.chkAmazonNewOrOld.Name = "chkAmazonNewOrOld";
            this.chkAmazonNewOrOld.Size = new System.Drawing.Size(72, 16);
            this.chkAmazonNewOrOld.TabIndex = 22;
            this.chkAmazonNewOrOld.Text = "新旧程度";
            this.chkAmazonNewOrOld.UseVisualStyleBackColor = true;
            // 
            // chkAmazonPrice
            // 
            this.chkAmazonPrice.AutoSize = true;
            this.chkAmazonPrice.Location = new System.Drawing.Point(153, 67);
            this.chkAmazonPrice.Name = "chkAmazonPrice";
            this.chkAmazonPrice.Size = new System.Drawing.Size(48, 16);
            this.chkAmazonPrice.TabIndex = 21;
            this.chkAmazonPrice.Text = "价格";
            this.chkAmazonPrice.UseVisualStyleBackColor = true;
            this.chkAmazonPrice.CheckedChanged += new System.EventHandler(this.chkAmazonPrice_CheckedChanged);
            // 
            // chkAmazonPicture
            // 
            this.chkAmazonPicture.AutoSize = true;
            this.chkAmazonPicture.Location = new System.Drawing.Point(153, 40);
            this.chkAmazonPicture.Name = "chkAmazonPicture";
            this.chkAmazonPicture.Size = new System.Drawing.Size(72, 16);
            this.chkAmazonPicture.TabIndex = 20;
            this.chkAmazonPicture.Text = "商品图片";
            this.chkAmazonPicture.UseVisualStyleBackColor = true;
            // 
            // chkAmazonName
            // 
            this.chkAmazonName.AutoSize = true;
            this.chkAmazonName.Location = new System.Drawing.Point(153, 12);
            this.chkAmazonName.Name = "chkAmazonName";
            this.chkAmazonName.Size = new System.Drawing.Size(72, 16);
            this.chkAmazonName.TabIndex = 19;
            this.chkAmazonName.Text = "商品名称";
            this.chkAmazonName.UseVisualStyleBackColor = true;
            // 
            // chkAmazonBulletPint
            // 
            this.chkAmazonBulletPint.AutoSize = true;
            this.chkAmazonBulletPint.Location = new System.Drawing.Point(293, 40);
            this.chkAmazonBulletPint.Name = "chkAmazonBulletPint";
            this.chkAmazonBulletPint.Size = new System.Drawing.Size(72, 16);
            this.chkAmazonBulletPint.TabIndex = 16;
            this.chkAmazonBulletPint.Text = "商品特征";
            this.chkAmazonBulletPint.UseVisualStyleBackColor = true;
            // 
            // SetImportCoverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 365);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.myLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetImportCoverForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置覆盖内容";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyButton btnOk;
        private NetShop.Controls.MyButton btnClose;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private NetShop.Controls.MyCheckBox chkTaoBaoIsRmd;
        private NetShop.Controls.MyCheckBox chkTaoBaoIsTicket;
        private NetShop.Controls.MyCheckBox chkTaoBaoNums;
        private NetShop.Controls.MyCheckBox chkTaoBaoContent;
        private NetShop.Controls.MyCheckBox chkTaoBaoShipWay;
        private NetShop.Controls.MyCheckBox chkTaoBaoNewOrOld;
        private NetShop.Controls.MyCheckBox chkTaoBaoPrice;
        private NetShop.Controls.MyCheckBox chkTaoBaoPicture;
        private NetShop.Controls.MyCheckBox chkTaoBaoName;
        private NetShop.Controls.MyCheckBox chkTaoBaoPayType;
        private NetShop.Controls.MyCheckBox chkTaoBaoIsRepair;
        private NetShop.Controls.MyCheckBox chkTaoBaoSellProperty;
        private NetShop.Controls.MyCheckBox chkTaoBaoProperty;
        private NetShop.Controls.MyCheckBox chkTaoBaoCode;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private NetShop.Controls.MyCheckBox chkAmazonCountryOfOrigin;
        private NetShop.Controls.MyCheckBox chkAmazonSalePrice;
        private NetShop.Controls.MyCheckBox chkAmazonNums;
        private NetShop.Controls.MyCheckBox chkAmazonContent;
        private NetShop.Controls.MyCheckBox chkAmazonNewOrOld;
        private NetShop.Controls.MyCheckBox chkAmazonPrice;
        private NetShop.Controls.MyCheckBox chkAmazonPicture;
        private NetShop.Controls.MyCheckBox chkAmazonName;
        private NetShop.Controls.MyCheckBox chkAmazonFulfillment;
        private NetShop.Controls.MyCheckBox chkAmazonBrowseNode;
        private NetShop.Controls.MyCheckBox chkAmazonBulletPint;
        private NetShop.Controls.MyCheckBox chkAmazonProperty;
        private NetShop.Controls.MyCheckBox chkAmazonStandardProductId;
        private NetShop.Controls.MyCheckBox chkAmazonChildProduct;
        private NetShop.Controls.MyCheckBox chkAmazonItemWarranty;
        private NetShop.Controls.MyCheckBox chkAmazonSellOfDate;
        private NetShop.Controls.MyCheckBox chkAmazonPlatiNumKeyWords;
        private NetShop.Controls.MyCheckBox chkAmazonSearchTerms;
        private NetShop.Controls.MyCheckBox chkAmazonManufacturer;
        private NetShop.Controls.MyCheckBox chkAmazonOthers;
        private NetShop.Controls.MyCheckBox chkAmazonBatteries;
        private NetShop.Controls.MyCheckBox chkAmazonLengthOfWeight;
        private NetShop.Controls.MyCheckBox chkRalsaVelIsRmd;
        private NetShop.Controls.MyCheckBox chkRalsaVelIsTicket;
        private NetShop.Controls.MyCheckBox chkRalsaVelNums;
        private NetShop.Controls.MyCheckBox chkRalsaVelContent;
        private NetShop.Controls.MyCheckBox chkRalsaVelShipWay;
        private NetShop.Controls.MyCheckBox chkRalsaVelNewOrOld;
        private NetShop.Controls.MyCheckBox chkRalsaVelPrice;
        private NetShop.Controls.MyCheckBox chkRalsaVelPicture;
        private NetShop.Controls.MyCheckBox chkRalsaVelName;
        private NetShop.Controls.MyCheckBox chkRalsaVelPayType;
        private NetShop.Controls.MyCheckBox chkRalsaVelIsRepair;
        private NetShop.Controls.MyCheckBox chkRalsaVelSellProperty;
        private NetShop.Controls.MyCheckBox chkRalsaVelProperty;
        private NetShop.Controls.MyCheckBox chkRalsaVelCode;
    }
}
