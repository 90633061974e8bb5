namespace NetShop.Client
{
    partial class EditDescription1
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
            this.htmlEditor1 = new NetShop.OperateUtil.HtmlEditor();
            this.SuspendLayout();
            // 
            // htmlEditor1
            // 
            this.htmlEditor1.BodyHtml = null;
            this.htmlEditor1.BodyText = null;
            this.htmlEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlEditor1.EditorBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.htmlEditor1.EditorForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.htmlEditor1.FontSize = NetShop.OperateUtil.FontSize.Two;
            this.htmlEditor1.Location = new System.Drawing.Point(0, 0);
            this.htmlEditor1.LogSequence = null;
            this.htmlEditor1.Name = "htmlEditor1";
            this.htmlEditor1.PhotoSpaceUrl = null;
            this.htmlEditor1.Size = new System.Drawing.Size(577, 219);
            this.htmlEditor1.TabIndex = 0;
            // 
            // EditDescription1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.htmlEditor1);
            this.Name = "EditDescription1";
            this.Size = new System.Drawing.Size(577, 219);
            this.ResumeLayout(false);
        }

        private NetShop.OperateUtil.HtmlEditor htmlEditor1;
    }
}
