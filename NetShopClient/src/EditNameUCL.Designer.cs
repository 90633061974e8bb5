namespace NetShop.Client
{
    partial class EditNameUCL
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblSuffix = new NetShop.Controls.MyLabel();
            this.lblPrefix = new NetShop.Controls.MyLabel();
            this.rdoAdd = new NetShop.Controls.MyRadioButton();
            this.rdoFindAndReplace = new NetShop.Controls.MyRadioButton();
            this.rdoReplaceAll = new NetShop.Controls.MyRadioButton();
            this.lblFind = new NetShop.Controls.MyLabel();
            this.lblReplace = new NetShop.Controls.MyLabel();
            this.txtFind = new NetShop.Controls.MyTextBox();
            this.txtReplace = new NetShop.Controls.MyTextBox();
            this.txtReplaceAll = new NetShop.Controls.MyTextBox();
            this.txtSuffix = new NetShop.Controls.MyTextBox();
            this.txtPrefix = new NetShop.Controls.MyTextBox();
            this.rdoDelunChinese = new NetShop.Controls.MyRadioButton();
            this.rdoDelNum = new NetShop.Controls.MyRadioButton();
            this.rdoDelLetter = new NetShop.Controls.MyRadioButton();
            this.lblunChinese = new NetShop.Controls.MyLabel();
            this.lblNum = new NetShop.Controls.MyLabel();
            this.lblLetter = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Location = new System.Drawing.Point(353, 17);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.ShowSuffix = false;
            this.lblSuffix.Size = new System.Drawing.Size(41, 12);
            this.lblSuffix.SuffixColor = System.Drawing.Color.Red;
            this.lblSuffix.SuffixText = "";
            this.lblSuffix.TabIndex = 18;
            this.lblSuffix.Text = "后缀：";
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Location = new System.Drawing.Point(138, 17);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.ShowSuffix = false;
            this.lblPrefix.Size = new System.Drawing.Size(41, 12);
            this.lblPrefix.SuffixColor = System.Drawing.Color.Red;
            this.lblPrefix.SuffixText = "";
            this.lblPrefix.TabIndex = 17;
            this.lblPrefix.Text = "前缀：";
            // 
            // rdoAdd
            // 
            this.rdoAdd.AutoSize = true;
            this.rdoAdd.Checked = true;
            this.rdoAdd.Location = new System.Drawing.Point(18, 15);
            this.rdoAdd.Name = "rdoAdd";
            this.rdoAdd.Size = new System.Drawing.Size(47, 16);
            this.rdoAdd.TabIndex = 7;
            this.rdoAdd.TabStop = true;
            this.rdoAdd.Text = "增加";
            this.rdoAdd.UseVisualStyleBackColor = true;
            this.rdoAdd.CheckedChanged += new System.EventHandler(this.rdoBtn_CheckedChanged);
            this.rdoAdd.EnabledChanged += new System.EventHandler(this.rdoBtn_EnabledChanged);
            // 
            // rdoFindAndReplace
            // 
            this.rdoFindAndReplace.AutoSize = true;
            this.rdoFindAndReplace.Location = new System.Drawing.Point(18, 45);
            this.rdoFindAndReplace.Name = "rdoFindAndReplace";
            this.rdoFindAndReplace.Size = new System.Drawing.Size(83, 16);
            this.rdoFindAndReplace.TabIndex = 9;
            this.rdoFindAndReplace.TabStop = true;
            this.rdoFindAndReplace.Text = "查找并替换";
            this.rdoFindAndReplace.UseVisualStyleBackColor = true;
            this.rdoFindAndReplace.CheckedChanged += new System.EventHandler(this.rdoBtn_CheckedChanged);
            this.rdoFindAndReplace.EnabledChanged += new System.EventHandler(this.rdoBtn_EnabledChanged);
            // 
            // rdoReplaceAll
            // 
            this.rdoReplaceAll.AutoSize = true;
            this.rdoReplaceAll.Location = new System.Drawing.Point(18, 75);
            this.rdoReplaceAll.Name = "rdoReplaceAll";
            this.rdoReplaceAll.Size = new System.Drawing.Size(83, 16);
            this.rdoReplaceAll.TabIndex = 8;
            this.rdoReplaceAll.TabStop = true;
            this.rdoReplaceAll.Text = "全部更换为";
            this.rdoReplaceAll.UseVisualStyleBackColor = true;
            this.rdoReplaceAll.CheckedChanged += new System.EventHandler(this.rdoBtn_CheckedChanged);
            this.rdoReplaceAll.EnabledChanged += new System.EventHandler(this.rdoBtn_EnabledChanged);
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Enabled = false;
            this.lblFind.Location = new System.Drawing.Point(138, 47);
            this.lblFind.Name = "lblFind";
            this.lblFind.ShowSuffix = false;
            this.lblFind.Size = new System.Drawing.Size(41, 12);
            this.lblFind.SuffixColor = System.Drawing.Color.Red;
            this.lblFind.SuffixText = "";
            this.lblFind.TabIndex = 15;
            this.lblFind.Text = "查找：";
            // 
            // lblReplace
            // 
            this.lblReplace.AutoSize = true;
            this.lblReplace.Enabled = false;
            this.lblReplace.Location = new System.Drawing.Point(341, 47);
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.ShowSuffix = false;
            this.lblReplace.Size = new System.Drawing.Size(53, 12);
            this.lblReplace.SuffixColor = System.Drawing.Color.Red;
            this.lblReplace.SuffixText = "";
            this.lblReplace.TabIndex = 16;
            this.lblReplace.Text = "替换为：";
            // 
            // txtFind
            // 
            this.txtFind.Enabled = false;
            this.txtFind.Location = new System.Drawing.Point(185, 42);
            this.txtFind.Name = "txtFind";
            this.txtFind.ShowWaterMark = false;
            this.txtFind.Size = new System.Drawing.Size(127, 21);
            this.txtFind.TabIndex = 10;
            this.txtFind.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtFind.WaterMarkText = "";
            // 
            // txtReplace
            // 
            this.txtReplace.Enabled = false;
            this.txtReplace.Location = new System.Drawing.Point(400, 42);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.ShowWaterMark = false;
            this.txtReplace.Size = new System.Drawing.Size(127, 21);
            this.txtReplace.TabIndex = 11;
            this.txtReplace.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtReplace.WaterMarkText = "";
            // 
            // txtReplaceAll
            // 
            this.txtReplaceAll.Enabled = false;
            this.txtReplaceAll.Location = new System.Drawing.Point(113, 72);
            this.txtReplaceAll.Name = "txtReplaceAll";
            this.txtReplaceAll.ShowWaterMark = false;
            this.txtReplaceAll.Size = new System.Drawing.Size(414, 21);
            this.txtReplaceAll.TabIndex = 12;
            this.txtReplaceAll.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtReplaceAll.WaterMarkText = "";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(400, 12);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.ShowWaterMark = false;
            this.txtSuffix.Size = new System.Drawing.Size(127, 21);
            this.txtSuffix.TabIndex = 13;
            this.txtSuffix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSuffix.WaterMarkText = "";
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(185, 12);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.ShowWaterMark = false;
            this.txtPrefix.Size = new System.Drawing.Size(127, 21);
            this.txtPrefix.TabIndex = 14;
            this.txtPrefix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrefix.WaterMarkText = "";
            // 
            // rdoDelunChinese
            // 
            this.rdoDelunChinese.AutoSize = true;
            this.rdoDelunChinese.Location = new System.Drawing.Point(18, 105);
            this.rdoDelunChinese.Name = "rdoDelunChinese";
            this.rdoDelunChinese.Size = new System.Drawing.Size(83, 16);
            this.rdoDelunChinese.TabIndex = 19;
            this.rdoDelunChinese.TabStop = true;
            this.rdoDelunChinese.Text = "去除非文字";
            this.rdoDelunChinese.UseVisualStyleBackColor = true;
            this.rdoDelunChinese.CheckedChanged += new System.EventHandler(this.rdoBtn_CheckedChanged);
            this.rdoDelunChinese.EnabledChanged += new System.EventHandler(this.rdoBtn_EnabledChanged);
            // 
            // rdoDelNum
            // 
            this.rdoDelNum.AutoSize = true;
            this.rdoDelNum.Location = new System.Drawing.Point(18, 135);
            this.rdoDelNum.Name = "rdoDelNum";
            this.rdoDelNum.Size = new System.Drawing.Size(71, 16);
            this.rdoDelNum.TabIndex = 20;
            this.rdoDelNum.TabStop = true;
            this.rdoDelNum.Text = "去除数字";
            this.rdoDelNum.UseVisualStyleBackColor = true;
            this.rdoDelNum.CheckedChanged += new System.EventHandler(this.rdoBtn_CheckedChanged);
            this.rdoDelNum.EnabledChanged += new System.EventHandler(this.rdoBtn_EnabledChanged);
            // 
            // rdoDelLetter
            // 
            this.rdoDelLetter.AutoSize = true;
            this.rdoDelLetter.Location = new System.Drawing.Point(18, 165);
            this.rdoDelLetter.Name = "rdoDelLetter";
            this.rdoDelLetter.Size = new System.Drawing.Size(71, 16);
            this.rdoDelLetter.TabIndex = 21;
            this.rdoDelLetter.TabStop = true;
            this.rdoDelLetter.Text = "去除字母";
            this.rdoDelLetter.UseVisualStyleBackColor = true;
            this.rdoDelLetter.CheckedChanged += new System.EventHandler(this.rdoBtn_CheckedChanged);
            this.rdoDelLetter.EnabledChanged += new System.EventHandler(this.rdoBtn_EnabledChanged);
            // 
            // lblunChinese
            // 
            this.lblunChinese.AutoSize = true;
            this.lblunChinese.Location = new System.Drawing.Point(110, 107);
            this.lblunChinese.Name = "lblunChinese";
            this.lblunChinese.ShowSuffix = false;
            this.lblunChinese.Size = new System.Drawing.Size(221, 12);
            this.lblunChinese.SuffixColor = System.Drawing.Color.Red;
            this.lblunChinese.SuffixText = "";
            this.lblunChinese.TabIndex = 22;
            this.lblunChinese.Text = "去除商品名称中的其它字符（汉字除外）";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Location = new System.Drawing.Point(110, 137);
            this.lblNum.Name = "lblNum";
            this.lblNum.ShowSuffix = false;
            this.lblNum.Size = new System.Drawing.Size(125, 12);
            this.lblNum.SuffixColor = System.Drawing.Color.Red;
            this.lblNum.SuffixText = "";
            this.lblNum.TabIndex = 23;
            this.lblNum.Text = "去除商品名称中的数字";
            // 
            // lblLetter
            // 
            this.lblLetter.AutoSize = true;
            this.lblLetter.Location = new System.Drawing.Point(110, 167);
            this.lblLetter.Name = "lblLetter";
            this.lblLetter.ShowSuffix = false;
            this.lblLetter.Size = new System.Drawing.Size(125, 12);
            this.lblLetter.SuffixColor = System.Drawing.Color.Red;
            this.lblLetter.SuffixText = "";
            this.lblLetter.TabIndex = 24;
            this.lblLetter.Text = "去除商品名称中的字母";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.ForeColor = System.Drawing.Color.Blue;
            this.myLabel4.Location = new System.Drawing.Point(345, 107);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(89, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 25;
            this.myLabel4.Text = "（标准版可用）";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.ForeColor = System.Drawing.Color.Blue;
            this.myLabel5.Location = new System.Drawing.Point(345, 137);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(89, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 26;
            this.myLabel5.Text = "（标准版可用）";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.ForeColor = System.Drawing.Color.Blue;
            this.myLabel6.Location = new System.Drawing.Point(345, 167);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(89, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 27;
            this.myLabel6.Text = "（标准版可用）";
            // 
            // EditNameUCL
            // 
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.lblLetter);
            this.Controls.Add(this.lblNum);
            this.Controls.Add(this.lblunChinese);
            this.Controls.Add(this.rdoDelLetter);
            this.Controls.Add(this.rdoDelNum);
            this.Controls.Add(this.rdoDelunChinese);
            this.Controls.Add(this.lblSuffix);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.rdoAdd);
            this.Controls.Add(this.rdoFindAndReplace);
            this.Controls.Add(this.rdoReplaceAll);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.lblReplace);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.txtReplace);
            this.Controls.Add(this.txtReplaceAll);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.txtPrefix);
            this.Name = "EditNameUCL";
            this.Size = new System.Drawing.Size(571, 214);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel lblSuffix;
        private NetShop.Controls.MyLabel lblPrefix;
        private NetShop.Controls.MyRadioButton rdoAdd;
        private NetShop.Controls.MyRadioButton rdoFindAndReplace;
        private NetShop.Controls.MyRadioButton rdoReplaceAll;
        private NetShop.Controls.MyLabel lblFind;
        private NetShop.Controls.MyLabel lblReplace;
        private NetShop.Controls.MyTextBox txtFind;
        private NetShop.Controls.MyTextBox txtReplace;
        private NetShop.Controls.MyTextBox txtReplaceAll;
        private NetShop.Controls.MyTextBox txtSuffix;
        private NetShop.Controls.MyTextBox txtPrefix;
        private NetShop.Controls.MyRadioButton rdoDelunChinese;
        private NetShop.Controls.MyRadioButton rdoDelNum;
        private NetShop.Controls.MyRadioButton rdoDelLetter;
        private NetShop.Controls.MyLabel lblunChinese;
        private NetShop.Controls.MyLabel lblNum;
        private NetShop.Controls.MyLabel lblLetter;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel6;
    }
}
