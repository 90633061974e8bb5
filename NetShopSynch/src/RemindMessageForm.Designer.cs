namespace NetShop.Synch
{
    partial class RemindMessageForm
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
            this.lblTitle = new NetShop.Controls.MyLabel();
            this.tmrFormShow = new NetShop.Controls.MyTimer();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Brown;
            this.lblTitle.Location = new System.Drawing.Point(7, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(210, 24);
            this.lblTitle.TabIndex = 0;
            // 
            // tmrFormShow
            // 
            this.tmrFormShow.Interval = 10;
            this.tmrFormShow.Tick += new System.EventHandler(this.tmrFormShow_Tick);
            // 
            // RemindMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(224, 128);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemindMessageForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "等待卖家处理的订单消息";
            this.TopMost = true;
            this.MouseEnter += new System.EventHandler(this.RemindMessageForm_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.RemindMessageForm_MouseLeave);
            this.ResumeLayout(false);
        }

        private NetShop.Controls.MyLabel lblTitle;
        private NetShop.Controls.MyTimer tmrFormShow;
    }
}
