namespace NetShop.Client
{
    partial class AmazonEditShippingMethodUCL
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

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cmbShippingMethod = new NetShop.Controls.MyComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "配送方式";
            // 
            // cmbShippingMethod
            // 
            this.cmbShippingMethod.FormattingEnabled = true;
            this.cmbShippingMethod.Location = new System.Drawing.Point(77, 12);
            this.cmbShippingMethod.Name = "cmbShippingMethod";
            this.cmbShippingMethod.Size = new System.Drawing.Size(121, 20);
            this.cmbShippingMethod.TabIndex = 1;
            // 
            // AmazonEditShippingMethodUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbShippingMethod);
            this.Controls.Add(this.label1);
            this.Name = "AmazonEditShippingMethodUCL";
            this.Size = new System.Drawing.Size(450, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private NetShop.Controls.MyComboBox cmbShippingMethod;
    }
}
