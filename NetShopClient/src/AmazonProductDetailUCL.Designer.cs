namespace NetShop.Client
{
    partial class AmazonProductDetailUCL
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

        private void InitializeComponent()
        {
            this.gbPhotoInfo = new NetShop.Controls.MyGroupBox();
            this.btnEdit = new NetShop.Controls.MyButton();
            this.flpImg = new System.Windows.Forms.FlowLayoutPanel();
            this.btnLargePhoto = new NetShop.Controls.MyButton();
            this.picImg = new NetShop.Controls.MyPictureBox();
            this.btnAdd = new NetShop.Controls.MyButton();
            this.btnDelete = new NetShop.Controls.MyButton();
            this.gbPrdBaseInfo = new NetShop.Controls.MyGroupBox();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.txtStandardProductId = new NetShop.Controls.MyTextBox();
            this.btnSelectBrowseNode2 = new NetShop.Controls.MyButton();
            this.txtBrowseNode2 = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txtManufacturer = new NetShop.Controls.MyTextBox();
            this.lbManufacturer = new NetShop.Controls.MyLabel();
            this.btnSelectBrowseNode1 = new NetShop.Controls.MyButton();
            this.lblStockCode = new NetShop.Controls.MyLabel();
            this.txtBrowseNode1 = new NetShop.Controls.MyTextBox();
            this.txtStockCode = new NetShop.Controls.MyTextBox();
            this.lblPrdName = new NetShop.Controls.MyLabel();
            this.cmbPrdName = new NetShop.Controls.MyComboBox();
            this.lblShopSort = new NetShop.Controls.MyLabel();
            this.gbPriceInfo = new NetShop.Controls.MyGroupBox();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.txtSellerWarranty = new NetShop.Controls.MyTextBox();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.txtConditionNote = new NetShop.Controls.MyTextBox();
            this.cmbCountryOfOrigin = new NetShop.Controls.MyComboBox();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.cmbFulfillment = new NetShop.Controls.MyComboBox();
            this.lblShipWay = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.dtSalePriceEndDate = new NetShop.Controls.MyDateTimePicker();
            this.lblOnSellDay = new NetShop.Controls.MyLabel();
            this.dtSalePriceBeginDate = new NetShop.Controls.MyDateTimePicker();
            this.lblPriceRise = new NetShop.Controls.MyLabel();
            this.txtSalePrice = new NetShop.Controls.MyTextBox();
            this.lblPriceRiseYuan = new NetShop.Controls.MyLabel();
            this.lblPrice = new NetShop.Controls.MyLabel();
            this.txtPrice = new NetShop.Controls.MyTextBox();
            this.lblPriceYuan = new NetShop.Controls.MyLabel();
            this.cmbNewOrOld = new NetShop.Controls.MyComboBox();
            this.lblNewOrOld = new NetShop.Controls.MyLabel();
            this.txtNums = new NetShop.Controls.MyTextBox();
            this.lblPrdNums = new NetShop.Controls.MyLabel();
            this.gbPhotoInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).BeginInit();
            this.gbPrdBaseInfo.SuspendLayout();
            this.gbPriceInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPhotoInfo
            // 
            this.gbPhotoInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPhotoInfo.Controls.Add(this.btnEdit);
            this.gbPhotoInfo.Controls.Add(this.flpImg);
            this.gbPhotoInfo.Controls.Add(this.btnLargePhoto);
            this.gbPhotoInfo.Controls.Add(this.picImg);
            this.gbPhotoInfo.Controls.Add(this.btnAdd);
            this.gbPhotoInfo.Controls.Add(this.btnDelete);
            this.gbPhotoInfo.Location = new System.Drawing.Point(337, 129);
            this.gbPhotoInfo.MinimumSize = new System.Drawing.Size(149, 138);
            this.gbPhotoInfo.Name = "gbPhotoInfo";
            this.gbPhotoInfo.Size = new System.Drawing.Size(164, 168);
            this.gbPhotoInfo.TabIndex = 98;
            this.gbPhotoInfo.TabStop = false;
            this.gbPhotoInfo.Text = "商品图片";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(118, 77);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(43, 25);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "替换";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // flpImg
            // 
            this.flpImg.Location = new System.Drawing.Point(3, 139);
            this.flpImg.Name = "flpImg";
            this.flpImg.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flpImg.Size = new System.Drawing.Size(155, 20);
            this.flpImg.TabIndex = 5;
            // 
            // btnLargePhoto
            // 
            this.btnLargePhoto.Location = new System.Drawing.Point(118, 109);
            this.btnLargePhoto.Name = "btnLargePhoto";
            this.btnLargePhoto.Size = new System.Drawing.Size(43, 25);
            this.btnLargePhoto.TabIndex = 4;
            this.btnLargePhoto.Text = "查看";
            this.btnLargePhoto.UseVisualStyleBackColor = true;
            this.btnLargePhoto.Click += new System.EventHandler(this.btnLargePhoto_Click);
            // 
            // picImg
            // 
            this.picImg.Location = new System.Drawing.Point(5, 18);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(110, 110);
            this.picImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImg.TabIndex = 2;
            this.picImg.TabStop = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(119, 18);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(42, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(118, 48);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(43, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // gbPrdBaseInfo
            // 
            this.gbPrdBaseInfo.Controls.Add(this.myLabel3);
            this.gbPrdBaseInfo.Controls.Add(this.txtStandardProductId);
            this.gbPrdBaseInfo.Controls.Add(this.btnSelectBrowseNode2);
            this.gbPrdBaseInfo.Controls.Add(this.txtBrowseNode2);
            this.gbPrdBaseInfo.Controls.Add(this.myLabel2);
            this.gbPrdBaseInfo.Controls.Add(this.txtManufacturer);
            this.gbPrdBaseInfo.Controls.Add(this.lbManufacturer);
            this.gbPrdBaseInfo.Controls.Add(this.btnSelectBrowseNode1);
            this.gbPrdBaseInfo.Controls.Add(this.lblStockCode);
            this.gbPrdBaseInfo.Controls.Add(this.txtBrowseNode1);
            this.gbPrdBaseInfo.Controls.Add(this.txtStockCode);
            this.gbPrdBaseInfo.Controls.Add(this.lblPrdName);
            this.gbPrdBaseInfo.Controls.Add(this.cmbPrdName);
            this.gbPrdBaseInfo.Controls.Add(this.lblShopSort);
            this.gbPrdBaseInfo.Location = new System.Drawing.Point(0, 0);
            this.gbPrdBaseInfo.MinimumSize = new System.Drawing.Size(500, 110);
            this.gbPrdBaseInfo.Name = "gbPrdBaseInfo";
            this.gbPrdBaseInfo.Size = new System.Drawing.Size(500, 125);
            this.gbPrdBaseInfo.TabIndex = 65;
            this.gbPrdBaseInfo.TabStop = false;
            this.gbPrdBaseInfo.Text = "基本信息";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(13, 100);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 102;
            this.myLabel3.Text = "标准编码";
            // 
            // txtStandardProductId
            // 
            this.txtStandardProductId.Location = new System.Drawing.Point(70, 95);
            this.txtStandardProductId.MaxLength = 14;
            this.txtStandardProductId.Name = "txtStandardProductId";
            this.txtStandardProductId.ShowWaterMark = false;
            this.txtStandardProductId.Size = new System.Drawing.Size(172, 21);
            this.txtStandardProductId.TabIndex = 86;
            this.txtStandardProductId.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtStandardProductId.WaterMarkText = "";
            // 
            // btnSelectBrowseNode2
            // 
            this.btnSelectBrowseNode2.Location = new System.Drawing.Point(446, 65);
            this.btnSelectBrowseNode2.Name = "btnSelectBrowseNode2";
            this.btnSelectBrowseNode2.Size = new System.Drawing.Size(49, 23);
            this.btnSelectBrowseNode2.TabIndex = 85;
            this.btnSelectBrowseNode2.Text = "选择";
            this.btnSelectBrowseNode2.UseVisualStyleBackColor = true;
            this.btnSelectBrowseNode2.Click += new System.EventHandler(this.btnSelectBrowseNode2_Click);
            // 
            // txtBrowseNode2
            // 
            this.txtBrowseNode2.Location = new System.Drawing.Point(321, 67);
            this.txtBrowseNode2.Name = "txtBrowseNode2";
            this.txtBrowseNode2.ReadOnly = true;
            this.txtBrowseNode2.ShowWaterMark = false;
            this.txtBrowseNode2.Size = new System.Drawing.Size(120, 21);
            this.txtBrowseNode2.TabIndex = 84;
            this.txtBrowseNode2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBrowseNode2.WaterMarkText = "";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(257, 71);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(59, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 98;
            this.myLabel2.Text = "推荐分类2";
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.Location = new System.Drawing.Point(70, 39);
            this.txtManufacturer.MaxLength = 50;
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.ShowWaterMark = false;
            this.txtManufacturer.Size = new System.Drawing.Size(423, 21);
            this.txtManufacturer.TabIndex = 81;
            this.txtManufacturer.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtManufacturer.WaterMarkText = "";
            // 
            // lbManufacturer
            // 
            this.lbManufacturer.AutoSize = true;
            this.lbManufacturer.Location = new System.Drawing.Point(19, 44);
            this.lbManufacturer.Name = "lbManufacturer";
            this.lbManufacturer.ShowSuffix = true;
            this.lbManufacturer.Size = new System.Drawing.Size(47, 12);
            this.lbManufacturer.SuffixColor = System.Drawing.Color.Red;
            this.lbManufacturer.SuffixText = "*";
            this.lbManufacturer.TabIndex = 96;
            this.lbManufacturer.Text = "制造商*";
            // 
            // btnSelectBrowseNode1
            // 
            this.btnSelectBrowseNode1.Location = new System.Drawing.Point(193, 65);
            this.btnSelectBrowseNode1.Name = "btnSelectBrowseNode1";
            this.btnSelectBrowseNode1.Size = new System.Drawing.Size(49, 23);
            this.btnSelectBrowseNode1.TabIndex = 83;
            this.btnSelectBrowseNode1.Text = "选择";
            this.btnSelectBrowseNode1.UseVisualStyleBackColor = true;
            this.btnSelectBrowseNode1.Click += new System.EventHandler(this.btnSelectBrowseNode1_Click);
            // 
            // lblStockCode
            // 
            this.lblStockCode.AutoSize = true;
            this.lblStockCode.Location = new System.Drawing.Point(270, 99);
            this.lblStockCode.Name = "lblStockCode";
            this.lblStockCode.ShowSuffix = false;
            this.lblStockCode.Size = new System.Drawing.Size(47, 12);
            this.lblStockCode.SuffixColor = System.Drawing.Color.Red;
            this.lblStockCode.SuffixText = "";
            this.lblStockCode.TabIndex = 94;
            this.lblStockCode.Text = "卖家SKU";
            // 
            // txtBrowseNode1
            // 
            this.txtBrowseNode1.Location = new System.Drawing.Point(70, 67);
            this.txtBrowseNode1.Name = "txtBrowseNode1";
            this.txtBrowseNode1.ReadOnly = true;
            this.txtBrowseNode1.ShowWaterMark = false;
            this.txtBrowseNode1.Size = new System.Drawing.Size(120, 21);
            this.txtBrowseNode1.TabIndex = 82;
            this.txtBrowseNode1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBrowseNode1.WaterMarkText = "";
            // 
            // txtStockCode
            // 
            this.txtStockCode.Location = new System.Drawing.Point(321, 94);
            this.txtStockCode.MaxLength = 40;
            this.txtStockCode.Name = "txtStockCode";
            this.txtStockCode.ShowWaterMark = false;
            this.txtStockCode.Size = new System.Drawing.Size(174, 21);
            this.txtStockCode.TabIndex = 87;
            this.txtStockCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtStockCode.WaterMarkText = "";
            // 
            // lblPrdName
            // 
            this.lblPrdName.AutoSize = true;
            this.lblPrdName.Location = new System.Drawing.Point(7, 17);
            this.lblPrdName.Name = "lblPrdName";
            this.lblPrdName.ShowSuffix = true;
            this.lblPrdName.Size = new System.Drawing.Size(59, 12);
            this.lblPrdName.SuffixColor = System.Drawing.Color.Red;
            this.lblPrdName.SuffixText = "*";
            this.lblPrdName.TabIndex = 81;
            this.lblPrdName.Text = "商品名称*";
            // 
            // cmbPrdName
            // 
            this.cmbPrdName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPrdName.FormattingEnabled = true;
            this.cmbPrdName.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.cmbPrdName.Location = new System.Drawing.Point(70, 13);
            this.cmbPrdName.MaxLength = 100;
            this.cmbPrdName.Name = "cmbPrdName";
            this.cmbPrdName.Size = new System.Drawing.Size(425, 20);
            this.cmbPrdName.TabIndex = 80;
            // 
            // lblShopSort
            // 
            this.lblShopSort.AutoSize = true;
            this.lblShopSort.Location = new System.Drawing.Point(7, 72);
            this.lblShopSort.Name = "lblShopSort";
            this.lblShopSort.ShowSuffix = false;
            this.lblShopSort.Size = new System.Drawing.Size(59, 12);
            this.lblShopSort.SuffixColor = System.Drawing.Color.Red;
            this.lblShopSort.SuffixText = "";
            this.lblShopSort.TabIndex = 85;
            this.lblShopSort.Text = "推荐分类1";
            // 
            // gbPriceInfo
            // 
            this.gbPriceInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPriceInfo.Controls.Add(this.myLabel7);
            this.gbPriceInfo.Controls.Add(this.txtSellerWarranty);
            this.gbPriceInfo.Controls.Add(this.myLabel6);
            this.gbPriceInfo.Controls.Add(this.txtConditionNote);
            this.gbPriceInfo.Controls.Add(this.cmbCountryOfOrigin);
            this.gbPriceInfo.Controls.Add(this.myLabel5);
            this.gbPriceInfo.Controls.Add(this.cmbFulfillment);
            this.gbPriceInfo.Controls.Add(this.lblShipWay);
            this.gbPriceInfo.Controls.Add(this.myLabel4);
            this.gbPriceInfo.Controls.Add(this.dtSalePriceEndDate);
            this.gbPriceInfo.Controls.Add(this.lblOnSellDay);
            this.gbPriceInfo.Controls.Add(this.dtSalePriceBeginDate);
            this.gbPriceInfo.Controls.Add(this.lblPriceRise);
            this.gbPriceInfo.Controls.Add(this.txtSalePrice);
            this.gbPriceInfo.Controls.Add(this.lblPriceRiseYuan);
            this.gbPriceInfo.Controls.Add(this.lblPrice);
            this.gbPriceInfo.Controls.Add(this.txtPrice);
            this.gbPriceInfo.Controls.Add(this.lblPriceYuan);
            this.gbPriceInfo.Controls.Add(this.cmbNewOrOld);
            this.gbPriceInfo.Controls.Add(this.lblNewOrOld);
            this.gbPriceInfo.Controls.Add(this.txtNums);
            this.gbPriceInfo.Controls.Add(this.lblPrdNums);
            this.gbPriceInfo.Location = new System.Drawing.Point(0, 129);
            this.gbPriceInfo.MinimumSize = new System.Drawing.Size(100, 70);
            this.gbPriceInfo.Name = "gbPriceInfo";
            this.gbPriceInfo.Size = new System.Drawing.Size(334, 168);
            this.gbPriceInfo.TabIndex = 69;
            this.gbPriceInfo.TabStop = false;
            this.gbPriceInfo.Text = "报价信息 ";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(13, 146);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(53, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 110;
            this.myLabel7.Text = "卖家保修";
            // 
            // txtSellerWarranty
            // 
            this.txtSellerWarranty.Location = new System.Drawing.Point(70, 141);
            this.txtSellerWarranty.MaxLength = 1000;
            this.txtSellerWarranty.Name = "txtSellerWarranty";
            this.txtSellerWarranty.ShowWaterMark = false;
            this.txtSellerWarranty.Size = new System.Drawing.Size(259, 21);
            this.txtSellerWarranty.TabIndex = 97;
            this.txtSellerWarranty.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSellerWarranty.WaterMarkText = "";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(13, 121);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(53, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 108;
            this.myLabel6.Text = "状况说明";
            // 
            // txtConditionNote
            // 
            this.txtConditionNote.Location = new System.Drawing.Point(70, 116);
            this.txtConditionNote.MaxLength = 1000;
            this.txtConditionNote.Name = "txtConditionNote";
            this.txtConditionNote.ShowWaterMark = false;
            this.txtConditionNote.Size = new System.Drawing.Size(259, 21);
            this.txtConditionNote.TabIndex = 96;
            this.txtConditionNote.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtConditionNote.WaterMarkText = "";
            // 
            // cmbCountryOfOrigin
            // 
            this.cmbCountryOfOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountryOfOrigin.FormattingEnabled = true;
            this.cmbCountryOfOrigin.Location = new System.Drawing.Point(229, 64);
            this.cmbCountryOfOrigin.Name = "cmbCountryOfOrigin";
            this.cmbCountryOfOrigin.Size = new System.Drawing.Size(100, 20);
            this.cmbCountryOfOrigin.TabIndex = 93;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(185, 69);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = true;
            this.myLabel5.Size = new System.Drawing.Size(41, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 105;
            this.myLabel5.Text = "原产地";
            // 
            // cmbFulfillment
            // 
            this.cmbFulfillment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFulfillment.FormattingEnabled = true;
            this.cmbFulfillment.Location = new System.Drawing.Point(70, 13);
            this.cmbFulfillment.Name = "cmbFulfillment";
            this.cmbFulfillment.Size = new System.Drawing.Size(100, 20);
            this.cmbFulfillment.TabIndex = 88;
            // 
            // lblShipWay
            // 
            this.lblShipWay.AutoSize = true;
            this.lblShipWay.Location = new System.Drawing.Point(8, 18);
            this.lblShipWay.Name = "lblShipWay";
            this.lblShipWay.ShowSuffix = true;
            this.lblShipWay.Size = new System.Drawing.Size(59, 12);
            this.lblShipWay.SuffixColor = System.Drawing.Color.Red;
            this.lblShipWay.SuffixText = "*";
            this.lblShipWay.TabIndex = 103;
            this.lblShipWay.Text = "配送方式*";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(174, 94);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = true;
            this.myLabel4.Size = new System.Drawing.Size(53, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 100;
            this.myLabel4.Text = "特价结束";
            // 
            // dtSalePriceEndDate
            // 
            this.dtSalePriceEndDate.Checked = false;
            this.dtSalePriceEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtSalePriceEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSalePriceEndDate.Location = new System.Drawing.Point(229, 90);
            this.dtSalePriceEndDate.Name = "dtSalePriceEndDate";
            this.dtSalePriceEndDate.ShowCheckBox = true;
            this.dtSalePriceEndDate.Size = new System.Drawing.Size(100, 21);
            this.dtSalePriceEndDate.TabIndex = 95;
            this.dtSalePriceEndDate.Value = new System.DateTime(2011, 3, 21, 0, 0, 0, 0);
            // 
            // lblOnSellDay
            // 
            this.lblOnSellDay.AutoSize = true;
            this.lblOnSellDay.Location = new System.Drawing.Point(14, 97);
            this.lblOnSellDay.Name = "lblOnSellDay";
            this.lblOnSellDay.ShowSuffix = true;
            this.lblOnSellDay.Size = new System.Drawing.Size(53, 12);
            this.lblOnSellDay.SuffixColor = System.Drawing.Color.Red;
            this.lblOnSellDay.SuffixText = "";
            this.lblOnSellDay.TabIndex = 98;
            this.lblOnSellDay.Text = "特价开始";
            // 
            // dtSalePriceBeginDate
            // 
            this.dtSalePriceBeginDate.Checked = false;
            this.dtSalePriceBeginDate.CustomFormat = "yyyy-MM-dd";
            this.dtSalePriceBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSalePriceBeginDate.Location = new System.Drawing.Point(70, 91);
            this.dtSalePriceBeginDate.Name = "dtSalePriceBeginDate";
            this.dtSalePriceBeginDate.ShowCheckBox = true;
            this.dtSalePriceBeginDate.Size = new System.Drawing.Size(100, 21);
            this.dtSalePriceBeginDate.TabIndex = 94;
            this.dtSalePriceBeginDate.Value = new System.DateTime(2011, 8, 2, 0, 0, 0, 0);
            // 
            // lblPriceRise
            // 
            this.lblPriceRise.AutoSize = true;
            this.lblPriceRise.Location = new System.Drawing.Point(197, 43);
            this.lblPriceRise.Name = "lblPriceRise";
            this.lblPriceRise.ShowSuffix = false;
            this.lblPriceRise.Size = new System.Drawing.Size(29, 12);
            this.lblPriceRise.SuffixColor = System.Drawing.Color.Red;
            this.lblPriceRise.SuffixText = "";
            this.lblPriceRise.TabIndex = 97;
            this.lblPriceRise.Text = "特价";
            // 
            // txtSalePrice
            // 
            this.txtSalePrice.Location = new System.Drawing.Point(229, 38);
            this.txtSalePrice.MaxLength = 19;
            this.txtSalePrice.Name = "txtSalePrice";
            this.txtSalePrice.ShowWaterMark = false;
            this.txtSalePrice.Size = new System.Drawing.Size(80, 21);
            this.txtSalePrice.TabIndex = 91;
            this.txtSalePrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSalePrice.WaterMarkText = "";
            this.txtSalePrice.TextChanged += new System.EventHandler(this.txtSalePrice_TextChanged);
            // 
            // lblPriceRiseYuan
            // 
            this.lblPriceRiseYuan.AutoSize = true;
            this.lblPriceRiseYuan.Location = new System.Drawing.Point(312, 43);
            this.lblPriceRiseYuan.Name = "lblPriceRiseYuan";
            this.lblPriceRiseYuan.ShowSuffix = false;
            this.lblPriceRiseYuan.Size = new System.Drawing.Size(17, 12);
            this.lblPriceRiseYuan.SuffixColor = System.Drawing.Color.Red;
            this.lblPriceRiseYuan.SuffixText = "";
            this.lblPriceRiseYuan.TabIndex = 96;
            this.lblPriceRiseYuan.Text = "元";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(32, 43);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.ShowSuffix = true;
            this.lblPrice.Size = new System.Drawing.Size(35, 12);
            this.lblPrice.SuffixColor = System.Drawing.Color.Red;
            this.lblPrice.SuffixText = "*";
            this.lblPrice.TabIndex = 93;
            this.lblPrice.Text = "价格*";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(70, 39);
            this.txtPrice.MaxLength = 19;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ShowWaterMark = false;
            this.txtPrice.Size = new System.Drawing.Size(75, 21);
            this.txtPrice.TabIndex = 90;
            this.txtPrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrice.WaterMarkText = "";
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // lblPriceYuan
            // 
            this.lblPriceYuan.AutoSize = true;
            this.lblPriceYuan.Location = new System.Drawing.Point(151, 42);
            this.lblPriceYuan.Name = "lblPriceYuan";
            this.lblPriceYuan.ShowSuffix = false;
            this.lblPriceYuan.Size = new System.Drawing.Size(17, 12);
            this.lblPriceYuan.SuffixColor = System.Drawing.Color.Red;
            this.lblPriceYuan.SuffixText = "";
            this.lblPriceYuan.TabIndex = 94;
            this.lblPriceYuan.Text = "元";
            // 
            // cmbNewOrOld
            // 
            this.cmbNewOrOld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewOrOld.FormattingEnabled = true;
            this.cmbNewOrOld.Location = new System.Drawing.Point(70, 65);
            this.cmbNewOrOld.Name = "cmbNewOrOld";
            this.cmbNewOrOld.Size = new System.Drawing.Size(100, 20);
            this.cmbNewOrOld.TabIndex = 92;
            // 
            // lblNewOrOld
            // 
            this.lblNewOrOld.AutoSize = true;
            this.lblNewOrOld.Location = new System.Drawing.Point(8, 70);
            this.lblNewOrOld.Name = "lblNewOrOld";
            this.lblNewOrOld.ShowSuffix = true;
            this.lblNewOrOld.Size = new System.Drawing.Size(59, 12);
            this.lblNewOrOld.SuffixColor = System.Drawing.Color.Red;
            this.lblNewOrOld.SuffixText = "*";
            this.lblNewOrOld.TabIndex = 90;
            this.lblNewOrOld.Text = "新旧程度*";
            // 
            // txtNums
            // 
            this.txtNums.Location = new System.Drawing.Point(229, 12);
            this.txtNums.MaxLength = 7;
            this.txtNums.Name = "txtNums";
            this.txtNums.ShowWaterMark = false;
            this.txtNums.Size = new System.Drawing.Size(100, 21);
            this.txtNums.TabIndex = 89;
            this.txtNums.Text = "1";
            this.txtNums.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNums.WaterMarkText = "";
            this.txtNums.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNums_KeyPress);
            // 
            // lblPrdNums
            // 
            this.lblPrdNums.AutoSize = true;
            this.lblPrdNums.Location = new System.Drawing.Point(191, 17);
            this.lblPrdNums.Name = "lblPrdNums";
            this.lblPrdNums.ShowSuffix = true;
            this.lblPrdNums.Size = new System.Drawing.Size(35, 12);
            this.lblPrdNums.SuffixColor = System.Drawing.Color.Red;
            this.lblPrdNums.SuffixText = "*";
            this.lblPrdNums.TabIndex = 91;
            this.lblPrdNums.Text = "数量*";
            // 
            // AmazonProductDetailUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbPriceInfo);
            this.Controls.Add(this.gbPhotoInfo);
            this.Controls.Add(this.gbPrdBaseInfo);
            this.Name = "AmazonProductDetailUCL";
            this.Size = new System.Drawing.Size(505, 300);
            this.gbPhotoInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).EndInit();
            this.gbPrdBaseInfo.ResumeLayout(false);
            this.gbPrdBaseInfo.PerformLayout();
            this.gbPriceInfo.ResumeLayout(false);
            this.gbPriceInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyGroupBox gbPhotoInfo;
        private NetShop.Controls.MyButton btnEdit;
        private System.Windows.Forms.FlowLayoutPanel flpImg;
        private NetShop.Controls.MyButton btnLargePhoto;
        private NetShop.Controls.MyPictureBox picImg;
        private NetShop.Controls.MyButton btnAdd;
        private NetShop.Controls.MyButton btnDelete;
        private NetShop.Controls.MyGroupBox gbPrdBaseInfo;
        private NetShop.Controls.MyButton btnSelectBrowseNode1;
        private NetShop.Controls.MyLabel lblStockCode;
        private NetShop.Controls.MyTextBox txtBrowseNode1;
        private NetShop.Controls.MyTextBox txtStockCode;
        private NetShop.Controls.MyLabel lblPrdName;
        private NetShop.Controls.MyComboBox cmbPrdName;
        private NetShop.Controls.MyLabel lblShopSort;
        private NetShop.Controls.MyButton btnSelectBrowseNode2;
        private NetShop.Controls.MyTextBox txtBrowseNode2;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyTextBox txtManufacturer;
        private NetShop.Controls.MyLabel lbManufacturer;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyTextBox txtStandardProductId;
        private NetShop.Controls.MyGroupBox gbPriceInfo;
        private NetShop.Controls.MyComboBox cmbNewOrOld;
        private NetShop.Controls.MyLabel lblNewOrOld;
        private NetShop.Controls.MyTextBox txtNums;
        private NetShop.Controls.MyLabel lblPrdNums;
        private NetShop.Controls.MyLabel lblPriceRise;
        private NetShop.Controls.MyTextBox txtSalePrice;
        private NetShop.Controls.MyLabel lblPriceRiseYuan;
        private NetShop.Controls.MyLabel lblPrice;
        private NetShop.Controls.MyTextBox txtPrice;
        private NetShop.Controls.MyLabel lblPriceYuan;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyDateTimePicker dtSalePriceEndDate;
        private NetShop.Controls.MyLabel lblOnSellDay;
        private NetShop.Controls.MyDateTimePicker dtSalePriceBeginDate;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyComboBox cmbFulfillment;
        private NetShop.Controls.MyLabel lblShipWay;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyTextBox txtSellerWarranty;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyTextBox txtConditionNote;
        private NetShop.Controls.MyComboBox cmbCountryOfOrigin;
    }
}
