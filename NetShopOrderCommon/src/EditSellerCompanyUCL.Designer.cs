namespace NetShop.OrderCommon
{
    partial class EditSellerCompanyUCL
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
            this.txtSellerCompany = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // txtSellerCompany
            // 
            this.txtSellerCompany.Location = new System.Drawing.Point(73, 27);
            this.txtSellerCompany.Name = "txtSellerCompany";
            this.txtSellerCompany.ShowWaterMark = false;
            this.txtSellerCompany.Size = new System.Drawing.Size(449, 21);
            this.txtSellerCompany.TabIndex = 5;
            this.txtSellerCompany.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSellerCompany.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(14, 30);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 4;
            this.myLabel1.Text = "单位名称";
            // 
            // EditSellerCompanyUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSellerCompany);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditSellerCompanyUCL";
            this.Size = new System.Drawing.Size(620, 184);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NetShop.Controls.MyTextBox txtSellerCompany;
        private NetShop.Controls.MyLabel myLabel1;
    }
}
