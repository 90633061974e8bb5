namespace NetShop.Client
{
	partial class ImportCsvFirstStepUC
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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
			this.lblImport = new System.Windows.Forms.Label();
			this.txtCsvPath = new NetShop.Controls.MyTextBox();
			this.btnBrowserCsv = new NetShop.Controls.MyButton();
			this.btnBrowserPic = new NetShop.Controls.MyButton();
			this.txtPicAddress = new NetShop.Controls.MyTextBox();
			this.lblPicAddress = new NetShop.Controls.MyLabel();
			this.lblCsvPath = new NetShop.Controls.MyLabel();
			this.pannelAllShop = new NetShop.Controls.MyPanel();
			this.pnlAmazon = new NetShop.Controls.MyPanel();
			this.myPanel2 = new NetShop.Controls.MyPanel();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.myButton1 = new NetShop.Controls.MyButton();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.myLabel2 = new NetShop.Controls.MyLabel();
			this.chkAmazon = new System.Windows.Forms.CheckBox();
			this.btnSetAmazon = new NetShop.Controls.MyButton();
			this.cobAmazon = new System.Windows.Forms.ComboBox();
			this.picAmazon = new System.Windows.Forms.PictureBox();
			this.lblAmazon = new NetShop.Controls.MyLabel();
			this.lblMsg3 = new NetShop.Controls.MyLabel();
			this.chkYoua = new System.Windows.Forms.CheckBox();
			this.pannelTaobao = new NetShop.Controls.MyPanel();
			this.chkTaobao = new System.Windows.Forms.CheckBox();
			this.btnSetTaobao = new NetShop.Controls.MyButton();
			this.cobTaobao = new System.Windows.Forms.ComboBox();
			this.lblTaobao = new NetShop.Controls.MyLabel();
			this.picTaobao = new System.Windows.Forms.PictureBox();
			this.btnSetYoua = new NetShop.Controls.MyButton();
			this.pannelRalsavel = new NetShop.Controls.MyPanel();
			this.panelPinju = new NetShop.Controls.MyPanel();
			this.chkPinju = new System.Windows.Forms.CheckBox();
			this.btnSetPinju = new NetShop.Controls.MyButton();
			this.cobPinju = new System.Windows.Forms.ComboBox();
			this.picPinju = new System.Windows.Forms.PictureBox();
			this.lblPinju = new NetShop.Controls.MyLabel();
			this.chkRalsavel = new System.Windows.Forms.CheckBox();
			this.btnSetRalsavel = new NetShop.Controls.MyButton();
			this.cobRalsavel = new System.Windows.Forms.ComboBox();
			this.picRalsavel = new System.Windows.Forms.PictureBox();
			this.lblRalsavel = new NetShop.Controls.MyLabel();
			this.cobYoua = new System.Windows.Forms.ComboBox();
			this.picYoua = new System.Windows.Forms.PictureBox();
			this.lblYoua = new NetShop.Controls.MyLabel();
			this.btnSetDefualt = new NetShop.Controls.MyButton();
			this.chkUserDefualt = new System.Windows.Forms.CheckBox();
			this.lblDefualtValue = new NetShop.Controls.MyLabel();
			this.lblMsg = new System.Windows.Forms.Label();
			this.lblMsg2 = new System.Windows.Forms.Label();
			this.panelSingalShop = new NetShop.Controls.MyPanel();
			this.cobShop = new NetShop.Controls.MyImageComboBox();
			this.myLabel1 = new NetShop.Controls.MyLabel();
			this.lblCover = new NetShop.Controls.MyLabel();
			this.rdoAddNew = new NetShop.Controls.MyRadioButton();
			this.rdoNotAllNew = new NetShop.Controls.MyRadioButton();
			this.btnSetCover = new NetShop.Controls.MyButton();
			this.txtNotCover = new NetShop.Controls.MyTextBox();
			this.lblInfo = new NetShop.Controls.MyLabel();
			this.pannelAllShop.SuspendLayout();
			this.pnlAmazon.SuspendLayout();
			this.myPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAmazon)).BeginInit();
			this.pannelTaobao.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTaobao)).BeginInit();
			this.pannelRalsavel.SuspendLayout();
			this.panelPinju.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPinju)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picRalsavel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picYoua)).BeginInit();
			this.panelSingalShop.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblImport
			// 
			this.lblImport.AutoSize = true;
			this.lblImport.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblImport.Location = new System.Drawing.Point(48, 138);
			this.lblImport.Name = "lblImport";
			this.lblImport.Size = new System.Drawing.Size(41, 12);
			this.lblImport.TabIndex = 103;
			this.lblImport.Text = "导入至";
			// 
			// txtCsvPath
			// 
			this.txtCsvPath.Location = new System.Drawing.Point(103, 43);
			this.txtCsvPath.Name = "txtCsvPath";
			this.txtCsvPath.ReadOnly = true;
			this.txtCsvPath.ShowWaterMark = false;
			this.txtCsvPath.Size = new System.Drawing.Size(338, 21);
			this.txtCsvPath.TabIndex = 0;
			this.txtCsvPath.TabStop = false;
			this.txtCsvPath.WaterMarkColor = System.Drawing.Color.Gray;
			this.txtCsvPath.WaterMarkText = "";
			// 
			// btnBrowserCsv
			// 
			this.btnBrowserCsv.Location = new System.Drawing.Point(457, 41);
			this.btnBrowserCsv.Name = "btnBrowserCsv";
			this.btnBrowserCsv.Size = new System.Drawing.Size(75, 23);
			this.btnBrowserCsv.TabIndex = 2;
			this.btnBrowserCsv.Text = "浏览...";
			this.btnBrowserCsv.UseVisualStyleBackColor = true;
			this.btnBrowserCsv.Click += new System.EventHandler(this.btnBrowserCsv_Click);
			// 
			// btnBrowserPic
			// 
			this.btnBrowserPic.Location = new System.Drawing.Point(457, 74);
			this.btnBrowserPic.Name = "btnBrowserPic";
			this.btnBrowserPic.Size = new System.Drawing.Size(75, 23);
			this.btnBrowserPic.TabIndex = 3;
			this.btnBrowserPic.Text = "浏览...";
			this.btnBrowserPic.UseVisualStyleBackColor = true;
			this.btnBrowserPic.Click += new System.EventHandler(this.btnBrowserPic_Click);
			// 
			// txtPicAddress
			// 
			this.txtPicAddress.Location = new System.Drawing.Point(103, 76);
			this.txtPicAddress.Name = "txtPicAddress";
			this.txtPicAddress.ReadOnly = true;
			this.txtPicAddress.ShowWaterMark = false;
			this.txtPicAddress.Size = new System.Drawing.Size(338, 21);
			this.txtPicAddress.TabIndex = 0;
			this.txtPicAddress.TabStop = false;
			this.txtPicAddress.WaterMarkColor = System.Drawing.Color.Gray;
			this.txtPicAddress.WaterMarkText = "";
			// 
			// lblPicAddress
			// 
			this.lblPicAddress.AutoSize = true;
			this.lblPicAddress.Location = new System.Drawing.Point(12, 79);
			this.lblPicAddress.Name = "lblPicAddress";
			this.lblPicAddress.ShowSuffix = false;
			this.lblPicAddress.Size = new System.Drawing.Size(77, 12);
			this.lblPicAddress.SuffixColor = System.Drawing.Color.Red;
			this.lblPicAddress.SuffixText = "";
			this.lblPicAddress.TabIndex = 102;
			this.lblPicAddress.Text = "图片所在目录";
			// 
			// lblCsvPath
			// 
			this.lblCsvPath.AutoSize = true;
			this.lblCsvPath.Location = new System.Drawing.Point(12, 46);
			this.lblCsvPath.Name = "lblCsvPath";
			this.lblCsvPath.ShowSuffix = false;
			this.lblCsvPath.Size = new System.Drawing.Size(77, 12);
			this.lblCsvPath.SuffixColor = System.Drawing.Color.Red;
			this.lblCsvPath.SuffixText = "";
			this.lblCsvPath.TabIndex = 101;
			this.lblCsvPath.Text = "文件所在位置";
			// 
			// pannelAllShop
			// 
			this.pannelAllShop.Controls.Add(this.pnlAmazon);
			this.pannelAllShop.Controls.Add(this.lblMsg3);
			this.pannelAllShop.Controls.Add(this.chkYoua);
			this.pannelAllShop.Controls.Add(this.pannelTaobao);
			this.pannelAllShop.Controls.Add(this.btnSetYoua);
			this.pannelAllShop.Controls.Add(this.pannelRalsavel);
			this.pannelAllShop.Controls.Add(this.cobYoua);
			this.pannelAllShop.Controls.Add(this.picYoua);
			this.pannelAllShop.Controls.Add(this.lblYoua);
			this.pannelAllShop.Location = new System.Drawing.Point(102, 126);
			this.pannelAllShop.Name = "pannelAllShop";
			this.pannelAllShop.Size = new System.Drawing.Size(428, 116);
			this.pannelAllShop.TabIndex = 62;
			// 
			// pnlAmazon
			// 
			this.pnlAmazon.Controls.Add(this.myPanel2);
			this.pnlAmazon.Controls.Add(this.chkAmazon);
			this.pnlAmazon.Controls.Add(this.btnSetAmazon);
			this.pnlAmazon.Controls.Add(this.cobAmazon);
			this.pnlAmazon.Controls.Add(this.picAmazon);
			this.pnlAmazon.Controls.Add(this.lblAmazon);
			this.pnlAmazon.Enabled = false;
			this.pnlAmazon.Location = new System.Drawing.Point(1, 62);
			this.pnlAmazon.Name = "pnlAmazon";
			this.pnlAmazon.Size = new System.Drawing.Size(382, 28);
			this.pnlAmazon.TabIndex = 79;
			// 
			// myPanel2
			// 
			this.myPanel2.Controls.Add(this.checkBox1);
			this.myPanel2.Controls.Add(this.myButton1);
			this.myPanel2.Controls.Add(this.comboBox1);
			this.myPanel2.Controls.Add(this.pictureBox1);
			this.myPanel2.Controls.Add(this.myLabel2);
			this.myPanel2.Enabled = false;
			this.myPanel2.Location = new System.Drawing.Point(0, 27);
			this.myPanel2.Name = "myPanel2";
			this.myPanel2.Size = new System.Drawing.Size(382, 29);
			this.myPanel2.TabIndex = 79;
			this.myPanel2.Visible = false;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Enabled = false;
			this.checkBox1.Location = new System.Drawing.Point(172, 5);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(84, 16);
			this.checkBox1.TabIndex = 8;
			this.checkBox1.Text = "使用默认值";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// myButton1
			// 
			this.myButton1.Enabled = false;
			this.myButton1.Location = new System.Drawing.Point(274, 2);
			this.myButton1.Name = "myButton1";
			this.myButton1.Size = new System.Drawing.Size(39, 23);
			this.myButton1.TabIndex = 9;
			this.myButton1.Text = "设置";
			this.myButton1.UseVisualStyleBackColor = true;
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(28, 3);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(121, 20);
			this.comboBox1.TabIndex = 7;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::NetShop.Client.Properties.Resources.品聚ICO;
			this.pictureBox1.Location = new System.Drawing.Point(6, 7);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.TabIndex = 74;
			this.pictureBox1.TabStop = false;
			// 
			// myLabel2
			// 
			this.myLabel2.AutoSize = true;
			this.myLabel2.ForeColor = System.Drawing.Color.Blue;
			this.myLabel2.Location = new System.Drawing.Point(317, 7);
			this.myLabel2.Name = "myLabel2";
			this.myLabel2.ShowSuffix = false;
			this.myLabel2.Size = new System.Drawing.Size(41, 12);
			this.myLabel2.SuffixColor = System.Drawing.Color.Red;
			this.myLabel2.SuffixText = "";
			this.myLabel2.TabIndex = 75;
			this.myLabel2.Text = "未设置";
			this.myLabel2.Visible = false;
			// 
			// chkAmazon
			// 
			this.chkAmazon.AutoSize = true;
			this.chkAmazon.Enabled = false;
			this.chkAmazon.Location = new System.Drawing.Point(172, 5);
			this.chkAmazon.Name = "chkAmazon";
			this.chkAmazon.Size = new System.Drawing.Size(84, 16);
			this.chkAmazon.TabIndex = 8;
			this.chkAmazon.Text = "使用默认值";
			this.chkAmazon.UseVisualStyleBackColor = true;
			this.chkAmazon.CheckedChanged += new System.EventHandler(this.chkAmazon_CheckedChanged);
			// 
			// btnSetAmazon
			// 
			this.btnSetAmazon.Enabled = false;
			this.btnSetAmazon.Location = new System.Drawing.Point(274, 2);
			this.btnSetAmazon.Name = "btnSetAmazon";
			this.btnSetAmazon.Size = new System.Drawing.Size(39, 23);
			this.btnSetAmazon.TabIndex = 9;
			this.btnSetAmazon.Text = "设置";
			this.btnSetAmazon.UseVisualStyleBackColor = true;
			this.btnSetAmazon.Click += new System.EventHandler(this.btnSetAmazon_Click);
			// 
			// cobAmazon
			// 
			this.cobAmazon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobAmazon.FormattingEnabled = true;
			this.cobAmazon.Location = new System.Drawing.Point(28, 3);
			this.cobAmazon.Name = "cobAmazon";
			this.cobAmazon.Size = new System.Drawing.Size(121, 20);
			this.cobAmazon.TabIndex = 7;
			this.cobAmazon.SelectedIndexChanged += new System.EventHandler(this.cobAmazon_SelectedIndexChanged);
			// 
			// picAmazon
			// 
			this.picAmazon.Image = global::NetShop.Client.Properties.Resources.amazon;
			this.picAmazon.Location = new System.Drawing.Point(4, 5);
			this.picAmazon.Name = "picAmazon";
			this.picAmazon.Size = new System.Drawing.Size(16, 16);
			this.picAmazon.TabIndex = 74;
			this.picAmazon.TabStop = false;
			// 
			// lblAmazon
			// 
			this.lblAmazon.AutoSize = true;
			this.lblAmazon.ForeColor = System.Drawing.Color.Blue;
			this.lblAmazon.Location = new System.Drawing.Point(317, 7);
			this.lblAmazon.Name = "lblAmazon";
			this.lblAmazon.ShowSuffix = false;
			this.lblAmazon.Size = new System.Drawing.Size(41, 12);
			this.lblAmazon.SuffixColor = System.Drawing.Color.Red;
			this.lblAmazon.SuffixText = "";
			this.lblAmazon.TabIndex = 75;
			this.lblAmazon.Text = "未设置";
			this.lblAmazon.Visible = false;
			// 
			// lblMsg3
			// 
			this.lblMsg3.AutoSize = true;
			this.lblMsg3.ForeColor = System.Drawing.Color.Blue;
			this.lblMsg3.Location = new System.Drawing.Point(0, 92);
			this.lblMsg3.Name = "lblMsg3";
			this.lblMsg3.ShowSuffix = false;
			this.lblMsg3.Size = new System.Drawing.Size(389, 12);
			this.lblMsg3.SuffixColor = System.Drawing.Color.Red;
			this.lblMsg3.SuffixText = "";
			this.lblMsg3.TabIndex = 75;
			this.lblMsg3.Text = "当前数据包中包含淘宝平台，拍拍平台的商品，您可选择对应平台的网店";
			this.lblMsg3.Visible = false;
			// 
			// chkYoua
			// 
			this.chkYoua.AutoSize = true;
			this.chkYoua.Enabled = false;
			this.chkYoua.Location = new System.Drawing.Point(171, 71);
			this.chkYoua.Name = "chkYoua";
			this.chkYoua.Size = new System.Drawing.Size(84, 16);
			this.chkYoua.TabIndex = 72;
			this.chkYoua.Text = "使用默认值";
			this.chkYoua.UseVisualStyleBackColor = true;
			this.chkYoua.Visible = false;
			this.chkYoua.CheckedChanged += new System.EventHandler(this.chkYoua_CheckedChanged);
			// 
			// pannelTaobao
			// 
			this.pannelTaobao.Controls.Add(this.chkTaobao);
			this.pannelTaobao.Controls.Add(this.btnSetTaobao);
			this.pannelTaobao.Controls.Add(this.cobTaobao);
			this.pannelTaobao.Controls.Add(this.lblTaobao);
			this.pannelTaobao.Controls.Add(this.picTaobao);
			this.pannelTaobao.Enabled = false;
			this.pannelTaobao.Location = new System.Drawing.Point(1, 2);
			this.pannelTaobao.Name = "pannelTaobao";
			this.pannelTaobao.Size = new System.Drawing.Size(388, 27);
			this.pannelTaobao.TabIndex = 76;
			// 
			// chkTaobao
			// 
			this.chkTaobao.AutoSize = true;
			this.chkTaobao.Enabled = false;
			this.chkTaobao.Location = new System.Drawing.Point(172, 7);
			this.chkTaobao.Name = "chkTaobao";
			this.chkTaobao.Size = new System.Drawing.Size(84, 16);
			this.chkTaobao.TabIndex = 5;
			this.chkTaobao.Text = "使用默认值";
			this.chkTaobao.UseVisualStyleBackColor = true;
			this.chkTaobao.CheckedChanged += new System.EventHandler(this.chkTaobao_CheckedChanged);
			// 
			// btnSetTaobao
			// 
			this.btnSetTaobao.Enabled = false;
			this.btnSetTaobao.Location = new System.Drawing.Point(274, 4);
			this.btnSetTaobao.Name = "btnSetTaobao";
			this.btnSetTaobao.Size = new System.Drawing.Size(39, 23);
			this.btnSetTaobao.TabIndex = 6;
			this.btnSetTaobao.Text = "设置";
			this.btnSetTaobao.UseVisualStyleBackColor = false;
			this.btnSetTaobao.Click += new System.EventHandler(this.btnSetTaobao_Click);
			// 
			// cobTaobao
			// 
			this.cobTaobao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobTaobao.FormattingEnabled = true;
			this.cobTaobao.Location = new System.Drawing.Point(28, 5);
			this.cobTaobao.Name = "cobTaobao";
			this.cobTaobao.Size = new System.Drawing.Size(121, 20);
			this.cobTaobao.TabIndex = 4;
			this.cobTaobao.SelectedIndexChanged += new System.EventHandler(this.cobTaobao_SelectedIndexChanged);
			// 
			// lblTaobao
			// 
			this.lblTaobao.AutoSize = true;
			this.lblTaobao.ForeColor = System.Drawing.Color.Blue;
			this.lblTaobao.Location = new System.Drawing.Point(317, 9);
			this.lblTaobao.Name = "lblTaobao";
			this.lblTaobao.ShowSuffix = false;
			this.lblTaobao.Size = new System.Drawing.Size(41, 12);
			this.lblTaobao.SuffixColor = System.Drawing.Color.Red;
			this.lblTaobao.SuffixText = "";
			this.lblTaobao.TabIndex = 76;
			this.lblTaobao.Text = "未设置";
			this.lblTaobao.Visible = false;
			// 
			// picTaobao
			// 
			this.picTaobao.Image = global::NetShop.Client.Properties.Resources.taobao;
			this.picTaobao.Location = new System.Drawing.Point(4, 7);
			this.picTaobao.Name = "picTaobao";
			this.picTaobao.Size = new System.Drawing.Size(16, 16);
			this.picTaobao.TabIndex = 75;
			this.picTaobao.TabStop = false;
			// 
			// btnSetYoua
			// 
			this.btnSetYoua.Enabled = false;
			this.btnSetYoua.Location = new System.Drawing.Point(273, 68);
			this.btnSetYoua.Name = "btnSetYoua";
			this.btnSetYoua.Size = new System.Drawing.Size(39, 23);
			this.btnSetYoua.TabIndex = 69;
			this.btnSetYoua.Text = "设置";
			this.btnSetYoua.UseVisualStyleBackColor = true;
			this.btnSetYoua.Visible = false;
			this.btnSetYoua.Click += new System.EventHandler(this.btnSetYoua_Click);
			// 
			// pannelRalsavel
			// 
			this.pannelRalsavel.Controls.Add(this.panelPinju);
			this.pannelRalsavel.Controls.Add(this.chkRalsavel);
			this.pannelRalsavel.Controls.Add(this.btnSetRalsavel);
			this.pannelRalsavel.Controls.Add(this.cobRalsavel);
			this.pannelRalsavel.Controls.Add(this.picRalsavel);
			this.pannelRalsavel.Controls.Add(this.lblRalsavel);
			this.pannelRalsavel.Enabled = false;
			this.pannelRalsavel.Location = new System.Drawing.Point(1, 31);
			this.pannelRalsavel.Name = "pannelRalsavel";
			this.pannelRalsavel.Size = new System.Drawing.Size(382, 28);
			this.pannelRalsavel.TabIndex = 76;
			// 
			// panelPinju
			// 
			this.panelPinju.Controls.Add(this.chkPinju);
			this.panelPinju.Controls.Add(this.btnSetPinju);
			this.panelPinju.Controls.Add(this.cobPinju);
			this.panelPinju.Controls.Add(this.picPinju);
			this.panelPinju.Controls.Add(this.lblPinju);
			this.panelPinju.Enabled = false;
			this.panelPinju.Location = new System.Drawing.Point(0, 27);
			this.panelPinju.Name = "panelPinju";
			this.panelPinju.Size = new System.Drawing.Size(382, 29);
			this.panelPinju.TabIndex = 79;
			this.panelPinju.Visible = false;
			// 
			// chkPinju
			// 
			this.chkPinju.AutoSize = true;
			this.chkPinju.Enabled = false;
			this.chkPinju.Location = new System.Drawing.Point(172, 5);
			this.chkPinju.Name = "chkPinju";
			this.chkPinju.Size = new System.Drawing.Size(84, 16);
			this.chkPinju.TabIndex = 8;
			this.chkPinju.Text = "使用默认值";
			this.chkPinju.UseVisualStyleBackColor = true;
			this.chkPinju.CheckedChanged += new System.EventHandler(this.chkPinju_CheckedChanged);
			// 
			// btnSetPinju
			// 
			this.btnSetPinju.Enabled = false;
			this.btnSetPinju.Location = new System.Drawing.Point(274, 2);
			this.btnSetPinju.Name = "btnSetPinju";
			this.btnSetPinju.Size = new System.Drawing.Size(39, 23);
			this.btnSetPinju.TabIndex = 9;
			this.btnSetPinju.Text = "设置";
			this.btnSetPinju.UseVisualStyleBackColor = true;
			this.btnSetPinju.Click += new System.EventHandler(this.btnSetPinju_Click);
			// 
			// cobPinju
			// 
			this.cobPinju.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobPinju.FormattingEnabled = true;
			this.cobPinju.Location = new System.Drawing.Point(28, 3);
			this.cobPinju.Name = "cobPinju";
			this.cobPinju.Size = new System.Drawing.Size(121, 20);
			this.cobPinju.TabIndex = 7;
			this.cobPinju.SelectedIndexChanged += new System.EventHandler(this.cobPinju_SelectedIndexChanged);
			// 
			// picPinju
			// 
			this.picPinju.Image = global::NetShop.Client.Properties.Resources.品聚ICO;
			this.picPinju.Location = new System.Drawing.Point(6, 7);
			this.picPinju.Name = "picPinju";
			this.picPinju.Size = new System.Drawing.Size(16, 16);
			this.picPinju.TabIndex = 74;
			this.picPinju.TabStop = false;
			// 
			// lblPinju
			// 
			this.lblPinju.AutoSize = true;
			this.lblPinju.ForeColor = System.Drawing.Color.Blue;
			this.lblPinju.Location = new System.Drawing.Point(317, 7);
			this.lblPinju.Name = "lblPinju";
			this.lblPinju.ShowSuffix = false;
			this.lblPinju.Size = new System.Drawing.Size(41, 12);
			this.lblPinju.SuffixColor = System.Drawing.Color.Red;
			this.lblPinju.SuffixText = "";
			this.lblPinju.TabIndex = 75;
			this.lblPinju.Text = "未设置";
			this.lblPinju.Visible = false;
			// 
			// chkRalsavel
			// 
			this.chkRalsavel.AutoSize = true;
			this.chkRalsavel.Enabled = false;
			this.chkRalsavel.Location = new System.Drawing.Point(172, 5);
			this.chkRalsavel.Name = "chkRalsavel";
			this.chkRalsavel.Size = new System.Drawing.Size(84, 16);
			this.chkRalsavel.TabIndex = 8;
			this.chkRalsavel.Text = "使用默认值";
			this.chkRalsavel.UseVisualStyleBackColor = true;
			this.chkRalsavel.CheckedChanged += new System.EventHandler(this.chkRalsavel_CheckedChanged);
			// 
			// btnSetRalsavel
			// 
			this.btnSetRalsavel.Enabled = false;
			this.btnSetRalsavel.Location = new System.Drawing.Point(274, 2);
			this.btnSetRalsavel.Name = "btnSetRalsavel";
			this.btnSetRalsavel.Size = new System.Drawing.Size(39, 23);
			this.btnSetRalsavel.TabIndex = 9;
			this.btnSetRalsavel.Text = "设置";
			this.btnSetRalsavel.UseVisualStyleBackColor = true;
			this.btnSetRalsavel.Click += new System.EventHandler(this.btnSetRalsavel_Click);
			// 
			// cobRalsavel
			// 
			this.cobRalsavel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobRalsavel.FormattingEnabled = true;
			this.cobRalsavel.Location = new System.Drawing.Point(28, 3);
			this.cobRalsavel.Name = "cobRalsavel";
			this.cobRalsavel.Size = new System.Drawing.Size(121, 20);
			this.cobRalsavel.TabIndex = 7;
			this.cobRalsavel.SelectedIndexChanged += new System.EventHandler(this.cobRalsavel_SelectedIndexChanged);
			// 
			// picRalsavel
			// 
			this.picRalsavel.Image = global::NetShop.Client.Properties.Resources.ralsavel;
			this.picRalsavel.Location = new System.Drawing.Point(4, 5);
			this.picRalsavel.Name = "picRalsavel";
			this.picRalsavel.Size = new System.Drawing.Size(16, 16);
			this.picRalsavel.TabIndex = 74;
			this.picRalsavel.TabStop = false;
			// 
			// lblRalsavel
			// 
			this.lblRalsavel.AutoSize = true;
			this.lblRalsavel.ForeColor = System.Drawing.Color.Blue;
			this.lblRalsavel.Location = new System.Drawing.Point(317, 7);
			this.lblRalsavel.Name = "lblRalsavel";
			this.lblRalsavel.ShowSuffix = false;
			this.lblRalsavel.Size = new System.Drawing.Size(41, 12);
			this.lblRalsavel.SuffixColor = System.Drawing.Color.Red;
			this.lblRalsavel.SuffixText = "";
			this.lblRalsavel.TabIndex = 75;
			this.lblRalsavel.Text = "未设置";
			this.lblRalsavel.Visible = false;
			// 
			// cobYoua
			// 
			this.cobYoua.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobYoua.FormattingEnabled = true;
			this.cobYoua.Location = new System.Drawing.Point(27, 69);
			this.cobYoua.Name = "cobYoua";
			this.cobYoua.Size = new System.Drawing.Size(121, 20);
			this.cobYoua.TabIndex = 68;
			this.cobYoua.Visible = false;
			this.cobYoua.SelectedIndexChanged += new System.EventHandler(this.cobYoua_SelectedIndexChanged);
			// 
			// picYoua
			// 
			this.picYoua.Location = new System.Drawing.Point(0, 0);
			this.picYoua.Name = "picYoua";
			this.picYoua.Size = new System.Drawing.Size(100, 50);
			this.picYoua.TabIndex = 77;
			this.picYoua.TabStop = false;
			// 
			// lblYoua
			// 
			this.lblYoua.Location = new System.Drawing.Point(0, 0);
			this.lblYoua.Name = "lblYoua";
			this.lblYoua.ShowSuffix = false;
			this.lblYoua.Size = new System.Drawing.Size(100, 23);
			this.lblYoua.SuffixColor = System.Drawing.Color.Red;
			this.lblYoua.SuffixText = "";
			this.lblYoua.TabIndex = 78;
			// 
			// btnSetDefualt
			// 
			this.btnSetDefualt.Enabled = false;
			this.btnSetDefualt.Location = new System.Drawing.Point(274, 6);
			this.btnSetDefualt.Name = "btnSetDefualt";
			this.btnSetDefualt.Size = new System.Drawing.Size(39, 23);
			this.btnSetDefualt.TabIndex = 6;
			this.btnSetDefualt.Text = "设置";
			this.btnSetDefualt.UseVisualStyleBackColor = false;
			this.btnSetDefualt.Click += new System.EventHandler(this.btnSetDefualt_Click);
			// 
			// chkUserDefualt
			// 
			this.chkUserDefualt.AutoSize = true;
			this.chkUserDefualt.Checked = true;
			this.chkUserDefualt.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUserDefualt.Location = new System.Drawing.Point(179, 9);
			this.chkUserDefualt.Name = "chkUserDefualt";
			this.chkUserDefualt.Size = new System.Drawing.Size(84, 16);
			this.chkUserDefualt.TabIndex = 5;
			this.chkUserDefualt.Text = "使用默认值";
			this.chkUserDefualt.UseVisualStyleBackColor = true;
			this.chkUserDefualt.CheckedChanged += new System.EventHandler(this.chkUserDefualt_CheckedChanged);
			// 
			// lblDefualtValue
			// 
			this.lblDefualtValue.AutoSize = true;
			this.lblDefualtValue.ForeColor = System.Drawing.Color.Blue;
			this.lblDefualtValue.Location = new System.Drawing.Point(328, 11);
			this.lblDefualtValue.Name = "lblDefualtValue";
			this.lblDefualtValue.ShowSuffix = false;
			this.lblDefualtValue.Size = new System.Drawing.Size(41, 12);
			this.lblDefualtValue.SuffixColor = System.Drawing.Color.Red;
			this.lblDefualtValue.SuffixText = "";
			this.lblDefualtValue.TabIndex = 59;
			this.lblDefualtValue.Text = "未设置";
			// 
			// lblMsg
			// 
			this.lblMsg.AutoSize = true;
			this.lblMsg.ForeColor = System.Drawing.Color.Blue;
			this.lblMsg.Location = new System.Drawing.Point(3, 43);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(389, 12);
			this.lblMsg.TabIndex = 60;
			this.lblMsg.Text = "导入商品类型与选中网店不属于同一平台，只能导入了商品的部分信息。";
			this.lblMsg.Visible = false;
			// 
			// lblMsg2
			// 
			this.lblMsg2.AutoSize = true;
			this.lblMsg2.ForeColor = System.Drawing.Color.Blue;
			this.lblMsg2.Location = new System.Drawing.Point(3, 63);
			this.lblMsg2.Name = "lblMsg2";
			this.lblMsg2.Size = new System.Drawing.Size(413, 12);
			this.lblMsg2.TabIndex = 61;
			this.lblMsg2.Text = "你可以导入同一平台，通过商品中的“复制到”功能，把信息全部复制过去。";
			this.lblMsg2.Visible = false;
			// 
			// panelSingalShop
			// 
			this.panelSingalShop.Controls.Add(this.cobShop);
			this.panelSingalShop.Controls.Add(this.lblMsg2);
			this.panelSingalShop.Controls.Add(this.lblMsg);
			this.panelSingalShop.Controls.Add(this.lblDefualtValue);
			this.panelSingalShop.Controls.Add(this.chkUserDefualt);
			this.panelSingalShop.Controls.Add(this.btnSetDefualt);
			this.panelSingalShop.Location = new System.Drawing.Point(99, 126);
			this.panelSingalShop.Name = "panelSingalShop";
			this.panelSingalShop.Size = new System.Drawing.Size(433, 138);
			this.panelSingalShop.TabIndex = 61;
			// 
			// cobShop
			// 
			this.cobShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cobShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobShop.FormattingEnabled = true;
			this.cobShop.ImageList = null;
			this.cobShop.ItemHeight = 15;
			this.cobShop.Location = new System.Drawing.Point(2, 5);
			this.cobShop.Name = "cobShop";
			this.cobShop.Size = new System.Drawing.Size(150, 21);
			this.cobShop.TabIndex = 63;
			this.cobShop.SelectedIndexChanged += new System.EventHandler(this.cobShop_SelectedIndexChanged);
			// 
			// myLabel1
			// 
			this.myLabel1.AutoSize = true;
			this.myLabel1.Location = new System.Drawing.Point(36, 109);
			this.myLabel1.Name = "myLabel1";
			this.myLabel1.ShowSuffix = false;
			this.myLabel1.Size = new System.Drawing.Size(53, 12);
			this.myLabel1.SuffixColor = System.Drawing.Color.Red;
			this.myLabel1.SuffixText = "";
			this.myLabel1.TabIndex = 104;
			this.myLabel1.Text = "导入方式";
			// 
			// lblCover
			// 
			this.lblCover.AutoSize = true;
			this.lblCover.Location = new System.Drawing.Point(24, 143);
			this.lblCover.Name = "lblCover";
			this.lblCover.ShowSuffix = false;
			this.lblCover.Size = new System.Drawing.Size(65, 12);
			this.lblCover.SuffixColor = System.Drawing.Color.Red;
			this.lblCover.SuffixText = "";
			this.lblCover.TabIndex = 105;
			this.lblCover.Text = "不覆盖字段";
			this.lblCover.Visible = false;
			// 
			// rdoAddNew
			// 
			this.rdoAddNew.AutoSize = true;
			this.rdoAddNew.Location = new System.Drawing.Point(104, 109);
			this.rdoAddNew.Name = "rdoAddNew";
			this.rdoAddNew.Size = new System.Drawing.Size(95, 16);
			this.rdoAddNew.TabIndex = 106;
			this.rdoAddNew.TabStop = true;
			this.rdoAddNew.Text = "增加为新商品";
			this.rdoAddNew.UseVisualStyleBackColor = true;
			this.rdoAddNew.CheckedChanged += new System.EventHandler(this.rdoAddNew_CheckedChanged);
			// 
			// rdoNotAllNew
			// 
			this.rdoNotAllNew.AutoSize = true;
			this.rdoNotAllNew.Location = new System.Drawing.Point(217, 109);
			this.rdoNotAllNew.Name = "rdoNotAllNew";
			this.rdoNotAllNew.Size = new System.Drawing.Size(203, 16);
			this.rdoNotAllNew.TabIndex = 107;
			this.rdoNotAllNew.TabStop = true;
			this.rdoNotAllNew.Text = "覆盖原有商品（不存在，则添加）";
			this.rdoNotAllNew.UseVisualStyleBackColor = true;
			this.rdoNotAllNew.CheckedChanged += new System.EventHandler(this.rdoAddNew_CheckedChanged);
			// 
			// btnSetCover
			// 
			this.btnSetCover.Location = new System.Drawing.Point(423, 104);
			this.btnSetCover.Name = "btnSetCover";
			this.btnSetCover.Size = new System.Drawing.Size(109, 23);
			this.btnSetCover.TabIndex = 108;
			this.btnSetCover.Text = "设置覆盖内容";
			this.btnSetCover.UseVisualStyleBackColor = true;
			this.btnSetCover.Click += new System.EventHandler(this.btnSetCover_Click);
			// 
			// txtNotCover
			// 
			this.txtNotCover.Location = new System.Drawing.Point(104, 140);
			this.txtNotCover.Name = "txtNotCover";
			this.txtNotCover.ReadOnly = true;
			this.txtNotCover.ShowWaterMark = false;
			this.txtNotCover.Size = new System.Drawing.Size(425, 21);
			this.txtNotCover.TabIndex = 109;
			this.txtNotCover.Visible = false;
			this.txtNotCover.WaterMarkColor = System.Drawing.Color.Gray;
			this.txtNotCover.WaterMarkText = "";
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.ForeColor = System.Drawing.Color.Blue;
			this.lblInfo.Location = new System.Drawing.Point(106, 167);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.ShowSuffix = false;
			this.lblInfo.Size = new System.Drawing.Size(293, 12);
			this.lblInfo.SuffixColor = System.Drawing.Color.Red;
			this.lblInfo.SuffixText = "";
			this.lblInfo.TabIndex = 110;
			this.lblInfo.Text = "根据商品的关键码，或商家编码，或商品名称进行覆盖";
			this.lblInfo.Visible = false;
			// 
			// ImportCsvFirstStepUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.txtNotCover);
			this.Controls.Add(this.btnSetCover);
			this.Controls.Add(this.rdoNotAllNew);
			this.Controls.Add(this.rdoAddNew);
			this.Controls.Add(this.lblCover);
			this.Controls.Add(this.myLabel1);
			this.Controls.Add(this.panelSingalShop);
			this.Controls.Add(this.lblImport);
			this.Controls.Add(this.txtCsvPath);
			this.Controls.Add(this.btnBrowserCsv);
			this.Controls.Add(this.btnBrowserPic);
			this.Controls.Add(this.txtPicAddress);
			this.Controls.Add(this.lblPicAddress);
			this.Controls.Add(this.lblCsvPath);
			this.Controls.Add(this.pannelAllShop);
			this.Name = "ImportCsvFirstStepUC";
			this.Size = new System.Drawing.Size(546, 335);
			this.pannelAllShop.ResumeLayout(false);
			this.pannelAllShop.PerformLayout();
			this.pnlAmazon.ResumeLayout(false);
			this.pnlAmazon.PerformLayout();
			this.myPanel2.ResumeLayout(false);
			this.myPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAmazon)).EndInit();
			this.pannelTaobao.ResumeLayout(false);
			this.pannelTaobao.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTaobao)).EndInit();
			this.pannelRalsavel.ResumeLayout(false);
			this.pannelRalsavel.PerformLayout();
			this.panelPinju.ResumeLayout(false);
			this.panelPinju.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPinju)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picRalsavel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picYoua)).EndInit();
			this.panelSingalShop.ResumeLayout(false);
			this.panelSingalShop.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private NetShop.Controls.MyTextBox txtCsvPath;
		private NetShop.Controls.MyButton btnBrowserCsv;
		private NetShop.Controls.MyButton btnBrowserPic;
		private NetShop.Controls.MyTextBox txtPicAddress;
		private NetShop.Controls.MyLabel lblPicAddress;
		private NetShop.Controls.MyLabel lblCsvPath;
		private System.Windows.Forms.Label lblImport;
		private NetShop.Controls.MyPanel pannelAllShop;
		private NetShop.Controls.MyLabel lblMsg3;
		private System.Windows.Forms.CheckBox chkYoua;
		private NetShop.Controls.MyButton btnSetYoua;
		private System.Windows.Forms.ComboBox cobYoua;
		private System.Windows.Forms.PictureBox picYoua;
		private NetShop.Controls.MyLabel lblYoua;
		private NetShop.Controls.MyPanel pannelRalsavel;
		private System.Windows.Forms.CheckBox chkRalsavel;
		private NetShop.Controls.MyButton btnSetRalsavel;
		private System.Windows.Forms.ComboBox cobRalsavel;
		private System.Windows.Forms.PictureBox picRalsavel;
		private NetShop.Controls.MyLabel lblRalsavel;
		private NetShop.Controls.MyPanel pannelTaobao;
		private System.Windows.Forms.CheckBox chkTaobao;
		private NetShop.Controls.MyButton btnSetTaobao;
		private System.Windows.Forms.ComboBox cobTaobao;
		private NetShop.Controls.MyLabel lblTaobao;
		private System.Windows.Forms.PictureBox picTaobao;
		private NetShop.Controls.MyButton btnSetDefualt;
		private System.Windows.Forms.CheckBox chkUserDefualt;
		private NetShop.Controls.MyLabel lblDefualtValue;
		private System.Windows.Forms.Label lblMsg;
		private System.Windows.Forms.Label lblMsg2;
		private NetShop.Controls.MyPanel panelSingalShop;
		private NetShop.Controls.MyImageComboBox cobShop;
		private NetShop.Controls.MyLabel myLabel1;
		private NetShop.Controls.MyLabel lblCover;
		private NetShop.Controls.MyRadioButton rdoAddNew;
		private NetShop.Controls.MyRadioButton rdoNotAllNew;
		private NetShop.Controls.MyButton btnSetCover;
		private NetShop.Controls.MyTextBox txtNotCover;
		private NetShop.Controls.MyLabel lblInfo;
		private NetShop.Controls.MyPanel panelPinju;
		private System.Windows.Forms.CheckBox chkPinju;
		private NetShop.Controls.MyButton btnSetPinju;
		private System.Windows.Forms.ComboBox cobPinju;
		private System.Windows.Forms.PictureBox picPinju;
		private NetShop.Controls.MyLabel lblPinju;
		private NetShop.Controls.MyPanel pnlAmazon;
		private NetShop.Controls.MyPanel myPanel2;
		private System.Windows.Forms.CheckBox checkBox1;
		private NetShop.Controls.MyButton myButton1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private NetShop.Controls.MyLabel myLabel2;
		private System.Windows.Forms.CheckBox chkAmazon;
		private NetShop.Controls.MyButton btnSetAmazon;
		private System.Windows.Forms.ComboBox cobAmazon;
		private System.Windows.Forms.PictureBox picAmazon;
		private NetShop.Controls.MyLabel lblAmazon;
	}
}
