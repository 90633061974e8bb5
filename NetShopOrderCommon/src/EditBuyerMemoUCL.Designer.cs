namespace NetShop.OrderCommon
{
    partial class EditBuyerMemoUCL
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
            this.txtBuyerMemo = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // txtBuyerMemo
            // 
            this.txtBuyerMemo.Location = new System.Drawing.Point(49, 27);
            this.txtBuyerMemo.Name = "txtBuyerMemo";
            this.txtBuyerMemo.ShowWaterMark = false;
            this.txtBuyerMemo.Size = new System.Drawing.Size(449, 21);
            this.txtBuyerMemo.TabIndex = 3;
            this.txtBuyerMemo.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerMemo.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(14, 30);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(29, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "便签";
            // 
            // EditBuyerMemoUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtBuyerMemo);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditBuyerMemoUCL";
            this.Size = new System.Drawing.Size(565, 240);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NetShop.Controls.MyTextBox txtBuyerMemo;
        private NetShop.Controls.MyLabel myLabel1;
    }
}
