namespace NetShop.Client
{
    partial class ShopDialog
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
            this.tbCtrlShop = new NetShop.Controls.MyTabControl();
            this.tbAccount = new System.Windows.Forms.TabPage();
            this.gbDefaultValue = new NetShop.Controls.MyGroupBox();
            this.defaultValue2ObdeVioUC1 = new DefaultValue2ObdeVioUC();
            this.defaultValueUC2 = new DefaultValueUC();
            this.gbShopInfo = new NetShop.Controls.MyGroupBox();
            this.mpTaobao = new NetShop.Controls.MyPanel();
            this.btnCode = new System.Windows.Forms.Button();
            this.btnPaste = new System.Windows.Forms.Button();
            this.mlkauthCode = new NetShop.Controls.MyLinkLabel();
            this.myLabel15 = new NetShop.Controls.MyLabel();
            this.rtxauthCode = new NetShop.Controls.MyRichTextBox();
            this.myLabel14 = new NetShop.Controls.MyLabel();
            this.myLinkLabel1 = new NetShop.Controls.MyLinkLabel();
            this.chIsAPI = new NetShop.Controls.MyCheckBox();
            this.txtAppSecre = new NetShop.Controls.MyTextBox();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.txtAppKey = new NetShop.Controls.MyTextBox();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.chkIsMallShop = new NetShop.Controls.MyCheckBox();
            this.chkDefaultShop = new NetShop.Controls.MyCheckBox();
            this.txtRemark = new NetShop.Controls.MyRichTextBox();
            this.lblRemark = new NetShop.Controls.MyLabel();
            this.txtUsername = new NetShop.Controls.MyTextBox();
            this.lblUsername = new NetShop.Controls.MyLabel();
            this.sltShopType = new System.Windows.Forms.ComboBox();
            this.lblShopType = new NetShop.Controls.MyLabel();
            this.txtShopName = new NetShop.Controls.MyTextBox();
            this.lblShopName = new NetShop.Controls.MyLabel();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnSave = new NetShop.Controls.MyButton();
            this.lblInfo = new NetShop.Controls.MyLabel();
            this.myLinkLabel3 = new NetShop.Controls.MyLinkLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.txtSellerNum = new NetShop.Controls.MyTextBox();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.myLabel13 = new NetShop.Controls.MyLabel();
            this.txtAWSkey = new NetShop.Controls.MyTextBox();
            this.txtAWSerct = new NetShop.Controls.MyTextBox();
            this.lnkToRenrafen1 = new System.Windows.Forms.LinkLabel();
            this.myLinkLabel2 = new NetShop.Controls.MyLinkLabel();
            this.mpAmazon = new NetShop.Controls.MyPanel();
            this.tbCtrlShop.SuspendLayout();
            this.tbAccount.SuspendLayout();
            this.gbDefaultValue.SuspendLayout();
            this.gbShopInfo.SuspendLayout();
            this.mpTaobao.SuspendLayout();
            this.mpAmazon.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCtrlShop
            // 
            this.tbCtrlShop.Controls.Add(this.tbAccount);
            this.tbCtrlShop.Location = new System.Drawing.Point(4, 6);
            this.tbCtrlShop.Name = "tbCtrlShop";
            this.tbCtrlShop.SelectedIndex = 0;
            this.tbCtrlShop.Size = new System.Drawing.Size(833, 356);
            this.tbCtrlShop.TabIndex = 20;
            // 
            // tbAccount
            // 
            this.tbAccount.Controls.Add(this.gbDefaultValue);
            this.tbAccount.Controls.Add(this.gbShopInfo);
            this.tbAccount.Location = new System.Drawing.Point(4, 22);
            this.tbAccount.Name = "tbAccount";
            this.tbAccount.Padding = new System.Windows.Forms.Padding(3);
            this.tbAccount.Size = new System.Drawing.Size(825, 330);
            this.tbAccount.TabIndex = 0;
            this.tbAccount.Text = "网店";
            this.tbAccount.UseVisualStyleBackColor = true;
            // 
            // gbDefaultValue
            // 
            this.gbDefaultValue.Controls.Add(this.defaultValue2ObdeVioUC1);
            this.gbDefaultValue.Controls.Add(this.defaultValueUC2);
            this.gbDefaultValue.Location = new System.Drawing.Point(427, 7);
            this.gbDefaultValue.Name = "gbDefaultValue";
            this.gbDefaultValue.Size = new System.Drawing.Size(391, 311);
            this.gbDefaultValue.TabIndex = 2;
            this.gbDefaultValue.TabStop = false;
            this.gbDefaultValue.Text = "默认值（导入、抓取商品时，如对应值为空则使用默认值替代）";
            // 
            // defaultValue2ObdeVioUC1
            // 
            this.defaultValue2ObdeVioUC1.BackColor = System.Drawing.Color.Transparent;
            this.defaultValue2ObdeVioUC1.Location = new System.Drawing.Point(10, 15);
            this.defaultValue2ObdeVioUC1.Name = "defaultValue2ObdeVioUC1";
            this.defaultValue2ObdeVioUC1.Size = new System.Drawing.Size(352, 168);
            this.defaultValue2ObdeVioUC1.TabIndex = 26;
            this.defaultValue2ObdeVioUC1.Visible = false;
            // 
            // defaultValueUC2
            // 
            this.defaultValueUC2.BackColor = System.Drawing.Color.Transparent;
            this.defaultValueUC2.CanUseTpl = true;
            this.defaultValueUC2.Location = new System.Drawing.Point(11, 15);
            this.defaultValueUC2.Name = "defaultValueUC2";
            this.defaultValueUC2.ShopId = 0;
            this.defaultValueUC2.Size = new System.Drawing.Size(384, 152);
            this.defaultValueUC2.TabIndex = 25;
            // 
            // gbShopInfo
            // 
            this.gbShopInfo.Controls.Add(this.mpAmazon);
            this.gbShopInfo.Controls.Add(this.mpTaobao);
            this.gbShopInfo.Controls.Add(this.myLabel3);
            this.gbShopInfo.Controls.Add(this.myLabel2);
            this.gbShopInfo.Controls.Add(this.myLabel1);
            this.gbShopInfo.Controls.Add(this.chkIsMallShop);
            this.gbShopInfo.Controls.Add(this.chkDefaultShop);
            this.gbShopInfo.Controls.Add(this.txtRemark);
            this.gbShopInfo.Controls.Add(this.lblRemark);
            this.gbShopInfo.Controls.Add(this.txtUsername);
            this.gbShopInfo.Controls.Add(this.lblUsername);
            this.gbShopInfo.Controls.Add(this.sltShopType);
            this.gbShopInfo.Controls.Add(this.lblShopType);
            this.gbShopInfo.Controls.Add(this.txtShopName);
            this.gbShopInfo.Controls.Add(this.lblShopName);
            this.gbShopInfo.Location = new System.Drawing.Point(6, 7);
            this.gbShopInfo.Name = "gbShopInfo";
            this.gbShopInfo.Size = new System.Drawing.Size(415, 311);
            this.gbShopInfo.TabIndex = 1;
            this.gbShopInfo.TabStop = false;
            this.gbShopInfo.Text = "网店基本信息";
            // 
            // mpTaobao
            // 
            this.mpTaobao.Controls.Add(this.btnCode);
            this.mpTaobao.Controls.Add(this.btnPaste);
            this.mpTaobao.Controls.Add(this.mlkauthCode);
            this.mpTaobao.Controls.Add(this.myLabel15);
            this.mpTaobao.Controls.Add(this.rtxauthCode);
            this.mpTaobao.Controls.Add(this.myLabel14);
            this.mpTaobao.Controls.Add(this.myLinkLabel1);
            this.mpTaobao.Controls.Add(this.chIsAPI);
            this.mpTaobao.Controls.Add(this.txtAppSecre);
            this.mpTaobao.Controls.Add(this.myLabel4);
            this.mpTaobao.Controls.Add(this.myLabel7);
            this.mpTaobao.Controls.Add(this.txtAppKey);
            this.mpTaobao.Controls.Add(this.myLabel5);
            this.mpTaobao.Controls.Add(this.myLabel6);
            this.mpTaobao.Location = new System.Drawing.Point(5, 165);
            this.mpTaobao.Name = "mpTaobao";
            this.mpTaobao.Size = new System.Drawing.Size(403, 146);
            this.mpTaobao.TabIndex = 28;
            // 
            // btnCode
            // 
            this.btnCode.Location = new System.Drawing.Point(129, 85);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(75, 23);
            this.btnCode.TabIndex = 39;
            this.btnCode.Text = "获取授权码";
            this.btnCode.UseVisualStyleBackColor = true;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(322, 85);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(75, 23);
            this.btnPaste.TabIndex = 38;
            this.btnPaste.Text = "粘贴授权码";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // mlkauthCode
            // 
            this.mlkauthCode.AutoSize = true;
            this.mlkauthCode.Location = new System.Drawing.Point(209, 96);
            this.mlkauthCode.Margin = new System.Windows.Forms.Padding(0);
            this.mlkauthCode.Name = "mlkauthCode";
            this.mlkauthCode.Size = new System.Drawing.Size(101, 12);
            this.mlkauthCode.TabIndex = 37;
            this.mlkauthCode.TabStop = true;
            this.mlkauthCode.Text = "如何获取授权码？";
            this.mlkauthCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mlkauthCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mlkauthCode_LinkClicked);
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.Location = new System.Drawing.Point(46, 17);
            this.myLabel15.Name = "myLabel15";
            this.myLabel15.ShowSuffix = true;
            this.myLabel15.Size = new System.Drawing.Size(77, 12);
            this.myLabel15.SuffixColor = System.Drawing.Color.Red;
            this.myLabel15.SuffixText = "*";
            this.myLabel15.TabIndex = 36;
            this.myLabel15.Text = "淘宝授权码 *";
            // 
            // rtxauthCode
            // 
            this.rtxauthCode.Location = new System.Drawing.Point(129, 14);
            this.rtxauthCode.Name = "rtxauthCode";
            this.rtxauthCode.Size = new System.Drawing.Size(268, 68);
            this.rtxauthCode.TabIndex = 35;
            this.rtxauthCode.Text = "";
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.ForeColor = System.Drawing.Color.Red;
            this.myLabel14.Location = new System.Drawing.Point(5, 117);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.ShowSuffix = false;
            this.myLabel14.Size = new System.Drawing.Size(269, 12);
            this.myLabel14.SuffixColor = System.Drawing.Color.Red;
            this.myLabel14.SuffixText = "";
            this.myLabel14.TabIndex = 34;
            this.myLabel14.Text = "目前仅申请过淘宝商家后台接口的网店可成功配置";
            this.myLabel14.Visible = false;
            // 
            // myLinkLabel1
            // 
            this.myLinkLabel1.AutoSize = true;
            this.myLinkLabel1.Location = new System.Drawing.Point(130, 8);
            this.myLinkLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.myLinkLabel1.Name = "myLinkLabel1";
            this.myLinkLabel1.Size = new System.Drawing.Size(101, 12);
            this.myLinkLabel1.TabIndex = 26;
            this.myLinkLabel1.TabStop = true;
            this.myLinkLabel1.Text = "手动获取淘宝接口";
            this.myLinkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLinkLabel1.Visible = false;
            this.myLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.myLinkLabel1_LinkClicked);
            // 
            // chIsAPI
            // 
            this.chIsAPI.AutoSize = true;
            this.chIsAPI.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chIsAPI.Checked = true;
            this.chIsAPI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chIsAPI.Enabled = false;
            this.chIsAPI.Location = new System.Drawing.Point(130, 5);
            this.chIsAPI.Name = "chIsAPI";
            this.chIsAPI.Size = new System.Drawing.Size(144, 16);
            this.chIsAPI.TabIndex = 6;
            this.chIsAPI.Text = "使用淘宝接口上传下载";
            this.chIsAPI.UseVisualStyleBackColor = true;
            this.chIsAPI.Visible = false;
            this.chIsAPI.CheckedChanged += new System.EventHandler(this.chIsAPI_CheckedChanged);
            this.chIsAPI.EnabledChanged += new System.EventHandler(this.chIsAPI_EnabledChanged);
            // 
            // txtAppSecre
            // 
            this.txtAppSecre.Enabled = false;
            this.txtAppSecre.Location = new System.Drawing.Point(131, 50);
            this.txtAppSecre.Name = "txtAppSecre";
            this.txtAppSecre.ShowWaterMark = false;
            this.txtAppSecre.Size = new System.Drawing.Size(268, 21);
            this.txtAppSecre.TabIndex = 8;
            this.txtAppSecre.UseSystemPasswordChar = true;
            this.txtAppSecre.Visible = false;
            this.txtAppSecre.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtAppSecre.WaterMarkText = "";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(23, 26);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(89, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 20;
            this.myLabel4.Text = "淘宝接口AppKey";
            this.myLabel4.Visible = false;
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.ForeColor = System.Drawing.Color.Red;
            this.myLabel7.Location = new System.Drawing.Point(118, 53);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(11, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 23;
            this.myLabel7.Text = "*";
            this.myLabel7.Visible = false;
            // 
            // txtAppKey
            // 
            this.txtAppKey.Enabled = false;
            this.txtAppKey.Location = new System.Drawing.Point(131, 23);
            this.txtAppKey.Name = "txtAppKey";
            this.txtAppKey.ShowWaterMark = false;
            this.txtAppKey.Size = new System.Drawing.Size(268, 21);
            this.txtAppKey.TabIndex = 7;
            this.txtAppKey.Visible = false;
            this.txtAppKey.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtAppKey.WaterMarkText = "";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(5, 53);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(107, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 21;
            this.myLabel5.Text = "淘宝接口AppSecret";
            this.myLabel5.Visible = false;
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.ForeColor = System.Drawing.Color.Red;
            this.myLabel6.Location = new System.Drawing.Point(118, 26);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(11, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 22;
            this.myLabel6.Text = "*";
            this.myLabel6.Visible = false;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Red;
            this.myLabel3.Location = new System.Drawing.Point(119, 71);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(11, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 18;
            this.myLabel3.Text = "*";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.ForeColor = System.Drawing.Color.Red;
            this.myLabel2.Location = new System.Drawing.Point(119, 46);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(11, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 17;
            this.myLabel2.Text = "*";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Red;
            this.myLabel1.Location = new System.Drawing.Point(119, 19);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(11, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 16;
            this.myLabel1.Text = "*";
            // 
            // chkIsMallShop
            // 
            this.chkIsMallShop.AutoSize = true;
            this.chkIsMallShop.Location = new System.Drawing.Point(300, 0);
            this.chkIsMallShop.Name = "chkIsMallShop";
            this.chkIsMallShop.Size = new System.Drawing.Size(108, 16);
            this.chkIsMallShop.TabIndex = 15;
            this.chkIsMallShop.Text = "是否为商城账号";
            this.chkIsMallShop.UseVisualStyleBackColor = true;
            this.chkIsMallShop.Visible = false;
            // 
            // chkDefaultShop
            // 
            this.chkDefaultShop.AutoSize = true;
            this.chkDefaultShop.Location = new System.Drawing.Point(300, 17);
            this.chkDefaultShop.Name = "chkDefaultShop";
            this.chkDefaultShop.Size = new System.Drawing.Size(108, 16);
            this.chkDefaultShop.TabIndex = 3;
            this.chkDefaultShop.Text = "设置为默认网店";
            this.chkDefaultShop.UseVisualStyleBackColor = true;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(136, 95);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(268, 67);
            this.txtRemark.TabIndex = 9;
            this.txtRemark.Text = "";
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(60, 95);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.ShowSuffix = false;
            this.lblRemark.Size = new System.Drawing.Size(53, 12);
            this.lblRemark.SuffixColor = System.Drawing.Color.Red;
            this.lblRemark.SuffixText = "";
            this.lblRemark.TabIndex = 10;
            this.lblRemark.Text = "网店描述";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(137, 66);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.ShowWaterMark = false;
            this.txtUsername.Size = new System.Drawing.Size(268, 21);
            this.txtUsername.TabIndex = 5;
            this.txtUsername.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtUsername.WaterMarkText = "";
            this.txtUsername.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(34, 69);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.ShowSuffix = false;
            this.lblUsername.Size = new System.Drawing.Size(83, 12);
            this.lblUsername.SuffixColor = System.Drawing.Color.Red;
            this.lblUsername.SuffixText = "";
            this.lblUsername.TabIndex = 4;
            this.lblUsername.Text = "淘宝/天猫账号";
            // 
            // sltShopType
            // 
            this.sltShopType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sltShopType.FormattingEnabled = true;
            this.sltShopType.Location = new System.Drawing.Point(137, 15);
            this.sltShopType.Name = "sltShopType";
            this.sltShopType.Size = new System.Drawing.Size(154, 20);
            this.sltShopType.TabIndex = 2;
            // 
            // lblShopType
            // 
            this.lblShopType.AutoSize = true;
            this.lblShopType.Location = new System.Drawing.Point(60, 17);
            this.lblShopType.Name = "lblShopType";
            this.lblShopType.ShowSuffix = false;
            this.lblShopType.Size = new System.Drawing.Size(53, 12);
            this.lblShopType.SuffixColor = System.Drawing.Color.Red;
            this.lblShopType.SuffixText = "";
            this.lblShopType.TabIndex = 2;
            this.lblShopType.Text = "所在平台";
            // 
            // txtShopName
            // 
            this.txtShopName.Location = new System.Drawing.Point(136, 40);
            this.txtShopName.MaxLength = 20;
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.ShowWaterMark = false;
            this.txtShopName.Size = new System.Drawing.Size(269, 21);
            this.txtShopName.TabIndex = 4;
            this.txtShopName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShopName.WaterMarkText = "";
            // 
            // lblShopName
            // 
            this.lblShopName.AutoSize = true;
            this.lblShopName.Location = new System.Drawing.Point(60, 45);
            this.lblShopName.Name = "lblShopName";
            this.lblShopName.ShowSuffix = false;
            this.lblShopName.Size = new System.Drawing.Size(53, 12);
            this.lblShopName.SuffixColor = System.Drawing.Color.Red;
            this.lblShopName.SuffixText = "";
            this.lblShopName.TabIndex = 0;
            this.lblShopName.Text = "网店名称";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(762, 376);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(684, 376);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.ForeColor = System.Drawing.Color.Red;
            this.lblInfo.Location = new System.Drawing.Point(12, 381);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.ShowSuffix = false;
            this.lblInfo.Size = new System.Drawing.Size(59, 12);
            this.lblInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblInfo.SuffixText = "";
            this.lblInfo.TabIndex = 24;
            this.lblInfo.Text = "__lblInfo";
            // 
            // myLinkLabel3
            // 
            this.myLinkLabel3.AutoSize = true;
            this.myLinkLabel3.Location = new System.Drawing.Point(129, 12);
            this.myLinkLabel3.Name = "myLinkLabel3";
            this.myLinkLabel3.Size = new System.Drawing.Size(197, 12);
            this.myLinkLabel3.TabIndex = 0;
            this.myLinkLabel3.TabStop = true;
            this.myLinkLabel3.Text = "手动获取亚马逊中国卖家编号和密钥";
            this.myLinkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.myLinkLabel3_LinkClicked);
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(55, 40);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(53, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 1;
            this.myLabel8.Text = "卖家编号";
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.ForeColor = System.Drawing.Color.Red;
            this.myLabel9.Location = new System.Drawing.Point(113, 38);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(11, 12);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 2;
            this.myLabel9.Text = "*";
            // 
            // txtSellerNum
            // 
            this.txtSellerNum.Location = new System.Drawing.Point(131, 37);
            this.txtSellerNum.Name = "txtSellerNum";
            this.txtSellerNum.ShowWaterMark = false;
            this.txtSellerNum.Size = new System.Drawing.Size(266, 21);
            this.txtSellerNum.TabIndex = 1;
            this.txtSellerNum.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSellerNum.WaterMarkText = "";
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Location = new System.Drawing.Point(37, 67);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(71, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 3;
            this.myLabel10.Text = "AWS访问密钥";
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Location = new System.Drawing.Point(79, 94);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(29, 12);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 4;
            this.myLabel11.Text = "密钥";
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.ForeColor = System.Drawing.Color.Red;
            this.myLabel12.Location = new System.Drawing.Point(115, 94);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(11, 12);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 5;
            this.myLabel12.Text = "*";
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.ForeColor = System.Drawing.Color.Red;
            this.myLabel13.Location = new System.Drawing.Point(115, 67);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.ShowSuffix = false;
            this.myLabel13.Size = new System.Drawing.Size(11, 12);
            this.myLabel13.SuffixColor = System.Drawing.Color.Red;
            this.myLabel13.SuffixText = "";
            this.myLabel13.TabIndex = 6;
            this.myLabel13.Text = "*";
            // 
            // txtAWSkey
            // 
            this.txtAWSkey.Location = new System.Drawing.Point(131, 64);
            this.txtAWSkey.Name = "txtAWSkey";
            this.txtAWSkey.ShowWaterMark = false;
            this.txtAWSkey.Size = new System.Drawing.Size(266, 21);
            this.txtAWSkey.TabIndex = 7;
            this.txtAWSkey.UseSystemPasswordChar = true;
            this.txtAWSkey.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtAWSkey.WaterMarkText = "";
            // 
            // txtAWSerct
            // 
            this.txtAWSerct.Location = new System.Drawing.Point(131, 91);
            this.txtAWSerct.Name = "txtAWSerct";
            this.txtAWSerct.ShowWaterMark = false;
            this.txtAWSerct.Size = new System.Drawing.Size(266, 21);
            this.txtAWSerct.TabIndex = 8;
            this.txtAWSerct.UseSystemPasswordChar = true;
            this.txtAWSerct.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtAWSerct.WaterMarkText = "";
            // 
            // lnkToRenrafen1
            // 
            this.lnkToRenrafen1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkToRenrafen1.AutoSize = true;
            this.lnkToRenrafen1.Location = new System.Drawing.Point(129, 137);
            this.lnkToRenrafen1.Name = "lnkToRenrafen1";
            this.lnkToRenrafen1.Size = new System.Drawing.Size(149, 12);
            this.lnkToRenrafen1.TabIndex = 28;
            this.lnkToRenrafen1.TabStop = true;
            this.lnkToRenrafen1.Text = "不会填，我需要客服的协助";
            this.lnkToRenrafen1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkToRenrafen1_LinkClicked);
            // 
            // myLinkLabel2
            // 
            this.myLinkLabel2.AutoSize = true;
            this.myLinkLabel2.Location = new System.Drawing.Point(248, 117);
            this.myLinkLabel2.Name = "myLinkLabel2";
            this.myLinkLabel2.Size = new System.Drawing.Size(149, 12);
            this.myLinkLabel2.TabIndex = 50;
            this.myLinkLabel2.TabStop = true;
            this.myLinkLabel2.Text = "如何在亚马逊中国上开店？";
            this.myLinkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.myLinkLabel2_LinkClicked);
            // 
            // mpAmazon
            // 
            this.mpAmazon.Controls.Add(this.myLinkLabel2);
            this.mpAmazon.Controls.Add(this.lnkToRenrafen1);
            this.mpAmazon.Controls.Add(this.txtAWSerct);
            this.mpAmazon.Controls.Add(this.txtAWSkey);
            this.mpAmazon.Controls.Add(this.myLabel13);
            this.mpAmazon.Controls.Add(this.myLabel12);
            this.mpAmazon.Controls.Add(this.myLabel11);
            this.mpAmazon.Controls.Add(this.myLabel10);
            this.mpAmazon.Controls.Add(this.txtSellerNum);
            this.mpAmazon.Controls.Add(this.myLabel9);
            this.mpAmazon.Controls.Add(this.myLabel8);
            this.mpAmazon.Controls.Add(this.myLinkLabel3);
            this.mpAmazon.Location = new System.Drawing.Point(12, 158);
            this.mpAmazon.Name = "mpAmazon";
            this.mpAmazon.Size = new System.Drawing.Size(403, 159);
            this.mpAmazon.TabIndex = 9;
            // 
            // ShopDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(851, 420);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.tbCtrlShop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建网店";
            this.Load += new System.EventHandler(this.ShopDialog_Load);
            this.Shown += new System.EventHandler(this.ShopDialog_Shown);
            this.tbCtrlShop.ResumeLayout(false);
            this.tbAccount.ResumeLayout(false);
            this.gbDefaultValue.ResumeLayout(false);
            this.gbShopInfo.ResumeLayout(false);
            this.gbShopInfo.PerformLayout();
            this.mpTaobao.ResumeLayout(false);
            this.mpTaobao.PerformLayout();
            this.mpAmazon.ResumeLayout(false);
            this.mpAmazon.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NetShop.Controls.MyTabControl tbCtrlShop;
        private System.Windows.Forms.TabPage tbAccount;
        private NetShop.Controls.MyGroupBox gbShopInfo;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyCheckBox chkIsMallShop;
        private NetShop.Controls.MyCheckBox chkDefaultShop;
        private NetShop.Controls.MyRichTextBox txtRemark;
        private NetShop.Controls.MyLabel lblRemark;
        private NetShop.Controls.MyTextBox txtUsername;
        private NetShop.Controls.MyLabel lblUsername;
        private System.Windows.Forms.ComboBox sltShopType;
        private NetShop.Controls.MyLabel lblShopType;
        private NetShop.Controls.MyTextBox txtShopName;
        private NetShop.Controls.MyLabel lblShopName;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyButton btnSave;
        private NetShop.Controls.MyLabel lblInfo;
        private DefaultValueUC defaultValueUC2;
        private NetShop.Controls.MyGroupBox gbDefaultValue;
        private NetShop.Controls.MyCheckBox chIsAPI;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyTextBox txtAppSecre;
        private NetShop.Controls.MyTextBox txtAppKey;
        private NetShop.Controls.MyLinkLabel myLinkLabel1;
        private NetShop.Controls.MyPanel mpTaobao;
        private NetShop.Controls.MyLabel myLabel14;
        private DefaultValue2ObdeVioUC defaultValue2ObdeVioUC1;
        private NetShop.Controls.MyLabel myLabel15;
        private NetShop.Controls.MyRichTextBox rtxauthCode;
        private NetShop.Controls.MyLinkLabel mlkauthCode;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnCode;
        private NetShop.Controls.MyPanel mpAmazon;
        private NetShop.Controls.MyLinkLabel myLinkLabel2;
        private System.Windows.Forms.LinkLabel lnkToRenrafen1;
        private NetShop.Controls.MyTextBox txtAWSerct;
        private NetShop.Controls.MyTextBox txtAWSkey;
        private NetShop.Controls.MyLabel myLabel13;
        private NetShop.Controls.MyLabel myLabel12;
        private NetShop.Controls.MyLabel myLabel11;
        private NetShop.Controls.MyLabel myLabel10;
        private NetShop.Controls.MyTextBox txtSellerNum;
        private NetShop.Controls.MyLabel myLabel9;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyLinkLabel myLinkLabel3;
    }
}
