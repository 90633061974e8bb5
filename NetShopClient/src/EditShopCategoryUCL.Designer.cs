using NetShop.Controls;
namespace NetShop.Client
{
    partial class EditShopCategoryUCL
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditShopCategoryUCL));
            this.tvShopSorts = new NetShop.Controls.MyStateTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // tvShopSorts
            // 
            this.tvShopSorts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tvShopSorts.CheckBoxes = true;
            this.tvShopSorts.CheckedImageIndex = 2;
            this.tvShopSorts.ImageIndex = 0;
            this.tvShopSorts.ImageList = this.imageList1;
            this.tvShopSorts.IndeterminateImageIndex = 3;
            this.tvShopSorts.Location = new System.Drawing.Point(18, 15);
            this.tvShopSorts.Name = "tvShopSorts";
            this.tvShopSorts.SelectedImageIndex = 1;
            this.tvShopSorts.Size = new System.Drawing.Size(554, 166);
            this.tvShopSorts.StateImageList = this.imageList1;
            this.tvShopSorts.TabIndex = 1;
            this.tvShopSorts.UncheckedImageIndex = 4;
            this.tvShopSorts.UseCustomImages = true;
            this.tvShopSorts.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvShopSorts_AfterCheck);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            // 
            // EditShopCategoryUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvShopSorts);
            this.Name = "EditShopCategoryUCL";
            this.Size = new System.Drawing.Size(575, 184);
            this.ResumeLayout(false);

        }
        #endregion
        private MyStateTreeView tvShopSorts;
        private System.Windows.Forms.ImageList imageList1;
    }
}
