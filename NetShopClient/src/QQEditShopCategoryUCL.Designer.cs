namespace NetShop.Client
{
    partial class QQEditShopCategoryUCL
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
            this.tvShopSorts = new NetShop.Controls.MyStateTreeView();
            this.SuspendLayout();
            // 
            // tvShopSorts
            // 
            this.tvShopSorts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tvShopSorts.CheckBoxes = true;
            this.tvShopSorts.CheckedImageIndex = -1;
            this.tvShopSorts.IndeterminateImageIndex = -1;
            this.tvShopSorts.Location = new System.Drawing.Point(8, 3);
            this.tvShopSorts.Name = "tvShopSorts";
            this.tvShopSorts.Size = new System.Drawing.Size(577, 177);
            this.tvShopSorts.TabIndex = 2;
            this.tvShopSorts.UncheckedImageIndex = -1;
            this.tvShopSorts.UseCustomImages = true;
            // 
            // QQEditShopCategoryUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvShopSorts);
            this.Name = "QQEditShopCategoryUCL";
            this.Size = new System.Drawing.Size(606, 196);
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyStateTreeView tvShopSorts;
    }
}
