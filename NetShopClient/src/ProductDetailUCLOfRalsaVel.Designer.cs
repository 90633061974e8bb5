namespace NetShop.Client
{
    partial class ProductDetailUCLOfRalsaVel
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
            this.gbPhotoInfo = new NetShop.Controls.MyGroupBox();
            this.btnEdit = new NetShop.Controls.MyButton();
            this.flpImg = new System.Windows.Forms.FlowLayoutPanel();
            this.btnLargePhoto = new NetShop.Controls.MyButton();
            this.picImg = new NetShop.Controls.MyPictureBox();
            this.btnAdd = new NetShop.Controls.MyButton();
            this.btnDelete = new NetShop.Controls.MyButton();
            this.gbOnSaleInfo = new NetShop.Controls.MyGroupBox();
            this.cmbOnSellDay = new NetShop.Controls.MyComboBox();
            this.lblOnSellDay = new NetShop.Controls.MyLabel();
            this.dtOnSellDate = new NetShop.Controls.MyDateTimePicker();
            this.cmbHour = new NetShop.Controls.MyComboBox();
            this.cmbMin = new NetShop.Controls.MyComboBox();
            this.cmbValidDate = new NetShop.Controls.MyComboBox();
            this.lblValidDate = new NetShop.Controls.MyLabel();
            this.chkAutoPub = new NetShop.Controls.MyCheckBox();
            this.gbPrdTradeInfo = new NetShop.Controls.MyGroupBox();
            this.lblHelp = new NetShop.Controls.MyLinkLabel();
            this.lblShipTpl = new NetShop.Controls.MyLabel();
            this.lblShipEMSYuan = new NetShop.Controls.MyLabel();
            this.lblShipFastYuan = new NetShop.Controls.MyLabel();
            this.cmbShipTpl = new NetShop.Controls.MyComboBox();
            this.cmbCity = new NetShop.Controls.MyComboBox();
            this.lblProvinceAndCity = new NetShop.Controls.MyLabel();
            this.cmbProvince = new NetShop.Controls.MyComboBox();
            this.txtShipEMS = new NetShop.Controls.MyTextBox();
            this.lblShipEMS = new NetShop.Controls.MyLabel();
            this.txtShipFast = new NetShop.Controls.MyTextBox();
            this.lblShipFast = new NetShop.Controls.MyLabel();
            this.txtShipSlow = new NetShop.Controls.MyTextBox();
            this.lblShipSlow = new NetShop.Controls.MyLabel();
            this.cmbShipWay = new NetShop.Controls.MyComboBox();
            this.lblShipWay = new NetShop.Controls.MyLabel();
            this.lblShipSlowYuan = new NetShop.Controls.MyLabel();
            this.gbPrdBaseInfo = new NetShop.Controls.MyGroupBox();
            this.btnSelectShopSort = new NetShop.Controls.MyButton();
            this.lblStockCode = new NetShop.Controls.MyLabel();
            this.txtShopSort = new NetShop.Controls.MyTextBox();
            this.txtStockCode = new NetShop.Controls.MyTextBox();
            this.lblPrdName = new NetShop.Controls.MyLabel();
            this.cmbPrdName = new NetShop.Controls.MyComboBox();
            this.cmbNewOrOld = new NetShop.Controls.MyComboBox();
            this.chkIsTicket = new NetShop.Controls.MyCheckBox();
            this.chkIsRmd = new NetShop.Controls.MyCheckBox();
            this.lblShopSort = new NetShop.Controls.MyLabel();
            this.lblNewOrOld = new NetShop.Controls.MyLabel();
            this.chkIsRepair = new NetShop.Controls.MyCheckBox();
            this.chkIsVirtual = new NetShop.Controls.MyCheckBox();
            this.chkIsReturn = new NetShop.Controls.MyCheckBox();
            this.chkPayType = new NetShop.Controls.MyCheckBox();
            this.txtNums = new NetShop.Controls.MyTextBox();
            this.lblPrdNums = new NetShop.Controls.MyLabel();
            this.gbPriceInfo = new NetShop.Controls.MyGroupBox();
            this.lblPriceRise = new NetShop.Controls.MyLabel();
            this.txtPriceRise = new NetShop.Controls.MyTextBox();
            this.lblPriceRiseYuan = new NetShop.Controls.MyLabel();
            this.lblPrice = new NetShop.Controls.MyLabel();
            this.txtPrice = new NetShop.Controls.MyTextBox();
            this.lblPriceYuan = new NetShop.Controls.MyLabel();
            this.lblSellType = new NetShop.Controls.MyLabel();
            this.cmbSellType = new NetShop.Controls.MyComboBox();
            this.gbPhotoInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).BeginInit();
            this.gbOnSaleInfo.SuspendLayout();
            this.gbPrdTradeInfo.SuspendLayout();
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
            this.gbPhotoInfo.Location = new System.Drawing.Point(353, 160);
            this.gbPhotoInfo.MinimumSize = new System.Drawing.Size(149, 138);
            this.gbPhotoInfo.Name = "gbPhotoInfo";
            this.gbPhotoInfo.Size = new System.Drawing.Size(149, 138);
            this.gbPhotoInfo.TabIndex = 67;
            this.gbPhotoInfo.TabStop = false;
            this.gbPhotoInfo.Text = "商品图片";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(100, 77);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(43, 25);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "替换";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // flpImg
            // 
            this.flpImg.Location = new System.Drawing.Point(6, 114);
            this.flpImg.Name = "flpImg";
            this.flpImg.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flpImg.Size = new System.Drawing.Size(90, 20);
            this.flpImg.TabIndex = 4;
            // 
            // btnLargePhoto
            // 
            this.btnLargePhoto.Location = new System.Drawing.Point(100, 109);
            this.btnLargePhoto.Name = "btnLargePhoto";
            this.btnLargePhoto.Size = new System.Drawing.Size(43, 25);
            this.btnLargePhoto.TabIndex = 3;
            this.btnLargePhoto.Text = "查看";
            this.btnLargePhoto.UseVisualStyleBackColor = true;
            this.btnLargePhoto.Click += new System.EventHandler(this.btnLargePhoto_Click);
            // 
            // picImg
            // 
            this.picImg.Location = new System.Drawing.Point(6, 18);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(90, 90);
            this.picImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImg.TabIndex = 2;
            this.picImg.TabStop = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(101, 18);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(42, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(100, 48);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(43, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // gbOnSaleInfo
            // 
            this.gbOnSaleInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOnSaleInfo.Controls.Add(this.cmbOnSellDay);
            this.gbOnSaleInfo.Controls.Add(this.lblOnSellDay);
            this.gbOnSaleInfo.Controls.Add(this.dtOnSellDate);
            this.gbOnSaleInfo.Controls.Add(this.cmbHour);
            this.gbOnSaleInfo.Controls.Add(this.cmbMin);
            this.gbOnSaleInfo.Controls.Add(this.cmbValidDate);
            this.gbOnSaleInfo.Controls.Add(this.lblValidDate);
            this.gbOnSaleInfo.Controls.Add(this.chkAutoPub);
            this.gbOnSaleInfo.Location = new System.Drawing.Point(0, 228);
            this.gbOnSaleInfo.Name = "gbOnSaleInfo";
            this.gbOnSaleInfo.Size = new System.Drawing.Size(347, 70);
            this.gbOnSaleInfo.TabIndex = 68;
            this.gbOnSaleInfo.TabStop = false;
            this.gbOnSaleInfo.Text = "上架信息";
            // 
            // cmbOnSellDay
            // 
            this.cmbOnSellDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnSellDay.FormattingEnabled = true;
            this.cmbOnSellDay.Location = new System.Drawing.Point(73, 17);
            this.cmbOnSellDay.Name = "cmbOnSellDay";
            this.cmbOnSellDay.Size = new System.Drawing.Size(70, 20);
            this.cmbOnSellDay.TabIndex = 21;
            // 
            // lblOnSellDay
            // 
            this.lblOnSellDay.AutoSize = true;
            this.lblOnSellDay.Location = new System.Drawing.Point(8, 20);
            this.lblOnSellDay.Name = "lblOnSellDay";
            this.lblOnSellDay.ShowSuffix = true;
            this.lblOnSellDay.Size = new System.Drawing.Size(59, 12);
            this.lblOnSellDay.SuffixColor = System.Drawing.Color.Red;
            this.lblOnSellDay.SuffixText = "*";
            this.lblOnSellDay.TabIndex = 15;
            this.lblOnSellDay.Text = "上架时间*";
            // 
            // dtOnSellDate
            // 
            this.dtOnSellDate.CustomFormat = "yyyy-MM-dd";
            this.dtOnSellDate.Enabled = false;
            this.dtOnSellDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtOnSellDate.Location = new System.Drawing.Point(149, 17);
            this.dtOnSellDate.Name = "dtOnSellDate";
            this.dtOnSellDate.Size = new System.Drawing.Size(84, 21);
            this.dtOnSellDate.TabIndex = 22;
            this.dtOnSellDate.Value = new System.DateTime(2011, 6, 2, 0, 0, 0, 0);
            // 
            // cmbHour
            // 
            this.cmbHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHour.Enabled = false;
            this.cmbHour.FormattingEnabled = true;
            this.cmbHour.Location = new System.Drawing.Point(239, 17);
            this.cmbHour.Name = "cmbHour";
            this.cmbHour.Size = new System.Drawing.Size(40, 20);
            this.cmbHour.TabIndex = 23;
            // 
            // cmbMin
            // 
            this.cmbMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMin.Enabled = false;
            this.cmbMin.FormattingEnabled = true;
            this.cmbMin.Location = new System.Drawing.Point(285, 17);
            this.cmbMin.Name = "cmbMin";
            this.cmbMin.Size = new System.Drawing.Size(40, 20);
            this.cmbMin.TabIndex = 24;
            // 
            // cmbValidDate
            // 
            this.cmbValidDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValidDate.FormattingEnabled = true;
            this.cmbValidDate.Location = new System.Drawing.Point(72, 43);
            this.cmbValidDate.Name = "cmbValidDate";
            this.cmbValidDate.Size = new System.Drawing.Size(71, 20);
            this.cmbValidDate.TabIndex = 26;
            // 
            // lblValidDate
            // 
            this.lblValidDate.AutoSize = true;
            this.lblValidDate.Location = new System.Drawing.Point(19, 47);
            this.lblValidDate.Name = "lblValidDate";
            this.lblValidDate.ShowSuffix = true;
            this.lblValidDate.Size = new System.Drawing.Size(47, 12);
            this.lblValidDate.SuffixColor = System.Drawing.Color.Red;
            this.lblValidDate.SuffixText = "*";
            this.lblValidDate.TabIndex = 19;
            this.lblValidDate.Text = "有效期*";
            // 
            // chkAutoPub
            // 
            this.chkAutoPub.AutoSize = true;
            this.chkAutoPub.Location = new System.Drawing.Point(151, 47);
            this.chkAutoPub.Name = "chkAutoPub";
            this.chkAutoPub.Size = new System.Drawing.Size(72, 16);
            this.chkAutoPub.TabIndex = 90;
            this.chkAutoPub.Text = "自动上架";
            this.chkAutoPub.UseVisualStyleBackColor = true;
            // 
            // gbPrdTradeInfo
            // 
            this.gbPrdTradeInfo.Controls.Add(this.lblHelp);
            this.gbPrdTradeInfo.Controls.Add(this.lblShipTpl);
            this.gbPrdTradeInfo.Controls.Add(this.lblShipEMSYuan);
            this.gbPrdTradeInfo.Controls.Add(this.lblShipFastYuan);
            this.gbPrdTradeInfo.Controls.Add(this.cmbShipTpl);
            this.gbPrdTradeInfo.Controls.Add(this.cmbCity);
            this.gbPrdTradeInfo.Controls.Add(this.lblProvinceAndCity);
            this.gbPrdTradeInfo.Controls.Add(this.cmbProvince);
            this.gbPrdTradeInfo.Controls.Add(this.txtShipEMS);
            this.gbPrdTradeInfo.Controls.Add(this.lblShipEMS);
            this.gbPrdTradeInfo.Controls.Add(this.txtShipFast);
            this.gbPrdTradeInfo.Controls.Add(this.lblShipFast);
            this.gbPrdTradeInfo.Controls.Add(this.txtShipSlow);
            this.gbPrdTradeInfo.Controls.Add(this.lblShipSlow);
            this.gbPrdTradeInfo.Controls.Add(this.cmbShipWay);
            this.gbPrdTradeInfo.Controls.Add(this.lblShipWay);
            this.gbPrdTradeInfo.Controls.Add(this.lblShipSlowYuan);
            this.gbPrdTradeInfo.Location = new System.Drawing.Point(0, 159);
            this.gbPrdTradeInfo.MinimumSize = new System.Drawing.Size(347, 64);
            this.gbPrdTradeInfo.Name = "gbPrdTradeInfo";
            this.gbPrdTradeInfo.Size = new System.Drawing.Size(347, 64);
            this.gbPrdTradeInfo.TabIndex = 66;
            this.gbPrdTradeInfo.TabStop = false;
            this.gbPrdTradeInfo.Text = "物流信息";
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Location = new System.Drawing.Point(232, 42);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(95, 12);
            this.lblHelp.TabIndex = 102;
            this.lblHelp.TabStop = true;
            this.lblHelp.Text = "找不到运费模板?";
            this.lblHelp.Visible = false;
            this.lblHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHelp_LinkClicked);
            // 
            // lblShipTpl
            // 
            this.lblShipTpl.AutoSize = true;
            this.lblShipTpl.Location = new System.Drawing.Point(7, 41);
            this.lblShipTpl.Name = "lblShipTpl";
            this.lblShipTpl.ShowSuffix = true;
            this.lblShipTpl.Size = new System.Drawing.Size(59, 12);
            this.lblShipTpl.SuffixColor = System.Drawing.Color.Red;
            this.lblShipTpl.SuffixText = "*";
            this.lblShipTpl.TabIndex = 101;
            this.lblShipTpl.Text = "运费模板*";
            this.lblShipTpl.Visible = false;
            // 
            // lblShipEMSYuan
            // 
            this.lblShipEMSYuan.AutoSize = true;
            this.lblShipEMSYuan.Location = new System.Drawing.Point(321, 43);
            this.lblShipEMSYuan.Name = "lblShipEMSYuan";
            this.lblShipEMSYuan.ShowSuffix = false;
            this.lblShipEMSYuan.Size = new System.Drawing.Size(17, 12);
            this.lblShipEMSYuan.SuffixColor = System.Drawing.Color.Red;
            this.lblShipEMSYuan.SuffixText = "";
            this.lblShipEMSYuan.TabIndex = 66;
            this.lblShipEMSYuan.Text = "元";
            // 
            // lblShipFastYuan
            // 
            this.lblShipFastYuan.AutoSize = true;
            this.lblShipFastYuan.Location = new System.Drawing.Point(222, 43);
            this.lblShipFastYuan.Name = "lblShipFastYuan";
            this.lblShipFastYuan.ShowSuffix = false;
            this.lblShipFastYuan.Size = new System.Drawing.Size(17, 12);
            this.lblShipFastYuan.SuffixColor = System.Drawing.Color.Red;
            this.lblShipFastYuan.SuffixText = "";
            this.lblShipFastYuan.TabIndex = 65;
            this.lblShipFastYuan.Text = "元";
            // 
            // cmbShipTpl
            // 
            this.cmbShipTpl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbShipTpl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbShipTpl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShipTpl.FormattingEnabled = true;
            this.cmbShipTpl.Location = new System.Drawing.Point(73, 37);
            this.cmbShipTpl.Name = "cmbShipTpl";
            this.cmbShipTpl.Size = new System.Drawing.Size(145, 20);
            this.cmbShipTpl.TabIndex = 100;
            this.cmbShipTpl.Visible = false;
            // 
            // cmbCity
            // 
            this.cmbCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbCity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCity.FormattingEnabled = true;
            this.cmbCity.Location = new System.Drawing.Point(148, 13);
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Size = new System.Drawing.Size(70, 20);
            this.cmbCity.TabIndex = 8;
            // 
            // lblProvinceAndCity
            // 
            this.lblProvinceAndCity.AutoSize = true;
            this.lblProvinceAndCity.Location = new System.Drawing.Point(20, 19);
            this.lblProvinceAndCity.Name = "lblProvinceAndCity";
            this.lblProvinceAndCity.ShowSuffix = true;
            this.lblProvinceAndCity.Size = new System.Drawing.Size(47, 12);
            this.lblProvinceAndCity.SuffixColor = System.Drawing.Color.Red;
            this.lblProvinceAndCity.SuffixText = "*";
            this.lblProvinceAndCity.TabIndex = 12;
            this.lblProvinceAndCity.Text = "所在地*";
            // 
            // cmbProvince
            // 
            this.cmbProvince.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbProvince.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProvince.FormattingEnabled = true;
            this.cmbProvince.Location = new System.Drawing.Point(73, 13);
            this.cmbProvince.Name = "cmbProvince";
            this.cmbProvince.Size = new System.Drawing.Size(70, 20);
            this.cmbProvince.TabIndex = 7;
            // 
            // txtShipEMS
            // 
            this.txtShipEMS.Location = new System.Drawing.Point(280, 38);
            this.txtShipEMS.Name = "txtShipEMS";
            this.txtShipEMS.ShowWaterMark = false;
            this.txtShipEMS.Size = new System.Drawing.Size(39, 21);
            this.txtShipEMS.TabIndex = 18;
            this.txtShipEMS.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShipEMS.WaterMarkText = "";
            this.txtShipEMS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShipEMS_KeyPress);
            // 
            // lblShipEMS
            // 
            this.lblShipEMS.AutoSize = true;
            this.lblShipEMS.Location = new System.Drawing.Point(243, 43);
            this.lblShipEMS.Name = "lblShipEMS";
            this.lblShipEMS.ShowSuffix = true;
            this.lblShipEMS.Size = new System.Drawing.Size(29, 12);
            this.lblShipEMS.SuffixColor = System.Drawing.Color.Red;
            this.lblShipEMS.SuffixText = "*";
            this.lblShipEMS.TabIndex = 27;
            this.lblShipEMS.Text = "EMS*";
            // 
            // txtShipFast
            // 
            this.txtShipFast.Location = new System.Drawing.Point(180, 38);
            this.txtShipFast.Name = "txtShipFast";
            this.txtShipFast.ShowWaterMark = false;
            this.txtShipFast.Size = new System.Drawing.Size(39, 21);
            this.txtShipFast.TabIndex = 17;
            this.txtShipFast.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShipFast.WaterMarkText = "";
            this.txtShipFast.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShipFast_KeyPress);
            // 
            // lblShipFast
            // 
            this.lblShipFast.AutoSize = true;
            this.lblShipFast.Location = new System.Drawing.Point(139, 43);
            this.lblShipFast.Name = "lblShipFast";
            this.lblShipFast.ShowSuffix = true;
            this.lblShipFast.Size = new System.Drawing.Size(35, 12);
            this.lblShipFast.SuffixColor = System.Drawing.Color.Red;
            this.lblShipFast.SuffixText = "*";
            this.lblShipFast.TabIndex = 25;
            this.lblShipFast.Text = "快递*";
            // 
            // txtShipSlow
            // 
            this.txtShipSlow.Location = new System.Drawing.Point(72, 38);
            this.txtShipSlow.Name = "txtShipSlow";
            this.txtShipSlow.ShowWaterMark = false;
            this.txtShipSlow.Size = new System.Drawing.Size(39, 21);
            this.txtShipSlow.TabIndex = 16;
            this.txtShipSlow.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShipSlow.WaterMarkText = "";
            this.txtShipSlow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShipSlow_KeyPress);
            // 
            // lblShipSlow
            // 
            this.lblShipSlow.AutoSize = true;
            this.lblShipSlow.Location = new System.Drawing.Point(31, 43);
            this.lblShipSlow.Name = "lblShipSlow";
            this.lblShipSlow.ShowSuffix = true;
            this.lblShipSlow.Size = new System.Drawing.Size(35, 12);
            this.lblShipSlow.SuffixColor = System.Drawing.Color.Red;
            this.lblShipSlow.SuffixText = "*";
            this.lblShipSlow.TabIndex = 23;
            this.lblShipSlow.Text = "平邮*";
            // 
            // cmbShipWay
            // 
            this.cmbShipWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShipWay.FormattingEnabled = true;
            this.cmbShipWay.Location = new System.Drawing.Point(268, 13);
            this.cmbShipWay.Name = "cmbShipWay";
            this.cmbShipWay.Size = new System.Drawing.Size(73, 20);
            this.cmbShipWay.TabIndex = 15;
            // 
            // lblShipWay
            // 
            this.lblShipWay.AutoSize = true;
            this.lblShipWay.Location = new System.Drawing.Point(230, 18);
            this.lblShipWay.Name = "lblShipWay";
            this.lblShipWay.ShowSuffix = true;
            this.lblShipWay.Size = new System.Drawing.Size(35, 12);
            this.lblShipWay.SuffixColor = System.Drawing.Color.Red;
            this.lblShipWay.SuffixText = "*";
            this.lblShipWay.TabIndex = 21;
            this.lblShipWay.Text = "运费*";
            // 
            // lblShipSlowYuan
            // 
            this.lblShipSlowYuan.AutoSize = true;
            this.lblShipSlowYuan.Location = new System.Drawing.Point(115, 43);
            this.lblShipSlowYuan.Name = "lblShipSlowYuan";
            this.lblShipSlowYuan.ShowSuffix = false;
            this.lblShipSlowYuan.Size = new System.Drawing.Size(17, 12);
            this.lblShipSlowYuan.SuffixColor = System.Drawing.Color.Red;
            this.lblShipSlowYuan.SuffixText = "";
            this.lblShipSlowYuan.TabIndex = 64;
            this.lblShipSlowYuan.Text = "元";
            // 
            // gbPrdBaseInfo
            // 
            this.gbPrdBaseInfo.Controls.Add(this.btnSelectShopSort);
            this.gbPrdBaseInfo.Controls.Add(this.lblStockCode);
            this.gbPrdBaseInfo.Controls.Add(this.txtShopSort);
            this.gbPrdBaseInfo.Controls.Add(this.txtStockCode);
            this.gbPrdBaseInfo.Controls.Add(this.lblPrdName);
            this.gbPrdBaseInfo.Controls.Add(this.cmbPrdName);
            this.gbPrdBaseInfo.Controls.Add(this.cmbNewOrOld);
            this.gbPrdBaseInfo.Controls.Add(this.chkIsTicket);
            this.gbPrdBaseInfo.Controls.Add(this.chkIsRmd);
            this.gbPrdBaseInfo.Controls.Add(this.lblShopSort);
            this.gbPrdBaseInfo.Controls.Add(this.lblNewOrOld);
            this.gbPrdBaseInfo.Controls.Add(this.chkIsRepair);
            this.gbPrdBaseInfo.Controls.Add(this.chkIsVirtual);
            this.gbPrdBaseInfo.Controls.Add(this.chkIsReturn);
            this.gbPrdBaseInfo.Controls.Add(this.chkPayType);
            this.gbPrdBaseInfo.Controls.Add(this.txtNums);
            this.gbPrdBaseInfo.Controls.Add(this.lblPrdNums);
            this.gbPrdBaseInfo.Location = new System.Drawing.Point(0, 0);
            this.gbPrdBaseInfo.MinimumSize = new System.Drawing.Size(502, 110);
            this.gbPrdBaseInfo.Name = "gbPrdBaseInfo";
            this.gbPrdBaseInfo.Size = new System.Drawing.Size(502, 110);
            this.gbPrdBaseInfo.TabIndex = 65;
            this.gbPrdBaseInfo.TabStop = false;
            this.gbPrdBaseInfo.Text = "基本信息";
            // 
            // btnSelectShopSort
            // 
            this.btnSelectShopSort.Location = new System.Drawing.Point(250, 36);
            this.btnSelectShopSort.Name = "btnSelectShopSort";
            this.btnSelectShopSort.Size = new System.Drawing.Size(49, 23);
            this.btnSelectShopSort.TabIndex = 95;
            this.btnSelectShopSort.Text = "选择";
            this.btnSelectShopSort.UseVisualStyleBackColor = true;
            this.btnSelectShopSort.Click += new System.EventHandler(this.btnSelectShopSort_Click);
            // 
            // lblStockCode
            // 
            this.lblStockCode.AutoSize = true;
            this.lblStockCode.Location = new System.Drawing.Point(6, 88);
            this.lblStockCode.Name = "lblStockCode";
            this.lblStockCode.ShowSuffix = false;
            this.lblStockCode.Size = new System.Drawing.Size(53, 12);
            this.lblStockCode.SuffixColor = System.Drawing.Color.Red;
            this.lblStockCode.SuffixText = "";
            this.lblStockCode.TabIndex = 94;
            this.lblStockCode.Text = "商家编码";
            // 
            // txtShopSort
            // 
            this.txtShopSort.Enabled = false;
            this.txtShopSort.Location = new System.Drawing.Point(73, 37);
            this.txtShopSort.Name = "txtShopSort";
            this.txtShopSort.ShowWaterMark = false;
            this.txtShopSort.Size = new System.Drawing.Size(166, 21);
            this.txtShopSort.TabIndex = 93;
            this.txtShopSort.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShopSort.WaterMarkText = "";
            // 
            // txtStockCode
            // 
            this.txtStockCode.Location = new System.Drawing.Point(73, 85);
            this.txtStockCode.MaxLength = 100;
            this.txtStockCode.Name = "txtStockCode";
            this.txtStockCode.ShowWaterMark = false;
            this.txtStockCode.Size = new System.Drawing.Size(166, 21);
            this.txtStockCode.TabIndex = 92;
            this.txtStockCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtStockCode.WaterMarkText = "";
            // 
            // lblPrdName
            // 
            this.lblPrdName.AutoSize = true;
            this.lblPrdName.Location = new System.Drawing.Point(8, 17);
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
            this.cmbPrdName.Location = new System.Drawing.Point(73, 13);
            this.cmbPrdName.MaxLength = 255;
            this.cmbPrdName.Name = "cmbPrdName";
            this.cmbPrdName.Size = new System.Drawing.Size(420, 20);
            this.cmbPrdName.TabIndex = 80;
            // 
            // cmbNewOrOld
            // 
            this.cmbNewOrOld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewOrOld.FormattingEnabled = true;
            this.cmbNewOrOld.Location = new System.Drawing.Point(73, 61);
            this.cmbNewOrOld.Name = "cmbNewOrOld";
            this.cmbNewOrOld.Size = new System.Drawing.Size(70, 20);
            this.cmbNewOrOld.TabIndex = 82;
            // 
            // chkIsTicket
            // 
            this.chkIsTicket.AutoSize = true;
            this.chkIsTicket.Location = new System.Drawing.Point(389, 40);
            this.chkIsTicket.Name = "chkIsTicket";
            this.chkIsTicket.Size = new System.Drawing.Size(48, 16);
            this.chkIsTicket.TabIndex = 88;
            this.chkIsTicket.Text = "发票";
            this.chkIsTicket.UseVisualStyleBackColor = true;
            // 
            // chkIsRmd
            // 
            this.chkIsRmd.AutoSize = true;
            this.chkIsRmd.Location = new System.Drawing.Point(308, 40);
            this.chkIsRmd.Name = "chkIsRmd";
            this.chkIsRmd.Size = new System.Drawing.Size(72, 16);
            this.chkIsRmd.TabIndex = 91;
            this.chkIsRmd.Text = "橱窗推荐";
            this.chkIsRmd.UseVisualStyleBackColor = true;
            // 
            // lblShopSort
            // 
            this.lblShopSort.AutoSize = true;
            this.lblShopSort.Location = new System.Drawing.Point(7, 41);
            this.lblShopSort.Name = "lblShopSort";
            this.lblShopSort.ShowSuffix = false;
            this.lblShopSort.Size = new System.Drawing.Size(65, 12);
            this.lblShopSort.SuffixColor = System.Drawing.Color.Red;
            this.lblShopSort.SuffixText = "";
            this.lblShopSort.TabIndex = 85;
            this.lblShopSort.Text = "自定义分类";
            // 
            // lblNewOrOld
            // 
            this.lblNewOrOld.AutoSize = true;
            this.lblNewOrOld.Location = new System.Drawing.Point(7, 64);
            this.lblNewOrOld.Name = "lblNewOrOld";
            this.lblNewOrOld.ShowSuffix = true;
            this.lblNewOrOld.Size = new System.Drawing.Size(59, 12);
            this.lblNewOrOld.SuffixColor = System.Drawing.Color.Red;
            this.lblNewOrOld.SuffixText = "*";
            this.lblNewOrOld.TabIndex = 84;
            this.lblNewOrOld.Text = "新旧程度*";
            // 
            // chkIsRepair
            // 
            this.chkIsRepair.AutoSize = true;
            this.chkIsRepair.Location = new System.Drawing.Point(448, 40);
            this.chkIsRepair.Name = "chkIsRepair";
            this.chkIsRepair.Size = new System.Drawing.Size(48, 16);
            this.chkIsRepair.TabIndex = 89;
            this.chkIsRepair.Text = "保修";
            this.chkIsRepair.UseVisualStyleBackColor = true;
            // 
            // chkIsVirtual
            // 
            this.chkIsVirtual.AutoSize = true;
            this.chkIsVirtual.Location = new System.Drawing.Point(322, 63);
            this.chkIsVirtual.Name = "chkIsVirtual";
            this.chkIsVirtual.Size = new System.Drawing.Size(72, 16);
            this.chkIsVirtual.TabIndex = 90;
            this.chkIsVirtual.Text = "虚拟商品";
            this.chkIsVirtual.UseVisualStyleBackColor = true;
            // 
            // chkIsReturn
            // 
            this.chkIsReturn.AutoSize = true;
            this.chkIsReturn.Location = new System.Drawing.Point(250, 64);
            this.chkIsReturn.Name = "chkIsReturn";
            this.chkIsReturn.Size = new System.Drawing.Size(66, 16);
            this.chkIsReturn.TabIndex = 90;
            this.chkIsReturn.Text = "7天包退";
            this.chkIsReturn.UseVisualStyleBackColor = true;
            // 
            // chkPayType
            // 
            this.chkPayType.AutoSize = true;
            this.chkPayType.Location = new System.Drawing.Point(250, 64);
            this.chkPayType.Name = "chkPayType";
            this.chkPayType.Size = new System.Drawing.Size(96, 16);
            this.chkPayType.TabIndex = 90;
            this.chkPayType.Text = "支持货到付款";
            this.chkPayType.UseVisualStyleBackColor = true;
            this.chkPayType.Visible = false;
            // 
            // txtNums
            // 
            this.txtNums.Location = new System.Drawing.Point(187, 61);
            this.txtNums.MaxLength = 10;
            this.txtNums.Name = "txtNums";
            this.txtNums.ShowWaterMark = false;
            this.txtNums.Size = new System.Drawing.Size(52, 21);
            this.txtNums.TabIndex = 83;
            this.txtNums.Text = "1";
            this.txtNums.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNums.WaterMarkText = "";
            this.txtNums.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNums_KeyPress);
            // 
            // lblPrdNums
            // 
            this.lblPrdNums.AutoSize = true;
            this.lblPrdNums.Location = new System.Drawing.Point(149, 65);
            this.lblPrdNums.Name = "lblPrdNums";
            this.lblPrdNums.ShowSuffix = true;
            this.lblPrdNums.Size = new System.Drawing.Size(35, 12);
            this.lblPrdNums.SuffixColor = System.Drawing.Color.Red;
            this.lblPrdNums.SuffixText = "*";
            this.lblPrdNums.TabIndex = 87;
            this.lblPrdNums.Text = "数量*";
            // 
            // gbPriceInfo
            // 
            this.gbPriceInfo.Controls.Add(this.lblPriceRise);
            this.gbPriceInfo.Controls.Add(this.txtPriceRise);
            this.gbPriceInfo.Controls.Add(this.lblPriceRiseYuan);
            this.gbPriceInfo.Controls.Add(this.lblPrice);
            this.gbPriceInfo.Controls.Add(this.txtPrice);
            this.gbPriceInfo.Controls.Add(this.lblPriceYuan);
            this.gbPriceInfo.Controls.Add(this.lblSellType);
            this.gbPriceInfo.Controls.Add(this.cmbSellType);
            this.gbPriceInfo.Location = new System.Drawing.Point(0, 114);
            this.gbPriceInfo.MinimumSize = new System.Drawing.Size(502, 40);
            this.gbPriceInfo.Name = "gbPriceInfo";
            this.gbPriceInfo.Size = new System.Drawing.Size(502, 40);
            this.gbPriceInfo.TabIndex = 69;
            this.gbPriceInfo.TabStop = false;
            this.gbPriceInfo.Text = "价格信息";
            // 
            // lblPriceRise
            // 
            this.lblPriceRise.AutoSize = true;
            this.lblPriceRise.Location = new System.Drawing.Point(269, 17);
            this.lblPriceRise.Name = "lblPriceRise";
            this.lblPriceRise.ShowSuffix = false;
            this.lblPriceRise.Size = new System.Drawing.Size(53, 12);
            this.lblPriceRise.SuffixColor = System.Drawing.Color.Red;
            this.lblPriceRise.SuffixText = "";
            this.lblPriceRise.TabIndex = 63;
            this.lblPriceRise.Text = "加价幅度";
            // 
            // txtPriceRise
            // 
            this.txtPriceRise.Enabled = false;
            this.txtPriceRise.Location = new System.Drawing.Point(325, 13);
            this.txtPriceRise.MaxLength = 19;
            this.txtPriceRise.Name = "txtPriceRise";
            this.txtPriceRise.ShowWaterMark = false;
            this.txtPriceRise.Size = new System.Drawing.Size(46, 21);
            this.txtPriceRise.TabIndex = 61;
            this.txtPriceRise.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPriceRise.WaterMarkText = "";
            // 
            // lblPriceRiseYuan
            // 
            this.lblPriceRiseYuan.AutoSize = true;
            this.lblPriceRiseYuan.Enabled = false;
            this.lblPriceRiseYuan.Location = new System.Drawing.Point(374, 17);
            this.lblPriceRiseYuan.Name = "lblPriceRiseYuan";
            this.lblPriceRiseYuan.ShowSuffix = false;
            this.lblPriceRiseYuan.Size = new System.Drawing.Size(17, 12);
            this.lblPriceRiseYuan.SuffixColor = System.Drawing.Color.Red;
            this.lblPriceRiseYuan.SuffixText = "";
            this.lblPriceRiseYuan.TabIndex = 62;
            this.lblPriceRiseYuan.Text = "元";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(149, 17);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.ShowSuffix = true;
            this.lblPrice.Size = new System.Drawing.Size(35, 12);
            this.lblPrice.SuffixColor = System.Drawing.Color.Red;
            this.lblPrice.SuffixText = "*";
            this.lblPrice.TabIndex = 56;
            this.lblPrice.Text = "价格*";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(187, 13);
            this.txtPrice.MaxLength = 19;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ShowWaterMark = false;
            this.txtPrice.Size = new System.Drawing.Size(50, 21);
            this.txtPrice.TabIndex = 55;
            this.txtPrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrice.WaterMarkText = "";
            this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // lblPriceYuan
            // 
            this.lblPriceYuan.AutoSize = true;
            this.lblPriceYuan.Location = new System.Drawing.Point(240, 17);
            this.lblPriceYuan.Name = "lblPriceYuan";
            this.lblPriceYuan.ShowSuffix = false;
            this.lblPriceYuan.Size = new System.Drawing.Size(17, 12);
            this.lblPriceYuan.SuffixColor = System.Drawing.Color.Red;
            this.lblPriceYuan.SuffixText = "";
            this.lblPriceYuan.TabIndex = 57;
            this.lblPriceYuan.Text = "元";
            // 
            // lblSellType
            // 
            this.lblSellType.AutoSize = true;
            this.lblSellType.Location = new System.Drawing.Point(8, 17);
            this.lblSellType.Name = "lblSellType";
            this.lblSellType.ShowSuffix = true;
            this.lblSellType.Size = new System.Drawing.Size(59, 12);
            this.lblSellType.SuffixColor = System.Drawing.Color.Red;
            this.lblSellType.SuffixText = "*";
            this.lblSellType.TabIndex = 12;
            this.lblSellType.Text = "出售方式*";
            // 
            // cmbSellType
            // 
            this.cmbSellType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSellType.FormattingEnabled = true;
            this.cmbSellType.Location = new System.Drawing.Point(73, 13);
            this.cmbSellType.Name = "cmbSellType";
            this.cmbSellType.Size = new System.Drawing.Size(70, 20);
            this.cmbSellType.TabIndex = 13;
            // 
            // ProductDetailUCLOfRalsaVel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbPriceInfo);
            this.Controls.Add(this.gbPhotoInfo);
            this.Controls.Add(this.gbOnSaleInfo);
            this.Controls.Add(this.gbPrdTradeInfo);
            this.Controls.Add(this.gbPrdBaseInfo);
            this.Name = "ProductDetailUCLOfRalsaVel";
            this.Size = new System.Drawing.Size(505, 300);
            this.gbPhotoInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).EndInit();
            this.gbOnSaleInfo.ResumeLayout(false);
            this.gbOnSaleInfo.PerformLayout();
            this.gbPrdTradeInfo.ResumeLayout(false);
            this.gbPrdTradeInfo.PerformLayout();
            this.gbPrdBaseInfo.ResumeLayout(false);
            this.gbPrdBaseInfo.PerformLayout();
            this.gbPriceInfo.ResumeLayout(false);
            this.gbPriceInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        private NetShop.Controls.MyGroupBox gbPhotoInfo;
        private NetShop.Controls.MyButton btnEdit;
        private System.Windows.Forms.FlowLayoutPanel flpImg;
        private NetShop.Controls.MyButton btnLargePhoto;
        private NetShop.Controls.MyPictureBox picImg;
        private NetShop.Controls.MyButton btnAdd;
        private NetShop.Controls.MyButton btnDelete;
        private NetShop.Controls.MyGroupBox gbOnSaleInfo;
        private NetShop.Controls.MyComboBox cmbOnSellDay;
        private NetShop.Controls.MyLabel lblOnSellDay;
        private NetShop.Controls.MyDateTimePicker dtOnSellDate;
        private NetShop.Controls.MyComboBox cmbHour;
        private NetShop.Controls.MyComboBox cmbMin;
        private NetShop.Controls.MyComboBox cmbValidDate;
        private NetShop.Controls.MyLabel lblValidDate;
        private NetShop.Controls.MyGroupBox gbPrdTradeInfo;
        private NetShop.Controls.MyLabel lblShipEMSYuan;
        private NetShop.Controls.MyLabel lblShipFastYuan;
        private NetShop.Controls.MyLabel lblShipSlowYuan;
        private NetShop.Controls.MyComboBox cmbCity;
        private NetShop.Controls.MyLabel lblProvinceAndCity;
        private NetShop.Controls.MyComboBox cmbProvince;
        private NetShop.Controls.MyTextBox txtShipEMS;
        private NetShop.Controls.MyLabel lblShipEMS;
        private NetShop.Controls.MyTextBox txtShipFast;
        private NetShop.Controls.MyLabel lblShipFast;
        private NetShop.Controls.MyTextBox txtShipSlow;
        private NetShop.Controls.MyLabel lblShipSlow;
        private NetShop.Controls.MyComboBox cmbShipWay;
        private NetShop.Controls.MyLabel lblShipWay;
        private NetShop.Controls.MyGroupBox gbPrdBaseInfo;
        private NetShop.Controls.MyGroupBox gbPriceInfo;
        private NetShop.Controls.MyLabel lblSellType;
        private NetShop.Controls.MyComboBox cmbSellType;
        private NetShop.Controls.MyLabel lblPrice;
        private NetShop.Controls.MyTextBox txtPrice;
        private NetShop.Controls.MyLabel lblPriceYuan;
        private NetShop.Controls.MyTextBox txtPriceRise;
        private NetShop.Controls.MyLabel lblPriceRiseYuan;
        private NetShop.Controls.MyButton btnSelectShopSort;
        private NetShop.Controls.MyLabel lblStockCode;
        private NetShop.Controls.MyTextBox txtShopSort;
        private NetShop.Controls.MyTextBox txtStockCode;
        private NetShop.Controls.MyLabel lblPrdName;
        private NetShop.Controls.MyComboBox cmbPrdName;
        private NetShop.Controls.MyComboBox cmbNewOrOld;
        private NetShop.Controls.MyCheckBox chkIsTicket;
        private NetShop.Controls.MyCheckBox chkIsRmd;
        private NetShop.Controls.MyLabel lblShopSort;
        private NetShop.Controls.MyLabel lblNewOrOld;
        private NetShop.Controls.MyCheckBox chkIsRepair;
        private NetShop.Controls.MyCheckBox chkPayType;
        private NetShop.Controls.MyTextBox txtNums;
        private NetShop.Controls.MyLabel lblPrdNums;
        private NetShop.Controls.MyLabel lblPriceRise;
        private NetShop.Controls.MyCheckBox chkIsReturn;
        private NetShop.Controls.MyCheckBox chkAutoPub;
        private NetShop.Controls.MyCheckBox chkIsVirtual;
        private NetShop.Controls.MyLinkLabel lblHelp;
        private NetShop.Controls.MyLabel lblShipTpl;
        private NetShop.Controls.MyComboBox cmbShipTpl;
    }
}
