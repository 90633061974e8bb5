namespace NetShop.Client.Product.UCL.TmallUCL
{
    partial class ProductInfoOfTmall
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.tabDescPreview = new System.Windows.Forms.TabPage();
            this.webDescPreview = new System.Windows.Forms.WebBrowser();
            this.tabPrdDesc = new System.Windows.Forms.TabPage();
            this.btnDownLoadImage = new NetShop.Controls.MyButton();
            this.btnRemovePics = new NetShop.Controls.MyButton();
            this.btnEditDesc = new NetShop.Controls.MyButton();
            this.htmlEditor1 = new NetShop.OperateUtil.HtmlEditor();
            this.tabSellProp = new System.Windows.Forms.TabPage();
            this.sellProBrowserUC = new SellProBrowserUC();
            this.basicInfoUCLOfTmall = new BasicInfoUCLOfTmall();
            this.tabPrdBase = new System.Windows.Forms.TabPage();
            this.splPrd = new NetShop.Controls.MySplitContainer();
            this.gbProperty = new NetShop.Controls.MyGroupBox();
            this.btnReDownload = new NetShop.Controls.MyButton();
            this.btnEditProperty = new NetShop.Controls.MyButton();
            this.productProUC = new ProductProUC();
            this.tabBase = new System.Windows.Forms.TabControl();
            this.tabDescPreview.SuspendLayout();
            this.tabPrdDesc.SuspendLayout();
            this.tabSellProp.SuspendLayout();
            this.tabPrdBase.SuspendLayout();
            this.splPrd.Panel1.SuspendLayout();
            this.splPrd.Panel2.SuspendLayout();
            this.splPrd.SuspendLayout();
            this.gbProperty.SuspendLayout();
            this.tabBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDescPreview
            // 
            this.tabDescPreview.Controls.Add(this.webDescPreview);
            this.tabDescPreview.Location = new System.Drawing.Point(4, 22);
            this.tabDescPreview.Name = "tabDescPreview";
            this.tabDescPreview.Padding = new System.Windows.Forms.Padding(3);
            this.tabDescPreview.Size = new System.Drawing.Size(792, 332);
            this.tabDescPreview.TabIndex = 2;
            this.tabDescPreview.Text = "商品描述预览";
            this.tabDescPreview.UseVisualStyleBackColor = true;
            // 
            // webDescPreview
            // 
            this.webDescPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webDescPreview.Location = new System.Drawing.Point(3, 3);
            this.webDescPreview.MinimumSize = new System.Drawing.Size(20, 22);
            this.webDescPreview.Name = "webDescPreview";
            this.webDescPreview.Size = new System.Drawing.Size(786, 326);
            this.webDescPreview.TabIndex = 0;
            // 
            // tabPrdDesc
            // 
            this.tabPrdDesc.Controls.Add(this.btnDownLoadImage);
            this.tabPrdDesc.Controls.Add(this.btnRemovePics);
            this.tabPrdDesc.Controls.Add(this.btnEditDesc);
            this.tabPrdDesc.Controls.Add(this.htmlEditor1);
            this.tabPrdDesc.Location = new System.Drawing.Point(4, 22);
            this.tabPrdDesc.Name = "tabPrdDesc";
            this.tabPrdDesc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrdDesc.Size = new System.Drawing.Size(792, 332);
            this.tabPrdDesc.TabIndex = 1;
            this.tabPrdDesc.Text = "商品描述";
            this.tabPrdDesc.UseVisualStyleBackColor = true;
            // 
            // btnDownLoadImage
            // 
            this.btnDownLoadImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownLoadImage.Location = new System.Drawing.Point(580, 302);
            this.btnDownLoadImage.Name = "btnDownLoadImage";
            this.btnDownLoadImage.Size = new System.Drawing.Size(100, 23);
            this.btnDownLoadImage.TabIndex = 3;
            this.btnDownLoadImage.Text = "下载图片至本地";
            this.btnDownLoadImage.UseVisualStyleBackColor = false;
            this.btnDownLoadImage.Click += new System.EventHandler(this.btnDownLoadImage_Click);
            // 
            // btnRemovePics
            // 
            this.btnRemovePics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemovePics.Location = new System.Drawing.Point(686, 302);
            this.btnRemovePics.Name = "btnRemovePics";
            this.btnRemovePics.Size = new System.Drawing.Size(100, 23);
            this.btnRemovePics.TabIndex = 2;
            this.btnRemovePics.Text = "清除无效图片";
            this.btnRemovePics.UseVisualStyleBackColor = false;
            this.btnRemovePics.Click += new System.EventHandler(this.btnRemovePics_Click);
            // 
            // btnEditDesc
            // 
            this.btnEditDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditDesc.Location = new System.Drawing.Point(474, 302);
            this.btnEditDesc.Name = "btnEditDesc";
            this.btnEditDesc.Size = new System.Drawing.Size(100, 23);
            this.btnEditDesc.TabIndex = 2;
            this.btnEditDesc.Text = "放大编辑描述";
            this.btnEditDesc.UseVisualStyleBackColor = false;
            this.btnEditDesc.Click += new System.EventHandler(this.btnEditDesc_Click);
            // 
            // htmlEditor1
            // 
            this.htmlEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.htmlEditor1.BodyHtml = null;
            this.htmlEditor1.BodyText = null;
            this.htmlEditor1.EditorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.htmlEditor1.EditorForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.htmlEditor1.FontSize = NetShop.OperateUtil.FontSize.Two;
            this.htmlEditor1.Location = new System.Drawing.Point(3, 3);
            this.htmlEditor1.LogSequence = null;
            this.htmlEditor1.Name = "htmlEditor1";
            this.htmlEditor1.PhotoSpaceUrl = null;
            this.htmlEditor1.ShopId = 0;
            this.htmlEditor1.Size = new System.Drawing.Size(783, 293);
            this.htmlEditor1.TabIndex = 0;
            // 
            // tabSellProp
            // 
            this.tabSellProp.Controls.Add(this.sellProBrowserUC);
            this.tabSellProp.Location = new System.Drawing.Point(4, 22);
            this.tabSellProp.Name = "tabSellProp";
            this.tabSellProp.Size = new System.Drawing.Size(792, 332);
            this.tabSellProp.TabIndex = 4;
            this.tabSellProp.Text = "销售属性";
            this.tabSellProp.UseVisualStyleBackColor = true;
            // 
            // sellProBrowserUC
            // 
            this.sellProBrowserUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellProBrowserUC.Location = new System.Drawing.Point(0, 0);
            this.sellProBrowserUC.Name = "sellProBrowserUC";
            this.sellProBrowserUC.Size = new System.Drawing.Size(792, 332);
            this.sellProBrowserUC.SysSortId = 0;
            this.sellProBrowserUC.TabIndex = 0;
            // 
            // basicInfoUCLOfTmall
            // 
            this.basicInfoUCLOfTmall.CurrentLinkLabel = null;
            this.basicInfoUCLOfTmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basicInfoUCLOfTmall.ItemId = 0;
            this.basicInfoUCLOfTmall.Location = new System.Drawing.Point(0, 0);
            this.basicInfoUCLOfTmall.Name = "basicInfoUCLOfTmall";
            this.basicInfoUCLOfTmall.Size = new System.Drawing.Size(505, 326);
            this.basicInfoUCLOfTmall.TabIndex = 0;
            // 
            // tabPrdBase
            // 
            this.tabPrdBase.Controls.Add(this.splPrd);
            this.tabPrdBase.Location = new System.Drawing.Point(4, 22);
            this.tabPrdBase.Name = "tabPrdBase";
            this.tabPrdBase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrdBase.Size = new System.Drawing.Size(792, 332);
            this.tabPrdBase.TabIndex = 0;
            this.tabPrdBase.Text = "商品基本属性";
            this.tabPrdBase.UseVisualStyleBackColor = true;
            // 
            // splPrd
            // 
            this.splPrd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splPrd.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splPrd.IsSplitterFixed = true;
            this.splPrd.Location = new System.Drawing.Point(3, 3);
            this.splPrd.Name = "splPrd";
            // 
            // splPrd.Panel1
            // 
            this.splPrd.Panel1.Controls.Add(this.basicInfoUCLOfTmall);
            // 
            // splPrd.Panel2
            // 
            this.splPrd.Panel2.Controls.Add(this.gbProperty);
            this.splPrd.Size = new System.Drawing.Size(786, 326);
            this.splPrd.SplitterDistance = 505;
            this.splPrd.TabIndex = 5;
            // 
            // gbProperty
            // 
            this.gbProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbProperty.Controls.Add(this.btnReDownload);
            this.gbProperty.Controls.Add(this.btnEditProperty);
            this.gbProperty.Controls.Add(this.productProUC);
            this.gbProperty.Location = new System.Drawing.Point(0, 0);
            this.gbProperty.Name = "gbProperty";
            this.gbProperty.Size = new System.Drawing.Size(277, 326);
            this.gbProperty.TabIndex = 4;
            this.gbProperty.TabStop = false;
            this.gbProperty.Text = "商品属性";
            // 
            // btnReDownload
            // 
            this.btnReDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReDownload.Location = new System.Drawing.Point(37, 297);
            this.btnReDownload.Name = "btnReDownload";
            this.btnReDownload.Size = new System.Drawing.Size(117, 23);
            this.btnReDownload.TabIndex = 2;
            this.btnReDownload.Text = "重新下载商品属性";
            this.btnReDownload.UseVisualStyleBackColor = false;
            this.btnReDownload.Click += new System.EventHandler(this.btnReDownload_Click);
            // 
            // btnEditProperty
            // 
            this.btnEditProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditProperty.Location = new System.Drawing.Point(165, 297);
            this.btnEditProperty.Name = "btnEditProperty";
            this.btnEditProperty.Size = new System.Drawing.Size(100, 23);
            this.btnEditProperty.TabIndex = 1;
            this.btnEditProperty.Text = "放大编辑属性";
            this.btnEditProperty.UseVisualStyleBackColor = false;
            this.btnEditProperty.Click += new System.EventHandler(this.btnEditProperty_Click);
            // 
            // productProUC
            // 
            this.productProUC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.productProUC.AutoScroll = true;
            this.productProUC.isEdit = false;
            this.productProUC.IsEnable = false;
            this.productProUC.isPublishProduct = false;
            this.productProUC.isTmall = false;
            this.productProUC.IsTmp = false;
            this.productProUC.Location = new System.Drawing.Point(11, 16);
            this.productProUC.Name = "productProUC";
            this.productProUC.ProductPrice = 0D;
            this.productProUC.ShopId = 0;
            this.productProUC.Size = new System.Drawing.Size(254, 275);
            this.productProUC.sortId = 0;
            this.productProUC.SysId = 0;
            this.productProUC.SysSortId = 0;
            this.productProUC.TabIndex = 0;
            // 
            // tabBase
            // 
            this.tabBase.Controls.Add(this.tabPrdBase);
            this.tabBase.Controls.Add(this.tabSellProp);
            this.tabBase.Controls.Add(this.tabPrdDesc);
            this.tabBase.Controls.Add(this.tabDescPreview);
            this.tabBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBase.Location = new System.Drawing.Point(0, 0);
            this.tabBase.Margin = new System.Windows.Forms.Padding(0);
            this.tabBase.Name = "tabBase";
            this.tabBase.SelectedIndex = 0;
            this.tabBase.Size = new System.Drawing.Size(800, 358);
            this.tabBase.TabIndex = 3;
            this.tabBase.SelectedIndexChanged += new System.EventHandler(this.tabBase_SelectedIndexChanged);
            // 
            // ProductInfoOfTmall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabBase);
            this.Name = "ProductInfoOfTmall";
            this.Size = new System.Drawing.Size(800, 358);
            this.tabDescPreview.ResumeLayout(false);
            this.tabPrdDesc.ResumeLayout(false);
            this.tabSellProp.ResumeLayout(false);
            this.tabPrdBase.ResumeLayout(false);
            this.splPrd.Panel1.ResumeLayout(false);
            this.splPrd.Panel2.ResumeLayout(false);
            this.splPrd.ResumeLayout(false);
            this.gbProperty.ResumeLayout(false);
            this.tabBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabDescPreview;
        private System.Windows.Forms.WebBrowser webDescPreview;
        private System.Windows.Forms.TabPage tabPrdDesc;
        private NetShop.Controls.MyButton btnDownLoadImage;
        private NetShop.Controls.MyButton btnRemovePics;
        private NetShop.Controls.MyButton btnEditDesc;
        private NetShop.OperateUtil.HtmlEditor htmlEditor1;
        private System.Windows.Forms.TabPage tabSellProp;
        private SellProBrowserUC sellProBrowserUC;
        private System.Windows.Forms.TabPage tabPrdBase;
        private NetShop.Controls.MySplitContainer splPrd;
        private NetShop.Controls.MyGroupBox gbProperty;
        private NetShop.Controls.MyButton btnReDownload;
        private NetShop.Controls.MyButton btnEditProperty;
        private ProductProUC productProUC;
        private BasicInfoUCLOfTmall basicInfoUCLOfTmall;
        private System.Windows.Forms.TabControl tabBase;
    }
}
