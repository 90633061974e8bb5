namespace NetShop.OrderCommon
{
    partial class ExportExcelSetForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkItemShortName = new NetShop.Controls.MyCheckBox();
            this.chkPrdSellProperty = new NetShop.Controls.MyCheckBox();
            this.chkShipingService = new NetShop.Controls.MyCheckBox();
            this.chkRerDistrict = new NetShop.Controls.MyCheckBox();
            this.chkIvcInformation = new NetShop.Controls.MyCheckBox();
            this.chkIvcTitle = new NetShop.Controls.MyCheckBox();
            this.chkIvcCategory = new NetShop.Controls.MyCheckBox();
            this.chkIvcRequirement = new NetShop.Controls.MyCheckBox();
            this.chkShippingType = new NetShop.Controls.MyCheckBox();
            this.btnReverAll = new NetShop.Controls.MyLinkLabel();
            this.btnSelectAll = new NetShop.Controls.MyLinkLabel();
            this.btnAntiSelect = new NetShop.Controls.MyLinkLabel();
            this.chkSellerMessage = new NetShop.Controls.MyCheckBox();
            this.chkReceiverTel = new NetShop.Controls.MyCheckBox();
            this.chkLogisticsNo = new NetShop.Controls.MyCheckBox();
            this.chkLogisticsCompany = new NetShop.Controls.MyCheckBox();
            this.chkReceiverZip = new NetShop.Controls.MyCheckBox();
            this.chkAddress = new NetShop.Controls.MyCheckBox();
            this.chkReceiverName = new NetShop.Controls.MyCheckBox();
            this.chkTradeCode = new NetShop.Controls.MyCheckBox();
            this.chkSkuOuterCode = new NetShop.Controls.MyCheckBox();
            this.chkTotalPrice = new NetShop.Controls.MyCheckBox();
            this.chkPrice = new NetShop.Controls.MyCheckBox();
            this.chkAdjustFee = new NetShop.Controls.MyCheckBox();
            this.chkNums = new NetShop.Controls.MyCheckBox();
            this.chkPostFee = new NetShop.Controls.MyCheckBox();
            this.chkBuyerMessage = new NetShop.Controls.MyCheckBox();
            this.chkBuyerEmail = new NetShop.Controls.MyCheckBox();
            this.chkBuyerPhone = new NetShop.Controls.MyCheckBox();
            this.chkBuyerNick = new NetShop.Controls.MyCheckBox();
            this.chkTradeTime = new NetShop.Controls.MyCheckBox();
            this.chkState = new NetShop.Controls.MyCheckBox();
            this.chkProductName = new NetShop.Controls.MyCheckBox();
            this.chkOrderCode = new NetShop.Controls.MyCheckBox();
            this.btnOK = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.chkPayment = new NetShop.Controls.MyCheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(4, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(585, 343);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkPayment);
            this.tabPage1.Controls.Add(this.chkItemShortName);
            this.tabPage1.Controls.Add(this.chkPrdSellProperty);
            this.tabPage1.Controls.Add(this.chkShipingService);
            this.tabPage1.Controls.Add(this.chkRerDistrict);
            this.tabPage1.Controls.Add(this.chkIvcInformation);
            this.tabPage1.Controls.Add(this.chkIvcTitle);
            this.tabPage1.Controls.Add(this.chkIvcCategory);
            this.tabPage1.Controls.Add(this.chkIvcRequirement);
            this.tabPage1.Controls.Add(this.chkShippingType);
            this.tabPage1.Controls.Add(this.btnReverAll);
            this.tabPage1.Controls.Add(this.btnSelectAll);
            this.tabPage1.Controls.Add(this.btnAntiSelect);
            this.tabPage1.Controls.Add(this.chkSellerMessage);
            this.tabPage1.Controls.Add(this.chkReceiverTel);
            this.tabPage1.Controls.Add(this.chkLogisticsNo);
            this.tabPage1.Controls.Add(this.chkLogisticsCompany);
            this.tabPage1.Controls.Add(this.chkReceiverZip);
            this.tabPage1.Controls.Add(this.chkAddress);
            this.tabPage1.Controls.Add(this.chkReceiverName);
            this.tabPage1.Controls.Add(this.chkTradeCode);
            this.tabPage1.Controls.Add(this.chkSkuOuterCode);
            this.tabPage1.Controls.Add(this.chkTotalPrice);
            this.tabPage1.Controls.Add(this.chkPrice);
            this.tabPage1.Controls.Add(this.chkAdjustFee);
            this.tabPage1.Controls.Add(this.chkNums);
            this.tabPage1.Controls.Add(this.chkPostFee);
            this.tabPage1.Controls.Add(this.chkBuyerMessage);
            this.tabPage1.Controls.Add(this.chkBuyerEmail);
            this.tabPage1.Controls.Add(this.chkBuyerPhone);
            this.tabPage1.Controls.Add(this.chkBuyerNick);
            this.tabPage1.Controls.Add(this.chkTradeTime);
            this.tabPage1.Controls.Add(this.chkState);
            this.tabPage1.Controls.Add(this.chkProductName);
            this.tabPage1.Controls.Add(this.chkOrderCode);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(577, 318);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "可导出的数据项";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkItemShortName
            // 
            this.chkItemShortName.AutoSize = true;
            this.chkItemShortName.Checked = true;
            this.chkItemShortName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkItemShortName.Location = new System.Drawing.Point(16, 258);
            this.chkItemShortName.Name = "chkItemShortName";
            this.chkItemShortName.Size = new System.Drawing.Size(72, 16);
            this.chkItemShortName.TabIndex = 34;
            this.chkItemShortName.Text = "商品简称";
            this.chkItemShortName.UseVisualStyleBackColor = true;
            // 
            // chkPrdSellProperty
            // 
            this.chkPrdSellProperty.AutoSize = true;
            this.chkPrdSellProperty.Checked = true;
            this.chkPrdSellProperty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrdSellProperty.Location = new System.Drawing.Point(16, 139);
            this.chkPrdSellProperty.Name = "chkPrdSellProperty";
            this.chkPrdSellProperty.Size = new System.Drawing.Size(72, 16);
            this.chkPrdSellProperty.TabIndex = 33;
            this.chkPrdSellProperty.Text = "商品属性";
            this.chkPrdSellProperty.UseVisualStyleBackColor = true;
            // 
            // chkShipingService
            // 
            this.chkShipingService.AutoSize = true;
            this.chkShipingService.Checked = true;
            this.chkShipingService.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShipingService.Location = new System.Drawing.Point(127, 223);
            this.chkShipingService.Name = "chkShipingService";
            this.chkShipingService.Size = new System.Drawing.Size(72, 16);
            this.chkShipingService.TabIndex = 32;
            this.chkShipingService.Text = "配送服务";
            this.chkShipingService.UseVisualStyleBackColor = true;
            // 
            // chkRerDistrict
            // 
            this.chkRerDistrict.AutoSize = true;
            this.chkRerDistrict.Checked = true;
            this.chkRerDistrict.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRerDistrict.Location = new System.Drawing.Point(448, 223);
            this.chkRerDistrict.Name = "chkRerDistrict";
            this.chkRerDistrict.Size = new System.Drawing.Size(108, 16);
            this.chkRerDistrict.TabIndex = 31;
            this.chkRerDistrict.Text = "收货人所在地区";
            this.chkRerDistrict.UseVisualStyleBackColor = true;
            // 
            // chkIvcInformation
            // 
            this.chkIvcInformation.AutoSize = true;
            this.chkIvcInformation.Checked = true;
            this.chkIvcInformation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIvcInformation.Location = new System.Drawing.Point(226, 223);
            this.chkIvcInformation.Name = "chkIvcInformation";
            this.chkIvcInformation.Size = new System.Drawing.Size(72, 16);
            this.chkIvcInformation.TabIndex = 30;
            this.chkIvcInformation.Text = "发票信息";
            this.chkIvcInformation.UseVisualStyleBackColor = true;
            // 
            // chkIvcTitle
            // 
            this.chkIvcTitle.AutoSize = true;
            this.chkIvcTitle.Checked = true;
            this.chkIvcTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIvcTitle.Location = new System.Drawing.Point(226, 181);
            this.chkIvcTitle.Name = "chkIvcTitle";
            this.chkIvcTitle.Size = new System.Drawing.Size(72, 16);
            this.chkIvcTitle.TabIndex = 29;
            this.chkIvcTitle.Text = "发票抬头";
            this.chkIvcTitle.UseVisualStyleBackColor = true;
            // 
            // chkIvcCategory
            // 
            this.chkIvcCategory.AutoSize = true;
            this.chkIvcCategory.Checked = true;
            this.chkIvcCategory.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIvcCategory.Location = new System.Drawing.Point(226, 139);
            this.chkIvcCategory.Name = "chkIvcCategory";
            this.chkIvcCategory.Size = new System.Drawing.Size(72, 16);
            this.chkIvcCategory.TabIndex = 28;
            this.chkIvcCategory.Text = "发票类型";
            this.chkIvcCategory.UseVisualStyleBackColor = true;
            // 
            // chkIvcRequirement
            // 
            this.chkIvcRequirement.AutoSize = true;
            this.chkIvcRequirement.Checked = true;
            this.chkIvcRequirement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIvcRequirement.Location = new System.Drawing.Point(226, 97);
            this.chkIvcRequirement.Name = "chkIvcRequirement";
            this.chkIvcRequirement.Size = new System.Drawing.Size(72, 16);
            this.chkIvcRequirement.TabIndex = 27;
            this.chkIvcRequirement.Text = "发票要求";
            this.chkIvcRequirement.UseVisualStyleBackColor = true;
            // 
            // chkShippingType
            // 
            this.chkShippingType.AutoSize = true;
            this.chkShippingType.Checked = true;
            this.chkShippingType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShippingType.Location = new System.Drawing.Point(127, 181);
            this.chkShippingType.Name = "chkShippingType";
            this.chkShippingType.Size = new System.Drawing.Size(72, 16);
            this.chkShippingType.TabIndex = 26;
            this.chkShippingType.Text = "运输方式";
            this.chkShippingType.UseVisualStyleBackColor = true;
            // 
            // btnReverAll
            // 
            this.btnReverAll.AutoSize = true;
            this.btnReverAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnReverAll.Location = new System.Drawing.Point(116, 297);
            this.btnReverAll.Name = "btnReverAll";
            this.btnReverAll.Size = new System.Drawing.Size(41, 12);
            this.btnReverAll.TabIndex = 25;
            this.btnReverAll.TabStop = true;
            this.btnReverAll.Text = "反选";
            this.btnReverAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnReverAll_LinkClicked);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AutoSize = true;
            this.btnSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnSelectAll.Location = new System.Drawing.Point(14, 297);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(29, 12);
            this.btnSelectAll.TabIndex = 24;
            this.btnSelectAll.TabStop = true;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnSelectAll_LinkClicked);
            // 
            // btnAntiSelect
            // 
            this.btnAntiSelect.AutoSize = true;
            this.btnAntiSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnAntiSelect.Location = new System.Drawing.Point(65, 297);
            this.btnAntiSelect.Name = "btnAntiSelect";
            this.btnAntiSelect.Size = new System.Drawing.Size(29, 12);
            this.btnAntiSelect.TabIndex = 23;
            this.btnAntiSelect.TabStop = true;
            this.btnAntiSelect.Text = "全不选";
            this.btnAntiSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnAntiSelect_LinkClicked);
            // 
            // chkSellerMessage
            // 
            this.chkSellerMessage.AutoSize = true;
            this.chkSellerMessage.Checked = true;
            this.chkSellerMessage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSellerMessage.Location = new System.Drawing.Point(448, 13);
            this.chkSellerMessage.Name = "chkSellerMessage";
            this.chkSellerMessage.Size = new System.Drawing.Size(96, 16);
            this.chkSellerMessage.TabIndex = 21;
            this.chkSellerMessage.Text = "卖家发货留言";
            this.chkSellerMessage.UseVisualStyleBackColor = true;
            // 
            // chkReceiverTel
            // 
            this.chkReceiverTel.AutoSize = true;
            this.chkReceiverTel.Checked = true;
            this.chkReceiverTel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReceiverTel.Location = new System.Drawing.Point(448, 181);
            this.chkReceiverTel.Name = "chkReceiverTel";
            this.chkReceiverTel.Size = new System.Drawing.Size(120, 16);
            this.chkReceiverTel.TabIndex = 20;
            this.chkReceiverTel.Text = "收货人手机，电话";
            this.chkReceiverTel.UseVisualStyleBackColor = true;
            // 
            // chkLogisticsNo
            // 
            this.chkLogisticsNo.AutoSize = true;
            this.chkLogisticsNo.Checked = true;
            this.chkLogisticsNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLogisticsNo.Location = new System.Drawing.Point(127, 97);
            this.chkLogisticsNo.Name = "chkLogisticsNo";
            this.chkLogisticsNo.Size = new System.Drawing.Size(60, 16);
            this.chkLogisticsNo.TabIndex = 19;
            this.chkLogisticsNo.Text = "运单号";
            this.chkLogisticsNo.UseVisualStyleBackColor = true;
            // 
            // chkLogisticsCompany
            // 
            this.chkLogisticsCompany.AutoSize = true;
            this.chkLogisticsCompany.Checked = true;
            this.chkLogisticsCompany.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLogisticsCompany.Location = new System.Drawing.Point(127, 139);
            this.chkLogisticsCompany.Name = "chkLogisticsCompany";
            this.chkLogisticsCompany.Size = new System.Drawing.Size(96, 16);
            this.chkLogisticsCompany.TabIndex = 18;
            this.chkLogisticsCompany.Text = "物流公司名称";
            this.chkLogisticsCompany.UseVisualStyleBackColor = true;
            // 
            // chkReceiverZip
            // 
            this.chkReceiverZip.AutoSize = true;
            this.chkReceiverZip.Checked = true;
            this.chkReceiverZip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReceiverZip.Location = new System.Drawing.Point(448, 139);
            this.chkReceiverZip.Name = "chkReceiverZip";
            this.chkReceiverZip.Size = new System.Drawing.Size(108, 16);
            this.chkReceiverZip.TabIndex = 17;
            this.chkReceiverZip.Text = "收货人邮政编码";
            this.chkReceiverZip.UseVisualStyleBackColor = true;
            // 
            // chkAddress
            // 
            this.chkAddress.AutoSize = true;
            this.chkAddress.Checked = true;
            this.chkAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddress.Location = new System.Drawing.Point(448, 97);
            this.chkAddress.Name = "chkAddress";
            this.chkAddress.Size = new System.Drawing.Size(108, 16);
            this.chkAddress.TabIndex = 16;
            this.chkAddress.Text = "收货人详细地址";
            this.chkAddress.UseVisualStyleBackColor = true;
            // 
            // chkReceiverName
            // 
            this.chkReceiverName.AutoSize = true;
            this.chkReceiverName.Checked = true;
            this.chkReceiverName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReceiverName.Location = new System.Drawing.Point(448, 55);
            this.chkReceiverName.Name = "chkReceiverName";
            this.chkReceiverName.Size = new System.Drawing.Size(84, 16);
            this.chkReceiverName.TabIndex = 15;
            this.chkReceiverName.Text = "收货人姓名";
            this.chkReceiverName.UseVisualStyleBackColor = true;
            // 
            // chkTradeCode
            // 
            this.chkTradeCode.AutoSize = true;
            this.chkTradeCode.Checked = true;
            this.chkTradeCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTradeCode.Location = new System.Drawing.Point(16, 13);
            this.chkTradeCode.Name = "chkTradeCode";
            this.chkTradeCode.Size = new System.Drawing.Size(60, 16);
            this.chkTradeCode.TabIndex = 14;
            this.chkTradeCode.Text = "交易号";
            this.chkTradeCode.UseVisualStyleBackColor = true;
            // 
            // chkSkuOuterCode
            // 
            this.chkSkuOuterCode.AutoSize = true;
            this.chkSkuOuterCode.Checked = true;
            this.chkSkuOuterCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSkuOuterCode.Location = new System.Drawing.Point(16, 55);
            this.chkSkuOuterCode.Name = "chkSkuOuterCode";
            this.chkSkuOuterCode.Size = new System.Drawing.Size(72, 16);
            this.chkSkuOuterCode.TabIndex = 13;
            this.chkSkuOuterCode.Text = "商家编码";
            this.chkSkuOuterCode.UseVisualStyleBackColor = true;
            // 
            // chkTotalPrice
            // 
            this.chkTotalPrice.AutoSize = true;
            this.chkTotalPrice.Checked = true;
            this.chkTotalPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTotalPrice.Location = new System.Drawing.Point(226, 55);
            this.chkTotalPrice.Name = "chkTotalPrice";
            this.chkTotalPrice.Size = new System.Drawing.Size(72, 16);
            this.chkTotalPrice.TabIndex = 12;
            this.chkTotalPrice.Text = "商品金额";
            this.chkTotalPrice.UseVisualStyleBackColor = true;
            // 
            // chkPrice
            // 
            this.chkPrice.AutoSize = true;
            this.chkPrice.Checked = true;
            this.chkPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrice.Location = new System.Drawing.Point(16, 181);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Size = new System.Drawing.Size(48, 16);
            this.chkPrice.TabIndex = 11;
            this.chkPrice.Text = "单价";
            this.chkPrice.UseVisualStyleBackColor = true;
            // 
            // chkAdjustFee
            // 
            this.chkAdjustFee.AutoSize = true;
            this.chkAdjustFee.Checked = true;
            this.chkAdjustFee.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAdjustFee.Location = new System.Drawing.Point(16, 223);
            this.chkAdjustFee.Name = "chkAdjustFee";
            this.chkAdjustFee.Size = new System.Drawing.Size(48, 16);
            this.chkAdjustFee.TabIndex = 10;
            this.chkAdjustFee.Text = "调价";
            this.chkAdjustFee.UseVisualStyleBackColor = true;
            // 
            // chkNums
            // 
            this.chkNums.AutoSize = true;
            this.chkNums.Checked = true;
            this.chkNums.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNums.Location = new System.Drawing.Point(127, 13);
            this.chkNums.Name = "chkNums";
            this.chkNums.Size = new System.Drawing.Size(48, 16);
            this.chkNums.TabIndex = 9;
            this.chkNums.Text = "数量";
            this.chkNums.UseVisualStyleBackColor = true;
            // 
            // chkPostFee
            // 
            this.chkPostFee.AutoSize = true;
            this.chkPostFee.Checked = true;
            this.chkPostFee.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPostFee.Location = new System.Drawing.Point(226, 13);
            this.chkPostFee.Name = "chkPostFee";
            this.chkPostFee.Size = new System.Drawing.Size(48, 16);
            this.chkPostFee.TabIndex = 8;
            this.chkPostFee.Text = "运费";
            this.chkPostFee.UseVisualStyleBackColor = true;
            // 
            // chkBuyerMessage
            // 
            this.chkBuyerMessage.AutoSize = true;
            this.chkBuyerMessage.Checked = true;
            this.chkBuyerMessage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBuyerMessage.Location = new System.Drawing.Point(325, 139);
            this.chkBuyerMessage.Name = "chkBuyerMessage";
            this.chkBuyerMessage.Size = new System.Drawing.Size(72, 16);
            this.chkBuyerMessage.TabIndex = 7;
            this.chkBuyerMessage.Text = "买家留言";
            this.chkBuyerMessage.UseVisualStyleBackColor = true;
            // 
            // chkBuyerEmail
            // 
            this.chkBuyerEmail.AutoSize = true;
            this.chkBuyerEmail.Checked = true;
            this.chkBuyerEmail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBuyerEmail.Location = new System.Drawing.Point(325, 181);
            this.chkBuyerEmail.Name = "chkBuyerEmail";
            this.chkBuyerEmail.Size = new System.Drawing.Size(96, 16);
            this.chkBuyerEmail.TabIndex = 6;
            this.chkBuyerEmail.Text = "买家电子邮箱";
            this.chkBuyerEmail.UseVisualStyleBackColor = true;
            // 
            // chkBuyerPhone
            // 
            this.chkBuyerPhone.AutoSize = true;
            this.chkBuyerPhone.Checked = true;
            this.chkBuyerPhone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBuyerPhone.Location = new System.Drawing.Point(325, 223);
            this.chkBuyerPhone.Name = "chkBuyerPhone";
            this.chkBuyerPhone.Size = new System.Drawing.Size(96, 16);
            this.chkBuyerPhone.TabIndex = 5;
            this.chkBuyerPhone.Text = "买家联系电话";
            this.chkBuyerPhone.UseVisualStyleBackColor = true;
            // 
            // chkBuyerNick
            // 
            this.chkBuyerNick.AutoSize = true;
            this.chkBuyerNick.Checked = true;
            this.chkBuyerNick.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBuyerNick.Location = new System.Drawing.Point(325, 97);
            this.chkBuyerNick.Name = "chkBuyerNick";
            this.chkBuyerNick.Size = new System.Drawing.Size(72, 16);
            this.chkBuyerNick.TabIndex = 4;
            this.chkBuyerNick.Text = "买家昵称";
            this.chkBuyerNick.UseVisualStyleBackColor = true;
            // 
            // chkTradeTime
            // 
            this.chkTradeTime.AutoSize = true;
            this.chkTradeTime.Checked = true;
            this.chkTradeTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTradeTime.Location = new System.Drawing.Point(325, 55);
            this.chkTradeTime.Name = "chkTradeTime";
            this.chkTradeTime.Size = new System.Drawing.Size(72, 16);
            this.chkTradeTime.TabIndex = 3;
            this.chkTradeTime.Text = "下单时间";
            this.chkTradeTime.UseVisualStyleBackColor = true;
            // 
            // chkState
            // 
            this.chkState.AutoSize = true;
            this.chkState.Checked = true;
            this.chkState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkState.Location = new System.Drawing.Point(325, 13);
            this.chkState.Name = "chkState";
            this.chkState.Size = new System.Drawing.Size(72, 16);
            this.chkState.TabIndex = 2;
            this.chkState.Text = "订单状态";
            this.chkState.UseVisualStyleBackColor = true;
            // 
            // chkProductName
            // 
            this.chkProductName.AutoSize = true;
            this.chkProductName.Checked = true;
            this.chkProductName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProductName.Location = new System.Drawing.Point(16, 97);
            this.chkProductName.Name = "chkProductName";
            this.chkProductName.Size = new System.Drawing.Size(72, 16);
            this.chkProductName.TabIndex = 1;
            this.chkProductName.Text = "商品名称";
            this.chkProductName.UseVisualStyleBackColor = true;
            // 
            // chkOrderCode
            // 
            this.chkOrderCode.AutoSize = true;
            this.chkOrderCode.Checked = true;
            this.chkOrderCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOrderCode.Location = new System.Drawing.Point(127, 55);
            this.chkOrderCode.Name = "chkOrderCode";
            this.chkOrderCode.Size = new System.Drawing.Size(72, 16);
            this.chkOrderCode.TabIndex = 0;
            this.chkOrderCode.Text = "订单编号";
            this.chkOrderCode.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(465, 359);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(59, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(529, 359);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkPayment
            // 
            this.chkPayment.AutoSize = true;
            this.chkPayment.Checked = true;
            this.chkPayment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPayment.Location = new System.Drawing.Point(127, 258);
            this.chkPayment.Name = "chkPayment";
            this.chkPayment.Size = new System.Drawing.Size(84, 16);
            this.chkPayment.TabIndex = 35;
            this.chkPayment.Text = "订单实收款";
            this.chkPayment.UseVisualStyleBackColor = true;
            // 
            // ExportExcelSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 390);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportExcelSetForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出设置";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private NetShop.Controls.MyCheckBox chkSkuOuterCode;
        private NetShop.Controls.MyCheckBox chkTotalPrice;
        private NetShop.Controls.MyCheckBox chkPrice;
        private NetShop.Controls.MyCheckBox chkAdjustFee;
        private NetShop.Controls.MyCheckBox chkNums;
        private NetShop.Controls.MyCheckBox chkPostFee;
        private NetShop.Controls.MyCheckBox chkBuyerMessage;
        private NetShop.Controls.MyCheckBox chkBuyerEmail;
        private NetShop.Controls.MyCheckBox chkBuyerPhone;
        private NetShop.Controls.MyCheckBox chkBuyerNick;
        private NetShop.Controls.MyCheckBox chkTradeTime;
        private NetShop.Controls.MyCheckBox chkState;
        private NetShop.Controls.MyCheckBox chkProductName;
        private NetShop.Controls.MyCheckBox chkOrderCode;
        private NetShop.Controls.MyCheckBox chkSellerMessage;
        private NetShop.Controls.MyCheckBox chkReceiverTel;
        private NetShop.Controls.MyCheckBox chkLogisticsNo;
        private NetShop.Controls.MyCheckBox chkLogisticsCompany;
        private NetShop.Controls.MyCheckBox chkReceiverZip;
        private NetShop.Controls.MyCheckBox chkAddress;
        private NetShop.Controls.MyCheckBox chkReceiverName;
        private NetShop.Controls.MyCheckBox chkTradeCode;
        private NetShop.Controls.MyButton btnOK;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyLinkLabel btnAntiSelect;
        private NetShop.Controls.MyLinkLabel btnSelectAll;
        private NetShop.Controls.MyLinkLabel btnReverAll;
        private NetShop.Controls.MyCheckBox chkIvcInformation;
        private NetShop.Controls.MyCheckBox chkIvcTitle;
        private NetShop.Controls.MyCheckBox chkIvcCategory;
        private NetShop.Controls.MyCheckBox chkIvcRequirement;
        private NetShop.Controls.MyCheckBox chkShippingType;
        private NetShop.Controls.MyCheckBox chkRerDistrict;
        private NetShop.Controls.MyCheckBox chkShipingService;
        private NetShop.Controls.MyCheckBox chkPrdSellProperty;
        private NetShop.Controls.MyCheckBox chkItemShortName;
        private NetShop.Controls.MyCheckBox chkPayment;
    }
}
