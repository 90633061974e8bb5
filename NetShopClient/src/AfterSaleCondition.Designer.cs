namespace NetShop.Client
{
    partial class AfterSaleCondition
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
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txt_address = new NetShop.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(27, 47);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(65, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "售后模板库";
            // 
            // txt_address
            // 
            this.txt_address.Enabled = false;
            this.txt_address.Location = new System.Drawing.Point(98, 44);
            this.txt_address.Name = "txt_address";
            this.txt_address.ShowWaterMark = false;
            this.txt_address.Size = new System.Drawing.Size(300, 21);
            this.txt_address.TabIndex = 1;
            this.txt_address.Text = "下载所有售后服务模板";
            this.txt_address.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt_address.WaterMarkText = "";
            // 
            // AfterSaleCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txt_address);
            this.Controls.Add(this.myLabel1);
            this.Name = "AfterSaleCondition";
            this.Size = new System.Drawing.Size(670, 105);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txt_address;
    }
}
