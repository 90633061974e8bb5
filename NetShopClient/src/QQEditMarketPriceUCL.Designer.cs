namespace NetShop.Client
{
    partial class QQEditMarketPriceUCL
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.chkYuan = new NetShop.Controls.MyCheckBox();
            this.chkJiao = new NetShop.Controls.MyCheckBox();
            this.cbxSign = new NetShop.Controls.MyComboBox();
            this.txtNewPrice = new NetShop.Controls.MyTextBox();
            this.txtOperand = new NetShop.Controls.MyTextBox();
            this.rdoExpressions = new NetShop.Controls.MyRadioButton();
            this.rdoNewPrice = new NetShop.Controls.MyRadioButton();
            this.SuspendLayout();
            // 
            // chkYuan
            // 
            this.chkYuan.AutoSize = true;
            this.chkYuan.Enabled = false;
            this.chkYuan.Location = new System.Drawing.Point(226, 91);
            this.chkYuan.Name = "chkYuan";
            this.chkYuan.Size = new System.Drawing.Size(96, 16);
            this.chkYuan.TabIndex = 11;
            this.chkYuan.Text = "四舍五入到元";
            this.chkYuan.UseVisualStyleBackColor = true;
            this.chkYuan.CheckedChanged += new System.EventHandler(this.chkYuan_CheckedChanged);
            // 
            // chkJiao
            // 
            this.chkJiao.AutoSize = true;
            this.chkJiao.Enabled = false;
            this.chkJiao.Location = new System.Drawing.Point(115, 91);
            this.chkJiao.Name = "chkJiao";
            this.chkJiao.Size = new System.Drawing.Size(96, 16);
            this.chkJiao.TabIndex = 12;
            this.chkJiao.Text = "四舍五入到角";
            this.chkJiao.UseVisualStyleBackColor = true;
            this.chkJiao.CheckedChanged += new System.EventHandler(this.chkJiao_CheckedChanged);
            // 
            // cbxSign
            // 
            this.cbxSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSign.Enabled = false;
            this.cbxSign.FormattingEnabled = true;
            this.cbxSign.Items.AddRange(new object[] {
            "+",
            "-",
            "*",
            "/"});
            this.cbxSign.Location = new System.Drawing.Point(115, 54);
            this.cbxSign.Name = "cbxSign";
            this.cbxSign.Size = new System.Drawing.Size(38, 20);
            this.cbxSign.TabIndex = 10;
            // 
            // txtNewPrice
            // 
            this.txtNewPrice.Location = new System.Drawing.Point(115, 21);
            this.txtNewPrice.Name = "txtNewPrice";
            this.txtNewPrice.ShowWaterMark = false;
            this.txtNewPrice.Size = new System.Drawing.Size(115, 21);
            this.txtNewPrice.TabIndex = 9;
            this.txtNewPrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNewPrice.WaterMarkText = "";
            // 
            // txtOperand
            // 
            this.txtOperand.Enabled = false;
            this.txtOperand.Location = new System.Drawing.Point(159, 54);
            this.txtOperand.Name = "txtOperand";
            this.txtOperand.ShowWaterMark = false;
            this.txtOperand.Size = new System.Drawing.Size(71, 21);
            this.txtOperand.TabIndex = 8;
            this.txtOperand.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOperand.WaterMarkText = "";
            // 
            // rdoExpressions
            // 
            this.rdoExpressions.AutoSize = true;
            this.rdoExpressions.Location = new System.Drawing.Point(19, 55);
            this.rdoExpressions.Name = "rdoExpressions";
            this.rdoExpressions.Size = new System.Drawing.Size(83, 16);
            this.rdoExpressions.TabIndex = 7;
            this.rdoExpressions.Text = "使用公式：";
            this.rdoExpressions.UseVisualStyleBackColor = true;
            this.rdoExpressions.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            this.rdoExpressions.EnabledChanged += new System.EventHandler(this.rdobtn_EnabledChanged);
            // 
            // rdoNewPrice
            // 
            this.rdoNewPrice.AutoSize = true;
            this.rdoNewPrice.Checked = true;
            this.rdoNewPrice.Location = new System.Drawing.Point(19, 22);
            this.rdoNewPrice.Name = "rdoNewPrice";
            this.rdoNewPrice.Size = new System.Drawing.Size(71, 16);
            this.rdoNewPrice.TabIndex = 6;
            this.rdoNewPrice.TabStop = true;
            this.rdoNewPrice.Text = "新价格：";
            this.rdoNewPrice.UseVisualStyleBackColor = true;
            this.rdoNewPrice.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            this.rdoNewPrice.EnabledChanged += new System.EventHandler(this.rdobtn_EnabledChanged);
            // 
            // QQEditMarketPriceUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkYuan);
            this.Controls.Add(this.chkJiao);
            this.Controls.Add(this.cbxSign);
            this.Controls.Add(this.txtNewPrice);
            this.Controls.Add(this.txtOperand);
            this.Controls.Add(this.rdoExpressions);
            this.Controls.Add(this.rdoNewPrice);
            this.Name = "QQEditMarketPriceUCL";
            this.Size = new System.Drawing.Size(485, 147);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyCheckBox chkYuan;
        private NetShop.Controls.MyCheckBox chkJiao;
        private NetShop.Controls.MyComboBox cbxSign;
        private NetShop.Controls.MyTextBox txtNewPrice;
        private NetShop.Controls.MyTextBox txtOperand;
        private NetShop.Controls.MyRadioButton rdoExpressions;
        private NetShop.Controls.MyRadioButton rdoNewPrice;
    }
}
