namespace NetShop.Client
{
    partial class EditPostFeeUCL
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
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtRealPostFee = new NetShop.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(14, 14);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "实际运费";
            // 
            // txtRealPostFee
            // 
            this.txtRealPostFee.Location = new System.Drawing.Point(73, 11);
            this.txtRealPostFee.Name = "txtRealPostFee";
            this.txtRealPostFee.ShowWaterMark = false;
            this.txtRealPostFee.Size = new System.Drawing.Size(403, 21);
            this.txtRealPostFee.TabIndex = 1;
            this.txtRealPostFee.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtRealPostFee.WaterMarkText = "";
            // 
            // EditPostFeeUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtRealPostFee);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditPostFeeUCL";
            this.Size = new System.Drawing.Size(582, 197);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtRealPostFee;
    }
}
