namespace NetShop.Client
{
    partial class AmazonEditContentUCL
    {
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
            this.SuspendLayout();
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Location = new System.Drawing.Point(357, 29);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.ShowSuffix = false;
            this.lblSuffix.Size = new System.Drawing.Size(41, 12);
            this.lblSuffix.SuffixColor = System.Drawing.Color.Red;
            this.lblSuffix.SuffixText = "";
            this.lblSuffix.TabIndex = 30;
            this.lblSuffix.Text = "后缀：";
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Location = new System.Drawing.Point(142, 29);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.ShowSuffix = false;
            this.lblPrefix.Size = new System.Drawing.Size(41, 12);
            this.lblPrefix.SuffixColor = System.Drawing.Color.Red;
            this.lblPrefix.SuffixText = "";
            this.lblPrefix.TabIndex = 29;
            this.lblPrefix.Text = "前缀：";
            // 
            // rdoAdd
            // 
            this.rdoAdd.AutoSize = true;
            this.rdoAdd.Checked = true;
            this.rdoAdd.Location = new System.Drawing.Point(22, 23);
            this.rdoAdd.Name = "rdoAdd";
            this.rdoAdd.Size = new System.Drawing.Size(47, 16);
            this.rdoAdd.TabIndex = 19;
            this.rdoAdd.TabStop = true;
            this.rdoAdd.Text = "增加";
            this.rdoAdd.UseVisualStyleBackColor = true;
            // 
            // rdoFindAndReplace
            // 
            this.rdoFindAndReplace.AutoSize = true;
            this.rdoFindAndReplace.Location = new System.Drawing.Point(22, 58);
            this.rdoFindAndReplace.Name = "rdoFindAndReplace";
            this.rdoFindAndReplace.Size = new System.Drawing.Size(83, 16);
            this.rdoFindAndReplace.TabIndex = 21;
            this.rdoFindAndReplace.TabStop = true;
            this.rdoFindAndReplace.Text = "查找并替换";
            this.rdoFindAndReplace.UseVisualStyleBackColor = true;
            // 
            // rdoReplaceAll
            // 
            this.rdoReplaceAll.AutoSize = true;
            this.rdoReplaceAll.Location = new System.Drawing.Point(22, 93);
            this.rdoReplaceAll.Name = "rdoReplaceAll";
            this.rdoReplaceAll.Size = new System.Drawing.Size(83, 16);
            this.rdoReplaceAll.TabIndex = 20;
            this.rdoReplaceAll.TabStop = true;
            this.rdoReplaceAll.Text = "全部更换为";
            this.rdoReplaceAll.UseVisualStyleBackColor = true;
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Enabled = false;
            this.lblFind.Location = new System.Drawing.Point(142, 60);
            this.lblFind.Name = "lblFind";
            this.lblFind.ShowSuffix = false;
            this.lblFind.Size = new System.Drawing.Size(41, 12);
            this.lblFind.SuffixColor = System.Drawing.Color.Red;
            this.lblFind.SuffixText = "";
            this.lblFind.TabIndex = 27;
            this.lblFind.Text = "查找：";
            // 
            // lblReplace
            // 
            this.lblReplace.AutoSize = true;
            this.lblReplace.Enabled = false;
            this.lblReplace.Location = new System.Drawing.Point(345, 61);
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.ShowSuffix = false;
            this.lblReplace.Size = new System.Drawing.Size(53, 12);
            this.lblReplace.SuffixColor = System.Drawing.Color.Red;
            this.lblReplace.SuffixText = "";
            this.lblReplace.TabIndex = 28;
            this.lblReplace.Text = "替换为：";
            // 
            // txtFind
            // 
            this.txtFind.Enabled = false;
            this.txtFind.Location = new System.Drawing.Point(189, 58);
            this.txtFind.Name = "txtFind";
            this.txtFind.ShowWaterMark = false;
            this.txtFind.Size = new System.Drawing.Size(127, 21);
            this.txtFind.TabIndex = 22;
            this.txtFind.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtFind.WaterMarkText = "";
            // 
            // txtReplace
            // 
            this.txtReplace.Enabled = false;
            this.txtReplace.Location = new System.Drawing.Point(404, 58);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.ShowWaterMark = false;
            this.txtReplace.Size = new System.Drawing.Size(127, 21);
            this.txtReplace.TabIndex = 23;
            this.txtReplace.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtReplace.WaterMarkText = "";
            // 
            // txtReplaceAll
            // 
            this.txtReplaceAll.Enabled = false;
            this.txtReplaceAll.Location = new System.Drawing.Point(117, 92);
            this.txtReplaceAll.Multiline = true;
            this.txtReplaceAll.Name = "txtReplaceAll";
            this.txtReplaceAll.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtReplaceAll.ShowWaterMark = false;
            this.txtReplaceAll.Size = new System.Drawing.Size(414, 83);
            this.txtReplaceAll.TabIndex = 24;
            this.txtReplaceAll.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtReplaceAll.WaterMarkText = "";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(404, 21);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.ShowWaterMark = false;
            this.txtSuffix.Size = new System.Drawing.Size(127, 21);
            this.txtSuffix.TabIndex = 25;
            this.txtSuffix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSuffix.WaterMarkText = "";
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(189, 21);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.ShowWaterMark = false;
            this.txtPrefix.Size = new System.Drawing.Size(127, 21);
            this.txtPrefix.TabIndex = 26;
            this.txtPrefix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrefix.WaterMarkText = "";
            // 
            // AmazonEditContentUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
            this.Name = "AmazonEditContentUCL";
            this.Size = new System.Drawing.Size(611, 178);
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


    }
}
