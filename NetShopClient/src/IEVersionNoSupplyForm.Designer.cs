namespace NetShop.Client
{
    partial class IEVersionNoSupplyForm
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
            this.btnOk = new System.Windows.Forms.Button();
            this.lblInfo2 = new NetShop.Controls.MyLabel();
            this.lblInfo1 = new System.Windows.Forms.Label();
            this.btnDownloadIE8 = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(245, 129);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(94, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "退出甩手掌柜";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblInfo2
            // 
            this.lblInfo2.AutoSize = true;
            this.lblInfo2.ForeColor = System.Drawing.Color.Blue;
            this.lblInfo2.Location = new System.Drawing.Point(6, 54);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.ShowSuffix = false;
            this.lblInfo2.Size = new System.Drawing.Size(269, 12);
            this.lblInfo2.SuffixColor = System.Drawing.Color.Blue;
            this.lblInfo2.SuffixText = "";
            this.lblInfo2.TabIndex = 5;
            this.lblInfo2.Text = "请在卸载IE9，下载并安装IE8后，再运行甩手掌柜";
            // 
            // lblInfo1
            // 
            this.lblInfo1.AutoSize = true;
            this.lblInfo1.Location = new System.Drawing.Point(5, 26);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(347, 12);
            this.lblInfo1.TabIndex = 6;
            this.lblInfo1.Text = "甩手掌柜暂不支持在IE9下执行抓取商品、上传下载数据等功能。";
            // 
            // btnDownloadIE8
            // 
            this.btnDownloadIE8.Location = new System.Drawing.Point(8, 94);
            this.btnDownloadIE8.Name = "btnDownloadIE8";
            this.btnDownloadIE8.Size = new System.Drawing.Size(94, 25);
            this.btnDownloadIE8.TabIndex = 7;
            this.btnDownloadIE8.Text = "下载IE8";
            this.btnDownloadIE8.UseVisualStyleBackColor = false;
            this.btnDownloadIE8.Click += new System.EventHandler(this.btnDownloadIE8_Click);
            // 
            // IEVersionNoSupplyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 175);
            this.Controls.Add(this.btnDownloadIE8);
            this.Controls.Add(this.lblInfo1);
            this.Controls.Add(this.lblInfo2);
            this.Controls.Add(this.btnOk);
            this.MaximumSize = new System.Drawing.Size(357, 203);
            this.MinimumSize = new System.Drawing.Size(357, 203);
            this.Name = "IEVersionNoSupplyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "甩手掌柜不支持的IE版本";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.IEVersionNoSupplyForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOk;
        private NetShop.Controls.MyLabel lblInfo2;
        private System.Windows.Forms.Label lblInfo1;
        private NetShop.Controls.MyButton btnDownloadIE8;
    }
}
