namespace NetShop.Client
{
    partial class EditShipEMS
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

        /// 设计器支持所需的方法 - 不要修改

        /// 使用代码编辑器修改此方法的内容。

        /// </summary>
        private void InitializeComponent()
        {
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.txtOpeRand = new NetShop.Controls.MyTextBox();
            this.cbxSign = new NetShop.Controls.MyComboBox();
            this.rdoExpression = new NetShop.Controls.MyRadioButton();
            this.txtNewPrice = new NetShop.Controls.MyTextBox();
            this.rdoNewPrice = new NetShop.Controls.MyRadioButton();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.txtOpeRand);
            this.myPanel1.Controls.Add(this.cbxSign);
            this.myPanel1.Controls.Add(this.rdoExpression);
            this.myPanel1.Controls.Add(this.txtNewPrice);
            this.myPanel1.Controls.Add(this.rdoNewPrice);
            this.myPanel1.Location = new System.Drawing.Point(3, 3);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(568, 144);
            this.myPanel1.TabIndex = 0;
            // 
            // txtOpeRand
            // 
            this.txtOpeRand.Enabled = false;
            this.txtOpeRand.Location = new System.Drawing.Point(140, 54);
            this.txtOpeRand.Name = "txtOpeRand";
            this.txtOpeRand.ShowWaterMark = false;
            this.txtOpeRand.Size = new System.Drawing.Size(55, 21);
            this.txtOpeRand.TabIndex = 4;
            this.txtOpeRand.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOpeRand.WaterMarkText = "";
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
            this.cbxSign.Location = new System.Drawing.Point(95, 54);
            this.cbxSign.Name = "cbxSign";
            this.cbxSign.Size = new System.Drawing.Size(39, 20);
            this.cbxSign.TabIndex = 3;
            // 
            // rdoExpression
            // 
            this.rdoExpression.AutoSize = true;
            this.rdoExpression.Location = new System.Drawing.Point(18, 55);
            this.rdoExpression.Name = "rdoExpression";
            this.rdoExpression.Size = new System.Drawing.Size(71, 16);
            this.rdoExpression.TabIndex = 2;
            this.rdoExpression.Text = "使用公式";
            this.rdoExpression.UseVisualStyleBackColor = true;
            this.rdoExpression.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            this.rdoExpression.EnabledChanged += new System.EventHandler(this.rdobtn_EnabledChanged);
            // 
            // txtNewPrice
            // 
            this.txtNewPrice.Location = new System.Drawing.Point(95, 14);
            this.txtNewPrice.Name = "txtNewPrice";
            this.txtNewPrice.ShowWaterMark = false;
            this.txtNewPrice.Size = new System.Drawing.Size(100, 21);
            this.txtNewPrice.TabIndex = 1;
            this.txtNewPrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNewPrice.WaterMarkText = "";
            // 
            // rdoNewPrice
            // 
            this.rdoNewPrice.AutoSize = true;
            this.rdoNewPrice.Checked = true;
            this.rdoNewPrice.Location = new System.Drawing.Point(18, 15);
            this.rdoNewPrice.Name = "rdoNewPrice";
            this.rdoNewPrice.Size = new System.Drawing.Size(71, 16);
            this.rdoNewPrice.TabIndex = 0;
            this.rdoNewPrice.TabStop = true;
            this.rdoNewPrice.Text = "新的价格";
            this.rdoNewPrice.UseVisualStyleBackColor = true;
            this.rdoNewPrice.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            this.rdoNewPrice.EnabledChanged += new System.EventHandler(this.rdobtn_EnabledChanged);
            // 
            // EditShipEMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myPanel1);
            this.Name = "EditShipEMS";
            this.Size = new System.Drawing.Size(571, 150);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyRadioButton rdoNewPrice;
        private NetShop.Controls.MyRadioButton rdoExpression;
        private NetShop.Controls.MyTextBox txtNewPrice;
        private NetShop.Controls.MyComboBox cbxSign;
        private NetShop.Controls.MyTextBox txtOpeRand;
    }
}
