using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Controls;

namespace NetShop.Client
{
  public partial class AmazonProductInfoUCL : BaseUC, IProductOrPrdTmp
  {
    ////// 必需的设计器变量。
    private IContainer components = (IContainer) null;
    private TabControl tabBase;
    private TabPage tabPrdBase;
    private TabPage tabChildProduct;
    private TabPage tabDescAndFeature;
    private WebBrowser webDescPreview;
    private MySplitContainer splPrd;
    private MyGroupBox gbProperty;
    private MyButton btnEditProperty;
    private ProductProUC productProUC;
    private TabPage tabPrdAss;
    private ProductAssociationUCL productAssociationUCL1;
    private TabPage tabKeyword;
    private TabPage tabSellProperty;
    private TabPage tabMoreDesc;
    private AmazonProductDetailUCL amazonProductDetailUCL1;
    private AmazonProductDescAndFeatureUCL amazonProductDescAndFeatureUCL1;
    private AmazonProductKeywordUCL amazonProductKeywordUCL1;
    private AmazonProductMoreDescUCL amazonProductMoreDescUCL1;
    private AmazonProductSalePropertyUCL amazonProductSalePropertyUCL1;
    private AmazonChildProductUCL amazonChildProductUCL1;
    private MyButton btnReDownload;

    ////// 清理所有正在使用的资源。
    /// 如果应释放托管资源，为 true；否则为 false。

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    #region 组件设计器生成的代码

    ////// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    private void InitializeComponent()
    {
      this.tabBase = new TabControl();
      this.tabPrdBase = new TabPage();
      this.splPrd = new MySplitContainer();
      this.amazonProductDetailUCL1 = new AmazonProductDetailUCL();
      this.gbProperty = new MyGroupBox();
      this.btnEditProperty = new MyButton();
      this.productProUC = new ProductProUC();
      this.tabChildProduct = new TabPage();
      this.amazonChildProductUCL1 = new AmazonChildProductUCL();
      this.tabDescAndFeature = new TabPage();
      this.amazonProductDescAndFeatureUCL1 = new AmazonProductDescAndFeatureUCL();
      this.webDescPreview = new WebBrowser();
      this.tabKeyword = new TabPage();
      this.amazonProductKeywordUCL1 = new AmazonProductKeywordUCL();
      this.tabSellProperty = new TabPage();
      this.amazonProductSalePropertyUCL1 = new AmazonProductSalePropertyUCL();
      this.tabMoreDesc = new TabPage();
      this.amazonProductMoreDescUCL1 = new AmazonProductMoreDescUCL();
      this.tabPrdAss = new TabPage();
      this.productAssociationUCL1 = new ProductAssociationUCL();
      this.btnReDownload = new MyButton();
      this.tabBase.SuspendLayout();
      this.tabPrdBase.SuspendLayout();
      this.splPrd.Panel1.SuspendLayout();
      this.splPrd.Panel2.SuspendLayout();
      this.splPrd.SuspendLayout();
      this.gbProperty.SuspendLayout();
      this.tabChildProduct.SuspendLayout();
      this.tabDescAndFeature.SuspendLayout();
      this.tabKeyword.SuspendLayout();
      this.tabSellProperty.SuspendLayout();
      this.tabMoreDesc.SuspendLayout();
      this.tabPrdAss.SuspendLayout();
      this.SuspendLayout();
      this.tabBase.Controls.Add((Control) this.tabPrdBase);
      this.tabBase.Controls.Add((Control) this.tabChildProduct);
      this.tabBase.Controls.Add((Control) this.tabDescAndFeature);
      this.tabBase.Controls.Add((Control) this.tabKeyword);
      this.tabBase.Controls.Add((Control) this.tabSellProperty);
      this.tabBase.Controls.Add((Control) this.tabMoreDesc);
      this.tabBase.Controls.Add((Control) this.tabPrdAss);
      this.tabBase.Dock = DockStyle.Fill;
      this.tabBase.Location = new Point(0, 0);
      this.tabBase.Margin = new System.Windows.Forms.Padding(0);
      this.tabBase.Name = "tabBase";
      this.tabBase.SelectedIndex = 0;
      this.tabBase.Size = new Size(800, 330);
      this.tabBase.TabIndex = 2;
      this.tabBase.SelectedIndexChanged += new EventHandler(this.tabBase_SelectedIndexChanged);
      this.tabPrdBase.Controls.Add((Control) this.splPrd);
      this.tabPrdBase.Location = new Point(4, 21);
      this.tabPrdBase.Name = "tabPrdBase";
      this.tabPrdBase.Padding = new System.Windows.Forms.Padding(3);
      this.tabPrdBase.Size = new Size(792, 305);
      this.tabPrdBase.TabIndex = 0;
      this.tabPrdBase.Text = "商品基本属性";
      this.tabPrdBase.UseVisualStyleBackColor = true;
      this.splPrd.Dock = DockStyle.Fill;
      this.splPrd.FixedPanel = FixedPanel.Panel1;
      this.splPrd.IsSplitterFixed = true;
      this.splPrd.Location = new Point(3, 3);
      this.splPrd.Name = "splPrd";
      this.splPrd.Panel1.Controls.Add((Control) this.amazonProductDetailUCL1);
      this.splPrd.Panel2.Controls.Add((Control) this.gbProperty);
      this.splPrd.Size = new Size(786, 299);
      this.splPrd.SplitterDistance = 505;
      this.splPrd.TabIndex = 5;
      this.amazonProductDetailUCL1.CurrentLinkLabel = (LinkLabel) null;
      this.amazonProductDetailUCL1.Dock = DockStyle.Fill;
      this.amazonProductDetailUCL1.Entity = (DataUtil.Entity) null;
      this.amazonProductDetailUCL1.IsTmp = false;
      this.amazonProductDetailUCL1.ItemId = 0;
      this.amazonProductDetailUCL1.Location = new Point(0, 0);
      this.amazonProductDetailUCL1.Name = "amazonProductDetailUCL1";
      this.amazonProductDetailUCL1.ShopId = 0;
      this.amazonProductDetailUCL1.Size = new Size(505, 299);
      this.amazonProductDetailUCL1.TabIndex = 0;
      this.gbProperty.Controls.Add((Control) this.btnReDownload);
      this.gbProperty.Controls.Add((Control) this.btnEditProperty);
      this.gbProperty.Controls.Add((Control) this.productProUC);
      this.gbProperty.Dock = DockStyle.Fill;
      this.gbProperty.Location = new Point(0, 0);
      this.gbProperty.Name = "gbProperty";
      this.gbProperty.Size = new Size(277, 299);
      this.gbProperty.TabIndex = 4;
      this.gbProperty.TabStop = false;
      this.gbProperty.Text = "商品属性";
      this.btnEditProperty.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
      this.btnEditProperty.Location = new Point(165, 270);
      this.btnEditProperty.Name = "btnEditProperty";
      this.btnEditProperty.Size = new Size(100, 23);
      this.btnEditProperty.TabIndex = 1;
      this.btnEditProperty.Text = "放大编辑属性";
      this.btnEditProperty.UseVisualStyleBackColor = false;
      this.btnEditProperty.Click += new EventHandler(this.btnEditProperty_Click);
      this.productProUC.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
      this.productProUC.AutoScroll = true;
      this.productProUC.IsEnable = false;
      this.productProUC.IsTmp = false;
      this.productProUC.Location = new Point(11, 16);
      this.productProUC.MinimumSize = new Size(100, 100);
      this.productProUC.Name = "productProUC";
      this.productProUC.ProductPrice = 0.0;
      this.productProUC.ShopId = 0;
      this.productProUC.Size = new Size(254, 248);
      this.productProUC.SysId = 0;
      this.productProUC.SysSortId = 0;
      this.productProUC.TabIndex = 0;
      this.tabChildProduct.Controls.Add((Control) this.amazonChildProductUCL1);
      this.tabChildProduct.Location = new Point(4, 21);
      this.tabChildProduct.Name = "tabChildProduct";
      this.tabChildProduct.Padding = new System.Windows.Forms.Padding(3);
      this.tabChildProduct.Size = new Size(792, 305);
      this.tabChildProduct.TabIndex = 1;
      this.tabChildProduct.Text = "子商品";
      this.tabChildProduct.UseVisualStyleBackColor = true;
      this.amazonChildProductUCL1.Dock = DockStyle.Fill;
      this.amazonChildProductUCL1.Location = new Point(3, 3);
      this.amazonChildProductUCL1.Name = "amazonChildProductUCL1";
      this.amazonChildProductUCL1.Size = new Size(786, 299);
      this.amazonChildProductUCL1.SysId = 0;
      this.amazonChildProductUCL1.SysSortId = 0;
      this.amazonChildProductUCL1.TabIndex = 0;
      this.tabDescAndFeature.Controls.Add((Control) this.amazonProductDescAndFeatureUCL1);
      this.tabDescAndFeature.Controls.Add((Control) this.webDescPreview);
      this.tabDescAndFeature.Location = new Point(4, 21);
      this.tabDescAndFeature.Name = "tabDescAndFeature";
      this.tabDescAndFeature.Padding = new System.Windows.Forms.Padding(3);
      this.tabDescAndFeature.Size = new Size(792, 305);
      this.tabDescAndFeature.TabIndex = 2;
      this.tabDescAndFeature.Text = "特性与描述";
      this.tabDescAndFeature.UseVisualStyleBackColor = true;
      this.amazonProductDescAndFeatureUCL1.Dock = DockStyle.Fill;
      this.amazonProductDescAndFeatureUCL1.Location = new Point(3, 3);
      this.amazonProductDescAndFeatureUCL1.Name = "amazonProductDescAndFeatureUCL1";
      this.amazonProductDescAndFeatureUCL1.Size = new Size(786, 299);
      this.amazonProductDescAndFeatureUCL1.TabIndex = 1;
      this.webDescPreview.Dock = DockStyle.Fill;
      this.webDescPreview.Location = new Point(3, 3);
      this.webDescPreview.MinimumSize = new Size(20, 22);
      this.webDescPreview.Name = "webDescPreview";
      this.webDescPreview.Size = new Size(786, 299);
      this.webDescPreview.TabIndex = 0;
      this.tabKeyword.Controls.Add((Control) this.amazonProductKeywordUCL1);
      this.tabKeyword.Location = new Point(4, 21);
      this.tabKeyword.Name = "tabKeyword";
      this.tabKeyword.Padding = new System.Windows.Forms.Padding(3);
      this.tabKeyword.Size = new Size(792, 305);
      this.tabKeyword.TabIndex = 4;
      this.tabKeyword.Text = "关键字";
      this.tabKeyword.UseVisualStyleBackColor = true;
      this.amazonProductKeywordUCL1.Dock = DockStyle.Fill;
      this.amazonProductKeywordUCL1.Location = new Point(3, 3);
      this.amazonProductKeywordUCL1.Name = "amazonProductKeywordUCL1";
      this.amazonProductKeywordUCL1.Size = new Size(786, 299);
      this.amazonProductKeywordUCL1.TabIndex = 0;
      this.tabSellProperty.Controls.Add((Control) this.amazonProductSalePropertyUCL1);
      this.tabSellProperty.Location = new Point(4, 21);
      this.tabSellProperty.Name = "tabSellProperty";
      this.tabSellProperty.Padding = new System.Windows.Forms.Padding(3);
      this.tabSellProperty.Size = new Size(792, 305);
      this.tabSellProperty.TabIndex = 5;
      this.tabSellProperty.Text = "更多销售详情";
      this.tabSellProperty.UseVisualStyleBackColor = true;
      this.amazonProductSalePropertyUCL1.Dock = DockStyle.Fill;
      this.amazonProductSalePropertyUCL1.Location = new Point(3, 3);
      this.amazonProductSalePropertyUCL1.Name = "amazonProductSalePropertyUCL1";
      this.amazonProductSalePropertyUCL1.Size = new Size(786, 299);
      this.amazonProductSalePropertyUCL1.TabIndex = 0;
      this.tabMoreDesc.Controls.Add((Control) this.amazonProductMoreDescUCL1);
      this.tabMoreDesc.Location = new Point(4, 21);
      this.tabMoreDesc.Name = "tabMoreDesc";
      this.tabMoreDesc.Padding = new System.Windows.Forms.Padding(3);
      this.tabMoreDesc.Size = new Size(792, 305);
      this.tabMoreDesc.TabIndex = 6;
      this.tabMoreDesc.Text = "更多商品详情";
      this.tabMoreDesc.UseVisualStyleBackColor = true;
      this.amazonProductMoreDescUCL1.Dock = DockStyle.Fill;
      this.amazonProductMoreDescUCL1.Location = new Point(3, 3);
      this.amazonProductMoreDescUCL1.Name = "amazonProductMoreDescUCL1";
      this.amazonProductMoreDescUCL1.Size = new Size(786, 299);
      this.amazonProductMoreDescUCL1.TabIndex = 0;
      this.tabPrdAss.Controls.Add((Control) this.productAssociationUCL1);
      this.tabPrdAss.Location = new Point(4, 21);
      this.tabPrdAss.Name = "tabPrdAss";
      this.tabPrdAss.Padding = new System.Windows.Forms.Padding(3);
      this.tabPrdAss.Size = new Size(792, 305);
      this.tabPrdAss.TabIndex = 3;
      this.tabPrdAss.Text = "关联商品";
      this.tabPrdAss.UseVisualStyleBackColor = true;
      this.productAssociationUCL1.Dock = DockStyle.Fill;
      this.productAssociationUCL1.Location = new Point(3, 3);
      this.productAssociationUCL1.Name = "productAssociationUCL1";
      this.productAssociationUCL1.Size = new Size(786, 299);
      this.productAssociationUCL1.TabIndex = 0;
      this.btnReDownload.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
      this.btnReDownload.Location = new Point(33, 270);
      this.btnReDownload.Name = "btnReDownload";
      this.btnReDownload.Size = new Size(117, 23);
      this.btnReDownload.TabIndex = 3;
      this.btnReDownload.Text = "重新下载商品属性";
      this.btnReDownload.UseVisualStyleBackColor = false;
      this.btnReDownload.Click += new EventHandler(this.btnReDownload_Click);
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add((Control) this.tabBase);
      this.Name = "AmazonProductInfoUCL";
      this.Size = new Size(800, 330);
      this.tabBase.ResumeLayout(false);
      this.tabPrdBase.ResumeLayout(false);
      this.splPrd.Panel1.ResumeLayout(false);
      this.splPrd.Panel2.ResumeLayout(false);
      this.splPrd.ResumeLayout(false);
      this.gbProperty.ResumeLayout(false);
      this.tabChildProduct.ResumeLayout(false);
      this.tabDescAndFeature.ResumeLayout(false);
      this.tabKeyword.ResumeLayout(false);
      this.tabSellProperty.ResumeLayout(false);
      this.tabMoreDesc.ResumeLayout(false);
      this.tabPrdAss.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

  }
}
