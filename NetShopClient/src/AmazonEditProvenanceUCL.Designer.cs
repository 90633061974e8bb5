namespace NetShop.Client
{
    partial class AmazonEditProvenanceUCL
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
            this.cmbCountryOfOrigin = new NetShop.Controls.MyComboBox();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(18, 15);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(41, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "原产地";
            // 
            // cmbCountryOfOrigin
            // 
            this.cmbCountryOfOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountryOfOrigin.FormattingEnabled = true;
            this.cmbCountryOfOrigin.Location = new System.Drawing.Point(65, 12);
            this.cmbCountryOfOrigin.Name = "cmbCountryOfOrigin";
            this.cmbCountryOfOrigin.Size = new System.Drawing.Size(121, 20);
            this.cmbCountryOfOrigin.TabIndex = 1;
            // 
            // AmazonEditProvenanceUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbCountryOfOrigin);
            this.Controls.Add(this.myLabel1);
            this.Name = "AmazonEditProvenanceUCL";
            this.Size = new System.Drawing.Size(512, 154);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyComboBox cmbCountryOfOrigin;
    }
}
