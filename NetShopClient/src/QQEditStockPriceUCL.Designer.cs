namespace NetShop.Client
{
    partial class QQEditStockPriceUCL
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
            this.chkYuan.Location = new System.Drawing.Point(225, 90);
            this.chkYuan.Name = "chkYuan";
            this.chkYuan.Size = new System.Drawing.Size(96, 16);
            this.chkYuan.TabIndex = 18;
            this.chkYuan.Text = "四舍五入到元";
            this.chkYuan.UseVisualStyleBackColor = true;
            this.chkYuan.CheckedChanged += new System.EventHandler(this.chkYuan_CheckedChanged);
            // 
            // chkJiao
            // 
            this.chkJiao.AutoSize = true;
            this.chkJiao.Enabled = false;
            this.chkJiao.Location = new System.Drawing.Point(114, 90);
            this.chkJiao.Name = "chkJiao";
            this.chkJiao.Size = new System.Drawing.Size(96, 16);
            this.chkJiao.TabIndex = 19;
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
            this.cbxSign.Location = new System.Drawing.Point(114, 53);
            this.cbxSign.Name = "cbxSign";
            this.cbxSign.Size = new System.Drawing.Size(38, 20);
            this.cbxSign.TabIndex = 17;
            // 
            // txtNewPrice
            // 
            this.txtNewPrice.Location = new System.Drawing.Point(114, 20);
            this.txtNewPrice.Name = "txtNewPrice";
            this.txtNewPrice.ShowWaterMark = false;
            this.txtNewPrice.Size = new System.Drawing.Size(115, 21);
            this.txtNewPrice.TabIndex = 16;
            this.txtNewPrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNewPrice.WaterMarkText = "";
            // 
            // txtOperand
            // 
            this.txtOperand.Enabled = false;
            this.txtOperand.Location = new System.Drawing.Point(158, 53);
            this.txtOperand.Name = "txtOperand";
            this.txtOperand.ShowWaterMark = false;
            this.txtOperand.Size = new System.Drawing.Size(71, 21);
            this.txtOperand.TabIndex = 15;
            this.txtOperand.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOperand.WaterMarkText = "";
            // 
            // rdoExpressions
            // 
            this.rdoExpressions.AutoSize = true;
            this.rdoExpressions.Location = new System.Drawing.Point(18, 54);
            this.rdoExpressions.Name = "rdoExpressions";
            this.rdoExpressions.Size = new System.Drawing.Size(83, 16);
            this.rdoExpressions.TabIndex = 14;
            this.rdoExpressions.Text = "使用公式：";
            this.rdoExpressions.UseVisualStyleBackColor = true;
            this.rdoExpressions.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            this.rdoExpressions.EnabledChanged += new System.EventHandler(this.rdobtn_EnabledChanged);
            // 
            // rdoNewPrice
            // 
            this.rdoNewPrice.AutoSize = true;
            this.rdoNewPrice.Checked = true;
            this.rdoNewPrice.Location = new System.Drawing.Point(18, 21);
            this.rdoNewPrice.Name = "rdoNewPrice";
            this.rdoNewPrice.Size = new System.Drawing.Size(71, 16);
            this.rdoNewPrice.TabIndex = 13;
            this.rdoNewPrice.TabStop = true;
            this.rdoNewPrice.Text = "新价格：";
            this.rdoNewPrice.UseVisualStyleBackColor = true;
            this.rdoNewPrice.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            this.rdoNewPrice.EnabledChanged += new System.EventHandler(this.rdobtn_EnabledChanged);
            // 
            // QQEditStockPriceUCL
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
            this.Name = "QQEditStockPriceUCL";
            this.Size = new System.Drawing.Size(420, 148);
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
