namespace NetShop.Client
{
    partial class QQEditBuyLimitUCL
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtBuyLimit = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(24, 35);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(77, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "商品限购数量";
            // 
            // txtBuyLimit
            // 
            this.txtBuyLimit.Location = new System.Drawing.Point(107, 32);
            this.txtBuyLimit.Name = "txtBuyLimit";
            this.txtBuyLimit.ShowWaterMark = false;
            this.txtBuyLimit.Size = new System.Drawing.Size(100, 21);
            this.txtBuyLimit.TabIndex = 1;
            this.txtBuyLimit.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyLimit.WaterMarkText = "";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.ForeColor = System.Drawing.Color.Blue;
            this.myLabel2.Location = new System.Drawing.Point(57, 80);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(401, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 2;
            this.myLabel2.Text = "注：为0，表示不限制。大于0的值表示单个买家购买该商品不得超过该数目";
            // 
            // QQEditBuyLimitUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.txtBuyLimit);
            this.Controls.Add(this.myLabel1);
            this.Name = "QQEditBuyLimitUCL";
            this.Size = new System.Drawing.Size(495, 277);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtBuyLimit;
        private NetShop.Controls.MyLabel myLabel2;
    }
}
