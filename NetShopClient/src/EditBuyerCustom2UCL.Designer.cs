namespace NetShop.Client
{
    partial class EditBuyerCustom2UCL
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
            this.txtBuyerCustom2 = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // txtBuyerCustom2
            // 
            this.txtBuyerCustom2.Location = new System.Drawing.Point(91, 27);
            this.txtBuyerCustom2.Name = "txtBuyerCustom2";
            this.txtBuyerCustom2.ShowWaterMark = false;
            this.txtBuyerCustom2.Size = new System.Drawing.Size(449, 21);
            this.txtBuyerCustom2.TabIndex = 3;
            this.txtBuyerCustom2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerCustom2.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(14, 30);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(71, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "买家自定义2";
            // 
            // EditBuyerCustom2UCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtBuyerCustom2);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditBuyerCustom2UCL";
            this.Size = new System.Drawing.Size(585, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyTextBox txtBuyerCustom2;
        private NetShop.Controls.MyLabel myLabel1;
    }
}
