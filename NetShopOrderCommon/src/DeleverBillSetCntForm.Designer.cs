namespace NetShop.OrderCommon
{
    partial class DeleverBillSetCntForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gbTitle = new NetShop.Controls.MyGroupBox();
            this.chkShowPage = new NetShop.Controls.MyCheckBox();
            this.txtMemo = new NetShop.Controls.MyTextBox();
            this.txtTitle = new NetShop.Controls.MyTextBox();
            this.chkShowMemo = new NetShop.Controls.MyCheckBox();
            this.chkTitle = new NetShop.Controls.MyCheckBox();
            this.gbFont = new NetShop.Controls.MyGroupBox();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.txtCntFontSizePreview = new NetShop.Controls.MyTextBox();
            this.txtFontSizePreview = new NetShop.Controls.MyTextBox();
            this.CobCntFontSize = new NetShop.Controls.MyComboBox();
            this.cobFontSize = new NetShop.Controls.MyComboBox();
            this.lblFontSize = new NetShop.Controls.MyLabel();
            this.lblCntFontSize = new NetShop.Controls.MyLabel();
            this.btnOK = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.lblInfo = new NetShop.Controls.MyLabel();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.txtPaperHigh = new NetShop.Controls.MyTextBox();
            this.lblPHUnit = new NetShop.Controls.MyLabel();
            this.lblPaperHigh = new NetShop.Controls.MyLabel();
            this.txtPaperWidth = new NetShop.Controls.MyTextBox();
            this.lblPWUnit = new NetShop.Controls.MyLabel();
            this.lblPaperWidth = new NetShop.Controls.MyLabel();
            this.rdoPrintOne = new NetShop.Controls.MyRadioButton();
            this.rdoPrintMore = new NetShop.Controls.MyRadioButton();
            this.cmbPaperSize = new NetShop.Controls.MyComboBox();
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.cmbPrintCopies = new NetShop.Controls.MyComboBox();
            this.chkShowCopyTitle = new NetShop.Controls.MyCheckBox();
            this.txtCopyTitle4 = new NetShop.Controls.MyTextBox();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.txtCopyTitle3 = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txtCopyTitle2 = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtCopyTitle1 = new NetShop.Controls.MyTextBox();
            this.myGroupBox3 = new NetShop.Controls.MyGroupBox();
            this.txtPrintOffsetB = new NetShop.Controls.MyTextBox();
            this.txtPrintOffsetT = new NetShop.Controls.MyTextBox();
            this.txtPrintOffsetR = new NetShop.Controls.MyTextBox();
            this.txtPrintOffsetL = new NetShop.Controls.MyTextBox();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.robTransverse = new NetShop.Controls.MyRadioButton();
            this.robLongitudinal = new NetShop.Controls.MyRadioButton();
            this.myGroupBox4 = new NetShop.Controls.MyGroupBox();
            this.gbTitle.SuspendLayout();
            this.gbFont.SuspendLayout();
            this.myGroupBox1.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.myGroupBox3.SuspendLayout();
            this.myGroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTitle
            // 
            this.gbTitle.Controls.Add(this.chkShowPage);
            this.gbTitle.Controls.Add(this.txtMemo);
            this.gbTitle.Controls.Add(this.txtTitle);
            this.gbTitle.Controls.Add(this.chkShowMemo);
            this.gbTitle.Controls.Add(this.chkTitle);
            this.gbTitle.Location = new System.Drawing.Point(12, 12);
            this.gbTitle.Name = "gbTitle";
            this.gbTitle.Size = new System.Drawing.Size(532, 104);
            this.gbTitle.TabIndex = 100;
            this.gbTitle.TabStop = false;
            this.gbTitle.Text = "自定义打印内容";
            // 
            // chkShowPage
            // 
            this.chkShowPage.AutoSize = true;
            this.chkShowPage.Location = new System.Drawing.Point(324, 24);
            this.chkShowPage.Name = "chkShowPage";
            this.chkShowPage.Size = new System.Drawing.Size(72, 16);
            this.chkShowPage.TabIndex = 3;
            this.chkShowPage.Text = "显示页码";
            this.chkShowPage.UseVisualStyleBackColor = true;
            this.chkShowPage.Visible = false;
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(63, 46);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMemo.ShowWaterMark = false;
            this.txtMemo.Size = new System.Drawing.Size(421, 48);
            this.txtMemo.TabIndex = 2;
            this.txtMemo.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtMemo.WaterMarkText = "";
            // 
            // txtTitle
            // 
            this.txtTitle.Enabled = false;
            this.txtTitle.Location = new System.Drawing.Point(64, 21);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ShowWaterMark = false;
            this.txtTitle.Size = new System.Drawing.Size(225, 21);
            this.txtTitle.TabIndex = 2;
            this.txtTitle.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTitle.WaterMarkText = "";
            // 
            // chkShowMemo
            // 
            this.chkShowMemo.AutoSize = true;
            this.chkShowMemo.Location = new System.Drawing.Point(9, 48);
            this.chkShowMemo.Name = "chkShowMemo";
            this.chkShowMemo.Size = new System.Drawing.Size(48, 16);
            this.chkShowMemo.TabIndex = 1;
            this.chkShowMemo.Text = "附言";
            this.chkShowMemo.UseVisualStyleBackColor = true;
            this.chkShowMemo.CheckedChanged += new System.EventHandler(this.chkShowMemo_CheckedChanged);
            // 
            // chkTitle
            // 
            this.chkTitle.AutoSize = true;
            this.chkTitle.Location = new System.Drawing.Point(9, 23);
            this.chkTitle.Name = "chkTitle";
            this.chkTitle.Size = new System.Drawing.Size(48, 16);
            this.chkTitle.TabIndex = 1;
            this.chkTitle.Text = "抬头";
            this.chkTitle.UseVisualStyleBackColor = true;
            this.chkTitle.CheckedChanged += new System.EventHandler(this.chkTitle_CheckedChanged);
            // 
            // gbFont
            // 
            this.gbFont.Controls.Add(this.myLabel8);
            this.gbFont.Controls.Add(this.txtCntFontSizePreview);
            this.gbFont.Controls.Add(this.txtFontSizePreview);
            this.gbFont.Controls.Add(this.CobCntFontSize);
            this.gbFont.Controls.Add(this.cobFontSize);
            this.gbFont.Controls.Add(this.lblFontSize);
            this.gbFont.Location = new System.Drawing.Point(12, 122);
            this.gbFont.Name = "gbFont";
            this.gbFont.Size = new System.Drawing.Size(532, 104);
            this.gbFont.TabIndex = 104;
            this.gbFont.TabStop = false;
            this.gbFont.Text = "字体大小设置与预览";
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(217, 26);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(77, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 111;
            this.myLabel8.Text = "正文字体大小";
            // 
            // txtCntFontSizePreview
            // 
            this.txtCntFontSizePreview.Enabled = false;
            this.txtCntFontSizePreview.ForeColor = System.Drawing.Color.Gray;
            this.txtCntFontSizePreview.Location = new System.Drawing.Point(218, 51);
            this.txtCntFontSizePreview.Multiline = true;
            this.txtCntFontSizePreview.Name = "txtCntFontSizePreview";
            this.txtCntFontSizePreview.ReadOnly = true;
            this.txtCntFontSizePreview.ShowWaterMark = false;
            this.txtCntFontSizePreview.Size = new System.Drawing.Size(165, 39);
            this.txtCntFontSizePreview.TabIndex = 21;
            this.txtCntFontSizePreview.Text = "甩手掌柜";
            this.txtCntFontSizePreview.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCntFontSizePreview.WaterMarkText = "";
            // 
            // txtFontSizePreview
            // 
            this.txtFontSizePreview.Enabled = false;
            this.txtFontSizePreview.ForeColor = System.Drawing.Color.Gray;
            this.txtFontSizePreview.Location = new System.Drawing.Point(9, 51);
            this.txtFontSizePreview.Multiline = true;
            this.txtFontSizePreview.Name = "txtFontSizePreview";
            this.txtFontSizePreview.ReadOnly = true;
            this.txtFontSizePreview.ShowWaterMark = false;
            this.txtFontSizePreview.Size = new System.Drawing.Size(165, 39);
            this.txtFontSizePreview.TabIndex = 20;
            this.txtFontSizePreview.Text = "甩手掌柜";
            this.txtFontSizePreview.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtFontSizePreview.WaterMarkText = "";
            // 
            // CobCntFontSize
            // 
            this.CobCntFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CobCntFontSize.FormattingEnabled = true;
            this.CobCntFontSize.Location = new System.Drawing.Point(299, 23);
            this.CobCntFontSize.Name = "CobCntFontSize";
            this.CobCntFontSize.Size = new System.Drawing.Size(84, 20);
            this.CobCntFontSize.TabIndex = 19;
            this.CobCntFontSize.SelectionChangeCommitted += new System.EventHandler(this.CobCntFontSize_SelectionChangeCommitted);
            // 
            // cobFontSize
            // 
            this.cobFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobFontSize.FormattingEnabled = true;
            this.cobFontSize.Location = new System.Drawing.Point(87, 23);
            this.cobFontSize.Name = "cobFontSize";
            this.cobFontSize.Size = new System.Drawing.Size(87, 20);
            this.cobFontSize.TabIndex = 18;
            this.cobFontSize.SelectionChangeCommitted += new System.EventHandler(this.cobFontSize_SelectionChangeCommitted);
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(7, 26);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.ShowSuffix = false;
            this.lblFontSize.Size = new System.Drawing.Size(77, 12);
            this.lblFontSize.SuffixColor = System.Drawing.Color.Red;
            this.lblFontSize.SuffixText = "";
            this.lblFontSize.TabIndex = 110;
            this.lblFontSize.Text = "标题字体大小";
            // 
            // lblCntFontSize
            // 
            this.lblCntFontSize.AutoSize = true;
            this.lblCntFontSize.Location = new System.Drawing.Point(6, 51);
            this.lblCntFontSize.Name = "lblCntFontSize";
            this.lblCntFontSize.ShowSuffix = false;
            this.lblCntFontSize.Size = new System.Drawing.Size(17, 12);
            this.lblCntFontSize.SuffixColor = System.Drawing.Color.Red;
            this.lblCntFontSize.SuffixText = "";
            this.lblCntFontSize.TabIndex = 111;
            this.lblCntFontSize.Text = "①";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(378, 439);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(469, 439);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblInfo.Location = new System.Drawing.Point(26, 289);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.ShowSuffix = false;
            this.lblInfo.Size = new System.Drawing.Size(0, 12);
            this.lblInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblInfo.SuffixText = "";
            this.lblInfo.TabIndex = 105;
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.myGroupBox1.Controls.Add(this.txtPaperHigh);
            this.myGroupBox1.Controls.Add(this.lblPHUnit);
            this.myGroupBox1.Controls.Add(this.lblPaperHigh);
            this.myGroupBox1.Controls.Add(this.txtPaperWidth);
            this.myGroupBox1.Controls.Add(this.lblPWUnit);
            this.myGroupBox1.Controls.Add(this.lblPaperWidth);
            this.myGroupBox1.Controls.Add(this.rdoPrintOne);
            this.myGroupBox1.Controls.Add(this.rdoPrintMore);
            this.myGroupBox1.Controls.Add(this.cmbPaperSize);
            this.myGroupBox1.Location = new System.Drawing.Point(12, 232);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(174, 104);
            this.myGroupBox1.TabIndex = 101;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "纸张控制";
            // 
            // txtPaperHigh
            // 
            this.txtPaperHigh.Location = new System.Drawing.Point(40, 73);
            this.txtPaperHigh.Name = "txtPaperHigh";
            this.txtPaperHigh.ShowWaterMark = false;
            this.txtPaperHigh.Size = new System.Drawing.Size(54, 21);
            this.txtPaperHigh.TabIndex = 26;
            this.txtPaperHigh.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPaperHigh.WaterMarkText = "";
            // 
            // lblPHUnit
            // 
            this.lblPHUnit.AutoSize = true;
            this.lblPHUnit.Location = new System.Drawing.Point(100, 76);
            this.lblPHUnit.Name = "lblPHUnit";
            this.lblPHUnit.ShowSuffix = false;
            this.lblPHUnit.Size = new System.Drawing.Size(29, 12);
            this.lblPHUnit.SuffixColor = System.Drawing.Color.Red;
            this.lblPHUnit.SuffixText = "";
            this.lblPHUnit.TabIndex = 25;
            this.lblPHUnit.Text = "毫米";
            // 
            // lblPaperHigh
            // 
            this.lblPaperHigh.AutoSize = true;
            this.lblPaperHigh.Location = new System.Drawing.Point(11, 76);
            this.lblPaperHigh.Name = "lblPaperHigh";
            this.lblPaperHigh.ShowSuffix = false;
            this.lblPaperHigh.Size = new System.Drawing.Size(29, 12);
            this.lblPaperHigh.SuffixColor = System.Drawing.Color.Red;
            this.lblPaperHigh.SuffixText = "";
            this.lblPaperHigh.TabIndex = 24;
            this.lblPaperHigh.Text = "纸高";
            // 
            // txtPaperWidth
            // 
            this.txtPaperWidth.Location = new System.Drawing.Point(40, 48);
            this.txtPaperWidth.Name = "txtPaperWidth";
            this.txtPaperWidth.ShowWaterMark = false;
            this.txtPaperWidth.Size = new System.Drawing.Size(54, 21);
            this.txtPaperWidth.TabIndex = 23;
            this.txtPaperWidth.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPaperWidth.WaterMarkText = "";
            // 
            // lblPWUnit
            // 
            this.lblPWUnit.AutoSize = true;
            this.lblPWUnit.Location = new System.Drawing.Point(100, 52);
            this.lblPWUnit.Name = "lblPWUnit";
            this.lblPWUnit.ShowSuffix = false;
            this.lblPWUnit.Size = new System.Drawing.Size(29, 12);
            this.lblPWUnit.SuffixColor = System.Drawing.Color.Red;
            this.lblPWUnit.SuffixText = "";
            this.lblPWUnit.TabIndex = 22;
            this.lblPWUnit.Text = "毫米";
            // 
            // lblPaperWidth
            // 
            this.lblPaperWidth.AutoSize = true;
            this.lblPaperWidth.Location = new System.Drawing.Point(11, 52);
            this.lblPaperWidth.Name = "lblPaperWidth";
            this.lblPaperWidth.ShowSuffix = false;
            this.lblPaperWidth.Size = new System.Drawing.Size(29, 12);
            this.lblPaperWidth.SuffixColor = System.Drawing.Color.Red;
            this.lblPaperWidth.SuffixText = "";
            this.lblPaperWidth.TabIndex = 21;
            this.lblPaperWidth.Text = "纸宽";
            // 
            // rdoPrintOne
            // 
            this.rdoPrintOne.AutoSize = true;
            this.rdoPrintOne.Location = new System.Drawing.Point(11, 53);
            this.rdoPrintOne.Name = "rdoPrintOne";
            this.rdoPrintOne.Size = new System.Drawing.Size(83, 16);
            this.rdoPrintOne.TabIndex = 20;
            this.rdoPrintOne.TabStop = true;
            this.rdoPrintOne.Text = "1页打印1个";
            this.rdoPrintOne.UseVisualStyleBackColor = true;
            // 
            // rdoPrintMore
            // 
            this.rdoPrintMore.AutoSize = true;
            this.rdoPrintMore.Location = new System.Drawing.Point(11, 75);
            this.rdoPrintMore.Name = "rdoPrintMore";
            this.rdoPrintMore.Size = new System.Drawing.Size(89, 16);
            this.rdoPrintMore.TabIndex = 20;
            this.rdoPrintMore.TabStop = true;
            this.rdoPrintMore.Text = "1页打印多个";
            this.rdoPrintMore.UseVisualStyleBackColor = true;
            // 
            // cmbPaperSize
            // 
            this.cmbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperSize.FormattingEnabled = true;
            this.cmbPaperSize.Items.AddRange(new object[] {
            "A4纸",
            "A5纸",
            "其它纸"});
            this.cmbPaperSize.Location = new System.Drawing.Point(11, 20);
            this.cmbPaperSize.Name = "cmbPaperSize";
            this.cmbPaperSize.Size = new System.Drawing.Size(123, 20);
            this.cmbPaperSize.TabIndex = 19;
            this.cmbPaperSize.SelectedIndexChanged += new System.EventHandler(this.cmbPaperSize_SelectedIndexChanged);
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Controls.Add(this.cmbPrintCopies);
            this.myGroupBox2.Controls.Add(this.chkShowCopyTitle);
            this.myGroupBox2.Controls.Add(this.txtCopyTitle4);
            this.myGroupBox2.Controls.Add(this.myLabel3);
            this.myGroupBox2.Controls.Add(this.txtCopyTitle3);
            this.myGroupBox2.Controls.Add(this.myLabel2);
            this.myGroupBox2.Controls.Add(this.txtCopyTitle2);
            this.myGroupBox2.Controls.Add(this.myLabel1);
            this.myGroupBox2.Controls.Add(this.txtCopyTitle1);
            this.myGroupBox2.Controls.Add(this.lblCntFontSize);
            this.myGroupBox2.Location = new System.Drawing.Point(12, 342);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(532, 81);
            this.myGroupBox2.TabIndex = 100;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "多联控制";
            // 
            // cmbPrintCopies
            // 
            this.cmbPrintCopies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintCopies.FormattingEnabled = true;
            this.cmbPrintCopies.Items.AddRange(new object[] {
            "打印1联",
            "打印2联",
            "打印3联",
            "打印4联"});
            this.cmbPrintCopies.Location = new System.Drawing.Point(9, 20);
            this.cmbPrintCopies.Name = "cmbPrintCopies";
            this.cmbPrintCopies.Size = new System.Drawing.Size(123, 20);
            this.cmbPrintCopies.TabIndex = 19;
            this.cmbPrintCopies.SelectionChangeCommitted += new System.EventHandler(this.CobCntFontSize_SelectionChangeCommitted);
            // 
            // chkShowCopyTitle
            // 
            this.chkShowCopyTitle.AutoSize = true;
            this.chkShowCopyTitle.Location = new System.Drawing.Point(163, 24);
            this.chkShowCopyTitle.Name = "chkShowCopyTitle";
            this.chkShowCopyTitle.Size = new System.Drawing.Size(168, 16);
            this.chkShowCopyTitle.TabIndex = 1;
            this.chkShowCopyTitle.Text = "打印时，不打印联的名称项";
            this.chkShowCopyTitle.UseVisualStyleBackColor = true;
            // 
            // txtCopyTitle4
            // 
            this.txtCopyTitle4.Location = new System.Drawing.Point(366, 48);
            this.txtCopyTitle4.Name = "txtCopyTitle4";
            this.txtCopyTitle4.ShowWaterMark = false;
            this.txtCopyTitle4.Size = new System.Drawing.Size(77, 21);
            this.txtCopyTitle4.TabIndex = 2;
            this.txtCopyTitle4.Text = "第4联";
            this.txtCopyTitle4.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCopyTitle4.WaterMarkText = "";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(345, 51);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(17, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 111;
            this.myLabel3.Text = "④";
            // 
            // txtCopyTitle3
            // 
            this.txtCopyTitle3.Location = new System.Drawing.Point(254, 48);
            this.txtCopyTitle3.Name = "txtCopyTitle3";
            this.txtCopyTitle3.ShowWaterMark = false;
            this.txtCopyTitle3.Size = new System.Drawing.Size(77, 21);
            this.txtCopyTitle3.TabIndex = 2;
            this.txtCopyTitle3.Text = "第3联";
            this.txtCopyTitle3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCopyTitle3.WaterMarkText = "";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(233, 51);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(17, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 111;
            this.myLabel2.Text = "③";
            // 
            // txtCopyTitle2
            // 
            this.txtCopyTitle2.Location = new System.Drawing.Point(141, 48);
            this.txtCopyTitle2.Name = "txtCopyTitle2";
            this.txtCopyTitle2.ShowWaterMark = false;
            this.txtCopyTitle2.Size = new System.Drawing.Size(77, 21);
            this.txtCopyTitle2.TabIndex = 2;
            this.txtCopyTitle2.Text = "第2联";
            this.txtCopyTitle2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCopyTitle2.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(120, 51);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(17, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 111;
            this.myLabel1.Text = "②";
            // 
            // txtCopyTitle1
            // 
            this.txtCopyTitle1.Location = new System.Drawing.Point(27, 48);
            this.txtCopyTitle1.Name = "txtCopyTitle1";
            this.txtCopyTitle1.ShowWaterMark = false;
            this.txtCopyTitle1.Size = new System.Drawing.Size(77, 21);
            this.txtCopyTitle1.TabIndex = 2;
            this.txtCopyTitle1.Text = "第1联";
            this.txtCopyTitle1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCopyTitle1.WaterMarkText = "";
            // 
            // myGroupBox3
            // 
            this.myGroupBox3.Controls.Add(this.txtPrintOffsetB);
            this.myGroupBox3.Controls.Add(this.txtPrintOffsetT);
            this.myGroupBox3.Controls.Add(this.txtPrintOffsetR);
            this.myGroupBox3.Controls.Add(this.txtPrintOffsetL);
            this.myGroupBox3.Controls.Add(this.myLabel7);
            this.myGroupBox3.Controls.Add(this.myLabel6);
            this.myGroupBox3.Controls.Add(this.myLabel5);
            this.myGroupBox3.Controls.Add(this.myLabel4);
            this.myGroupBox3.Location = new System.Drawing.Point(196, 232);
            this.myGroupBox3.Name = "myGroupBox3";
            this.myGroupBox3.Size = new System.Drawing.Size(225, 104);
            this.myGroupBox3.TabIndex = 106;
            this.myGroupBox3.TabStop = false;
            this.myGroupBox3.Text = "页边距(毫米)";
            // 
            // txtPrintOffsetB
            // 
            this.txtPrintOffsetB.Location = new System.Drawing.Point(163, 67);
            this.txtPrintOffsetB.Name = "txtPrintOffsetB";
            this.txtPrintOffsetB.ShowWaterMark = false;
            this.txtPrintOffsetB.Size = new System.Drawing.Size(54, 21);
            this.txtPrintOffsetB.TabIndex = 7;
            this.txtPrintOffsetB.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrintOffsetB.WaterMarkText = "";
            // 
            // txtPrintOffsetT
            // 
            this.txtPrintOffsetT.Location = new System.Drawing.Point(56, 67);
            this.txtPrintOffsetT.Name = "txtPrintOffsetT";
            this.txtPrintOffsetT.ShowWaterMark = false;
            this.txtPrintOffsetT.Size = new System.Drawing.Size(54, 21);
            this.txtPrintOffsetT.TabIndex = 6;
            this.txtPrintOffsetT.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrintOffsetT.WaterMarkText = "";
            // 
            // txtPrintOffsetR
            // 
            this.txtPrintOffsetR.Location = new System.Drawing.Point(163, 28);
            this.txtPrintOffsetR.Name = "txtPrintOffsetR";
            this.txtPrintOffsetR.ShowWaterMark = false;
            this.txtPrintOffsetR.Size = new System.Drawing.Size(54, 21);
            this.txtPrintOffsetR.TabIndex = 5;
            this.txtPrintOffsetR.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrintOffsetR.WaterMarkText = "";
            // 
            // txtPrintOffsetL
            // 
            this.txtPrintOffsetL.Location = new System.Drawing.Point(56, 28);
            this.txtPrintOffsetL.Name = "txtPrintOffsetL";
            this.txtPrintOffsetL.ShowWaterMark = false;
            this.txtPrintOffsetL.Size = new System.Drawing.Size(54, 21);
            this.txtPrintOffsetL.TabIndex = 4;
            this.txtPrintOffsetL.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrintOffsetL.WaterMarkText = "";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(118, 71);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(41, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 3;
            this.myLabel7.Text = "下(&B):";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(11, 71);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(41, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 2;
            this.myLabel6.Text = "上(&T):";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(118, 32);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(41, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 1;
            this.myLabel5.Text = "右(&R):";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(11, 32);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(41, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 0;
            this.myLabel4.Text = "左(&L):";
            // 
            // robTransverse
            // 
            this.robTransverse.AutoSize = true;
            this.robTransverse.Location = new System.Drawing.Point(12, 30);
            this.robTransverse.Name = "robTransverse";
            this.robTransverse.Size = new System.Drawing.Size(47, 16);
            this.robTransverse.TabIndex = 5;
            this.robTransverse.Text = "横向";
            this.robTransverse.UseVisualStyleBackColor = true;
            // 
            // robLongitudinal
            // 
            this.robLongitudinal.AutoSize = true;
            this.robLongitudinal.Checked = true;
            this.robLongitudinal.Location = new System.Drawing.Point(13, 69);
            this.robLongitudinal.Name = "robLongitudinal";
            this.robLongitudinal.Size = new System.Drawing.Size(47, 16);
            this.robLongitudinal.TabIndex = 6;
            this.robLongitudinal.TabStop = true;
            this.robLongitudinal.Text = "纵向";
            this.robLongitudinal.UseVisualStyleBackColor = true;
            // 
            // myGroupBox4
            // 
            this.myGroupBox4.Controls.Add(this.robLongitudinal);
            this.myGroupBox4.Controls.Add(this.robTransverse);
            this.myGroupBox4.Location = new System.Drawing.Point(433, 232);
            this.myGroupBox4.Name = "myGroupBox4";
            this.myGroupBox4.Size = new System.Drawing.Size(111, 104);
            this.myGroupBox4.TabIndex = 107;
            this.myGroupBox4.TabStop = false;
            this.myGroupBox4.Text = "方向";
            // 
            // DeleverBillSetCntForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 474);
            this.Controls.Add(this.myGroupBox4);
            this.Controls.Add(this.myGroupBox3);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbFont);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.myGroupBox2);
            this.Controls.Add(this.gbTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleverBillSetCntForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印内容设置";
            this.Load += new System.EventHandler(this.DeleverBillSetCntForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeleverBillSetCntForm_FormClosing);
            this.gbTitle.ResumeLayout(false);
            this.gbTitle.PerformLayout();
            this.gbFont.ResumeLayout(false);
            this.gbFont.PerformLayout();
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            this.myGroupBox3.ResumeLayout(false);
            this.myGroupBox3.PerformLayout();
            this.myGroupBox4.ResumeLayout(false);
            this.myGroupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyGroupBox gbTitle;
        private NetShop.Controls.MyGroupBox gbFont;
        private NetShop.Controls.MyButton btnOK;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyCheckBox chkShowPage;
        private NetShop.Controls.MyTextBox txtTitle;
        private NetShop.Controls.MyCheckBox chkTitle;
        private NetShop.Controls.MyTextBox txtCntFontSizePreview;
        private NetShop.Controls.MyTextBox txtFontSizePreview;
        private NetShop.Controls.MyComboBox CobCntFontSize;
        private NetShop.Controls.MyComboBox cobFontSize;
        private NetShop.Controls.MyLabel lblCntFontSize;
        private NetShop.Controls.MyLabel lblFontSize;
        private NetShop.Controls.MyLabel lblInfo;
        private NetShop.Controls.MyCheckBox chkShowMemo;
        private NetShop.Controls.MyTextBox txtMemo;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyComboBox cmbPaperSize;
        private NetShop.Controls.MyRadioButton rdoPrintOne;
        private NetShop.Controls.MyRadioButton rdoPrintMore;
        private NetShop.Controls.MyGroupBox myGroupBox2;
        private NetShop.Controls.MyComboBox cmbPrintCopies;
        private NetShop.Controls.MyCheckBox chkShowCopyTitle;
        private NetShop.Controls.MyTextBox txtCopyTitle4;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyTextBox txtCopyTitle3;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyTextBox txtCopyTitle2;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtCopyTitle1;
        private NetShop.Controls.MyTextBox txtPaperWidth;
        private NetShop.Controls.MyLabel lblPWUnit;
        private NetShop.Controls.MyLabel lblPaperWidth;
        private NetShop.Controls.MyTextBox txtPaperHigh;
        private NetShop.Controls.MyLabel lblPHUnit;
        private NetShop.Controls.MyLabel lblPaperHigh;
        private NetShop.Controls.MyGroupBox myGroupBox3;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyTextBox txtPrintOffsetB;
        private NetShop.Controls.MyTextBox txtPrintOffsetT;
        private NetShop.Controls.MyTextBox txtPrintOffsetR;
        private NetShop.Controls.MyTextBox txtPrintOffsetL;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyRadioButton robTransverse;
        private NetShop.Controls.MyRadioButton robLongitudinal;
        private NetShop.Controls.MyGroupBox myGroupBox4;
    }
}
