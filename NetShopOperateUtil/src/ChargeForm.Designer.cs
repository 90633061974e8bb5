namespace NetShop.OperateUtil
{
    partial class ChargeForm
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtChargeInfo = new System.Windows.Forms.TextBox();
            this.btnOrderNow = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(53, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "提示标题";
            // 
            // txtChargeInfo
            // 
            this.txtChargeInfo.Location = new System.Drawing.Point(12, 37);
            this.txtChargeInfo.Multiline = true;
            this.txtChargeInfo.Name = "txtChargeInfo";
            this.txtChargeInfo.ReadOnly = true;
            this.txtChargeInfo.Size = new System.Drawing.Size(385, 171);
            this.txtChargeInfo.TabIndex = 1;
            // 
            // btnOrderNow
            // 
            this.btnOrderNow.Location = new System.Drawing.Point(232, 221);
            this.btnOrderNow.Name = "btnOrderNow";
            this.btnOrderNow.Size = new System.Drawing.Size(75, 23);
            this.btnOrderNow.TabIndex = 2;
            this.btnOrderNow.Text = "现在去订购";
            this.btnOrderNow.UseVisualStyleBackColor = true;
            this.btnOrderNow.Click += new System.EventHandler(this.btnOrderNow_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(322, 221);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ChargeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 256);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOrderNow);
            this.Controls.Add(this.txtChargeInfo);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChargeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服务订购提示";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtChargeInfo;
        private System.Windows.Forms.Button btnOrderNow;
        private System.Windows.Forms.Button btnCancel;
    }
}
