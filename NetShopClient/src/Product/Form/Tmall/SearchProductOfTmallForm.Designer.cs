namespace NetShop.Client.Product.Form.Tmall
{
    partial class SearchProductOfTmallForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.searchProductOfTmall = new NetShop.Client.Product.UCL.TmallUCL.SearchProductOfTamll();
            this.SearchReslutpanel = new NetShop.Controls.MyPanel();
            this.SuspendLayout();
            // 
            // searchProductOfTmall
            // 
            this.searchProductOfTmall.Name = "searchProductOfTmall";
            this.searchProductOfTmall.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // SearchReslutpanel
            // 
            this.SearchReslutpanel.Controls.Add(this.searchProductOfTmall);
            this.SearchReslutpanel.Location = new System.Drawing.Point(7, 7);
            this.SearchReslutpanel.Name = "SearchReslutpanel";
            this.SearchReslutpanel.Size = new System.Drawing.Size(797, 437);
            this.SearchReslutpanel.TabIndex = 0;
            // 
            // SearchProductOfTmallForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 448);
            this.Controls.Add(this.SearchReslutpanel);
            this.Name = "SearchProductOfTmall";
            this.Text = "搜索产品";
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Client.Product.UCL.TmallUCL.SearchProductOfTamll searchProductOfTmall;
        private NetShop.Controls.MyPanel SearchReslutpanel;
    }
}
