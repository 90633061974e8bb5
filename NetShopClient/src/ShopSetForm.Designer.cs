namespace NetShop.Client
{
    partial class ShopSetForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法（控件的字段声明在 ShopSetForm.cs）
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.myListView1 = new NetShop.Controls.MyListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.defaultValueUC1 = new NetShop.Client.DefaultValueUC();
            this.defaultValue2ObdeVioUC1 = new NetShop.Client.DefaultValue2ObdeVioUC();
            this.cobtShopType = new System.Windows.Forms.ComboBox();
            this.tvShopSort = new NetShop.Controls.MyTreeView();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnAdd = new NetShop.Controls.MyButton();
            this.btnDel = new NetShop.Controls.MyButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCode = new System.Windows.Forms.Button();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnDownLoadShopSort = new NetShop.Controls.MyButton();
            this.btnSSortFresh = new NetShop.Controls.MyButton();
            this.btnDownLoadFTemplate = new NetShop.Controls.MyButton();
            this.btnFTemplateFresh = new NetShop.Controls.MyButton();
            this.btnNewAddress = new NetShop.Controls.MyButton();
            this.btnDownLoadAddress = new NetShop.Controls.MyButton();
            this.btnAddressFresh = new NetShop.Controls.MyButton();
            this.btnDownloadPrecedence = new NetShop.Controls.MyButton();
            this.btnDownloadStock = new NetShop.Controls.MyButton();
            this.btnAfterSaleTempleRefresh = new NetShop.Controls.MyButton();
            this.btnDownLoadAfterSaleTemplate = new NetShop.Controls.MyButton();
            this.btnBrand = new NetShop.Controls.MyButton();
            this.btnProduct = new NetShop.Controls.MyButton();
            this.tabPageShopInfo = new System.Windows.Forms.TabPage();
            this.tabShopSort = new System.Windows.Forms.TabPage();
            this.tabFreightTemplate = new System.Windows.Forms.TabPage();
            this.tabAddress = new System.Windows.Forms.TabPage();
            this.tabPrecedence = new System.Windows.Forms.TabPage();
            this.tabWareHouse = new System.Windows.Forms.TabPage();
            this.tabAfterSaleTemplate = new System.Windows.Forms.TabPage();
            this.tabBrand = new System.Windows.Forms.TabPage();
            this.tabProduct = new System.Windows.Forms.TabPage();
            this.gbPanel = new NetShop.Controls.MyPanel();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.myPanel4 = new NetShop.Controls.MyPanel();
            this.myPanel5 = new NetShop.Controls.MyPanel();
            this.myPanel6 = new NetShop.Controls.MyPanel();
            this.mpTaobao = new NetShop.Controls.MyPanel();
            this.mpAmazon = new NetShop.Controls.MyPanel();
            this.gbShopInfo = new NetShop.Controls.MyGroupBox();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.txtRemark = new NetShop.Controls.MyRichTextBox();
            this.rtxAuthCode = new NetShop.Controls.MyRichTextBox();
            this.chkDefaultShop = new NetShop.Controls.MyCheckBox();
            this.chkIsMallShop = new NetShop.Controls.MyCheckBox();
            this.chIsAPI = new NetShop.Controls.MyCheckBox();
            this.txtUsername = new NetShop.Controls.MyTextBox();
            this.txtShopName = new NetShop.Controls.MyTextBox();
            this.txtAppSere = new NetShop.Controls.MyTextBox();
            this.txtAppKey = new NetShop.Controls.MyTextBox();
            this.txtAWSerct = new NetShop.Controls.MyTextBox();
            this.txtAWSkey = new NetShop.Controls.MyTextBox();
            this.txtSellerNum = new NetShop.Controls.MyTextBox();
            this.lblFtemplateOnLine = new NetShop.Controls.MyLinkLabel();
            this.lblAddressOnline = new NetShop.Controls.MyLinkLabel();
            this.lblPrecedenceManOnline = new NetShop.Controls.MyLinkLabel();
            this.lkshopshort = new NetShop.Controls.MyLinkLabel();
            this.lbtnOnLineManage = new NetShop.Controls.MyLinkLabel();
            this.mlkAuthCode = new NetShop.Controls.MyLinkLabel();
            this.myLinkLabel1 = new NetShop.Controls.MyLinkLabel();
            this.myLinkLabel2 = new NetShop.Controls.MyLinkLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.lblId = new NetShop.Controls.MyLabel();
            this.lblRemark = new NetShop.Controls.MyLabel();
            this.lblUsername = new NetShop.Controls.MyLabel();
            this.lblShopType = new NetShop.Controls.MyLabel();
            this.lblShopName = new NetShop.Controls.MyLabel();
            this.lblInfo = new NetShop.Controls.MyLabel();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.myLabel13 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.dgvFreightTemplate = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.dgvAddress = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.dgvPrecedence = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.dgvWareHouse = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.dgvAfterSaleTemplate = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.dgvBrand = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.dgvProduct = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.template = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.templateId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.del = new System.Windows.Forms.DataGridViewLinkColumn();
            this.isDefault = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Deliverer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.streetAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.telphont = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysSortId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeHouseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeHouseState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeHouseDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeHouseId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.afterSaleTemplate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.afterSaleTemplateId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brandId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brandName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brandPropName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            // 淘宝、拍拍、QQ网购、亚马逊的图标（空白占位）
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // myListView1
            // 
            this.myListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1 });
            this.myListView1.FullRowSelect = true;
            this.myListView1.HideSelection = false;
            this.myListView1.Location = new System.Drawing.Point(12, 12);
            this.myListView1.MultiSelect = false;
            this.myListView1.Name = "myListView1";
            this.myListView1.Size = new System.Drawing.Size(180, 520);
            this.myListView1.SmallImageList = this.imageList1;
            this.myListView1.TabIndex = 0;
            this.myListView1.UseCompatibleStateImageBehavior = false;
            this.myListView1.View = System.Windows.Forms.View.Details;
            this.myListView1.SelectedIndexChanged += new System.EventHandler(this.myListView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "网店";
            this.columnHeader1.Width = 175;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 540);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 23);
            this.btnAdd.Text = "新建网店";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(107, 540);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(85, 23);
            this.btnDel.Text = "删除网店";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(805, 582);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageShopInfo);
            this.tabControl1.Controls.Add(this.tabShopSort);
            this.tabControl1.Controls.Add(this.tabFreightTemplate);
            this.tabControl1.Controls.Add(this.tabAddress);
            this.tabControl1.Controls.Add(this.tabPrecedence);
            this.tabControl1.Controls.Add(this.tabWareHouse);
            this.tabControl1.Controls.Add(this.tabAfterSaleTemplate);
            this.tabControl1.Controls.Add(this.tabBrand);
            this.tabControl1.Controls.Add(this.tabProduct);
            this.tabControl1.Location = new System.Drawing.Point(200, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(680, 560);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageShopInfo
            // 
            this.tabPageShopInfo.Name = "tabPageShopInfo";
            this.tabPageShopInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageShopInfo.Text = "网店信息";
            this.tabPageShopInfo.UseVisualStyleBackColor = true;
            this.tabPageShopInfo.Controls.Add(this.gbPanel);
            // 
            // gbPanel
            // 
            this.gbPanel.AutoScroll = true;
            this.gbPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPanel.Name = "gbPanel";
            this.gbPanel.Controls.Add(this.gbShopInfo);
            this.gbPanel.Controls.Add(this.myGroupBox1);
            this.gbPanel.Controls.Add(this.btnSave);
            this.gbPanel.Controls.Add(this.lblInfo);
            this.gbPanel.Controls.Add(this.myLabel12);
            this.gbPanel.Controls.Add(this.lkshopshort);
            // 
            // gbShopInfo
            // 
            this.gbShopInfo.Controls.Add(this.lblId);
            this.gbShopInfo.Controls.Add(this.lblShopType);
            this.gbShopInfo.Controls.Add(this.cobtShopType);
            this.gbShopInfo.Controls.Add(this.lblShopName);
            this.gbShopInfo.Controls.Add(this.txtShopName);
            this.gbShopInfo.Controls.Add(this.myLabel1);
            this.gbShopInfo.Controls.Add(this.lblUsername);
            this.gbShopInfo.Controls.Add(this.txtUsername);
            this.gbShopInfo.Controls.Add(this.chkIsMallShop);
            this.gbShopInfo.Controls.Add(this.chkDefaultShop);
            this.gbShopInfo.Controls.Add(this.lblRemark);
            this.gbShopInfo.Controls.Add(this.txtRemark);
            this.gbShopInfo.Controls.Add(this.mpTaobao);
            this.gbShopInfo.Controls.Add(this.mpAmazon);
            this.gbShopInfo.Location = new System.Drawing.Point(8, 6);
            this.gbShopInfo.Name = "gbShopInfo";
            this.gbShopInfo.Size = new System.Drawing.Size(640, 300);
            this.gbShopInfo.TabStop = false;
            this.gbShopInfo.Text = "网店信息";
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(560, 22);
            this.lblId.Name = "lblId";
            this.lblId.Text = "";
            this.lblId.Visible = false;
            // 
            // lblShopType
            // 
            this.lblShopType.AutoSize = true;
            this.lblShopType.Location = new System.Drawing.Point(16, 26);
            this.lblShopType.Name = "lblShopType";
            this.lblShopType.Text = "网店类型";
            // 
            // cobtShopType
            // 
            this.cobtShopType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobtShopType.Enabled = false;
            this.cobtShopType.Location = new System.Drawing.Point(90, 22);
            this.cobtShopType.Name = "cobtShopType";
            this.cobtShopType.Size = new System.Drawing.Size(200, 20);
            this.cobtShopType.SelectedIndexChanged += new System.EventHandler(this.cobtShopType_SelectedIndexChanged);
            // 
            // lblShopName
            // 
            this.lblShopName.AutoSize = true;
            this.lblShopName.Location = new System.Drawing.Point(16, 56);
            this.lblShopName.Name = "lblShopName";
            this.lblShopName.Text = "网店名称";
            // 
            // txtShopName
            // 
            this.txtShopName.Location = new System.Drawing.Point(90, 52);
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.Size = new System.Drawing.Size(200, 21);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(294, 56);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Text = "*";
            this.myLabel1.ForeColor = System.Drawing.Color.Red;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(16, 86);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Text = "网店帐号";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(90, 82);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(200, 21);
            // 
            // chkIsMallShop
            // 
            this.chkIsMallShop.AutoSize = true;
            this.chkIsMallShop.Location = new System.Drawing.Point(310, 84);
            this.chkIsMallShop.Name = "chkIsMallShop";
            this.chkIsMallShop.Text = "商城网店";
            this.chkIsMallShop.UseVisualStyleBackColor = true;
            // 
            // chkDefaultShop
            // 
            this.chkDefaultShop.AutoSize = true;
            this.chkDefaultShop.Location = new System.Drawing.Point(400, 84);
            this.chkDefaultShop.Name = "chkDefaultShop";
            this.chkDefaultShop.Text = "默认网店";
            this.chkDefaultShop.UseVisualStyleBackColor = true;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(16, 116);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(90, 112);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(400, 40);
            // 
            // mpTaobao
            // 
            this.mpTaobao.Controls.Add(this.myLabel13);
            this.mpTaobao.Controls.Add(this.rtxAuthCode);
            this.mpTaobao.Controls.Add(this.btnCode);
            this.mpTaobao.Controls.Add(this.btnPaste);
            this.mpTaobao.Controls.Add(this.mlkAuthCode);
            this.mpTaobao.Controls.Add(this.chIsAPI);
            this.mpTaobao.Controls.Add(this.myLabel2);
            this.mpTaobao.Controls.Add(this.txtAppKey);
            this.mpTaobao.Controls.Add(this.myLabel4);
            this.mpTaobao.Controls.Add(this.txtAppSere);
            this.mpTaobao.Controls.Add(this.myLinkLabel1);
            this.mpTaobao.Controls.Add(this.myLabel5);
            this.mpTaobao.Controls.Add(this.myLabel6);
            this.mpTaobao.Location = new System.Drawing.Point(6, 160);
            this.mpTaobao.Name = "mpTaobao";
            this.mpTaobao.Size = new System.Drawing.Size(626, 134);
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Location = new System.Drawing.Point(10, 8);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.Text = "授权码";
            // 
            // rtxAuthCode
            // 
            this.rtxAuthCode.Location = new System.Drawing.Point(84, 4);
            this.rtxAuthCode.Name = "rtxAuthCode";
            this.rtxAuthCode.Size = new System.Drawing.Size(400, 40);
            // 
            // btnCode
            // 
            this.btnCode.Location = new System.Drawing.Point(490, 4);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(90, 23);
            this.btnCode.Text = "获取授权码";
            this.btnCode.UseVisualStyleBackColor = true;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(490, 30);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(90, 23);
            this.btnPaste.Text = "粘贴";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // mlkAuthCode
            // 
            this.mlkAuthCode.AutoSize = true;
            this.mlkAuthCode.Location = new System.Drawing.Point(84, 50);
            this.mlkAuthCode.Name = "mlkAuthCode";
            this.mlkAuthCode.Text = "如何获取授权码？";
            this.mlkAuthCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mlkAuthCode_LinkClicked);
            // 
            // chIsAPI
            // 
            this.chIsAPI.AutoSize = true;
            this.chIsAPI.Location = new System.Drawing.Point(10, 74);
            this.chIsAPI.Name = "chIsAPI";
            this.chIsAPI.Text = "使用淘宝官方接口";
            this.chIsAPI.UseVisualStyleBackColor = true;
            this.chIsAPI.CheckedChanged += new System.EventHandler(this.chIsAPI_CheckedChanged);
            this.chIsAPI.Click += new System.EventHandler(this.chIsAPI_Click);
            this.chIsAPI.EnabledChanged += new System.EventHandler(this.chIsAPI_EnabledChanged);
            // 
            // myLinkLabel1
            // 
            this.myLinkLabel1.AutoSize = true;
            this.myLinkLabel1.Location = new System.Drawing.Point(150, 76);
            this.myLinkLabel1.Name = "myLinkLabel1";
            this.myLinkLabel1.Text = "申请淘宝官方接口";
            this.myLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.myLinkLabel1_LinkClicked);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(10, 104);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Text = "AppKey";
            // 
            // txtAppKey
            // 
            this.txtAppKey.Location = new System.Drawing.Point(84, 100);
            this.txtAppKey.Name = "txtAppKey";
            this.txtAppKey.Size = new System.Drawing.Size(150, 21);
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(250, 104);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Text = "AppSecret";
            // 
            // txtAppSere
            // 
            this.txtAppSere.Location = new System.Drawing.Point(320, 100);
            this.txtAppSere.Name = "txtAppSere";
            this.txtAppSere.Size = new System.Drawing.Size(200, 21);
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(530, 104);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Text = "";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(530, 74);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.Text = "";
            // 
            // mpAmazon
            // 
            this.mpAmazon.Controls.Add(this.myLabel3);
            this.mpAmazon.Controls.Add(this.txtSellerNum);
            this.mpAmazon.Controls.Add(this.myLabel7);
            this.mpAmazon.Controls.Add(this.txtAWSkey);
            this.mpAmazon.Controls.Add(this.myLabel8);
            this.mpAmazon.Controls.Add(this.txtAWSerct);
            this.mpAmazon.Controls.Add(this.myLabel9);
            this.mpAmazon.Controls.Add(this.myLabel10);
            this.mpAmazon.Controls.Add(this.myLabel11);
            this.mpAmazon.Controls.Add(this.myLinkLabel2);
            this.mpAmazon.Location = new System.Drawing.Point(6, 160);
            this.mpAmazon.Name = "mpAmazon";
            this.mpAmazon.Size = new System.Drawing.Size(626, 134);
            this.mpAmazon.Visible = false;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(10, 8);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Text = "卖家编号";
            // 
            // txtSellerNum
            // 
            this.txtSellerNum.Location = new System.Drawing.Point(110, 4);
            this.txtSellerNum.Name = "txtSellerNum";
            this.txtSellerNum.Size = new System.Drawing.Size(200, 21);
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(10, 38);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.Text = "AWS访问键ID";
            // 
            // txtAWSkey
            // 
            this.txtAWSkey.Location = new System.Drawing.Point(110, 34);
            this.txtAWSkey.Name = "txtAWSkey";
            this.txtAWSkey.Size = new System.Drawing.Size(300, 21);
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(10, 68);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.Text = "AWS密钥";
            // 
            // txtAWSerct
            // 
            this.txtAWSerct.Location = new System.Drawing.Point(110, 64);
            this.txtAWSerct.Name = "txtAWSerct";
            this.txtAWSerct.Size = new System.Drawing.Size(300, 21);
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Location = new System.Drawing.Point(316, 8);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.Text = "*";
            this.myLabel9.ForeColor = System.Drawing.Color.Red;
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Location = new System.Drawing.Point(416, 38);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.Text = "*";
            this.myLabel10.ForeColor = System.Drawing.Color.Red;
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Location = new System.Drawing.Point(416, 68);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Text = "*";
            this.myLabel11.ForeColor = System.Drawing.Color.Red;
            // 
            // myLinkLabel2
            // 
            this.myLinkLabel2.AutoSize = true;
            this.myLinkLabel2.Location = new System.Drawing.Point(110, 96);
            this.myLinkLabel2.Name = "myLinkLabel2";
            this.myLinkLabel2.Text = "如何获取卖家编号和AWS密钥？";
            this.myLinkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.myLinkLabel2_LinkClicked);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.defaultValueUC1);
            this.myGroupBox1.Controls.Add(this.defaultValue2ObdeVioUC1);
            this.myGroupBox1.Location = new System.Drawing.Point(8, 312);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(640, 190);
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "商品默认值";
            // 
            // defaultValueUC1
            // 
            this.defaultValueUC1.Location = new System.Drawing.Point(8, 16);
            this.defaultValueUC1.Name = "defaultValueUC1";
            // 
            // defaultValue2ObdeVioUC1
            // 
            this.defaultValue2ObdeVioUC1.Location = new System.Drawing.Point(8, 16);
            this.defaultValue2ObdeVioUC1.Name = "defaultValue2ObdeVioUC1";
            this.defaultValue2ObdeVioUC1.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(560, 508);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(10, 512);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Text = "";
            this.lblInfo.ForeColor = System.Drawing.Color.Brown;
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Location = new System.Drawing.Point(10, 536);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.Text = "";
            // 
            // lkshopshort
            // 
            this.lkshopshort.AutoSize = true;
            this.lkshopshort.Location = new System.Drawing.Point(380, 512);
            this.lkshopshort.Name = "lkshopshort";
            this.lkshopshort.Text = "创建桌面快捷方式";
            this.lkshopshort.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkshopshort_LinkClicked);
            // 
            // tabShopSort
            // 
            this.tabShopSort.Name = "tabShopSort";
            this.tabShopSort.Padding = new System.Windows.Forms.Padding(3);
            this.tabShopSort.Text = "店铺分类";
            this.tabShopSort.UseVisualStyleBackColor = true;
            this.tabShopSort.Controls.Add(this.tvShopSort);
            this.tabShopSort.Controls.Add(this.myPanel2);
            // 
            // myPanel2
            // 
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(662, 36);
            this.myPanel2.Controls.Add(this.btnDownLoadShopSort);
            this.myPanel2.Controls.Add(this.btnSSortFresh);
            // 
            // btnDownLoadShopSort
            // 
            this.btnDownLoadShopSort.Location = new System.Drawing.Point(6, 6);
            this.btnDownLoadShopSort.Name = "btnDownLoadShopSort";
            this.btnDownLoadShopSort.Size = new System.Drawing.Size(100, 23);
            this.btnDownLoadShopSort.Text = "下载店铺分类";
            this.btnDownLoadShopSort.UseVisualStyleBackColor = true;
            this.btnDownLoadShopSort.Click += new System.EventHandler(this.btnDownLoadShopSort_Click);
            // 
            // btnSSortFresh
            // 
            this.btnSSortFresh.Location = new System.Drawing.Point(112, 6);
            this.btnSSortFresh.Name = "btnSSortFresh";
            this.btnSSortFresh.Size = new System.Drawing.Size(75, 23);
            this.btnSSortFresh.Text = "刷新";
            this.btnSSortFresh.UseVisualStyleBackColor = true;
            this.btnSSortFresh.Click += new System.EventHandler(this.btnSSortFresh_Click);
            // 
            // tvShopSort
            // 
            this.tvShopSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvShopSort.Name = "tvShopSort";
            // 
            // tabFreightTemplate
            // 
            this.tabFreightTemplate.Name = "tabFreightTemplate";
            this.tabFreightTemplate.Padding = new System.Windows.Forms.Padding(3);
            this.tabFreightTemplate.Text = "运费模板";
            this.tabFreightTemplate.UseVisualStyleBackColor = true;
            this.tabFreightTemplate.Controls.Add(this.dgvFreightTemplate);
            this.tabFreightTemplate.Controls.Add(this.myPanel3);
            // 
            // myPanel3
            // 
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(662, 36);
            this.myPanel3.Controls.Add(this.btnDownLoadFTemplate);
            this.myPanel3.Controls.Add(this.btnFTemplateFresh);
            this.myPanel3.Controls.Add(this.lblFtemplateOnLine);
            // 
            // btnDownLoadFTemplate
            // 
            this.btnDownLoadFTemplate.Location = new System.Drawing.Point(6, 6);
            this.btnDownLoadFTemplate.Name = "btnDownLoadFTemplate";
            this.btnDownLoadFTemplate.Size = new System.Drawing.Size(100, 23);
            this.btnDownLoadFTemplate.Text = "下载运费模板";
            this.btnDownLoadFTemplate.UseVisualStyleBackColor = true;
            this.btnDownLoadFTemplate.Click += new System.EventHandler(this.btnDownLoadFTemplate_Click);
            // 
            // btnFTemplateFresh
            // 
            this.btnFTemplateFresh.Location = new System.Drawing.Point(112, 6);
            this.btnFTemplateFresh.Name = "btnFTemplateFresh";
            this.btnFTemplateFresh.Size = new System.Drawing.Size(75, 23);
            this.btnFTemplateFresh.Text = "刷新";
            this.btnFTemplateFresh.UseVisualStyleBackColor = true;
            this.btnFTemplateFresh.Click += new System.EventHandler(this.btnFTemplateFresh_Click);
            // 
            // lblFtemplateOnLine
            // 
            this.lblFtemplateOnLine.AutoSize = true;
            this.lblFtemplateOnLine.Location = new System.Drawing.Point(200, 11);
            this.lblFtemplateOnLine.Name = "lblFtemplateOnLine";
            this.lblFtemplateOnLine.Text = "在线管理运费模板";
            this.lblFtemplateOnLine.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFtemplateOnLine_LinkClicked);
            // 
            // dgvFreightTemplate
            // 
            this.dgvFreightTemplate.AllowUserToAddRows = false;
            this.dgvFreightTemplate.AllowUserToDeleteRows = false;
            this.dgvFreightTemplate.BackgroundColor = System.Drawing.Color.White;
            this.dgvFreightTemplate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.template, this.templateId });
            this.dgvFreightTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFreightTemplate.Name = "dgvFreightTemplate";
            this.dgvFreightTemplate.RowHeadersVisible = false;
            // 
            // template
            // 
            this.template.HeaderText = "模板名称";
            this.template.Name = "template";
            this.template.ReadOnly = true;
            this.template.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // templateId
            // 
            this.templateId.HeaderText = "模板编号";
            this.templateId.Name = "templateId";
            this.templateId.Visible = false;
            // 
            // tabAddress
            // 
            this.tabAddress.Name = "tabAddress";
            this.tabAddress.Padding = new System.Windows.Forms.Padding(3);
            this.tabAddress.Text = "发货地址";
            this.tabAddress.UseVisualStyleBackColor = true;
            this.tabAddress.Controls.Add(this.dgvAddress);
            this.tabAddress.Controls.Add(this.myPanel4);
            // 
            // myPanel4
            // 
            this.myPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Size = new System.Drawing.Size(662, 36);
            this.myPanel4.Controls.Add(this.btnDownLoadAddress);
            this.myPanel4.Controls.Add(this.btnAddressFresh);
            this.myPanel4.Controls.Add(this.btnNewAddress);
            this.myPanel4.Controls.Add(this.lblAddressOnline);
            // 
            // btnDownLoadAddress
            // 
            this.btnDownLoadAddress.Location = new System.Drawing.Point(6, 6);
            this.btnDownLoadAddress.Name = "btnDownLoadAddress";
            this.btnDownLoadAddress.Size = new System.Drawing.Size(100, 23);
            this.btnDownLoadAddress.Text = "下载发货地址";
            this.btnDownLoadAddress.UseVisualStyleBackColor = true;
            this.btnDownLoadAddress.Click += new System.EventHandler(this.btnDownLoadAddress_Click);
            // 
            // btnAddressFresh
            // 
            this.btnAddressFresh.Location = new System.Drawing.Point(112, 6);
            this.btnAddressFresh.Name = "btnAddressFresh";
            this.btnAddressFresh.Size = new System.Drawing.Size(75, 23);
            this.btnAddressFresh.Text = "刷新";
            this.btnAddressFresh.UseVisualStyleBackColor = true;
            this.btnAddressFresh.Click += new System.EventHandler(this.btnAddressFresh_Click);
            // 
            // btnNewAddress
            // 
            this.btnNewAddress.Location = new System.Drawing.Point(193, 6);
            this.btnNewAddress.Name = "btnNewAddress";
            this.btnNewAddress.Size = new System.Drawing.Size(75, 23);
            this.btnNewAddress.Text = "新增地址";
            this.btnNewAddress.UseVisualStyleBackColor = true;
            this.btnNewAddress.Click += new System.EventHandler(this.btnNewAddress_Click);
            // 
            // lblAddressOnline
            // 
            this.lblAddressOnline.AutoSize = true;
            this.lblAddressOnline.Location = new System.Drawing.Point(280, 11);
            this.lblAddressOnline.Name = "lblAddressOnline";
            this.lblAddressOnline.Text = "在线管理发货地址";
            this.lblAddressOnline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAddressOnline_LinkClicked);
            // 
            // dgvAddress
            // 
            this.dgvAddress.AllowUserToAddRows = false;
            this.dgvAddress.AllowUserToDeleteRows = false;
            this.dgvAddress.BackgroundColor = System.Drawing.Color.White;
            this.dgvAddress.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.check, this.Deliverer, this.contact, this.address, this.streetAddress, this.zip, this.telphont, this.mobile, this.edit, this.del, this.isDefault, this.id });
            this.dgvAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAddress.Name = "dgvAddress";
            this.dgvAddress.RowHeadersVisible = false;
            // 
            // check
            // 
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // Deliverer
            // 
            this.Deliverer.HeaderText = "发货人";
            this.Deliverer.Name = "Deliverer";
            this.Deliverer.ReadOnly = true;
            // 
            // contact
            // 
            this.contact.HeaderText = "联系人";
            this.contact.Name = "contact";
            this.contact.ReadOnly = true;
            // 
            // address
            // 
            this.address.HeaderText = "地区";
            this.address.Name = "address";
            this.address.ReadOnly = true;
            // 
            // streetAddress
            // 
            this.streetAddress.HeaderText = "地址";
            this.streetAddress.Name = "streetAddress";
            this.streetAddress.ReadOnly = true;
            this.streetAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // zip
            // 
            this.zip.HeaderText = "邮编";
            this.zip.Name = "zip";
            this.zip.ReadOnly = true;
            // 
            // telphont
            // 
            this.telphont.HeaderText = "电话";
            this.telphont.Name = "telphont";
            this.telphont.ReadOnly = true;
            // 
            // mobile
            // 
            this.mobile.HeaderText = "手机";
            this.mobile.Name = "mobile";
            this.mobile.ReadOnly = true;
            // 
            // edit
            // 
            this.edit.HeaderText = "编辑";
            this.edit.Name = "edit";
            // 
            // del
            // 
            this.del.HeaderText = "删除";
            this.del.Name = "del";
            // 
            // isDefault
            // 
            this.isDefault.HeaderText = "默认地址";
            this.isDefault.Name = "isDefault";
            // 
            // id
            // 
            this.id.HeaderText = "编号";
            this.id.Name = "id";
            this.id.Visible = false;
            this.dgvAddress.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAddress_CellClick);
            // 
            // tabPrecedence
            // 
            this.tabPrecedence.Name = "tabPrecedence";
            this.tabPrecedence.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrecedence.Text = "类目优先级";
            this.tabPrecedence.UseVisualStyleBackColor = true;
            this.tabPrecedence.Controls.Add(this.dgvPrecedence);
            this.tabPrecedence.Controls.Add(this.myPanel5);
            // 
            // myPanel5
            // 
            this.myPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Size = new System.Drawing.Size(662, 36);
            this.myPanel5.Controls.Add(this.btnDownloadPrecedence);
            this.myPanel5.Controls.Add(this.lblPrecedenceManOnline);
            // 
            // btnDownloadPrecedence
            // 
            this.btnDownloadPrecedence.Location = new System.Drawing.Point(6, 6);
            this.btnDownloadPrecedence.Name = "btnDownloadPrecedence";
            this.btnDownloadPrecedence.Size = new System.Drawing.Size(75, 23);
            this.btnDownloadPrecedence.Text = "下载";
            this.btnDownloadPrecedence.UseVisualStyleBackColor = true;
            this.btnDownloadPrecedence.Click += new System.EventHandler(this.btnDownloadPrecedence_Click);
            // 
            // lblPrecedenceManOnline
            // 
            this.lblPrecedenceManOnline.AutoSize = true;
            this.lblPrecedenceManOnline.Location = new System.Drawing.Point(90, 11);
            this.lblPrecedenceManOnline.Name = "lblPrecedenceManOnline";
            this.lblPrecedenceManOnline.Text = "在线管理";
            this.lblPrecedenceManOnline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPrecedenceManOnline_LinkClicked);
            // 
            // dgvPrecedence
            // 
            this.dgvPrecedence.AllowUserToAddRows = false;
            this.dgvPrecedence.AllowUserToDeleteRows = false;
            this.dgvPrecedence.BackgroundColor = System.Drawing.Color.White;
            this.dgvPrecedence.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.sortPath, this.sortName, this.sysSortId });
            this.dgvPrecedence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPrecedence.Name = "dgvPrecedence";
            this.dgvPrecedence.RowHeadersVisible = false;
            // 
            // sortPath
            // 
            this.sortPath.HeaderText = "类目路径";
            this.sortPath.Name = "sortPath";
            this.sortPath.ReadOnly = true;
            this.sortPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // sortName
            // 
            this.sortName.HeaderText = "类目名称";
            this.sortName.Name = "sortName";
            this.sortName.ReadOnly = true;
            // 
            // sysSortId
            // 
            this.sysSortId.HeaderText = "类目编号";
            this.sysSortId.Name = "sysSortId";
            this.sysSortId.Visible = false;
            // 
            // tabWareHouse
            // 
            this.tabWareHouse.Name = "tabWareHouse";
            this.tabWareHouse.Padding = new System.Windows.Forms.Padding(3);
            this.tabWareHouse.Text = "仓库";
            this.tabWareHouse.UseVisualStyleBackColor = true;
            this.tabWareHouse.Controls.Add(this.dgvWareHouse);
            this.tabWareHouse.Controls.Add(this.myPanel6);
            // 
            // myPanel6
            // 
            this.myPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel6.Name = "myPanel6";
            this.myPanel6.Size = new System.Drawing.Size(662, 36);
            this.myPanel6.Controls.Add(this.btnDownloadStock);
            // 
            // btnDownloadStock
            // 
            this.btnDownloadStock.Location = new System.Drawing.Point(6, 6);
            this.btnDownloadStock.Name = "btnDownloadStock";
            this.btnDownloadStock.Size = new System.Drawing.Size(75, 23);
            this.btnDownloadStock.Text = "下载仓库";
            this.btnDownloadStock.UseVisualStyleBackColor = true;
            this.btnDownloadStock.Click += new System.EventHandler(this.btnDownloadStock_Click);
            // 
            // dgvWareHouse
            // 
            this.dgvWareHouse.AllowUserToAddRows = false;
            this.dgvWareHouse.AllowUserToDeleteRows = false;
            this.dgvWareHouse.BackgroundColor = System.Drawing.Color.White;
            this.dgvWareHouse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.storeHouseName, this.storeHouseState, this.storeHouseDesc, this.storeHouseId });
            this.dgvWareHouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWareHouse.Name = "dgvWareHouse";
            this.dgvWareHouse.RowHeadersVisible = false;
            // 
            // storeHouseName
            // 
            this.storeHouseName.HeaderText = "仓库名称";
            this.storeHouseName.Name = "storeHouseName";
            this.storeHouseName.ReadOnly = true;
            // 
            // storeHouseState
            // 
            this.storeHouseState.HeaderText = "状态";
            this.storeHouseState.Name = "storeHouseState";
            this.storeHouseState.ReadOnly = true;
            // 
            // storeHouseDesc
            // 
            this.storeHouseDesc.HeaderText = "仓库描述";
            this.storeHouseDesc.Name = "storeHouseDesc";
            this.storeHouseDesc.ReadOnly = true;
            this.storeHouseDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // storeHouseId
            // 
            this.storeHouseId.HeaderText = "仓库编号";
            this.storeHouseId.Name = "storeHouseId";
            this.storeHouseId.Visible = false;
            // 
            // tabAfterSaleTemplate
            // 
            this.tabAfterSaleTemplate.Name = "tabAfterSaleTemplate";
            this.tabAfterSaleTemplate.Padding = new System.Windows.Forms.Padding(3);
            this.tabAfterSaleTemplate.Text = "售后服务模板";
            this.tabAfterSaleTemplate.UseVisualStyleBackColor = true;
            this.tabAfterSaleTemplate.Controls.Add(this.dgvAfterSaleTemplate);
            this.tabAfterSaleTemplate.Controls.Add(this.btnDownLoadAfterSaleTemplate);
            this.tabAfterSaleTemplate.Controls.Add(this.btnAfterSaleTempleRefresh);
            this.tabAfterSaleTemplate.Controls.Add(this.lbtnOnLineManage);
            // 
            // btnDownLoadAfterSaleTemplate
            // 
            this.btnDownLoadAfterSaleTemplate.Location = new System.Drawing.Point(6, 6);
            this.btnDownLoadAfterSaleTemplate.Name = "btnDownLoadAfterSaleTemplate";
            this.btnDownLoadAfterSaleTemplate.Size = new System.Drawing.Size(120, 23);
            this.btnDownLoadAfterSaleTemplate.Text = "下载售后服务模板";
            this.btnDownLoadAfterSaleTemplate.UseVisualStyleBackColor = true;
            this.btnDownLoadAfterSaleTemplate.Click += new System.EventHandler(this.btnDownLoadAfterSaleTemplate_Click);
            // 
            // btnAfterSaleTempleRefresh
            // 
            this.btnAfterSaleTempleRefresh.Location = new System.Drawing.Point(132, 6);
            this.btnAfterSaleTempleRefresh.Name = "btnAfterSaleTempleRefresh";
            this.btnAfterSaleTempleRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnAfterSaleTempleRefresh.Text = "刷新";
            this.btnAfterSaleTempleRefresh.UseVisualStyleBackColor = true;
            this.btnAfterSaleTempleRefresh.Click += new System.EventHandler(this.btnAfterSaleTempleRefresh_Click);
            // 
            // lbtnOnLineManage
            // 
            this.lbtnOnLineManage.AutoSize = true;
            this.lbtnOnLineManage.Location = new System.Drawing.Point(220, 11);
            this.lbtnOnLineManage.Name = "lbtnOnLineManage";
            this.lbtnOnLineManage.Text = "在线管理售后服务模板";
            this.lbtnOnLineManage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbtnOnLineManage_LinkClicked);
            // 
            // dgvAfterSaleTemplate
            // 
            this.dgvAfterSaleTemplate.AllowUserToAddRows = false;
            this.dgvAfterSaleTemplate.AllowUserToDeleteRows = false;
            this.dgvAfterSaleTemplate.BackgroundColor = System.Drawing.Color.White;
            this.dgvAfterSaleTemplate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.afterSaleTemplate, this.afterSaleTemplateId });
            this.dgvAfterSaleTemplate.Location = new System.Drawing.Point(3, 38);
            this.dgvAfterSaleTemplate.Size = new System.Drawing.Size(654, 490);
            this.dgvAfterSaleTemplate.Name = "dgvAfterSaleTemplate";
            this.dgvAfterSaleTemplate.RowHeadersVisible = false;
            // 
            // afterSaleTemplate
            // 
            this.afterSaleTemplate.HeaderText = "模板名称";
            this.afterSaleTemplate.Name = "afterSaleTemplate";
            this.afterSaleTemplate.ReadOnly = true;
            this.afterSaleTemplate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // afterSaleTemplateId
            // 
            this.afterSaleTemplateId.HeaderText = "模板编号";
            this.afterSaleTemplateId.Name = "afterSaleTemplateId";
            this.afterSaleTemplateId.Visible = false;
            // 
            // tabBrand
            // 
            this.tabBrand.Name = "tabBrand";
            this.tabBrand.Padding = new System.Windows.Forms.Padding(3);
            this.tabBrand.Text = "品牌";
            this.tabBrand.UseVisualStyleBackColor = true;
            this.tabBrand.Controls.Add(this.dgvBrand);
            this.tabBrand.Controls.Add(this.btnBrand);
            // 
            // btnBrand
            // 
            this.btnBrand.Location = new System.Drawing.Point(6, 6);
            this.btnBrand.Name = "btnBrand";
            this.btnBrand.Size = new System.Drawing.Size(75, 23);
            this.btnBrand.Text = "下载品牌";
            this.btnBrand.UseVisualStyleBackColor = true;
            this.btnBrand.Click += new System.EventHandler(this.btnBrand_Click);
            // 
            // dgvBrand
            // 
            this.dgvBrand.AllowUserToAddRows = false;
            this.dgvBrand.AllowUserToDeleteRows = false;
            this.dgvBrand.BackgroundColor = System.Drawing.Color.White;
            this.dgvBrand.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.brandId, this.brandName, this.brandPropName });
            this.dgvBrand.Location = new System.Drawing.Point(3, 38);
            this.dgvBrand.Size = new System.Drawing.Size(654, 490);
            this.dgvBrand.Name = "dgvBrand";
            this.dgvBrand.RowHeadersVisible = false;
            // 
            // brandId
            // 
            this.brandId.HeaderText = "品牌编号";
            this.brandId.Name = "brandId";
            this.brandId.Visible = false;
            // 
            // brandName
            // 
            this.brandName.HeaderText = "品牌";
            this.brandName.Name = "brandName";
            this.brandName.ReadOnly = true;
            // 
            // brandPropName
            // 
            this.brandPropName.HeaderText = "属性";
            this.brandPropName.Name = "brandPropName";
            this.brandPropName.ReadOnly = true;
            // 
            // tabProduct
            // 
            this.tabProduct.Name = "tabProduct";
            this.tabProduct.Padding = new System.Windows.Forms.Padding(3);
            this.tabProduct.Text = "授权产品";
            this.tabProduct.UseVisualStyleBackColor = true;
            this.tabProduct.Controls.Add(this.dgvProduct);
            this.tabProduct.Controls.Add(this.btnProduct);
            // 
            // btnProduct
            // 
            this.btnProduct.Location = new System.Drawing.Point(6, 6);
            this.btnProduct.Name = "btnProduct";
            this.btnProduct.Size = new System.Drawing.Size(100, 23);
            this.btnProduct.Text = "下载授权产品";
            this.btnProduct.UseVisualStyleBackColor = true;
            this.btnProduct.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // dgvProduct
            // 
            this.dgvProduct.AllowUserToAddRows = false;
            this.dgvProduct.AllowUserToDeleteRows = false;
            this.dgvProduct.BackgroundColor = System.Drawing.Color.White;
            this.dgvProduct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.productId, this.productName, this.productCode, this.productPrice, this.productDesc, this.productStatus, this.createdTime });
            this.dgvProduct.Location = new System.Drawing.Point(3, 38);
            this.dgvProduct.Size = new System.Drawing.Size(654, 490);
            this.dgvProduct.Name = "dgvProduct";
            this.dgvProduct.RowHeadersVisible = false;
            // 
            // productId
            // 
            this.productId.HeaderText = "产品编号";
            this.productId.Name = "productId";
            this.productId.Visible = false;
            // 
            // productName
            // 
            this.productName.HeaderText = "商品名称";
            this.productName.Name = "productName";
            this.productName.ReadOnly = true;
            this.productName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // productCode
            // 
            this.productCode.HeaderText = "商家编码";
            this.productCode.Name = "productCode";
            this.productCode.ReadOnly = true;
            // 
            // productPrice
            // 
            this.productPrice.HeaderText = "价格";
            this.productPrice.Name = "productPrice";
            this.productPrice.ReadOnly = true;
            // 
            // productDesc
            // 
            this.productDesc.HeaderText = "描述";
            this.productDesc.Name = "productDesc";
            this.productDesc.ReadOnly = true;
            this.productDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // productStatus
            // 
            this.productStatus.HeaderText = "状态";
            this.productStatus.Name = "productStatus";
            this.productStatus.ReadOnly = true;
            // 
            // createdTime
            // 
            this.createdTime.HeaderText = "创建时间";
            this.createdTime.Name = "createdTime";
            this.createdTime.ReadOnly = true;
            // 
            // ShopSetForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(892, 617);
            this.Controls.Add(this.myListView1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopSetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网店设置";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
