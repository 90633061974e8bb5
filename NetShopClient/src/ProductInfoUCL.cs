/*
 * Edits one item in a tabbed panel whose left split panel hosts a per-platform detail control. The
 * constructor wires events from the sell-property browser and the category control.
 * InitializeUCLBySysId must run first: it sets currentSysId, checkProduct and productDetail, and
 * marks every tab unloaded. InitializeBySysIdAndItemId or FillControlsByTmpId then fill the
 * controls. In the two edit modes each tab is read from the database only when first shown,
 * tracked in dicTabPageAndLoadState; other modes fill everything at once. InsertAndCreateKcItem
 * and Update run CheckData and write all parts in one transaction, and the class also serves
 * WaitExcFinishForm to remove or download description images.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.Synch;
using NetShopEngine;
using NetShop.Common;
using NetShop.Client.DTO;
using System.Linq;


namespace NetShop.Client
{

    /// <summary>
    /// Editing panel for one item. It hosts a per-platform detail control in the left split panel,
    /// loads tabs lazily in the edit modes, and writes all parts in one transaction. It also runs
    /// the description image jobs through IWaitExcFinish.
    /// </summary>
    public class ProductInfoUCL : BaseUC, NetShop.OperateUtil.IWaitExcFinish, IProductOrPrdTmp
    {
        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose with a container present;
        /// the base disposal runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the six tab pages in the order base, sell, description, preview, food and related
        /// items. TabFoodEnable's swap and the removal of pages in InitializeUCLBySysId rely on
        /// this page set. The split container's left panel stays empty here and receives the detail
        /// control at run time. Its right panel holds the category control and its two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabBase = new System.Windows.Forms.TabControl();
            this.tabPrdBase = new System.Windows.Forms.TabPage();
            this.splPrd = new NetShop.Controls.MySplitContainer();
            this.gbProperty = new NetShop.Controls.MyGroupBox();
            this.btnEditProperty = new NetShop.Controls.MyButton();
            this.productProUC = new ProductProUC();
            this.tabSellProp = new System.Windows.Forms.TabPage();
            this.sellProBrowserUC = new SellProBrowserUC();
            this.tabPrdDesc = new System.Windows.Forms.TabPage();
            this.btnDownLoadImage = new NetShop.Controls.MyButton();
            this.btnRemovePics = new NetShop.Controls.MyButton();
            this.btnEditDesc = new NetShop.Controls.MyButton();
            this.htmlEditor1 = new NetShop.OperateUtil.HtmlEditor();
            this.tabDescPreview = new System.Windows.Forms.TabPage();
            this.webDescPreview = new System.Windows.Forms.WebBrowser();
            this.tabFoodSecurity = new System.Windows.Forms.TabPage();
            this.foodSecurityUCL1 = new FoodSecurityUCL();
            this.tabPrdAss = new System.Windows.Forms.TabPage();
            this.productAssociationUCL1 = new ProductAssociationUCL();
            this.btnReDownload = new NetShop.Controls.MyButton();
            this.tabBase.SuspendLayout();
            this.tabPrdBase.SuspendLayout();
            this.splPrd.Panel2.SuspendLayout();
            this.splPrd.SuspendLayout();
            this.gbProperty.SuspendLayout();
            this.tabSellProp.SuspendLayout();
            this.tabPrdDesc.SuspendLayout();
            this.tabDescPreview.SuspendLayout();
            this.tabFoodSecurity.SuspendLayout();
            this.tabPrdAss.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabBase
            // 
            this.tabBase.Controls.Add(this.tabPrdBase);
            this.tabBase.Controls.Add(this.tabSellProp);
            this.tabBase.Controls.Add(this.tabPrdDesc);
            this.tabBase.Controls.Add(this.tabDescPreview);
            this.tabBase.Controls.Add(this.tabFoodSecurity);
            this.tabBase.Controls.Add(this.tabPrdAss);
            this.tabBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBase.Location = new System.Drawing.Point(0, 0);
            this.tabBase.Margin = new System.Windows.Forms.Padding(0);
            this.tabBase.Name = "tabBase";
            this.tabBase.SelectedIndex = 0;
            this.tabBase.Size = new System.Drawing.Size(800, 330);
            this.tabBase.TabIndex = 2;
            this.tabBase.SelectedIndexChanged += new System.EventHandler(this.tabBase_SelectedIndexChanged);
            // 
            // tabPrdBase
            // 
            this.tabPrdBase.Controls.Add(this.splPrd);
            this.tabPrdBase.Location = new System.Drawing.Point(4, 21);
            this.tabPrdBase.Name = "tabPrdBase";
            this.tabPrdBase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrdBase.Size = new System.Drawing.Size(792, 305);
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
            // splPrd.Panel2
            // 
            this.splPrd.Panel2.Controls.Add(this.gbProperty);
            this.splPrd.Size = new System.Drawing.Size(786, 299);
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
            this.gbProperty.Size = new System.Drawing.Size(277, 299);
            this.gbProperty.TabIndex = 4;
            this.gbProperty.TabStop = false;
            this.gbProperty.Text = "商品属性";
            // 
            // btnEditProperty
            // 
            this.btnEditProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditProperty.Location = new System.Drawing.Point(165, 270);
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
            this.productProUC.IsEnable = false;
            this.productProUC.IsTmp = false;
            this.productProUC.Location = new System.Drawing.Point(11, 16);
            this.productProUC.Name = "productProUC";
            this.productProUC.ProductPrice = 0D;
            this.productProUC.ShopId = 0;
            this.productProUC.Size = new System.Drawing.Size(254, 248);
            this.productProUC.SysId = 0;
            this.productProUC.SysSortId = 0;
            this.productProUC.TabIndex = 0;
            // 
            // tabSellProp
            // 
            this.tabSellProp.Controls.Add(this.sellProBrowserUC);
            this.tabSellProp.Location = new System.Drawing.Point(4, 21);
            this.tabSellProp.Name = "tabSellProp";
            this.tabSellProp.Size = new System.Drawing.Size(792, 305);
            this.tabSellProp.TabIndex = 4;
            this.tabSellProp.Text = "销售属性";
            this.tabSellProp.UseVisualStyleBackColor = true;
            // 
            // sellProBrowserUC
            // 
            this.sellProBrowserUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellProBrowserUC.Location = new System.Drawing.Point(0, 0);
            this.sellProBrowserUC.Name = "sellProBrowserUC";
            this.sellProBrowserUC.Size = new System.Drawing.Size(792, 305);
            this.sellProBrowserUC.SysSortId = 0;
            this.sellProBrowserUC.TabIndex = 0;
            // 
            // tabPrdDesc
            // 
            this.tabPrdDesc.Controls.Add(this.btnDownLoadImage);
            this.tabPrdDesc.Controls.Add(this.btnRemovePics);
            this.tabPrdDesc.Controls.Add(this.btnEditDesc);
            this.tabPrdDesc.Controls.Add(this.htmlEditor1);
            this.tabPrdDesc.Location = new System.Drawing.Point(4, 21);
            this.tabPrdDesc.Name = "tabPrdDesc";
            this.tabPrdDesc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrdDesc.Size = new System.Drawing.Size(792, 305);
            this.tabPrdDesc.TabIndex = 1;
            this.tabPrdDesc.Text = "商品描述";
            this.tabPrdDesc.UseVisualStyleBackColor = true;
            // 
            // btnDownLoadImage
            // 
            this.btnDownLoadImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownLoadImage.Location = new System.Drawing.Point(580, 276);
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
            this.btnRemovePics.Location = new System.Drawing.Point(686, 276);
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
            this.btnEditDesc.Location = new System.Drawing.Point(474, 276);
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
            this.htmlEditor1.Size = new System.Drawing.Size(783, 268);
            this.htmlEditor1.TabIndex = 0;
            // 
            // tabDescPreview
            // 
            this.tabDescPreview.Controls.Add(this.webDescPreview);
            this.tabDescPreview.Location = new System.Drawing.Point(4, 21);
            this.tabDescPreview.Name = "tabDescPreview";
            this.tabDescPreview.Padding = new System.Windows.Forms.Padding(3);
            this.tabDescPreview.Size = new System.Drawing.Size(792, 305);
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
            this.webDescPreview.Size = new System.Drawing.Size(786, 299);
            this.webDescPreview.TabIndex = 0;
            // 
            // tabFoodSecurity
            // 
            this.tabFoodSecurity.Controls.Add(this.foodSecurityUCL1);
            this.tabFoodSecurity.Location = new System.Drawing.Point(4, 21);
            this.tabFoodSecurity.Name = "tabFoodSecurity";
            this.tabFoodSecurity.Padding = new System.Windows.Forms.Padding(3);
            this.tabFoodSecurity.Size = new System.Drawing.Size(792, 305);
            this.tabFoodSecurity.TabIndex = 5;
            this.tabFoodSecurity.Text = "食品相关";
            this.tabFoodSecurity.UseVisualStyleBackColor = true;
            // 
            // foodSecurityUCL1
            // 
            this.foodSecurityUCL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.foodSecurityUCL1.Location = new System.Drawing.Point(3, 3);
            this.foodSecurityUCL1.Name = "foodSecurityUCL1";
            this.foodSecurityUCL1.Size = new System.Drawing.Size(786, 299);
            this.foodSecurityUCL1.TabIndex = 0;
            // 
            // tabPrdAss
            // 
            this.tabPrdAss.Controls.Add(this.productAssociationUCL1);
            this.tabPrdAss.Location = new System.Drawing.Point(4, 21);
            this.tabPrdAss.Name = "tabPrdAss";
            this.tabPrdAss.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrdAss.Size = new System.Drawing.Size(792, 305);
            this.tabPrdAss.TabIndex = 3;
            this.tabPrdAss.Text = "关联商品";
            this.tabPrdAss.UseVisualStyleBackColor = true;
            // 
            // productAssociationUCL1
            // 
            this.productAssociationUCL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productAssociationUCL1.Location = new System.Drawing.Point(3, 3);
            this.productAssociationUCL1.Name = "productAssociationUCL1";
            this.productAssociationUCL1.Size = new System.Drawing.Size(786, 299);
            this.productAssociationUCL1.TabIndex = 0;
            // 
            // btnReDownload
            // 
            this.btnReDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReDownload.Location = new System.Drawing.Point(37, 270);
            this.btnReDownload.Name = "btnReDownload";
            this.btnReDownload.Size = new System.Drawing.Size(117, 23);
            this.btnReDownload.TabIndex = 2;
            this.btnReDownload.Text = "重新下载商品属性";
            this.btnReDownload.UseVisualStyleBackColor = false;
            this.btnReDownload.Click += new System.EventHandler(this.btnReDownload_Click);
            // 
            // ProductInfoUCL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabBase);
            this.Name = "ProductInfoUCL";
            this.Size = new System.Drawing.Size(800, 330);
            this.tabBase.ResumeLayout(false);
            this.tabPrdBase.ResumeLayout(false);
            this.splPrd.Panel2.ResumeLayout(false);
            this.splPrd.ResumeLayout(false);
            this.gbProperty.ResumeLayout(false);
            this.tabSellProp.ResumeLayout(false);
            this.tabPrdDesc.ResumeLayout(false);
            this.tabDescPreview.ResumeLayout(false);
            this.tabFoodSecurity.ResumeLayout(false);
            this.tabPrdAss.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The tab page fields are the keys of dicTabPageAndLoadState, so the load and save code
        /// identifies tabs by these references and not by index or name.
        /// </summary>
        private System.Windows.Forms.TabControl tabBase;
        private System.Windows.Forms.TabPage tabPrdBase;
        private System.Windows.Forms.TabPage tabPrdDesc;
        private System.Windows.Forms.TabPage tabDescPreview;
        private System.Windows.Forms.WebBrowser webDescPreview;
        /// <summary>
        /// Holds the description HTML. Content reads its BodyHtml, and the image jobs take that
        /// HTML in and put the rewritten HTML back.
        /// </summary>
        private NetShop.OperateUtil.HtmlEditor htmlEditor1;
        private NetShop.Controls.MySplitContainer splPrd;
        private NetShop.Controls.MyGroupBox gbProperty;
        private NetShop.Controls.MyButton btnEditProperty;
        /// <summary>
        /// Category and property control. Once the base tab is loaded, its SysSortId is the
        /// category source for sell properties and related items.
        /// </summary>
        private ProductProUC productProUC;
        private NetShop.Controls.MyButton btnRemovePics;
        private NetShop.Controls.MyButton btnEditDesc;
        private NetShop.Controls.MyButton btnDownLoadImage;
        private System.Windows.Forms.TabPage tabPrdAss;
        private ProductAssociationUCL productAssociationUCL1;
        private System.Windows.Forms.TabPage tabSellProp;
        /// <summary>
        /// Browser-hosted sell property page. It raises the fill events handled below and is asked
        /// to save sell properties in both save paths.
        /// </summary>
        private SellProBrowserUC sellProBrowserUC;
        private System.Windows.Forms.TabPage tabFoodSecurity;
        private FoodSecurityUCL foodSecurityUCL1;
        private NetShop.Controls.MyButton btnReDownload;

        #endregion

        #region Event

        /// <summary>
        /// Raised with the item id only by btnDownLoadImage_Click, after the rewritten description
        /// was saved and the item row was found.
        /// </summary>
        public event EditPrdInfoSuccessEventHandler EditPrdInfoSuccess;

        private void productProUC_SysSortChanged(object sender, SysSortEventArgs e)
        {
            // A category change on Taobao re-evaluates whether the food tab is shown, because the
            // decision rests on the new top-level category name.
            if (currentSysId == (int)SysInfoEnum.Taobao)
            {
                TabFoodEnable();
            }

            // Follows the same rule as LoadSellProperty: the category control is trusted only once
            // the base tab is loaded or for a new item.
            if ((dicTabPageAndLoadState.ContainsKey(tabPrdBase) && dicTabPageAndLoadState[tabPrdBase]) || itemId == 0)
            {
                LoadSellProperty();
            }
        }

        /// <summary>
        /// Forwards a quantity filled in on the sell page to the detail control, passing the event
        /// argument's string form.
        /// </summary>
        private void productSellProUC_FillNums(object sender, AutoFillEventArgs e)
        {
            if (productDetail != null)
            {
                // The base tab is loaded first so a later lazy load of stored data cannot
                // overwrite the filled values.
                LoadTabPage(tabPrdBase);
                productDetail.FillNums(e.Arg.ToString());
            }
        }

        /// <summary>
        /// One flag from the sell page switches both quantity and price editing in the detail
        /// control together.
        /// </summary>
        private void productSellProUC_ChangeNumsEnable(object sender, AutoEnableEventArgs e)
        {
            if (productDetail != null)
            {
                LoadTabPage(tabPrdBase);
                productDetail.ChangeNumEnable(e.Arg);
                productDetail.ChangePriceEnable(e.Arg);
            }
        }

        /// <summary>
        /// Forwards a price filled in on the sell page to the detail control as text.
        /// </summary>
        private void productSellProUC_FillPrice(object sender, AutoFillEventArgs e)
        {
            if (productDetail != null)
            {
                LoadTabPage(tabPrdBase);
                productDetail.FillPrice(e.Arg.ToString());
            }
        }

        /// <summary>
        /// Keeps productProUC.ProductPrice equal to the price edited in the detail control. The
        /// handler is attached in InitializeUCLBySysId.
        /// </summary>
        private void productDetail_PriceChanged(double newPrice)
        {
            productProUC.ProductPrice = newPrice;
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// Creates the controllers and the load-state map before any handler can run. Handlers for
        /// sellProBrowserUC and productProUC are attached here once for the control's lifetime.
        /// PriceChanged of the detail control is attached later, per platform, because that control
        /// does not exist yet.
        /// </summary>
        public ProductInfoUCL()
        {
            InitializeComponent();

            productBaseController = new ProductBaseController();

            productListController = new ProductListController();

            dicTabPageAndLoadState = new Dictionary<TabPage, bool>();

            // Without a logged-in user the editor keeps its null photo-space URL and sequence set
            // by the designer.
            if (LoginOnLine.CurLoginUser != null)
            {
                htmlEditor1.PhotoSpaceUrl = WebServiceFactory.PhotoSpaceUrl + "?loginSequence=" + LoginOnLine.CurLoginUser.Sequence;
                htmlEditor1.LogSequence = LoginOnLine.CurLoginUser.Sequence;
            }

            sellProBrowserUC.AutoFillNums += new AutoFillNumsEventHandler(productSellProUC_FillNums);
            sellProBrowserUC.AutoFillPrice += new AutoFillPriceEventHandler(productSellProUC_FillPrice);
            sellProBrowserUC.ChangeNumEnable += new AutoChangeNumsEventHandler(productSellProUC_ChangeNumsEnable);
            productProUC.SysSortChanged += new SysSortChangedEventHandler(productProUC_SysSortChanged);
        }

        /// <summary>
        /// Runs the default constructor first. productDetail is still null at this point, so the
        /// IsTmp setter only stores the field, and the flag reaches the detail control later in
        /// InitializeUCLBySysId.
        /// </summary>
        public ProductInfoUCL(bool isTmp)
            : this()
        {
            IsTmp = isTmp;
        }
        #endregion

        #region 正则表达式
        /// <summary>
        /// Case-insensitive by character classes: matches zero or more backslashes, a dot and one
        /// of gif, jpg, png or jpeg. For example ".JPG" and ".Jpeg" both match.
        /// </summary>
        Regex regex = new Regex(@"\\*\.([Gg][Ii][Ff]|[Jj][Pp][Gg]|[Pp][Nn][Gg]|[Jj][Pp][Ee][Gg])");
        #endregion

        #region 宝贝属性&DTO

        /// <summary>
        /// Detail control of the current platform. It stays null until InitializeUCLBySysId builds
        /// one for Ralsavel or Taobao. Members such as FillControlsByDefaultValue,
        /// GetPrdInfoForUpdateOthers and the save paths call it without a null check, so they need
        /// that call first.
        /// </summary>
        private IProductDetail productDetail;
        /// <summary>
        /// Platform id of the hosted detail control. It is 0 until the first InitializeUCLBySysId
        /// and is compared against the Taobao and Ralsavel enum values throughout.
        /// </summary>
        private int currentSysId;
        private ProductBaseController productBaseController;
        private ProductListController productListController;
        /// <summary>
        /// Validator for the current platform, chosen in InitializeUCLBySysId and used only by
        /// CheckData.
        /// </summary>
        private ICheckProduct checkProduct;

        private Dictionary<TabPage, bool> dicTabPageAndLoadState;//key=当前加载的TabPage，value=当前加载TabPage是否已经加载过数据，true：标识已经加载过数据，false：当前选中的TabPage还未加载过数据
        /// <summary>
        /// Set by InitializeBySysIdAndItemId from whether the item id is non-zero, and copied into
        /// productProUC by ShowTmallInfo.
        /// </summary>
        public bool isEdit = false;//是否是编辑

        /// <summary>
        /// Copied into productProUC by ShowTmallInfo together with isEdit and ShopId.
        /// </summary>
        public bool isPublishProduct
        {
            get;
            set;
        }

        /// <summary>
        /// Comma-separated list of food category names from configuration. It stays empty for other
        /// platforms, and TabFoodEnable matches top-level category names against it.
        /// </summary>
        private string foodSecuritySort = string.Empty;//食品相关类别
        /// <summary>
        /// Food details entity. foodSecurityUCL1.Initial fills it, and GetFoodSecurityEnt refreshes
        /// it before CheckData validates it or a save writes it.
        /// </summary>
        public Entity foodEnt;

        /// <summary>
        /// These lists bridge the sell page request and the page's later callbacks. The
        /// Load*SellProperty methods fill them, and the handlers read them when the browser raises
        /// its events.
        /// </summary>
        private List<ProductProItem> taobaoProList;
        private List<ProductSellProItem> taobaoSellProList;
        private List<ProductProItem> ralsavelBasicProList;
        private List<ProductProItem> ralsavelCustProList;
        private List<ProductSellProItem> ralsavelSellProList;
        #endregion

        #region 对外公布属性

        /// <summary>
        /// The editor's current HTML. CheckData validates it, and the save paths pass it to
        /// InsertContent or UpdateContent.
        /// </summary>
        public string Content
        {
            get { return htmlEditor1.BodyHtml; }
        }

        private OperateUtil.ProductAndTmpTypeEnum productAndTmpType;//4、生成产品列表时新建；5、编辑产品列表已选商品；6、编辑暂存的商品信息 7其他

        /// <summary>
        /// Through IsEditPrdOrTmp and the Entity getter, this mode decides lazy per-tab loading and
        /// where the entity is read from.
        /// </summary>
        public OperateUtil.ProductAndTmpTypeEnum ProductAndTmpType
        {
            get { return productAndTmpType; }
            set { productAndTmpType = value; }
        }

        private int shopId;
        public int ShopId
        {
            get { return shopId; }
            set
            {
                shopId = value;
                // Passed on to every child control that needs the shop. The detail control is
                // skipped until it exists.
                htmlEditor1.ShopId = value;
                if (productDetail != null)
                {
                    productDetail.ShopId = value;
                }
                productProUC.ShopId = value;
                productAssociationUCL1.ShopId = value;
            }
        }

        /// <summary>
        /// The setter only passes the id on to the detail and related-items controls; loading data
        /// is left to the callers.
        /// </summary>
        private int itemId;
        public int ItemId
        {
            get
            {
                return itemId;
            }
            set
            {
                itemId = value;
                if (productDetail != null)
                {
                    productDetail.ItemId = value;
                }
                productAssociationUCL1.ItemId = value;
            }
        }

        private bool isTmp;
        /// <summary>
        /// The field is also copied into a newly built detail control and into productProUC by
        /// InitializeUCLBySysId, so it can be set before a platform is chosen.
        /// </summary>
        public bool IsTmp
        {
            get { return isTmp; }
            set
            {
                isTmp = value;
                if (productDetail != null)
                {
                    productDetail.IsTmp = value;
                }
            }
        }

        public Entity Entity
        {
            get
            {
                // Returns null in the designer before any database access.
                if (DesignMode) { return null; }

                // When editing with the base tab not yet loaded, or with no shop set, the controls
                // hold nothing, so the row is read from the database instead: mb_item for temp
                // items, sp_item otherwise. An empty entity of the same table is used if the row
                // is missing. In this branch every read of the property queries the database.
                Entity entity = null;
                //如果是修改已经存在的产品或者暂存的产品信息，当前激活的Tab显示的信息从数据库获取
                if (((productAndTmpType == OperateUtil.ProductAndTmpTypeEnum.EditExistProduct || productAndTmpType == OperateUtil.ProductAndTmpTypeEnum.EditTmpProduct)
                    && dicTabPageAndLoadState.ContainsKey(tabPrdBase) && !dicTabPageAndLoadState[tabPrdBase])
                        || shopId <= 0)
                {
                    // The temp flag picks the table. For example, an edited temp item with an
                    // unopened base tab reads mb_item by itemId.
                    if (isTmp)
                    {
                        entity = new Entity("mb_item").FindByKey(itemId);
                        if (entity == null)
                        {
                            entity = new Entity("mb_item");
                        }
                    }
                    else
                    {
                        entity = new Entity("sp_item").FindByKey(itemId);
                        if (entity == null)
                        {
                            entity = new Entity("sp_item");
                        }
                    }
                }
                else
                {
                    // Otherwise the detail control supplies the entity. This needs productDetail
                    // set, which shopId > 0 and the load state do not by themselves ensure.
                    entity = productDetail.Entity;
                }
                // shopId and sysId are always overwritten with this control's values, whatever the
                // source of the entity.
                entity["shopId"] = ShopId;
                entity["sysId"] = currentSysId;
                return entity;
            }
        }

        /// <summary>
        /// Returns null before a detail control exists. GetDicPicIndexAndFullPath treats null as no
        /// pictures.
        /// </summary>
        public List<PictureInfo> LstPictureInfo
        {
            get
            {
                if (productDetail == null)
                {
                    return null;
                }
                return productDetail.LstPictureInfo;
            }
        }
        #endregion

        #region ArrangeByFuns

        /// <summary>
        /// Copies edit state, shop and publish flag into productProUC before asking it to show
        /// Tmall info, so that call sees current values rather than the designer defaults.
        /// </summary>
        public void ShowTmallInfo(bool isDetailPage)
        {
            productProUC.isEdit = isEdit;
            productProUC.ShopId = ShopId;
            productProUC.isPublishProduct = isPublishProduct;
            productProUC.ShowTmallInfo(isDetailPage);
        }

        /// <summary>
        /// 检查是否含有食品类目
        /// </summary>
        private string GetFoodSecuritySort()
        {
            // Non-Taobao platforms get an empty list, so the food tab never appears for them.
            string foodSecuritySort = string.Empty;
            if (currentSysId == (int)SysInfoEnum.Taobao)
            {
                // Read from the Taobao FoodSecuritySort entry of the AppConfig section; an unset
                // entry leaves the food tab hidden through the empty check in TabFoodEnable.
                foodSecuritySort = SysConfig.GetSysConfig("AppConfig", "Taobao", "FoodSecuritySort");
            }
            return foodSecuritySort;
        }

        /// <summary>
        /// 获取当前设置的产品的类目名字
        /// </summary>
        private void TabFoodEnable()
        {
            // Takes the top-level category name: the part of path before the first ">>" for a
            // child, or the node's own name for a root. For example, "食品>>零食" gives "食品". A path
            // starting with ">>" is used whole.
            bool isFoodSort = false;
            string firstSortName = string.Empty;
            // Uses the category currently chosen in productProUC, so calling this after a category
            // change reflects the new choice.
            int sortId = productProUC.SysSortId;

            // With no sort row, firstSortName stays empty and the food tab is hidden.
            Entity sortInfo = productBaseController.GetSortInfoBySortId(sortId);
            if (sortInfo != null)
            {
                if (sortInfo.GetInt("parentId") > 0)
                {
                    string path = sortInfo.GetString("path");

                    // IndexOf > 0 requires text before the separator. Both a path without ">>" and
                    // a path starting with ">>" fall to the else branch.
                    if (path.IndexOf(">>") > 0)
                    {
                        firstSortName = path.Substring(0, path.IndexOf(">>"));
                    }
                    else
                    {
                        firstSortName = path;
                    }
                }
                else
                {
                    firstSortName = sortInfo.GetString("name");
                }
            }

            // An empty configuration list or name hides the tab, the same as no match.
            if (!string.IsNullOrEmpty(firstSortName) && !string.IsNullOrEmpty(foodSecuritySort))
            {
                string[] sorts = foodSecuritySort.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string sort in sorts)
                {
                    // Substring test: a configured entry matches when it contains the top-level
                    // name.
                    if (sort.Contains(firstSortName))
                    {
                        isFoodSort = true;
                        break;
                    }
                }
            }

            if (isFoodSort)
            {
                // When the tab is already present nothing changes, and the food data is not
                // reloaded.
                if (!tabBase.Contains(tabFoodSecurity))
                {
                    tabBase.TabPages.Add(tabFoodSecurity);
                    //当添加食品相关的界面时，将食品相关的界面插入到关联商品界面的上面
                    if (tabBase.TabPages.Contains(tabPrdAss))
                    {
                        // Add always appends, so the last two pages are swapped to put the food
                        // tab before the related-items tab. For example, [..., 关联商品, 食品相关] becomes
                        // [..., 食品相关, 关联商品]. Without the related-items tab the food tab stays
                        // last.
                        tabBase.TabPages[tabBase.TabPages.Count - 2] = tabFoodSecurity;
                        tabBase.TabPages[tabBase.TabPages.Count - 1] = tabPrdAss;
                    }

                    // Food data is loaded into foodEnt only when the tab is first shown.
                    foodSecurityUCL1.Initial(isTmp, itemId, out foodEnt);
                }
            }
            else
            {
                // Hiding also clears the food control so its values do not carry over to a
                // non-food category. CheckData only validates food data while the tab is present.
                if (tabBase.Contains(tabFoodSecurity))
                {
                    tabBase.TabPages.Remove(tabFoodSecurity);
                    foodSecurityUCL1.ClearData();
                }
            }
        }

        /// <summary>
        /// Must run before any item is loaded. Load, check and save paths use currentSysId,
        /// checkProduct and productDetail without null checks.
        /// </summary>
        public void InitializeUCLBySysId(int sysId)
        {
            // Run before the same-platform return so every call marks all tabs unloaded and the
            // next item reloads each tab on demand.
            InitializeTabPageLoadState();

            // currentSysId starts at 0, so the first call with a non-zero id always builds a
            // detail control. A repeat call for the same platform keeps the control and only
            // clears tips and resets the sell sort id.
            if (currentSysId == sysId)    //点击Tree中的同一产品时，此项不再重复加载
            {
                productDetail.SetControlTipClear();
                sellProBrowserUC.SysSortId = 0; //需加此句。原因何在? 因点击类目树之前先选同一节，然后取消，再选中时会出错
                return;
            }

            // The previous platform's detail control is removed before the new one is added.
            splPrd.Panel1.Controls.Clear();
            // Set before the validator lookup and the switch so both use the new platform.
            currentSysId = sysId;

            // Chosen per platform and used by CheckData.
            this.checkProduct = Common.CheckProductFactory.GetCheckProduct(SysInfoGetter.GetSysInfo(currentSysId));

            // Ralsavel and Taobao are the two platforms that build a detail control here.
            switch (SysInfoGetter.GetSysInfo(sysId))
            {
                case SysInfoEnum.Ralsavel:
                    ProductDetailUCLOfRalsaVel detailUCLOfRalsaVel = new ProductDetailUCLOfRalsaVel();

                    detailUCLOfRalsaVel.Dock = DockStyle.Fill;
                    splPrd.Panel1.Controls.Add(detailUCLOfRalsaVel);
                    this.productDetail = detailUCLOfRalsaVel;

                    // RalsaVel has no food tab, so it is removed and its data cleared.
                    if (tabBase.Contains(tabFoodSecurity))
                    {
                        tabBase.TabPages.Remove(tabFoodSecurity);
                        foodSecurityUCL1.ClearData();
                    }
                    break;

                case SysInfoEnum.Taobao:
                    ProductDetailUCLOfTaoBao detailUCLOfTaoBao = new ProductDetailUCLOfTaoBao();
                    // 字体缩放后明细比固定的左栏宽时（mono），左栏随之放宽，图片按钮不被遮住
                    splPrd.SplitterDistance = Math.Max(splPrd.SplitterDistance, detailUCLOfTaoBao.Width);
                    detailUCLOfTaoBao.Dock = DockStyle.Fill;
                    splPrd.Panel1.Controls.Add(detailUCLOfTaoBao);
                    this.productDetail = detailUCLOfTaoBao;

                    // The configuration is read only while the field is empty, so a later Taobao
                    // switch reuses the stored list.
                    if (String.IsNullOrEmpty(foodSecuritySort))
                    {
                        // Read once. The field is kept for later platform switches.
                        foodSecuritySort = GetFoodSecuritySort();
                    }
                    break;
            }

            // A new detail control receives the values set before it existed.
            productDetail.IsTmp = isTmp;
            // The field value is copied here. InitializeBySysIdAndItemId sets ItemId afterwards,
            // which then overwrites it with the new id.
            productDetail.ItemId = itemId;

            // Removing first keeps the handler attached only once.
            productDetail.PriceChanged -= new PriceChangedEventHandler(productDetail_PriceChanged);
            productDetail.PriceChanged += new PriceChangedEventHandler(productDetail_PriceChanged);

            // productProUC gets the same temp flag and platform, so its later category and
            // property lookups match the detail control.
            productProUC.IsTmp = isTmp;
            productProUC.SysId = sysId;

            sellProBrowserUC.SysSortId = 0;   //若不加，点击类目树无效，即不会查询数据库
            if (isTmp)
            {
                // Temp mode hides the stars in the detail control and, if the food tab is shown,
                // in the food control.
                productDetail.HideStars();

                if (tabBase.Contains(tabFoodSecurity))
                {
                    foodSecurityUCL1.HideStars();
                }

                // Temp items have no related-items tab.
                tabBase.TabPages.Remove(tabPrdAss);
            }
        }

        #region 产品基本属性

        /// <summary>
        /// Platform setup runs first, then ItemId. The ItemId setter passes the new id to the
        /// detail control, replacing the previous field value that InitializeUCLBySysId copied.
        /// isEdit follows from the id: 0 means new.
        /// </summary>
        public void InitializeBySysIdAndItemId(int sysId, int itemId)
        {
            InitializeUCLBySysId(sysId);
            ItemId = itemId;

            //编辑商品
            if (itemId != 0)
            {
                this.isEdit = true;
            }
            else
            {
                this.isEdit = false;
            }

            // Null when no sp_item row has this id, which rules the conversion branch out.
            Entity spEntity = new Entity("sp_item").FindByKey(itemId);
            //自定义属性名字查询SQL
            string customPropertyNameSql = string.Empty;
            // Builds one OR-ed LIKE clause per custom property name, dropping a leading '*' and
            // doubling quotes. For example, "*颜色" and "尺码" give " customPropertyName like '%颜色%'
            // or customPropertyName like '%尺码%' or".
            IList<Entity> customPropertyList = new Entity("sp_customProperty").FindByWhere("sysId=2 and ItemId = " + itemId);
            // The query keeps only rows with the literal sysId filter shown and this item id. An
            // item without custom properties leaves the clause empty, and the conversion dialog is
            // not offered.
            foreach (Entity ent in customPropertyList)
            {
                if (ent.GetString("customPropertyName").Contains("*"))
                {
                    customPropertyNameSql += " customPropertyName like '%" + ent.GetString("customPropertyName").Substring(1).Trim().Replace("'", "''") + "%' or";
                }
                else
                {
                    customPropertyNameSql += " customPropertyName like '%" + ent.GetString("customPropertyName").Trim().Replace("'", "''") + "%' or";
                }
            }

            // Old-style RalsaVel sell data must be converted before the sell tab can be used. OK
            // reloads the tab with a forced sell-page reload. Cancel moves back to the base tab,
            // which raises tabBase_SelectedIndexChanged again. Both paths skip normal loading.
            if (itemId != 0 && tabBase.SelectedTab == tabSellProp && currentSysId == (int)SysInfoEnum.Ralsavel && spEntity != null && spEntity.GetInt("isRalsavelNewStock") == 0)//修改已有的宝贝时，如果是拍拍系统，并且是旧版的拍拍销售属性，进行销售属性转换
            {
                IList<DataUtil.Entity> customPropertyValueList1 = null;
                //判断是否存在于满足这些要求的SKU，如果存在的话就弹出转换窗口，否则就不弹出
                if (!string.IsNullOrEmpty(customPropertyNameSql))
                {
                    // TrimEnd('r','o') strips the trailing "or" and stops at the space before it.
                    // For example, "...'%尺码%' or" becomes "...'%尺码%' ".
                    customPropertyValueList1 = new Entity("sp_customPropertyValue").FindByWhere("itemId=" + itemId + " and (" + customPropertyNameSql.TrimEnd('r', 'o') + ")");
                    // Offered only when stored custom values match at least one of the collected
                    // names. Otherwise the method falls through without loading anything.
                    if (customPropertyValueList1 != null && customPropertyValueList1.Count > 0)
                    {
                        TransRalsavelSellPropertyForm frm = new TransRalsavelSellPropertyForm(ItemId);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            MessageBox.Show("转换成功！");
                            LoadTabPage(tabBase.SelectedTab);
                            LoadSellProperty(isTmp, itemId, true);
                        }
                        else
                        {
                            tabBase.SelectedTab = tabPrdBase;
                        }
                        return;
                    }
                }
            }
            else if (IsEditPrdOrTmp())
            {
                // Edit modes fill only the currently selected tab now; the others wait for
                // tabBase_SelectedIndexChanged.
                LoadTabPage(tabBase.SelectedTab);
            }
            else
            {
                // Outside the edit modes everything is loaded at once rather than per tab.
                string description = productBaseController.GetContent(isTmp, itemId);
                htmlEditor1.BodyHtml = description;
                if (tabBase.SelectedTab == tabDescPreview)
                {
                    webDescPreview.Refresh();

                    // The preview is blanked rather than re-rendered. It is redrawn when the
                    // preview tab is next selected.
                    webDescPreview.DocumentText = string.Empty;
                }

                // Both the row and the picture list follow the temp flag, so a temp item reads its
                // temp data.
                Entity productInfo = productBaseController.GetPrdOrTmpInfo(isTmp, itemId);
                List<PictureInfo> lstPictureInfo = productBaseController.GetPictureInfo(IsTmp, itemId);

                // The detail control is filled from the row and its pictures in one call.
                productDetail.FillControlsByEntity(productInfo, lstPictureInfo);

                //获取当前设置的属性所对应的商品属性变化类目
                productProUC.SysSortId = productBaseController.GetSortId(isTmp, itemId, productProUC.SysId);
                // The sort id is set before LoadSortAndPro so the properties load for that
                // category.
                productProUC.LoadSortAndPro(isTmp, itemId);

                // Not forced. The sell page reloads only if the category differs from the page's
                // last one or the browser is not ready.
                LoadSellProperty(isTmp, itemId, false);
            }
        }

        #endregion

        #region 产品描述

        /// <summary>
        /// Opens a larger editor on the current HTML. The callback writes edited HTML back into the
        /// editor, and nothing is saved to the database here.
        /// </summary>
        private void btnEditDesc_Click(object sender, EventArgs e)
        {
            string content = htmlEditor1.BodyHtml;
            DescriptionForm frm = new DescriptionForm(content, itemId, shopId);
            frm.EditCompleteCallBack += (string htmlContent) =>
            {
                htmlEditor1.BodyHtml = htmlContent;
            };
            frm.ShowDialog();
        }
        #endregion

        #endregion

        #region 功能函数

        /// <summary>
        /// Marks every present tab as not loaded. Until tabs are loaded again, the edit-mode save
        /// paths write nothing for them.
        /// </summary>
        private void InitializeTabPageLoadState()
        {
            foreach (TabPage tabPage in tabBase.TabPages)
            {
                // Only tabs present at this moment are registered. An unregistered tab is skipped
                // by LoadTabPage and by the save paths. Keys persist across calls, so a tab
                // removed later keeps its entry.
                dicTabPageAndLoadState[tabPage] = false;
            }
        }

        /// <summary>
        /// 加载尚未加载过数据的TabPage
        /// </summary>
        /// <param name="tabPage"></param>
        private void LoadTabPage(TabPage tabPage)
        {
            // Unregistered or already loaded tabs return at once. This check also ends the mutual
            // calls between the base tab and the other tabs.
            if (!dicTabPageAndLoadState.ContainsKey(tabPage) || dicTabPageAndLoadState[tabPage])
            {
                return;
            }

            if (tabPage == tabPrdBase)
            {
                // The detail control is filled for the stored id. RefreshSort then loads the
                // stored category and properties into productProUC.
                productDetail.FillControls(itemId);
                RefreshSort(currentSysId, itemId);
                // Set before recursing into tabSellProp, because that branch calls
                // LoadTabPage(tabPrdBase) back; with the flag already true that call returns at
                // once and the mutual recursion stops after one round.
                dicTabPageAndLoadState[tabPrdBase] = true;
                LoadTabPage(tabSellProp);
            }
            else if (tabPage == tabSellProp)
            {
                // The sell tab's flag is not set here; LoadSellProperty sets it only when it
                // requests a page.
                LoadSellProperty();
                // Traced for the sell tab opened first: LoadSellProperty reads the sort id from
                // the database, then the base tab loads and calls back into tabSellProp. If the
                // first call flagged the sell tab, that callback returns. Otherwise
                // LoadSellProperty runs again, now with productProUC's sort id.
                LoadTabPage(tabPrdBase);
            }
            else if (tabPage == tabPrdDesc)
            {
                // Description of the item or temp row, chosen by isTmp.
                htmlEditor1.BodyHtml = productBaseController.GetContent(isTmp, itemId);
                dicTabPageAndLoadState[tabPrdDesc] = true;
            }
            else if (tabPage == tabDescPreview)
            {
                // The preview needs the description loaded into the editor first. It renders once
                // and is then flagged, so later visits in the edit modes do not redraw it through
                // this path.
                LoadTabPage(tabPrdDesc);
                webDescPreview.Refresh();
                webDescPreview.DocumentText = htmlEditor1.BodyHtml;
                dicTabPageAndLoadState[tabDescPreview] = true;
            }
            else if (tabPage == tabFoodSecurity)
            {
                // The food tab loads the base tab first and then reloads foodEnt from the stored
                // item.
                LoadTabPage(tabPrdBase);
                foodSecurityUCL1.Initial(isTmp, itemId, out foodEnt);
                dicTabPageAndLoadState[tabFoodSecurity] = true;
            }
            else if (tabPage == tabPrdAss)
            {
                // Loads the base tab first so productProUC.SysSortId is set before the
                // related-items list is built for that category.
                LoadTabPage(tabPrdBase);
                // LoadSellProperty keeps an unchanged page when the browser is ready, so repeating
                // it after the base load does not re-request that page.
                LoadSellProperty();
                // The related-items list is built from the shop, the category now in productProUC
                // and the item id.
                productAssociationUCL1.Initial(shopId, productProUC.SysSortId, itemId);
                dicTabPageAndLoadState[tabPrdAss] = true;
            }
        }

        /// <summary>
        /// Uses the control's own temp flag and item id, without forcing a reload.
        /// </summary>
        private void LoadSellProperty()
        {
            LoadSellProperty(isTmp, itemId, false);
        }

        /// <param name="isLoad">在拍拍属性转换之后重新加载SellProperty</param>
        private void LoadSellProperty(bool isTmp, int itemId, bool isLoad)
        {
            int sortId = 0;

            // The category control is used as the source once the base tab has loaded it, or for a
            // new item. Otherwise the sort id is read from the database. Only the fields
            // this.isTmp and this.itemId take part in this lookup; the parameters decide whose
            // sell data fills the page.
            if ((dicTabPageAndLoadState.ContainsKey(tabPrdBase) && dicTabPageAndLoadState[tabPrdBase])
                || this.itemId == 0)
            {
                sortId = productProUC.SysSortId;
            }
            else
            {
                sortId = productBaseController.GetSortId(this.isTmp, this.itemId, this.currentSysId);
            }

            // With sort id 0, for example a new item with no category chosen, the method skips to
            // the empty request at the end.
            if (sortId != 0)
            {
                // The page is re-requested only when forced, when the browser has not finished, or
                // when the category has changed. Otherwise the page and any edits in it are kept.
                if (isLoad
                    || sellProBrowserUC.ReadyState != WebBrowserReadyState.Complete
                    || sortId != sellProBrowserUC.SysSortId)
                {
                    string sellProUrl = productBaseController.GetSellProUrl(sortId);
                    // An empty request precedes the real address, the same call used at the end of
                    // this method to blank the page.
                    sellProBrowserUC.Request(string.Empty);
                    sellProBrowserUC.Request(sellProUrl);
                    // Recording the sort id lets the next call skip re-requesting an unchanged
                    // category.
                    sellProBrowserUC.SysSortId = sortId;

                    if (currentSysId == (int)SysInfoEnum.Taobao)
                    {
                        LoadTaobaoSellProperty(isTmp, itemId);
                    }
                    else if (currentSysId == (int)SysInfoEnum.Ralsavel)
                    {
                        // Looked up by the itemId parameter. Item values are prepared only for
                        // items flagged with the new stock format; otherwise the page loads
                        // without them.
                        Entity spEntity = new Entity("sp_item").FindByKey(itemId);
                        //如果拍拍新属性
                        if (spEntity != null && spEntity.GetInt("isRalsavelNewStock") != 0)
                        {
                            LoadRalsavelSellProperty(isTmp, itemId);
                        }
                    }

                    // Flagged loaded only when a page was requested. With sort id 0 the page is
                    // blanked below and stays unflagged, so saving skips sell properties.
                    dicTabPageAndLoadState[tabSellProp] = true;
                    return;
                }
            }

            // Reached when the sort id is 0 or when no reload was needed. Both cases issue the
            // empty request, and the sell tab stays unflagged by this call.
            sellProBrowserUC.Request(string.Empty);
        }

        private void LoadTaobaoSellProperty(bool isTmp, int itemId)
        {
            //加载切换类目之后的属性
            DataTable properties = productBaseController.GetProperty(isTmp, itemId, true);
            List<ProductProItem> list = new List<ProductProItem>();
            //价格属性
            string price = Entity == null ? "0" : Entity.GetString("price");
            // PropertyId 0 entries named "*价格*" and "*目录*" pass the price and the directory ahead
            // of the real properties.
            ProductProItem priceItem = new ProductProItem() { PropertyId = 0, Name = "*价格*", Value = price };
            // The price entry uses Entity's price column. Entity returns null only in design mode,
            // where the price is "0".
            ProductProItem domainItem = new ProductProItem() { PropertyId = 0, Name = "*目录*", Value = AppConfig.CurrentDomainDirectory };
            list.Add(priceItem);
            list.Add(domainItem);
            foreach (DataRow row in properties.Rows)
            {
                ProductProItem item = new ProductProItem();
                // Each row becomes one entry after the two leading entries, so the page receives
                // them in row order.
                item.PropertyId = Renrafen.CommonUtil.DataConvert.ToInt(row["propertyId"]);
                item.Name = row["name"].ToString();
                item.Value = row["value"].ToString();
                list.Add(item);
            }

            //加载销售属性
            DataTable sellProperties = productBaseController.GetSellProperty(isTmp, itemId);
            List<ProductSellProItem> lstPrdSellProItem = new List<ProductSellProItem>();
            ProductSellProItem item1 = null;
            foreach (DataRow row in sellProperties.Rows)
            {
                item1 = new ProductSellProItem();
                item1.SellProInfos = row["sellProInfos"].ToString();
                item1.Price = Renrafen.CommonUtil.DataConvert.ToDecimal(row["price"]);
                item1.Nums = Renrafen.CommonUtil.DataConvert.ToInt(row["nums"]);
                item1.Code = row["code"].ToString();
                item1.Remark = row["remark"].ToString();
                // The Taobao path reads skuOnlineKey for each row; the Ralsavel path reads
                // saleAttr instead.
                item1.SkuOnlineKey = Renrafen.CommonUtil.DataConvert.ToString(row["skuOnlineKey"]);

                lstPrdSellProItem.Add(item1);
            }

            // The lists are built now and handed to the page only when sellProBrowserUC raises
            // these events.
            taobaoProList = list;
            taobaoSellProList = lstPrdSellProItem;
            // sellProBrowserUC clears each event once it has used it, so the handler is removed
            // and attached again: it stays attached once, with the latest lists.
            sellProBrowserUC.InitSellPro -= sellProBrowserUC_InitSellPro;
            // Removing before adding keeps this handler attached once however many times the sell
            // page is reloaded.
            sellProBrowserUC.InitSellPro += sellProBrowserUC_InitSellPro;
            sellProBrowserUC.InitSellProValue -= sellProBrowserUC_InitSellProValue;
            sellProBrowserUC.InitSellProValue += sellProBrowserUC_InitSellProValue;
        }

        private void sellProBrowserUC_InitSellPro()
        {
            // Hands over the property list built by the last LoadTaobaoSellProperty call.
            sellProBrowserUC.InitialTaobaoSellProperties(taobaoProList);

            //初始化属性信息
        }

        private void sellProBrowserUC_InitSellProValue()
        {
            // Hands over the sell rows built by the last LoadTaobaoSellProperty call.
            sellProBrowserUC.InitialTaobaoSellPropertyValue(taobaoSellProList);

            //初始化属性值信息
        }

        /// <summary>
        /// Ralsavel version of the same pattern. It keeps three lists—basic, custom and sell—in
        /// fields and hands them over when the page raises InitRalsavelCustomPro and
        /// InitSellProContent.
        /// </summary>
        private void LoadRalsavelSellProperty(bool isTmp, int itemId)
        {
            //加载基本属性
            DataTable properties = productBaseController.GetProperty(isTmp, itemId, true);
            List<ProductProItem> basicProList = new List<ProductProItem>();
            List<ProductProItem> custProList = new List<ProductProItem>();

            //价格属性
            ProductProItem priceItem = new ProductProItem() { PropertyId = 0, Name = "*价格*", Value = "0" };
            ProductProItem domainItem = new ProductProItem() { PropertyId = 0, Name = "*目录*", Value = AppConfig.CurrentDomainDirectory };
            // The price entry is fixed at "0" here, while the Taobao path takes it from Entity.
            basicProList.Add(priceItem);
            basicProList.Add(domainItem);

            foreach (DataRow row in properties.Rows)
            {
                ProductProItem item = new ProductProItem();
                item.PropertyId = Renrafen.CommonUtil.DataConvert.ToInt(row["propertyId"]);
                item.Name = row["name"].ToString();
                item.Value = row["value"].ToString();
                // An empty or missing alias is stored as an empty string rather than null.
                if (row["aliasName"] != null && !string.IsNullOrEmpty(row["aliasName"].ToString()))
                {
                    item.NewName = row["aliasName"].ToString();
                }
                else
                {
                    item.NewName = string.Empty;
                }
                basicProList.Add(item);
            }

            //加载自定义属性
            DataTable customPropertyValues = productBaseController.GetCustomPropertyValue(isTmp, itemId);
            foreach (DataRow row in customPropertyValues.Rows)
            {
                ProductProItem item = new ProductProItem();
                item.Name = row["customPropertyName"].ToString();
                // A non-empty alias name replaces the stored value name. For example, a row with
                // alias "A" and value name "B" gives Value "A".
                if (!string.IsNullOrEmpty(Renrafen.CommonUtil.DataConvert.ToString(row["customPropertyAliasName"])))
                {
                    item.Value = row["customPropertyAliasName"].ToString();
                }
                else
                {
                    item.Value = row["customPropertyValueName"].ToString();
                }
                item.picFile = row["picFile"].ToString();
                custProList.Add(item);
            }

            //加载销售属性
            DataTable sellProperties = productBaseController.GetSellProperty(isTmp, itemId);
            List<ProductSellProItem> lstPrdSellProItem = new List<ProductSellProItem>();
            ProductSellProItem item1 = null;
            foreach (DataRow row in sellProperties.Rows)
            {
                item1 = new ProductSellProItem();
                item1.SellProInfos = row["sellProInfos"].ToString();
                item1.Price = Renrafen.CommonUtil.DataConvert.ToDecimal(row["price"]);
                item1.Nums = Renrafen.CommonUtil.DataConvert.ToInt(row["nums"]);
                item1.Code = row["code"].ToString();
                item1.Remark = row["remark"].ToString();
                item1.SaleAttr = row["saleAttr"].ToString();

                lstPrdSellProItem.Add(item1);
            }

            ralsavelBasicProList = basicProList;
            ralsavelCustProList = custProList;
            ralsavelSellProList = lstPrdSellProItem;
            sellProBrowserUC.InitRalsavelCustomPro -= sellProBrowserUC_InitRalsavelCustomPro;
            // Removed and added again, as in the Taobao path, so the latest lists are used by a
            // single attached handler.
            sellProBrowserUC.InitRalsavelCustomPro += sellProBrowserUC_InitRalsavelCustomPro;
            sellProBrowserUC.InitSellProContent -= sellProBrowserUC_InitSellProContent;
            sellProBrowserUC.InitSellProContent += sellProBrowserUC_InitSellProContent;
        }

        /// <summary>
        /// Basic properties are pushed before custom ones in the same callback.
        /// </summary>
        private void sellProBrowserUC_InitRalsavelCustomPro()
        {
            //加载基本属性
            sellProBrowserUC.InitialRalsavelSellProperties(ralsavelBasicProList);
            //加载自定义属性
            sellProBrowserUC.InitialRalsavelCustomProperty(ralsavelCustProList);
        }

        private void sellProBrowserUC_InitSellProContent()
        {
            sellProBrowserUC.InitialRalsavelSellPropertyContent(ralsavelSellProList);
        }

        /// <summary>
        /// 添加关联商品
        /// </summary>
        /// <param name="relativeItemId"></param>
        public void AddRelativeItems(int relativeItemId)
        {
            // Delegates to the related-items control. It does not change the tab load flags.
            productAssociationUCL1.AddRelativeProduct(relativeItemId);
        }

        #endregion

        #region 对Tab进行点选

        #region 关联商品

        /// <summary>
        /// Reloads the saved, non-temp description of the current item into the editor. A new item
        /// (id 0) keeps the editor as it is.
        /// </summary>
        public void RefreshContent()
        {
            if (this.itemId == 0)
            {
                return;
            }

            string content = productBaseController.GetContent(false, itemId);
            htmlEditor1.BodyHtml = content;
            if (tabBase.SelectedTab == tabDescPreview)
            {
                webDescPreview.Refresh();

                webDescPreview.DocumentText = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Runs on each tab switch and on explicit calls from ChangeTab. It repeats the Ralsavel
        /// conversion check of InitializeBySysIdAndItemId. Otherwise, in the edit modes, it loads
        /// the newly selected tab, and in the other modes it redraws the preview.
        /// </summary>
        private void tabBase_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The item row and its custom property names are queried on every tab change, before
            // the platform and tab are tested.
            Entity spEntity = new Entity("sp_item").FindByKey(itemId);
            //自定义属性名字查询SQL
            string customPropertyNameSql = string.Empty;
            IList<Entity> customPropertyList = new Entity("sp_customProperty").FindByWhere("sysId=2 and ItemId = " + itemId);
            foreach (Entity ent in customPropertyList)
            {
                if (ent.GetString("customPropertyName").Contains("*"))
                {
                    customPropertyNameSql += " customPropertyName like '%" + ent.GetString("customPropertyName").Substring(1).Trim().Replace("'", "''") + "%' or";
                }
                else
                {
                    customPropertyNameSql += " customPropertyName like '%" + ent.GetString("customPropertyName").Trim().Replace("'", "''") + "%' or";
                }
            }

            if (itemId != 0 && tabBase.SelectedTab == tabSellProp && currentSysId == (int)SysInfoEnum.Ralsavel && spEntity != null && spEntity.GetInt("isRalsavelNewStock") == 0)//修改已有的宝贝使用拍拍属性转换
            {
                IList<DataUtil.Entity> customPropertyValueList1 = null;
                if (!string.IsNullOrEmpty(customPropertyNameSql))
                {
                    customPropertyValueList1 = new Entity("sp_customPropertyValue").FindByWhere("itemId=" + itemId + " and (" + customPropertyNameSql.TrimEnd('r', 'o') + ")");
                    if (customPropertyValueList1 != null && customPropertyValueList1.Count > 0)
                    {
                        TransRalsavelSellPropertyForm frm = new TransRalsavelSellPropertyForm(ItemId);
                        if (DialogResult.OK == frm.ShowDialog())
                        {
                            MessageBox.Show("转换成功！");
                            LoadTabPage(tabBase.SelectedTab);
                            LoadSellProperty(isTmp, itemId, true);
                        }
                        else
                        {
                            // Selecting the base tab raises this handler again, which then loads
                            // the base tab in the edit modes.
                            tabBase.SelectedTab = tabPrdBase;
                        }
                        return;
                    }
                }
            }
            else
            {
                if (IsEditPrdOrTmp())
                {
                    // Each tab is filled only on its first visit. LoadTabPage returns at once for
                    // tabs already flagged.
                    LoadTabPage(tabBase.SelectedTab);
                }
                else
                {
                    // Outside the edit modes the preview is redrawn from the editor on every
                    // visit.
                    if (tabBase.SelectedTab == tabDescPreview)
                    {
                        string newHtml = string.Empty;
                        newHtml = htmlEditor1.BodyHtml;

                        webDescPreview.Refresh();

                        webDescPreview.DocumentText = newHtml;
                    }
                }
            }
        }

        /// <summary>
        /// The form receives the productProUC instance itself rather than a copy of its values.
        /// </summary>
        private void btnEditProperty_Click(object sender, EventArgs e)
        {
            ProductSortPropertyForm frm = new ProductSortPropertyForm(this.productProUC);
            frm.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Sets the job code and texts that BeginExc reads, then runs the removal through
        /// WaitExcFinishForm with the current HTML as the only parameter. ExcResult is read as soon
        /// as BeginExc returns.
        /// </summary>
        private void btnRemovePics_Click(object sender, EventArgs e)
        {
            ExcCode = "remove";
            ExcText = "移除描述中的无效图片";
            ExcName = "移除描述中的无效图片";
            this.CurOpereateInfo = "正在移除描述中的无效图片，请稍候";

            OperateUtil.WaitExcFinishForm waitExcFinish = new OperateUtil.WaitExcFinishForm();
            object[] pramas = new object[] { htmlEditor1.BodyHtml };
            waitExcFinish.BeginExc(this, pramas);

            //执行操作返回的结果
            string description = DataConvert.ToString(this.ExcResult.ResultList[0]);
            // Index 0 is the cleaned HTML and index 1 the removed count, the order in which
            // RemoveUselessPictures adds them.
            int removeNums = DataConvert.ToInt(this.ExcResult.ResultList[1]);
            MessageBox.Show("共移除" + removeNums.ToString() + "张无效图片，点击保存后彻底移除", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The cleaned HTML goes only into the editor; the stored description changes when the
            // item is saved, as the message says.
            htmlEditor1.BodyHtml = description;
            if (tabBase.SelectedTab == tabDescPreview)
            {
                webDescPreview.Refresh();

                webDescPreview.DocumentText = description;
            }
        }

        #region 外部接口

        /// <summary>
        /// Resets the controls for another item. The loaded-flag map is left as it is;
        /// InitializeUCLBySysId resets it.
        /// </summary>
        public void ClearData()
        {
            // Set through the property so the detail and related-items controls are reset too.
            ItemId = 0;
            if (productDetail != null)
            {
                productDetail.ClearData();
                productDetail.SetControlTipClear();
            }
            htmlEditor1.BodyHtml = string.Empty;
            if (tabBase.SelectedTab == tabDescPreview)
            {
                webDescPreview.Refresh();
                webDescPreview.DocumentText = string.Empty;
            }
            // Clearing the category makes the next LoadSellProperty see sort id 0 for a new item
            // and blank the sell page.
            productProUC.SysSortId = 0;
            // May raise SelectedIndexChanged when another tab was selected.
            tabBase.SelectedIndex = 0;


            productAssociationUCL1.ClearData();
            foodSecurityUCL1.ClearData();
        }

        /// <summary>
        /// Fills the detail control from a caller-supplied entity and picture list without reading
        /// the database. Description, sell page and category stay as they are.
        /// </summary>
        public void FillControls(Entity newEntity, int sysId, List<PictureInfo> lstPictureInfo)
        {
            InitializeUCLBySysId(sysId);

            productDetail.FillControlsByEntity(newEntity, lstPictureInfo);
            // Sets the same platform id InitializeUCLBySysId already gave productProUC.
            productProUC.SysId = sysId;
        }

        /// <summary>
        /// Copies a temp item's data into the controls. Every read uses the temp flag true
        /// regardless of IsTmp, except the food data, which follows the control's isTmp.
        /// </summary>
        public void FillControlsByTmpId(int tmpId)
        {
            string description = productBaseController.GetContent(true, tmpId);
            htmlEditor1.BodyHtml = description;
            if (tabBase.SelectedTab == tabDescPreview)
            {
                webDescPreview.Refresh();
                webDescPreview.DocumentText = string.Empty;
            }

            Entity productInfo = productBaseController.GetPrdOrTmpInfo(true, tmpId);
            List<PictureInfo> lstPictureInfo = productBaseController.GetPictureInfo(true, tmpId);

            productDetail.FillControlsByEntity(productInfo, lstPictureInfo);
            // Uses productProUC.SysId, set by the earlier InitializeUCLBySysId.
            productProUC.SysSortId = productBaseController.GetSortId(true, tmpId, productProUC.SysId);
            productProUC.LoadSortAndPro(true, tmpId);

            // isLoad is true so the sell page is reloaded for the temp item even if the category
            // is unchanged.
            LoadSellProperty(true, tmpId, true);

            if (tabBase.TabPages.Contains(tabFoodSecurity))
            {
                // Food data is loaded only if the food tab is present, which TabFoodEnable decides
                // from the category.
                foodSecurityUCL1.Initial(isTmp, tmpId, out foodEnt);
            }
        }

        /// <summary>
        /// Shorthand that passes 0 as the item id. The two-argument overload reads the field itemId
        /// in any case.
        /// </summary>
        public void RefreshSort(int sysId)
        {
            RefreshSort(sysId, 0);
        }

        /// <summary>
        /// 当选择某类目下面的商品时，刷新类目
        /// 每次初始化时把类目的数据加载进来
        /// </summary>
        public void RefreshSort(int sysId, int itemId)
        {
            productProUC.SysId = sysId;
            // Only a saved item, with the field itemId non-zero, reloads its category and
            // properties. For a new item only SysId is set.
            if (this.itemId != 0)
            {
                // Order: rebind the category list, clear the control's item id, set the stored
                // sort id, then load the properties for that sort.
                productProUC.ReBindSort();
                productProUC.ClearItemId();
                productProUC.SysSortId = productBaseController.GetSortId(isTmp, this.itemId, sysId);
                productProUC.LoadSortAndPro(isTmp, this.itemId);
            }
        }

        public void FillControlsByDefaultValue()
        {
            // Needs a detail control, so InitializeUCLBySysId must have run.
            productDetail.FillControlsByDefaultValue();
        }

        /// <summary>
        /// Matches four tab names case-insensitively; the sell and related-items tabs cannot be
        /// chosen this way. Null or empty names return before the handler runs.
        /// </summary>
        public void ChangeTab(string strTabName)
        {
            if (string.IsNullOrEmpty(strTabName))
            {
                return;
            }

            // The name is lowered before each comparison. For example, "TabPrdDesc" selects the
            // description tab.
            if ("tabprdbase".Equals(strTabName.ToLower()))
            {
                this.tabBase.SelectTab(this.tabPrdBase);
            }
            else if ("tabprddesc".Equals(strTabName.ToLower()))
            {
                this.tabBase.SelectTab(this.tabPrdDesc);
            }
            else if ("tabdescpreview".Equals(strTabName.ToLower()))
            {
                this.tabBase.SelectTab(this.tabDescPreview);
            }
            else if ("tabfoodsecurity".Equals(strTabName.ToLower()))
            {
                this.tabBase.SelectTab(this.tabFoodSecurity);
            }

            // Called explicitly so loading also runs when the named tab was already selected. An
            // unknown name changes nothing but still runs the handler.
            tabBase_SelectedIndexChanged(null, null);
        }


        /// <summary>
        /// 保存时触发
        /// </summary>
        public bool Insert(Entity entity, out int itemId)
        {
            // A null itemIdForKc takes the plain Insert path.
            return InsertAndCreateKcItem(null, entity, out itemId);
        }

        /// <summary>
        /// Validates, then saves every part in one transaction. The return value is false only when
        /// the check fails, with itemId left at 0. A non-empty itemIdForKc routes the base insert
        /// through the detail control's InsertAndCreateKcItem.
        /// </summary>
        public bool InsertAndCreateKcItem(string itemIdForKc, Entity entity, out int itemId)
        {
            // Assigned first so the out parameter is set on the early return too.
            itemId = 0;
            #region check
            // In the two edit modes the base tab is loaded first if it was never opened, so the
            // item row is inserted and the other parts are saved under its id.
            if (IsEditPrdOrTmp())
            {
                LoadTabPage(tabPrdBase);
            }
            // CheckData may itself load the description tab and show the error form before this
            // returns false.
            if (!CheckData())
            {
                return false;
            }

            // The entity argument is replaced by this control's own Entity, so the value the
            // caller passes is not used.
            entity = Entity;
            #endregion

            IDbHelper helper = DbHelperFactory.GetDbHelper();
            try
            {
                helper.BeginTransaction();
                // Attaching the helper to the entity lets its writes join the transaction opened
                // above.
                entity.DbHelper = helper;

                //保存
                #region 插入开始

                bool isShopTaobaoShop = productBaseController.GetTaobaoShopType(shopId);
                //如果店铺为旧版淘宝需将外部商家编码转化为为商品ID
                if (isShopTaobaoShop)
                {
                    string productID = productProUC.GetSelectedProductId();
                    // The selected product id string is converted with DataConvert.ToInt before it
                    // is stored on the entity.
                    entity["productId"] = DataConvert.ToInt(productID);
                }

                // In the two edit modes only tabs flagged as loaded are written back. A tab the
                // user never opened was never filled, so writing it would overwrite stored rows
                // with empty controls. A new item writes every part.
                if (IsEditPrdOrTmp())
                {
                    if (dicTabPageAndLoadState.ContainsKey(tabPrdBase) && dicTabPageAndLoadState[tabPrdBase])
                    {
                        if (string.IsNullOrEmpty(itemIdForKc))
                        {
                            // The id returned here keys every later write in this branch. The base
                            // tab was loaded at the start of this method, so this block runs
                            // whenever the tab is registered.
                            itemId = productDetail.Insert(helper, entity);
                        }
                        else
                        {
                            itemId = productDetail.InsertAndCreateKcItem(helper, itemIdForKc, entity);
                        }
                        productProUC.SaveProperties(helper, itemId);
                    }

                    if (dicTabPageAndLoadState.ContainsKey(tabSellProp) && dicTabPageAndLoadState[tabSellProp])
                    {
                        int sysIdTemp = productProUC.SysId;
                        // Platform and category are taken from productProUC as they stand at save
                        // time.
                        sellProBrowserUC.SaveSellProperties(helper, isTmp, sysIdTemp, shopId, itemId, productProUC.SysSortId);
                    }

                    if (dicTabPageAndLoadState.ContainsKey(tabPrdDesc) && dicTabPageAndLoadState[tabPrdDesc])
                    {
                        // InsertContent gets the entity, which carries the transaction helper,
                        // rather than the helper itself.
                        productBaseController.InsertContent(isTmp, itemId, entity, Content);
                    }

                    // Operation records are kept only for non-temp items.
                    if (!isTmp)
                    {
                        productBaseController.SaveItemOperation(helper, itemId, ListOperationEnum.Editor);
                    }
                    if (dicTabPageAndLoadState.ContainsKey(tabFoodSecurity) && dicTabPageAndLoadState[tabFoodSecurity])
                    {
                        // foodEnt is refreshed from the food control just before it is written.
                        foodSecurityUCL1.GetFoodSecurityEnt(isTmp, ref foodEnt);
                        productBaseController.UpdateFood(helper, isTmp, foodEnt, itemId);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(itemIdForKc))
                    {
                        itemId = productDetail.Insert(helper, entity);
                    }
                    else
                    {
                        itemId = productDetail.InsertAndCreateKcItem(helper, itemIdForKc, entity);
                    }

                    productProUC.SaveProperties(helper, itemId);

                    int sysIdTemp = productProUC.SysId;
                    sellProBrowserUC.SaveSellProperties(helper, isTmp, sysIdTemp, shopId, itemId, productProUC.SysSortId);

                    productBaseController.InsertContent(isTmp, itemId, entity, Content);

                    // A new item writes its food data whether or not the food tab is shown.
                    foodSecurityUCL1.GetFoodSecurityEnt(isTmp, ref foodEnt);
                    productBaseController.UpdateFood(helper, isTmp, foodEnt, itemId);

                    if (!isTmp)
                    {
                        productBaseController.SaveItemOperation(helper, itemId, ListOperationEnum.Editor);
                    }
                }


                #endregion

                // Commits only after every part has been written without an exception.
                helper.Commit();
            }
            catch (Exception ex)
            {
                // Any failure rolls back every part written so far. The message is logged and the
                // exception goes on to the caller.
                helper.Rollback();
                ExceptionLog.WriteLog(ex.Message);
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Saves an existing item or temp item in one transaction, writing only loaded tabs, and
        /// afterwards may generate a Tmall product. Unlike InsertAndCreateKcItem it does not load
        /// the base tab first, so an unopened base tab leaves the stored base row and properties as
        /// they are.
        /// </summary>
        public bool Update(Entity entity, int itemId)
        {
            #region check
            if (!CheckData())
            {
                return false;
            }

            // As in InsertAndCreateKcItem, the entity argument is replaced by this control's
            // Entity.
            entity = Entity;
            #endregion

            Entity sp_spItem = new Entity("sp_item").FindByKey(itemId);
            if (sp_spItem != null)
            {
                // Copied before the transaction so the RalsaVel branch below can decide from the
                // stored isRalsavelNewStock value.
                entity["isRalsavelNewStock"] = sp_spItem["isRalsavelNewStock"];
            }

            IDbHelper helper = DbHelperFactory.GetDbHelper();
            try
            {
                helper.BeginTransaction();
                entity.DbHelper = helper;

                // Forces the target row to itemId whatever id the entity carried.
                entity["id"] = itemId;

                #region 更新开始

                // Same loaded-flag rule as the edit branch of InsertAndCreateKcItem: base data,
                // sell properties, description and food details are each written only if their tab
                // was filled from the database.
                if (dicTabPageAndLoadState.ContainsKey(tabPrdBase) && dicTabPageAndLoadState[tabPrdBase])
                {
                    // productDetail.Update receives the entity whose id was just forced to itemId.
                    productDetail.Update(helper, entity);
                    productProUC.SaveProperties(helper, itemId);
                }

                if (dicTabPageAndLoadState.ContainsKey(tabSellProp) && dicTabPageAndLoadState[tabSellProp])
                {
                    int sysIdTemp = productProUC.SysId;

                    //如果是拍拍，并且是宝贝，并且无销售属性，走条形码的方式（拍拍就直接直接生成，不用上架）
                    if (sysIdTemp == (int)SysInfoEnum.Ralsavel)
                    {
                        // Looks for stored custom values whose names match a fixed list of size
                        // and colour terms; the last term has no wildcards, so it matches that
                        // exact name only.
                        IList<DataUtil.Entity> ents = new Entity("sp_customPropertyValue").FindByWhere("itemId=" + itemId + " and (customPropertyName like'%颜色%' or customPropertyName like '%尺码%' or customPropertyName like '%鞋码%' or customPropertyName like '%长度%' or customPropertyName like '%尺寸%' or customPropertyName like '大小')");
                        //当修改宝贝时，客户接入拍拍新属性进行保存;当修改商品时，客户接入旧属性拍拍属性修改保存，
                        //以上两种情况满足一种就可以
                        if (entity.GetInt("isRalsavelNewStock") == 1 || ents.Count == 0)
                        {
                            sellProBrowserUC.SaveSellProperties(helper, isTmp, sysIdTemp, shopId, itemId, productProUC.SysSortId);
                        }
                    }
                    else
                    {
                        sellProBrowserUC.SaveSellProperties(helper, isTmp, sysIdTemp, shopId, itemId, productProUC.SysSortId);
                    }
                }

                if (dicTabPageAndLoadState.ContainsKey(tabPrdDesc) && dicTabPageAndLoadState[tabPrdDesc])
                {
                    // UpdateContent receives the helper, so the description write uses the same
                    // helper as the other parts.
                    productBaseController.UpdateContent(helper, isTmp, entity, Content);
                }

                if (dicTabPageAndLoadState.ContainsKey(tabFoodSecurity) && dicTabPageAndLoadState[tabFoodSecurity])
                {
                    foodSecurityUCL1.GetFoodSecurityEnt(isTmp, ref foodEnt);
                    productBaseController.UpdateFood(helper, isTmp, foodEnt, itemId);
                }
                #endregion

                if (!isTmp)
                {
                    // Read through the transaction's helper, so the state reflects this
                    // transaction's own writes.
                    Entity sp_ItemEnt = new Entity("sp_item", helper).FindByKey(itemId);
                    if (sp_ItemEnt != null)
                    {
                        int state = sp_ItemEnt.GetInt("state");
                        if (state == 2)//2-线上
                        {
                            productBaseController.SaveItemOperation(helper, itemId, ListOperationEnum.Editor);
                        }
                        else
                        {
                            productBaseController.SaveItemOperation(helper, itemId, ListOperationEnum.ReEditor);
                        }
                    }
                }

                helper.Commit();

                // Runs only after the transaction has been committed.
                var spShop = new Entity("sys_shop").FindByKey(entity.GetInt("shopId"));
                // Only Taobao items of a shop whose row has isTmall = 1 run GenerateTmallProduct
                // on the saved entity. A failure here still reaches the catch, where Rollback runs
                // after the commit.
                if (productProUC.SysId == (int)SysInfoEnum.Taobao && spShop.GetInt("isTmall") == 1)
                {
                    GenerateTmallProduct generateTmallProduct = new GenerateTmallProduct();
                    generateTmallProduct.GenerateTmallProductByTaobaoSpEntity(entity);
                }
                return true;
            }
            catch (Exception ex)
            {
                helper.Rollback();
                ExceptionLog.WriteLog(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when no message was collected. Otherwise it shows all messages in one form
        /// and returns false. Temp items get only a name check. Saved items whose base tab was
        /// never loaded go through CheckAll on the stored row. All others get base, property, food
        /// and sell checks joined with '&amp;'.
        /// </summary>
        private bool CheckData()
        {
            if (itemId > 0)
            {
                // Loading the description tab here puts the stored HTML into the editor before
                // Content is checked. It also flags tabPrdDesc as loaded, so for an existing item
                // the description is always part of the save.
                LoadTabPage(tabPrdDesc);
            }

            string msg = string.Empty;
            Entity entity = Entity;
            if (isTmp)
            {
                // A temp item is validated by name alone; pictures, properties and sell data are
                // not checked.
                msg = checkProduct.CheckSpName(entity.GetString("name"));
            }
            else
            {
                Dictionary<int, string> dicPicIndexAndFullPath = GetDicPicIndexAndFullPath();
                // In this case Entity read the row from the database, because the base tab's
                // controls are still empty.
                if (itemId > 0 && dicTabPageAndLoadState.ContainsKey(tabPrdBase) && !dicTabPageAndLoadState[tabPrdBase])
                {
                    checkProduct.CheckAll(entity, dicPicIndexAndFullPath, Content, "&");
                }
                else
                {
                    msg = checkProduct.CheckSpBaseInfo(entity, dicPicIndexAndFullPath, Content, "&");
                    decimal price = DataConvert.ToDecimal(entity["price"]);
                    string newOrOld = DataConvert.ToString(entity["newOrOld"]);
                    int sysId = DataConvert.ToInt(entity["sysId"]);
                    // On Taobao, newOrOld "6" or "8" makes productProUC.Check run with isFood
                    // "true". Any other value or platform passes "false".
                    string isFood = "false";
                    if (sysId == (int)SysInfoEnum.Taobao)
                    {
                        if (newOrOld == "6" || newOrOld == "8")
                        {
                            isFood = "true";
                        }
                    }
                    #region 错误信息拼接

                    // productProUC.Check receives the '&' separator, the entity price and the food
                    // flag, and its result is read as text.
                    string errorProperty = productProUC.Check("&", price, isFood).ToString();
                    if (errorProperty.Length > 0)
                    {
                        // '&' is added only between non-empty parts. For example, msg "a" plus "b"
                        // gives "a&b", and an empty msg plus "b" gives "b".
                        msg += string.IsNullOrEmpty(msg) ? errorProperty : "&" + errorProperty;
                    }
                    string sellPropertyError = string.Empty;
                    if (sysId == (int)SysInfoEnum.Taobao)
                    {
                        if (tabBase.Contains(tabFoodSecurity))
                        {
                            foodSecurityUCL1.GetFoodSecurityEnt(isTmp, ref foodEnt);
                            string errorFood = checkProduct.CheckFoodSecurity(foodEnt, "&");
                            if (errorFood.Length > 0)
                            {
                                msg += string.IsNullOrEmpty(msg) ? errorFood : "&" + errorFood;
                            }
                        }
                        //淘宝销售属性
                        sellPropertyError = sellProBrowserUC.CheckTaobaoSellProperty(price);
                    }
                    else if (sysId == (int)SysInfoEnum.Ralsavel)
                    {
                        //拍拍销售属性
                        sellPropertyError = sellProBrowserUC.CheckRalsavelSellProperty(price);
                    }

                    if (sellPropertyError.Length > 0)
                    {
                        msg += string.IsNullOrEmpty(msg) ? sellPropertyError : "&" + sellPropertyError;
                    }

                    #endregion
                }
            }

            if (string.IsNullOrEmpty(msg))
            {
                // A passing check also clears the tips left by an earlier failed check.
                productDetail.SetControlTipClear();
                return true;
            }
            else
            {
                // Leading and trailing '&' are stripped before splitting so the ends give no empty
                // entries. For example, "&名称为空&价格错误&" becomes ["名称为空", "价格错误"].
                string trimStartChar = msg.TrimStart('&');
                string trimStartAndEndMsg = trimStartChar.TrimEnd('&');

                // The form and the field tips receive the same '&'-split list of messages.
                PropSumValidateMessageForm frm = new PropSumValidateMessageForm(trimStartAndEndMsg.Split('&'));
                string trimStartChar1 = msg.TrimStart('&');
                string trimStartAndEndMsg1 = trimStartChar1.TrimEnd('&');

                string[] errorMsg = trimStartAndEndMsg1.Split('&');
                // Field tips are set only when the message form is closed with OK. Either way the
                // check fails and nothing is saved.
                if (DialogResult.OK == frm.ShowDialog())
                {
                    productDetail.SetControlTip(errorMsg);
                }
                return false;
            }
        }

        private Dictionary<int, string> GetDicPicIndexAndFullPath()
        {
            Dictionary<int, string> dicPicIndexAndFullPath = new Dictionary<int, string>();
            if (LstPictureInfo != null && LstPictureInfo.Count > 0)
            {
                foreach (PictureInfo picInfo in LstPictureInfo)
                {
                    // A repeated PicIndex keeps the last path.
                    dicPicIndexAndFullPath[picInfo.PicIndex] = picInfo.FullPath;
                }
            }
            return dicPicIndexAndFullPath;
        }

        /// <summary>
        /// 获取更新附加信息时需要的内容
        /// </summary>
        public void GetPrdInfoForUpdateOthers(out string isRmd, out string isTicket, out string isRepair, out string newOrOld, out string sellType, out string shipWay)
        {
            // Forwards all six out values from the detail control, which must exist.
            productDetail.GetPrdInfoForUpdateOthers(out isRmd, out isTicket, out isRepair, out newOrOld, out sellType, out shipWay);
        }

        #endregion

        #region 进度条接口

        /// <summary>
        /// True from the start of BeginExc until EndExc runs.
        /// </summary>
        public bool InExc
        {
            get;
            private set;
        }


        /// <summary>
        /// Result of the last job, replaced by every EndExc. The button handlers read it after
        /// WaitExcFinishForm.BeginExc returns.
        /// </summary>
        public OperateUtil.ExcResult ExcResult
        {
            get;
            private set;
        }

        /// <summary>
        /// The workers set it to the 1-based count of images processed, so it reaches MaxProgress
        /// after the last one.
        /// </summary>
        public int CurProgress
        {
            get;
            set;
        }

        public string CurOpereateInfo { get; set; }

        /// <summary>
        /// The workers set it to the number of matched images before the loop starts.
        /// </summary>
        public int MaxProgress { get; set; }

        public bool AutoChangeProgerss { get; set; }

        public int TimerInterval { get; set; }

        public string ExcCode { get; set; }

        public string ExcName { get; set; }

        public string ExcText { get; set; }

        public void EndExc(bool excSuc, Exception ex, IList<object> resultList)
        {
            this.ExcResult = new OperateUtil.ExcResult(excSuc, ex, resultList);
            // Clearing InExc after storing ExcResult ensures the result is set before the run
            // shows as finished.
            this.InExc = false;
        }

        /// <summary>
        /// Called by WaitExcFinishForm with the parameter array and dispatched on ExcCode. "remove"
        /// needs [html]; "download" needs [html, path, replace flag].
        /// </summary>
        public void BeginExc(object args)
        {
            this.InExc = true;
            // Compared in lower case. A null or unknown code returns an empty list and is reported
            // as success.
            string excCode = ExcCode; if (excCode != null) excCode = excCode.ToLower();
            // A non-array argument gives null here; the index access below then throws, and the
            // catch ends the run as failed.
            object[] pramas = args as object[];
            IList<object> resultList = new List<object>();
            Exception ex = null;
            try
            {
                this.CurOpereateInfo = this.ExcText;
                if (excCode == "remove")
                {
                    string content = DataConvert.ToString(pramas[0]);
                    // The removal worker's exception comes back through ex rather than being
                    // thrown.
                    resultList = RemoveUselessPictures(content, out ex);
                }
                else if (excCode == "download")
                {
                    string content = DataConvert.ToString(pramas[0]);
                    string filePath = DataConvert.ToString(pramas[1]);
                    bool isReplacePicture = DataConvert.ToBoolean(pramas[2]);

                    resultList = DownloadUselessPictures(content, filePath, isReplacePicture, out ex);
                }
                // An error from the worker marks the run failed, but the results are still passed
                // to EndExc.
                if (ex == null)
                {
                    this.EndExc(true, ex, resultList);
                }
                else
                {
                    this.EndExc(false, ex, resultList);
                }
            }
            catch (Exception e)
            {
                // An exception thrown here still ends the run, with whatever results were gathered
                // so far.
                this.EndExc(false, e, resultList);
            }
        }

        /// <summary>
        /// 下载描述中的图片
        /// </summary>
        private IList<object> DownloadUselessPictures(string content, string filePath, bool isReplacePicture, out Exception ex)
        {
            // This worker leaves ex null; per-image errors are counted, not reported as an
            // exception.
            ex = null;
            int failNum = 0;
            int downSuccessNum = 0;
            int overTimeNum = 0;
            IList<object> resultList = new List<object>();

            CheckOneProductWayController controller = new CheckOneProductWayController();

            // Finds image references in the HTML. With no match all counts stay 0 and the content
            // is returned unchanged.
            MatchCollection collection = controller.GetMatchPic(content);
            if (collection.Count > 0)
            {
                int matchNum = collection.Count;
                MaxProgress = matchNum;

                string allPicStr = "共有" + matchNum + "张图片需要下载," + Environment.NewLine;
                // The date and time fields are joined without separators or padding. Each file
                // name is this prefix, a hyphen and the 1-based match number.
                string yearTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() +
                         DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString();
                for (int i = 0; i < collection.Count; i++)
                {
                    // The status text counts images from 1 and shows the successes so far.
                    CurOpereateInfo = allPicStr + "正在下载第" + (i + 1).ToString() + "张图片，已下载" + downSuccessNum + "张图片";

                    // Groups[0] is the whole matched text, passed on as the image reference.
                    string picStr = collection[i].Groups[0].Value;
                    try
                    {
                        int code = 0;
                        // content is passed by ref, so a successful download with replacement can
                        // rewrite the HTML that later matches work on. The controller sets code on
                        // failure.
                        bool sucess = controller.DownloadPicture(ref content, picStr, filePath, yearTime + "-" + (i + 1), isReplacePicture, ref code);
                        if (sucess)
                        {
                            downSuccessNum++;
                        }
                        else
                        {
                            // On failure, code 0 counts as an invalid image and any other code
                            // counts as a timeout.
                            if (code == 0)
                            {
                                failNum++;
                            }
                            else
                            {
                                overTimeNum++;
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        ExceptionLog.WriteLog(e1);
                        // An exception counts as a failed image and does not stop the loop.
                        failNum++;
                    }

                    CurProgress = i + 1;
                }
            }

            // Order is [downloaded, failed, timed out, content]. btnDownLoadImage_Click reads by
            // these indexes.
            resultList.Add(downSuccessNum);
            resultList.Add(failNum);
            resultList.Add(overTimeNum);
            resultList.Add(content);
            return resultList;
        }

        /// <summary>
        /// 去除描述中无效的图片
        /// </summary>
        private IList<object> RemoveUselessPictures(string content, out Exception ex)
        {
            // ex stays null unless at least one check threw.
            ex = null;
            int failNum = 0;
            int removeNums = 0;

            IList<object> resultList = new List<object>();

            CheckOneProductWayController controller = new CheckOneProductWayController();
            // The same matcher as the download job, so both jobs see the same image references.
            MatchCollection collection = controller.GetMatchPic(content);
            if (collection.Count > 0)
            {
                int checkNum = 0;
                int matchNum = collection.Count;
                MaxProgress = matchNum;

                string allPicNumStr = "共有" + matchNum + "张图片需要检测," + Environment.NewLine;

                for (int i = 0; i < collection.Count; i++)
                {
                    checkNum++;
                    CurOpereateInfo = allPicNumStr + "正在检测第" + checkNum + "张图片，已移除" + removeNums + "张无效图片";
                    string picStr = collection[i].Groups[0].Value;

                    try
                    {
                        bool removeSuccess = false;
                        // content is replaced after each check, so later checks run on the HTML
                        // with earlier invalid images removed.
                        content = controller.CheckPicture(content, picStr, out removeSuccess);
                        if (removeSuccess)
                        {
                            removeNums++;
                        }
                    }
                    catch (Exception e1)
                    {
                        ExceptionLog.WriteLog(e1);
                        failNum++;
                    }

                    CurProgress = i + 1;
                }
            }

            // Any failed check marks the run failed. The partly cleaned content and the count are
            // still returned.
            if (failNum > 0)
            {
                ex = new Exception("共有" + failNum + "张图片检测失败");
            }

            resultList.Add(content);
            // Order is [content, removed count], which btnRemovePics_Click reads by index.
            resultList.Add(removeNums);
            return resultList;
        }


        #endregion

        #region 下载本地图片

        /// <summary>
        /// Asks for a folder and mode, runs the download job through WaitExcFinishForm, saves the
        /// rewritten HTML to the item when replacing, reports counts and puts the returned HTML
        /// into the editor.
        /// </summary>
        private void btnDownLoadImage_Click(object sender, EventArgs e)
        {
            string filePath = string.Empty;
            bool isReplacePicture = false;
            DownLoadImageForm downLoadImageForm = new DownLoadImageForm(shopId);
            // The form is prepared before it is shown modally, and its DialogResult and Tag are
            // read after it closes.
            downLoadImageForm.DownLoadImageInit();
            downLoadImageForm.ShowDialog();
            // OK downloads only. Yes downloads and also replaces image links in the description.
            // Any other result cancels without downloading.
            if (downLoadImageForm.DialogResult == DialogResult.OK)
            {
                // Tag carries the chosen path; a null Tag leaves the path empty.
                if (downLoadImageForm.Tag != null)
                {
                    filePath = DataConvert.ToString(downLoadImageForm.Tag);
                }
                downLoadImageForm.Close();
            }
            else if (downLoadImageForm.DialogResult == DialogResult.Yes)
            {
                if (downLoadImageForm.Tag != null)
                {
                    filePath = DataConvert.ToString(downLoadImageForm.Tag);
                }
                isReplacePicture = true;
                downLoadImageForm.Close();
            }
            else
            {
                downLoadImageForm.Close();
                return;
            }

            ExcCode = "download";
            ExcText = "下载描述中的图片";
            ExcName = "下载描述中的图片";
            this.CurOpereateInfo = "正在下载描述中的图片，请稍候";

            OperateUtil.WaitExcFinishForm waitExcFinish = new OperateUtil.WaitExcFinishForm();
            object[] pramas = new object[] { htmlEditor1.BodyHtml, filePath, isReplacePicture };
            // The three parameters match the order BeginExc reads for "download": HTML, path and
            // replace flag.
            waitExcFinish.BeginExc(this, pramas);

            //执行操作返回的结果
            int downSuccessNum = DataConvert.ToInt(this.ExcResult.ResultList[0]);
            int failNum = DataConvert.ToInt(this.ExcResult.ResultList[1]);
            int overTimeNum = DataConvert.ToInt(this.ExcResult.ResultList[2]);
            string content = DataConvert.ToString(this.ExcResult.ResultList[3]);

            string updateMsg = string.Empty;
            //更新图片路径
            if (isReplacePicture)
            {
                // Replacing saves the rewritten description straight to the item, outside the main
                // save path, then records an edit operation.
                bool updateSuccess = productListController.SaveItemContent(itemId, content);
                if (updateSuccess)
                {
                    Entity spItemEnt = new Entity("sp_item").FindByKey(itemId);
                    if (spItemEnt != null)
                    {
                        int state = spItemEnt.GetInt("state");
                        if (state == 2)//2-线上
                        {
                            // The operation record uses the DbHelper carried by the entity just
                            // looked up.
                            productBaseController.SaveItemOperation(spItemEnt.DbHelper, itemId, ListOperationEnum.Editor);
                        }
                        else
                        {
                            productBaseController.SaveItemOperation(spItemEnt.DbHelper, itemId, ListOperationEnum.ReEditor);
                        }
                        
                        // Raised only when the item row exists after the content was saved.
                        if (EditPrdInfoSuccess != null)
                        {
                            EditPrdInfoSuccess(itemId);
                        }
                    }
                    updateMsg = "，并且成功使用已下载的图片替换原图片地址";
                }
                else
                {
                    updateMsg = "，用已下载的图片替换原图片地址失败";
                }
            }

            // Picks one of four messages from the counts. For example, 5 downloaded, 1 failed and
            // 2 timed out shows the first message with all three numbers.
            if (failNum > 0)
            {
                if (overTimeNum > 0)
                {
                    MessageBox.Show("共成功下载" + downSuccessNum + "张图片，有" + overTimeNum + "张图片下载超时，" + failNum + "张无效图片未能下载" + updateMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("共成功下载" + downSuccessNum + "张图片，有" + failNum + "张无效图片未能下载" + updateMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (overTimeNum > 0)
            {
                MessageBox.Show("共成功下载" + downSuccessNum + "张图片，有" + overTimeNum + "张图片下载超时" + updateMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("共成功下载" + downSuccessNum + "张图片" + updateMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // The editor is set to the HTML returned by the job, whatever the replace choice.
            htmlEditor1.BodyHtml = content;
        }
        #endregion

        /// <summary>
        /// 删除目类树绑定的已经存在的店铺类目
        /// </summary>
        public void RemoveShopSort()
        {
            // Safe to call before a platform is chosen; without a detail control nothing happens.
            if (this.productDetail != null)
            {
                this.productDetail.RemoveShopSort();
            }
        }

        /// <summary>
        /// True only for EditExistProduct and EditTmpProduct.
        /// </summary>
        private bool IsEditPrdOrTmp()
        {
            // These two modes load tabs on demand. All other modes fill everything up front.
            if (ProductAndTmpType == OperateUtil.ProductAndTmpTypeEnum.EditExistProduct
                || ProductAndTmpType == OperateUtil.ProductAndTmpTypeEnum.EditTmpProduct)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs productListController's "UpdateProperty" job with the current category id, using a
        /// timer-driven progress bar.
        /// </summary>
        private void btnReDownload_Click(object sender, EventArgs e)
        {
            ProductProUC productProUCtemp = productProUC;
            if (productProUCtemp == null)
            {
                return;
            }

            //获取属性
            productListController.ExcCode = "UpdateProperty";
            productListController.ExcText = "获取属性";
            productListController.ExcName = "正在获取属性";
            productListController.CurOpereateInfo = "正在获取属性，请稍候";
            // MaxProgress 100 with auto change and a 100 ms interval makes the progress bar
            // advance on a timer rather than by real steps.
            productListController.MaxProgress = 100;
            productListController.AutoChangeProgerss = true;
            productListController.TimerInterval = 100;

            OperateUtil.WaitExcFinishForm waitExcFinish = new OperateUtil.WaitExcFinishForm();
            // The only parameter is the category id currently selected in productProUC.
            object[] pramas = new object[] { productProUCtemp.SysSortId };
            waitExcFinish.BeginExc(productListController, pramas);
        } 
        #region 对外公布的控件与选中商品

        /// <summary>
        /// 销售属性浏览控件:对外公布
        /// </summary>
        /// <returns></returns>
        public SellProBrowserUC GetSellProBrowserUC()
        {
            // Returns the control itself, so callers act on the sell page this panel saves from.
            return sellProBrowserUC;
        }
        
        public string GetSelectedProductId()
        {
            // Delegates to productProUC, the same source InsertAndCreateKcItem uses for the
            // productId column.
            return this.productProUC.GetSelectedProductId();
        }
        #endregion
    }
    
}
