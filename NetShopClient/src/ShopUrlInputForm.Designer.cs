namespace NetShop.Client
{
    partial class ShopUrlInputForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopUrlInputForm));
            this.lblTips = new NetShop.Controls.MyLabel();
            this.txtShopUrl = new NetShop.Controls.MyTextBox();
            this.btnConfirm = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.lblExample = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Location = new System.Drawing.Point(10, 18);
            this.lblTips.Name = "lblTips";
            this.lblTips.ShowSuffix = false;
            this.lblTips.Size = new System.Drawing.Size(257, 12);
            this.lblTips.SuffixColor = System.Drawing.Color.Red;
            this.lblTips.SuffixText = "";
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "请输入您店铺的地址(买家可以看到的店铺首页)";
            // 
            // txtShopUrl
            // 
            this.txtShopUrl.Location = new System.Drawing.Point(12, 62);
            this.txtShopUrl.Multiline = true;
            this.txtShopUrl.Name = "txtShopUrl";
            this.txtShopUrl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtShopUrl.ShowWaterMark = false;
            this.txtShopUrl.Size = new System.Drawing.Size(291, 55);
            this.txtShopUrl.TabIndex = 1;
            this.txtShopUrl.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShopUrl.WaterMarkText = "";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(169, 123);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(61, 23);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(242, 123);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblExample
            // 
            this.lblExample.AutoSize = true;
            this.lblExample.Location = new System.Drawing.Point(12, 40);
            this.lblExample.Name = "lblExample";
            this.lblExample.ShowSuffix = false;
            this.lblExample.Size = new System.Drawing.Size(179, 12);
            this.lblExample.SuffixColor = System.Drawing.Color.Red;
            this.lblExample.SuffixText = "";
            this.lblExample.TabIndex = 4;
            this.lblExample.Text = "示例：http://www.taobao.com/";
            // 
            // ShopUrlInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 158);
            this.Controls.Add(this.lblExample);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.txtShopUrl);
            this.Controls.Add(this.lblTips);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopUrlInputForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请输入店铺地址";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NetShop.Controls.MyLabel lblTips;
        private NetShop.Controls.MyTextBox txtShopUrl;
        private NetShop.Controls.MyButton btnConfirm;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyLabel lblExample;
    }
}
