/*
 * A user control that shows one product or template record across several tabbed editors, loads it
 * from the database, checks the edits and writes them back in one transaction. InitializeByItemId
 * reads every part of the record into shared entity fields through AmazonProductDetailController,
 * passes each part to its editor, and shows or hides the extra tabs depending on the stored state;
 * it then works out the sort id and, when the variant tab is present, loads variant data. Insert
 * and Update run the opposite way: each editor writes its values back into the same shared fields
 * by ref, CheckData checks them, and the item, properties and variants are saved on one IDbHelper
 * that is rolled back on any exception. A later load or save overwrites the fields an earlier one
 * filled, so the most recent call decides what they hold. Event handlers near the end pass signals
 * from the variant editor and the detail editor on to their sibling controls.
 */
using Renrafen.CommonUtil;
using DataUtil;
using IfacesEnumsStructsClasses;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShopEngine;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NetShop.Client
{
    public partial class AmazonProductInfoUCL : BaseUC, IProductOrPrdTmp
    {

        #region 变量

        int currentSysId;//选中的sysId
        public int shopId;
        public int itemId;
        public bool isTmp;
        /// <summary>
        /// Stored so that a later tab switch reloads the variant editor with the same flag that
        /// InitializeByItemId received.
        /// </summary>
        bool isNoCode = false;
        /// <summary>
        /// Filled by the detail editor while Insert or Update gathers data, and cleared first each
        /// time so that entries from an earlier save are not sent again.
        /// </summary>
        IList<Entity> listSysSort = new List<Entity>();
        private NetShop.OperateUtil.ProductAndTmpTypeEnum productAndTmpType;
        NetShop.Client.Controller.ProductBaseController productBaseController = null;
        NetShop.Client.Controller.ProductListController productListController = null;

        /// <summary>
        /// Parts of the current record. On load they come from GetPrdOrTmpInfo; on save they come
        /// from GetPrdOrTmpInfoEntity and are then filled by each editor's GetDataByEntity. In the
        /// non-template branch CheckData reads several of these fields directly rather than its
        /// arguments.
        /// </summary>
        DataUtil.Entity sp_item = null;
        DataUtil.Entity sp_itemContent = null;
        DataUtil.Entity amazonItem = null;
        DataUtil.Entity itemWarranty = null;
        DataUtil.Entity itemWarnings = null;
        DataUtil.Entity itemKeyWords = null;
        /// <summary>
        /// Shared picture list used by the load, save and photo check. FillControlsByTmpId declares
        /// a local list with the same name, so filling from a template leaves this field unchanged.
        /// </summary>
        List<PictureInfo> lstPictureInfo = new List<PictureInfo>();
        /// <summary>
        /// Pending variant data. LoadChildProperty builds it and
        /// amazonChildProductUCL1_InitCustomPro consumes it once the variant editor reports that it
        /// is ready. While either list is null, the handler does nothing.
        /// </summary>
        List<ProductProItem> childProList = null;
        List<ProductSellProItem> childSellProList = null;
        bool childIsNoCode = false;

        #endregion

        #region 重写

        /// <summary>
        /// Decides which enable and lock rules InitializeByItemId, RefreshSort(int) and the
        /// tab-change handler apply.
        /// </summary>
        public NetShop.OperateUtil.ProductAndTmpTypeEnum ProductAndTmpType
        {
            get { return productAndTmpType; }
            set { productAndTmpType = value; }
        }

        /// <summary>
        /// Setting the shop id here also sets productAssociationUCL1.ShopId, so the association tab
        /// uses the same shop. InitializeByItemId writes the shopId field directly and does not go
        /// through this setter.
        /// </summary>
        public int ShopId
        {
            get { return shopId; }
            set
            {
                shopId = value;
                this.productAssociationUCL1.ShopId = value;
            }
        }

        public bool IsTmp
        {
            get { return isTmp; }
            set { isTmp = value; }
        }

        /// <summary>
        /// Returns null in the designer. Otherwise it returns the detail editor's entity, or, if
        /// that control is null, a new empty entity on "mb_item" for templates or "sp_item" for
        /// products.
        /// </summary>
        public DataUtil.Entity Entity
        {
            get
            {
                if (this.DesignMode)
                {
                    return null;
                }
                if (null == amazonProductDetailUCL1)
                {
                    if (isTmp)
                    {
                        return new DataUtil.Entity("mb_item");
                    }
                    else
                    {
                        return new DataUtil.Entity("sp_item");
                    }
                }
                else
                {
                    return amazonProductDetailUCL1.Entity;
                }
            }
        }
        #endregion

        #region 初始化

        /// <summary>
        /// InitializeComponent has to run first because the handlers below attach to the controls
        /// it creates. The variant editor's fill-count, fill-price and enable-count events are
        /// routed to the detail editor, and the detail editor's message event toggles the sale
        /// dates on the sale-property editor.
        /// </summary>
        public AmazonProductInfoUCL()
        {
            InitializeComponent();
            productBaseController = new ProductBaseController();
            productListController = new ProductListController();
            amazonChildProductUCL1.AutoFillNums += new AutoFillNumsEventHandler(productProUC_FillNums);

            amazonChildProductUCL1.AutoFillPrice += new AutoFillPriceEventHandler(productProUC_FillPrice);
            amazonChildProductUCL1.ChangeNumEnable += new AutoChangeNumsEventHandler(productProUC_ChangeNumsEnable);

            productProUC.SysSortChanged += new SysSortChangedEventHandler(productProUC_SysSortChanged);
            amazonProductDetailUCL1.MessageRunSend += new AmazonProductDetailUCL.MessageEventHandler(amazonProductDetailUCL_MessageRunSend);
        }

        /// <summary>
        /// Sets the template flag after the default constructor has run, so it is already in place
        /// before any Initialize call reads isTmp.
        /// </summary>
        public AmazonProductInfoUCL(bool isTmp1)
            : this()
        {
            this.isTmp = isTmp1;
        }

        /// 初始化控件
        public void InitializeControl(DataTable enmuDt)
        {
            amazonProductDetailUCL1.InitializeControl(enmuDt);//初始化商品基本属性
            amazonProductSalePropertyUCL1.InitializeControl(enmuDt);
            amazonProductMoreDescUCL1.InitializeControl(enmuDt);
        }

        /// <summary>
        /// Same three editors as the DataTable overload, but each one uses its own parameterless
        /// initializer.
        /// </summary>
        public void InitializeControl()
        {
            amazonProductDetailUCL1.InitializeControl();//初始化商品基本属性
            amazonProductSalePropertyUCL1.InitializeControl();
            amazonProductMoreDescUCL1.InitializeControl();
        }

        /// 根据"是否模板"清空控件数据
        public void InitializeControlData()
        {
            amazonProductDetailUCL1.SetControlTipClear();
            amazonProductDetailUCL1.itemId = this.itemId;
            // Removing the handler before adding it keeps exactly one price handler attached even
            // though this runs for every item loaded. Removing a handler that is not attached has
            // no effect.
            amazonProductDetailUCL1.PriceChanged -= productDetail_PriceChanged;
            amazonProductDetailUCL1.PriceChanged += new PriceChangedEventHandler(productDetail_PriceChanged);
            productProUC.IsTmp = this.isTmp;
        }

        /// <summary>
        /// Copies each new price from the detail editor into productProUC.ProductPrice, so the
        /// property panel stays in step with the form.
        /// </summary>
        void productDetail_PriceChanged(double newPrice)
        {
            productProUC.ProductPrice = newPrice;
        }

        /// 根据物品Id绑定控件数据！
        public void InitializeByItemId(int itemId1, int shopId1, bool isTmp1, bool isNoCode)
        {
            // The fields are set before anything else because InitializeControlData,
            // BindDataControl, RefreshSort and LoadChildProperty read the fields rather than these
            // arguments.
            this.itemId = itemId1;
            this.shopId = shopId1;
            this.isTmp = isTmp1;
            this.isNoCode = isNoCode;
            // Every tab editor is enabled again here. The switch further down may disable the
            // variant editor again for items that are already online.
            this.amazonChildProductUCL1.Enabled = true;
            this.amazonProductDescAndFeatureUCL1.Enabled = true;
            this.amazonProductKeywordUCL1.Enabled = true;
            this.amazonProductMoreDescUCL1.Enabled = true;
            this.amazonProductSalePropertyUCL1.Enabled = true;
            this.productAssociationUCL1.Enabled = true;
            this.InitializeControlData();
            // Resetting the editor's SysSortId to 0 means that, whenever the product has a nonzero
            // sort id, LoadChildProperty sees a mismatch and requests the variant page again
            // instead of reusing the previous item's page.
            this.amazonChildProductUCL1.SysSortId = 0;
            BindDataControl(itemId1);
            // This has to run before LoadChildProperty and productAssociationUCL1.Initial, because
            // it sets productProUC.SysSortId from the stored sort of the item, and both of those
            // read that value.
            RefreshSort((int)SysSort.AmazonJpProduct, this.itemId);
            // BindDataControl puts this tab back only for a record whose state is 2, so variant
            // data is loaded only for such records.
            if (this.tabBase.Contains(this.tabChildProduct))
            {
                this.LoadChildProperty(this.isTmp, this.itemId, isNoCode);
            }

            this.productAssociationUCL1.Initial(this.shopId, productProUC.SysSortId, this.itemId);
            this.btnEditProperty.Enabled = true;
            // The no-code, relation and KcRelation types make the property panel editable.
            // EditOnlineProduct and PublishOnline also make it editable, unless the stored row has
            // an onlineKey that is neither empty nor "0"; in that case the panel and the
            // enlarge-edit button are locked, and the variant editor is also disabled when no sort
            // is set. Any other type leaves IsEnable as it was.
            switch (this.productAndTmpType)
            {
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.SearchNoCode:
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.PublishOnlineNoCode:
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.CreateKcNoCode:
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.CreateKcRelationProduct:
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.AmazonRelation:
                    this.productProUC.IsEnable = true;
                    break;
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.EditOnlineProduct:
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.PublishOnline:
                    this.productProUC.IsEnable = true;
                    // The lock decision uses the row as stored, looked up by key, and not the
                    // in-memory sp_item, so it follows what is saved.
                    DataUtil.Entity spitem = new Entity("sp_item").FindByKey(this.itemId);
                    if (spitem != null)
                    {
                        string onlineKey = spitem.GetString("onlineKey");
                        if (!string.IsNullOrEmpty(onlineKey) && onlineKey != "0")
                        {
                            this.productProUC.IsEnable = false;
                            this.btnEditProperty.Enabled = false;
                            if (productProUC.SysSortId <= 0)
                            {
                                this.amazonChildProductUCL1.Enabled = false;
                            }
                        }
                    }
                    break;
            }
            // Properties are loaded only after the enable state has been decided, using the
            // current template flag and item id.
            this.productProUC.LoadSortAndPro(this.isTmp, this.itemId);
            // SelectedIndexChanged fires only when the selection changes, so if the variant tab is
            // already selected the handler is called directly to apply its enable rules.
            if (tabBase.SelectedTab == tabChildProduct)
            {
                this.tabBase_SelectedIndexChanged(null, null);
            }
        }

        public void ClearCode()
        {
            this.amazonProductDetailUCL1.ClearCode();
        }


        ///根据sysId主分类号绑定控件数据！
        public void InitializeBySysId(int sysId)
        {
            // The handler is removed and added again so that it stays attached once, the same way
            // InitializeControlData does it.
            amazonProductDetailUCL1.PriceChanged -= new PriceChangedEventHandler(productDetail_PriceChanged);
            amazonProductDetailUCL1.PriceChanged += new PriceChangedEventHandler(productDetail_PriceChanged);
            productProUC.IsTmp = this.isTmp;
            this.productProUC.SysId = sysId;
            this.amazonChildProductUCL1.SysSortId = 0;

            // For templates the star control is hidden and the association tab removed.
            // BindDataControl adds the tab back when it loads a record whose state is 2.
            if (isTmp)
            {
                amazonProductDetailUCL1.HideStars();
                tabBase.TabPages.Remove(tabPrdAss);
            }

        }

        /// 绑定数据到控件
        private void BindDataControl(int itemId)
        {
            // All parts are read by ref into the shared fields. The detail editor is always given
            // them, while the other editors receive data only when sp_item exists and its state is
            // 2.
            AmazonProductDetailController amazonProductDetailController = new AmazonProductDetailController();
            amazonProductDetailController.GetPrdOrTmpInfo(this.isTmp, itemId, ref sp_item, ref sp_itemContent, ref amazonItem, ref itemWarranty, ref itemWarnings, ref itemKeyWords, ref lstPictureInfo);
            amazonProductDetailUCL1.SetDataByEntity(false, sp_item, amazonItem, itemWarranty, lstPictureInfo);
            // With state 2, every missing tab is inserted at a fixed index from 1 to 6 in
            // ascending order, which rebuilds the designer's tab order. Any other state, or a null
            // sp_item, removes those six tabs and leaves only the base tab.
            if (sp_item != null && sp_item.GetInt("state") == 2)
            {
                amazonProductDetailUCL1.isUpdateData(false);
                amazonProductDescAndFeatureUCL1.SetDataByEntity(sp_itemContent, itemKeyWords);
                amazonProductKeywordUCL1.SetDataByEntity(itemKeyWords);
                amazonProductMoreDescUCL1.SetDataByEntity(amazonItem);
                amazonProductSalePropertyUCL1.SetDataByEntity(amazonItem, itemWarnings, itemWarranty);

                if (!tabBase.Contains(tabChildProduct))
                {
                    tabBase.TabPages.Insert(1, tabChildProduct);
                }
                if (!tabBase.Contains(tabDescAndFeature))
                {
                    tabBase.TabPages.Insert(2, tabDescAndFeature);
                }
                if (!tabBase.Contains(tabKeyword))
                {
                    tabBase.TabPages.Insert(3, tabKeyword);
                }
                if (!tabBase.Contains(tabSellProperty))
                {
                    tabBase.TabPages.Insert(4, tabSellProperty);
                }
                if (!tabBase.Contains(tabMoreDesc))
                {
                    tabBase.TabPages.Insert(5, tabMoreDesc);
                }
                if (!tabBase.Contains(tabPrdAss))
                {
                    tabBase.TabPages.Insert(6, tabPrdAss);
                }

            }
            else
            {
                amazonProductDetailUCL1.isUpdateData(true);
                if (tabBase.Contains(tabChildProduct))
                {
                    tabBase.TabPages.Remove(tabChildProduct);
                }
                if (tabBase.Contains(tabDescAndFeature))
                {
                    tabBase.TabPages.Remove(tabDescAndFeature);
                }
                if (tabBase.Contains(tabKeyword))
                {
                    tabBase.TabPages.Remove(tabKeyword);
                }
                if (tabBase.Contains(tabSellProperty))
                {
                    tabBase.TabPages.Remove(tabSellProperty);
                }
                if (tabBase.Contains(tabMoreDesc))
                {
                    tabBase.TabPages.Remove(tabMoreDesc);
                }
                if (tabBase.Contains(tabPrdAss))
                {
                    tabBase.TabPages.Remove(tabPrdAss);
                }
            }





        }

        /// <summary>
        /// Adds the related item to the association tab and clears the code fields in the detail
        /// editor.
        /// </summary>
        public void AddRelativeItems(int relativeItemId)
        {
            productAssociationUCL1.AddRelativeProduct(relativeItemId);
            amazonProductDetailUCL1.ClearCode();
        }

        /// 切换标签页
        private void tabBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every editor is enabled again on each tab change. Then, for EditOnlineProduct or
            // PublishOnline items with no sort id, the variant editor is disabled unless the
            // association tab is the one shown. Unlike InitializeByItemId, this does not look at
            // onlineKey.
            this.amazonChildProductUCL1.Enabled = true;
            this.amazonProductDescAndFeatureUCL1.Enabled = true;
            this.amazonProductKeywordUCL1.Enabled = true;
            this.amazonProductMoreDescUCL1.Enabled = true;
            this.amazonProductSalePropertyUCL1.Enabled = true;
            this.productAssociationUCL1.Enabled = true;
            if (productProUC.SysSortId <= 0)
            {
                if (this.ProductAndTmpType == NetShop.OperateUtil.ProductAndTmpTypeEnum.EditOnlineProduct || this.ProductAndTmpType == NetShop.OperateUtil.ProductAndTmpTypeEnum.PublishOnline)
                {
                    if (tabBase.SelectedTab != tabPrdAss)
                    {
                        this.amazonChildProductUCL1.Enabled = false;
                    }
                }
            }

            // The description tab returns straight away, and only the variant tab causes a load.
            if (tabBase.SelectedTab == tabDescAndFeature)
            {
                return;
            }
            if (tabBase.SelectedTab == tabChildProduct)
            {
                this.LoadChildProperty(this.isTmp, this.itemId, isNoCode);
            }



        }

        /// <summary>
        /// When sysSortId is nonzero and the variant editor already shows that sort with
        /// READYSTATE_COMPLETE, nothing is requested again. Otherwise the page for the sort is
        /// requested, and the property and variant lists are built and stored for the InitCustomPro
        /// handler. When sysSortId is 0, an empty request is sent and any pending lists are
        /// dropped.
        /// </summary>
        private void LoadChildProperty(bool isTpl, int itemId, bool isNoCode)
        {
            int sysSortId = this.productProUC.SysSortId;
            if (sysSortId != 0)
            {
                // Example: a sort id of 12 reloads when the editor's SysSortId is 0 (as it is
                // after InitializeByItemId) or when the page has not finished loading, and skips
                // the reload when the page is complete and its SysSortId is also 12.
                if (amazonChildProductUCL1.ReadyState != tagREADYSTATE.READYSTATE_COMPLETE || sysSortId != amazonChildProductUCL1.SysSortId)
                {
                    string url = productBaseController.GetSellProUrl(sysSortId);
                    amazonChildProductUCL1.Request(sysSortId, url);
                    amazonChildProductUCL1.SysId = sysSortId;
                    // Each stored property row becomes one ProductProItem. A further item with
                    // PropertyId 0 is added that carries the current item name from the detail
                    // editor.
                    DataTable dtPro = productBaseController.GetProperty(isTpl, itemId, false);
                    List<ProductProItem> proList = new List<ProductProItem>();
                    ProductProItem pro = null;
                    string proOrVal = "";
                    foreach (DataRow dr in dtPro.Rows)
                    {
                        pro = new ProductProItem();
                        pro.PropertyId = (int)dr["propertyId"];
                        pro.Name = dr["name"].ToString();
                        pro.Value = dr["value"].ToString();
                        proList.Add(pro);
                        proOrVal += pro.PropertyId.ToString().Replace("_" + pro.Value, "") + "|";
                    }
                    ProductProItem proItemName = new ProductProItem();
                    proItemName.Name = "*商品名*";
                    proItemName.Value = amazonProductDetailUCL1.ItemName;
                    proItemName.PropertyId = 0;
                    proList.Add(proItemName);
                    DataTable dtSellPro = productBaseController.GetSellProperty(isTpl, itemId);//控件
                    List<ProductSellProItem> sellProList = new List<ProductSellProItem>();
                    foreach (DataRow dr in dtSellPro.Rows)
                    {
                        // Rows whose state text is "2" are left out. Every other row becomes one
                        // variant entry.
                        if (dr["state"].ToString() != "2")
                        {
                            ProductSellProItem p = new ProductSellProItem();
                            p.SellProInfos = dr["sellProInfos"].ToString();
                            p.Price = DataConvert.ToDecimal(dr["price"]);
                            p.SalePrice = DataConvert.ToDecimal(dr["salePrice"]);
                            // An empty sale date becomes an empty string. Otherwise the value is
                            // converted and formatted with ToShortDateString, which follows the
                            // current culture.
                            if (!string.IsNullOrEmpty(dr["salePriceBeginDate"].ToString()))
                            {
                                p.SaleBegin = DataConvert.ToDateTime(dr["salePriceBeginDate"]).ToShortDateString();
                            }
                            else { p.SaleBegin = ""; }
                            if (!string.IsNullOrEmpty(dr["salePriceEndDate"].ToString()))
                            {
                                p.SaleEnd = DataConvert.ToDateTime(dr["salePriceEndDate"]).ToShortDateString();
                            }
                            else { p.SaleEnd = ""; }
                            p.Nums = DataConvert.ToInt(dr["nums"]);
                            p.StandardCode = dr["standardProductId"].ToString();
                            p.Code = dr["code"].ToString();
                            p.Remark = dr["remark"].ToString();
                            p.Name = dr["name"].ToString();
                            p.State = dr["state"].ToString();
                            p.ProductIdType = dr["productIdType"].ToString();
                            p.Pictures = dr["pictures"].ToString();
                            sellProList.Add(p);
                        }
                    }
                    // The property and variant lists built above are kept for the handler, which
                    // fills the child control once that control raises InitCustomPro. The child
                    // clears the event once filled, so the handler is attached again, only once.
                    this.childProList = proList;
                    this.childSellProList = sellProList;
                    this.childIsNoCode = isNoCode;
                    this.amazonChildProductUCL1.InitCustomPro -= amazonChildProductUCL1_InitCustomPro;
                    this.amazonChildProductUCL1.InitCustomPro += amazonChildProductUCL1_InitCustomPro;
                }
            }
            // Sort id 0 also resets the editor's SysSortId, so a later load with a real sort id
            // requests the page again.
            if (sysSortId == 0)
            {
                amazonChildProductUCL1.Request(sysSortId, "");
                amazonChildProductUCL1.SysSortId = 0;
                this.childProList = null;
                this.childSellProList = null;
            }
        }


        /// <summary>
        /// Hands this productProUC instance to a modal property form and waits for the form to
        /// close.
        /// </summary>
        private void btnEditProperty_Click(object sender, EventArgs e)
        {
            ProductSortPropertyForm sortPropertyForm = new ProductSortPropertyForm(this.productProUC);
            sortPropertyForm.ShowDialog();
        }

        private void btnEditDesc_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region 按键事件

        private void btnRemovePics_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region 内部方法

        /// 清空数据
        public void ClearData()
        {
            // Setting itemId to 0 makes RefreshSort(int, int) skip its sort lookup until another
            // item is loaded. After clearing, selecting index 0 switches back to the base tab,
            // which raises the tab-change handler if the selection changes.
            this.itemId = 0;
            this.amazonProductDetailUCL1.ClearData();
            this.amazonProductKeywordUCL1.ClearData();
            this.amazonProductMoreDescUCL1.ClearData();
            this.amazonProductSalePropertyUCL1.ClearData();
            this.amazonProductDescAndFeatureUCL1.ClearData();
            this.amazonChildProductUCL1.ClearData();
            this.amazonProductDetailUCL1.SetControlTipClear();
            // The description preview is blanked only while its tab is the one shown.
            if (this.tabBase.SelectedTab == this.tabDescAndFeature)
            {
                this.webDescPreview.Refresh();
                this.webDescPreview.DocumentText = string.Empty;
            }
            this.productProUC.SysSortId = 0;
            this.tabBase.SelectedIndex = 0;
        }

        /// 填充控件
        public void FillControlsByTmpId(int tmpId)
        {
            // Loads a template (flag true) into the editors using locals only, so the shared
            // record fields and picture list stay as they were. The ref order matches
            // GetPrdOrTmpInfo, so mb_item receives the item and mbitem receives the content.
            DataUtil.Entity mbitem = null;
            DataUtil.Entity mb_item = null;
            DataUtil.Entity amazon_item = null;
            DataUtil.Entity warranty = null;
            DataUtil.Entity warnings = null;
            DataUtil.Entity keyWords = null;
            List<PictureInfo> lstPictureInfo = null;
            AmazonProductDetailController amazonProductDetailController = new AmazonProductDetailController();
            amazonProductDetailController.GetPrdOrTmpInfo(true, tmpId, ref mb_item, ref mbitem, ref amazon_item, ref warranty, ref warnings, ref keyWords, ref lstPictureInfo);
            amazonProductDetailUCL1.SetDataByEntity(true, mb_item, amazon_item, warranty, lstPictureInfo);
            // The codes are cleared right after the template data is filled in.
            amazonProductDetailUCL1.ClearCode();
            amazonProductDescAndFeatureUCL1.SetDataByEntity(mbitem, keyWords);
            amazonProductKeywordUCL1.SetDataByEntity(keyWords);
            amazonProductMoreDescUCL1.SetDataByEntity(amazon_item);
            amazonProductSalePropertyUCL1.SetDataByEntity(amazon_item, warnings, warranty);


            if (this.tabBase.SelectedTab == this.tabDescAndFeature)
            {
                this.webDescPreview.Refresh();
                this.webDescPreview.DocumentText = string.Empty;
            }
            // The sort id is looked up for the template against the panel's current SysId.
            // Properties and variants are then loaded with the template flag set and isNoCode
            // true.
            this.productProUC.SysSortId = this.productBaseController.GetSortId(true, tmpId, this.productProUC.SysId);
            this.productProUC.LoadSortAndPro(true, tmpId);
            LoadChildProperty(true, tmpId, true);
        }

        public void RefreshContent()
        {
        }


        #endregion

        #region IProductOrPrdTmp 成员

        /// <summary>
        /// Applies the same enable rules as InitializeByItemId and then reloads the properties. It
        /// passes 0 as the item id, but RefreshSort(int, int) reads the itemId field, so the lookup
        /// still uses the loaded item.
        /// </summary>
        public void RefreshSort(int sysId)
        {
            this.amazonChildProductUCL1.Enabled = true;
            this.amazonProductDescAndFeatureUCL1.Enabled = true;
            this.amazonProductKeywordUCL1.Enabled = true;
            this.amazonProductMoreDescUCL1.Enabled = true;
            this.amazonProductSalePropertyUCL1.Enabled = true;
            this.productAssociationUCL1.Enabled = true;

            this.RefreshSort(sysId, 0);
            this.btnEditProperty.Enabled = true;
            switch (this.productAndTmpType)
            {
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.SearchNoCode:
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.PublishOnlineNoCode:
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.CreateKcNoCode:
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.CreateKcRelationProduct:
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.AmazonRelation:
                    this.productProUC.IsEnable = true;
                    break;
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.EditOnlineProduct:
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.PublishOnline:
                    this.productProUC.IsEnable = true;
                    DataUtil.Entity spitem = new Entity("sp_item").FindByKey(this.itemId);
                    if (spitem != null)
                    {
                        string onlineKey = spitem.GetString("onlineKey");
                        if (!string.IsNullOrEmpty(onlineKey) && onlineKey != "0")
                        {
                            this.productProUC.IsEnable = false;
                            this.btnEditProperty.Enabled = false;
                            if (productProUC.SysSortId <= 0)
                            {
                                this.amazonChildProductUCL1.Enabled = false;
                            }
                        }
                    }
                    break;
            }
            this.productProUC.LoadSortAndPro(this.isTmp, this.itemId);
        }

        /// <summary>
        /// SysId is always set. Only when an item is loaded (itemId field nonzero) are the sorts
        /// rebound, the panel's item id cleared and the stored sort id fetched. The itemId
        /// parameter is never read.
        /// </summary>
        public void RefreshSort(int sysId, int itemId)
        {
            productProUC.SysId = sysId;
            if (this.itemId != 0)
            {
                productProUC.ReBindSort();
                this.productProUC.ClearItemId();
                productProUC.SysSortId = this.productBaseController.GetSortId(this.isTmp, this.itemId, sysId);
            }
        }

        public void FillControlsByDefaultValue()
        {
            this.amazonProductDetailUCL1.FillControlsByDefaultValue();
        }

        /// <summary>
        /// Handles only the base tab name, compared case-insensitively through ToLower. Null, empty
        /// and any other name are ignored.
        /// </summary>
        public void ChangeTab(string strTabName)
        {
            if (string.IsNullOrEmpty(strTabName))
            {
                return;
            }
            if ("tabprdbase".Equals(strTabName.ToLower()))
            {
                this.tabBase.SelectTab(this.tabPrdBase);
            }
        }

        /// <summary>
        /// A plain insert, done as the stock-item variant with no stock item id.
        /// </summary>
        public bool Insert(DataUtil.Entity entity, out int itemId)
        {
            return this.InsertAndCreateKcItem(null, entity, out itemId);
        }

        /// <summary>
        /// itemId is set to 0 before the entity shells are fetched, so the shells are fetched with
        /// id 0. Each editor then writes its values into them by ref, the data is checked, a
        /// brand-prefixed name replaces the name if CheckData returned one, and the rows are
        /// inserted in one transaction.
        /// </summary>
        public bool InsertAndCreateKcItem(string itemIdForKc, DataUtil.Entity entity, out int itemId)
        {
            itemId = 0;
            AmazonProductDetailController prdInfo = new AmazonProductDetailController();

            prdInfo.GetPrdOrTmpInfoEntity(this.isTmp, itemId, ref sp_item, ref sp_itemContent, ref amazonItem, ref itemWarranty, ref itemWarnings, ref itemKeyWords);
            listSysSort.Clear();
            amazonProductDetailUCL1.GetDataByEntity(this.isTmp, ref sp_item, ref amazonItem, ref itemWarranty, ref listSysSort, ref lstPictureInfo);
            amazonProductDescAndFeatureUCL1.GetDataByEntity(ref sp_itemContent, ref itemKeyWords);
            amazonProductKeywordUCL1.GetDataByEntity(ref itemKeyWords);
            amazonProductMoreDescUCL1.GetDataByEntity(ref amazonItem);
            amazonProductSalePropertyUCL1.GetDataByEntity(ref amazonItem, ref itemWarnings, ref itemWarranty);
            string name = string.Empty;
            // An empty dataPart asks CheckData for the full set of checks on a product.
            if (!CheckData(this.isTmp, sp_item, sp_itemContent.GetString("content"), string.Empty, ref name))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(name))
            {
                sp_item["name"] = name;
            }
            // 把数据添加到数据库中
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            try
            {
                dbHelper.BeginTransaction();

                // Insert returns the new id, which the property and variant saves below need. All
                // of them use the same dbHelper, so they commit or roll back together.
                itemId = prdInfo.Insert(dbHelper, this.isTmp, itemIdForKc, this.shopId, sp_item, sp_itemContent, amazonItem, itemWarranty, itemWarnings,
                    itemKeyWords,
                    listSysSort, lstPictureInfo);
                // Only non-template records get a CreateOnlineProducts operation recorded.
                if (!this.isTmp)
                {
                    this.productBaseController.SaveItemOperation(dbHelper, itemId, ListOperationEnum.CreateOnlineProducts);
                }

                // 保存属性
                this.productProUC.SaveProperties(dbHelper, itemId);
                this.amazonChildProductUCL1.SaveBasicProperties(dbHelper, this.isTmp, this.shopId, itemId);
                // Variant special properties are saved with the NEW state, since the record has
                // just been created.
                this.amazonChildProductUCL1.SaveSpecialProperties(dbHelper, this.isTmp, this.shopId, itemId, (int)TbItemState.NEW);
                dbHelper.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure rolls back every write in this attempt, logs the message and
                // rethrows to the caller.
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// For a saved non-template item whose state is not NEW, an update form asks which parts to
        /// send and returns them in Tag as dataPart. Templates and NEW items skip the form. The
        /// save goes ahead only for an OK result, a template or a NEW item; otherwise the method
        /// returns false without writing anything.
        /// </summary>
        public bool Update(DataUtil.Entity entity, int itemId)
        {
            DialogResult dr = DialogResult.Cancel;
            string dataPart = string.Empty;
            bool isUpdate = false;
            AmazonProductDetailController prdInfo = new AmazonProductDetailController();
            prdInfo.GetPrdOrTmpInfoEntity(this.isTmp, itemId, ref sp_item, ref sp_itemContent, ref amazonItem, ref itemWarranty, ref itemWarnings, ref itemKeyWords);
            listSysSort.Clear();
            amazonProductDetailUCL1.GetDataByEntity(this.isTmp, ref sp_item, ref amazonItem, ref itemWarranty, ref listSysSort, ref lstPictureInfo);
            amazonProductDescAndFeatureUCL1.GetDataByEntity(ref sp_itemContent, ref itemKeyWords);
            amazonProductKeywordUCL1.GetDataByEntity(ref itemKeyWords);
            amazonProductMoreDescUCL1.GetDataByEntity(ref amazonItem);
            amazonProductSalePropertyUCL1.GetDataByEntity(ref amazonItem, ref itemWarnings, ref itemWarranty);
            if (!this.isTmp && sp_item.GetInt("state") != (int)TbItemState.NEW)
            {
                AmazonUpdateForm form = new AmazonUpdateForm(amazonProductDetailUCL1.IsPhotoModified());
                form.integrity = sp_item.GetInt("integrity");
                form.Parentid = sp_item.GetInt("parentid");
                int sortId = productBaseController.GetSortId(isTmp, itemId, (int)SysSort.AmazonJpProduct);
                // A stored sort id above 0 forces integrity 1 on the form, whatever value the
                // record holds.
                if (sortId > 0)
                {
                    form.integrity = 1;
                }
                form.SetControlEnale();
                form.ShowDialog();
                dr = form.DialogResult;
                if (dr == DialogResult.OK)
                {
                    if (form.Tag != null)
                    {
                        dataPart = form.Tag as string;
                    }
                    form.Close();
                }
            }
            else if (sp_item.GetInt("state") == (int)TbItemState.NEW)
            {
                isUpdate = true;
            }
            // Templates and NEW items go ahead without a dialog result; other products need OK
            // from the update form.
            if ((DialogResult.OK == dr && !this.isTmp) || this.isTmp || isUpdate)
            {
                string spItemName = string.Empty;
                if (!CheckData(this.isTmp, sp_item, sp_itemContent.GetString("content"), dataPart, ref spItemName))
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(spItemName))
                {
                    sp_item["name"] = spItemName;
                }
                IDbHelper dataBaseInfo = DbHelperFactory.GetDbHelper();

                try
                {
                    dataBaseInfo.BeginTransaction();
                    // When dataPart is empty (templates and NEW items) or contains "1" or "5", a
                    // non-template item's integrity is set to 1 before it is updated.
                    if (string.IsNullOrEmpty(dataPart) || dataPart.Contains("1") || dataPart.Contains("5"))
                    {
                        if (!this.isTmp)
                        {
                            sp_item["integrity"] = 1;
                        }
                    }
                    prdInfo.Update(dataBaseInfo, this.isTmp, itemId, sp_item, sp_itemContent, amazonItem, itemWarranty, itemWarnings,
                      itemKeyWords, listSysSort, lstPictureInfo);
                    if (!this.isTmp)
                    {
                        // State and parentid are read again from the row just updated, inside the
                        // same transaction, to choose which operation to record.
                        Entity spItem = new Entity("sp_item", dataBaseInfo).FindByKey(itemId);
                        if (spItem != null)
                        {
                            int state = spItem.GetInt("state");
                            if (state == (int)TbItemState.NEW)
                            {
                                this.productBaseController.SaveItemOperation(dataBaseInfo, itemId, ListOperationEnum.CreateOnlineProducts);
                            }
                            else
                            {
                                // For a child item, part 1 is recorded against the parent and the
                                // remaining parts against the child. Example: dataPart "1,3"
                                // records "1" on the parent and "3," on the child, while "3,4"
                                // records "3,4" on the child. A lone "1" records only the parent.
                                if (spItem.GetInt("parentid") > 0)
                                {
                                    bool hasOPToParent = false;
                                    string otherDataPart = string.Empty;
                                    string[] strArr = dataPart.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                    foreach (string dp in strArr)
                                    {
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(dp) == 1)
                                        {
                                            hasOPToParent = true;
                                        }
                                        else
                                        {
                                            otherDataPart = otherDataPart + dp + ",";
                                        }
                                    }
                                    if (hasOPToParent)
                                    {
                                        productBaseController.SaveAmazonItemOperation(dataBaseInfo, spItem.GetInt("parentid"), ListOperationEnum.UpdateAmazonJpChildProducts, 1.ToString());
                                        if (strArr.Length > 1)
                                        {
                                            productBaseController.SaveAmazonItemOperation(dataBaseInfo, itemId, ListOperationEnum.UpdateAmazonJpChildProducts, otherDataPart);
                                        }
                                    }
                                    else
                                    {
                                        productBaseController.SaveAmazonItemOperation(dataBaseInfo, itemId, ListOperationEnum.UpdateAmazonJpChildProducts, dataPart);
                                    }
                                }
                                else
                                {
                                    productBaseController.SaveAmazonItemOperation(dataBaseInfo, itemId, ListOperationEnum.UpdateAmazonJpChildProducts, dataPart);
                                }
                            }
                        }
                    }


                    if (sp_item.GetInt("parentid") <= 0)//母商品才存属性
                    {
                        productProUC.SaveProperties(dataBaseInfo, itemId);
                        amazonChildProductUCL1.SaveBasicProperties(dataBaseInfo, this.isTmp, this.shopId, itemId);
                        amazonChildProductUCL1.SaveSpecialProperties(dataBaseInfo, this.isTmp, this.shopId, itemId, sp_item.GetInt("state"));
                    }


                    dataBaseInfo.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    dataBaseInfo.Rollback();
                    ExceptionLog.WriteLog(ex);
                    throw ex;
                }
            }
            return false;
        }

        /// <summary>
        /// The checks build one message joined with '&amp;'. An empty message means the data is
        /// valid and clears the field tips. Templates check only the name. Products key their
        /// photos by PicIndex, keeping the first path when an index repeats, and run the base-info
        /// check. The property and variant checks run only under the same dataPart rule Update uses
        /// and only for items without a parent.
        /// </summary>
        private bool CheckData(bool isTmp, DataUtil.Entity entity, string content, string dataPart, ref string spItemName)
        {
            string strMsg = string.Empty;
            CheckProductOfAmazon checkProduct = new CheckProductOfAmazon();
            if (isTmp)
            {
                strMsg = checkProduct.CheckSpName(entity.GetString("name"));
            }
            else
            {
                Dictionary<int, string> dicPhotos = new Dictionary<int, string>();
                foreach (PictureInfo info in lstPictureInfo)
                {
                    if (!dicPhotos.ContainsKey(info.PicIndex))
                    {
                        dicPhotos.Add(info.PicIndex, info.FullPath);
                    }
                }
                strMsg = checkProduct.CheckSpBaseInfo(sp_item, amazonItem, itemWarranty, itemWarnings, itemKeyWords, dicPhotos, content, dataPart, "&");

                decimal price = DataConvert.ToDecimal(entity["price"]);
                int nums = entity.GetInt("nums");
                string newOrOld = DataConvert.ToString(entity["newOrOld"]);
                int sysId = DataConvert.ToInt(entity["sysId"]);
                string haveCheck = "false";
                // haveCheck becomes "true" only for SysInfoEnum.Taobao when newOrOld is "6" or
                // "8", and it is passed to the property check as a string.
                if (sysId == (int)SysInfoEnum.Taobao)
                {
                    if (newOrOld == "6" || newOrOld == "8")
                    {
                        haveCheck = "true";
                    }
                }

                bool productCheck = false;
                if (string.IsNullOrEmpty(dataPart) || dataPart.Contains("1") || dataPart.Contains("5"))
                {
                    productCheck = true;
                    // Child items (parentid above 0) skip the property and variant checks.
                    if (sp_item.GetInt("parentid") > 0)
                    {
                        productCheck = false;
                    }
                }
                if (productCheck)
                {
                    string ckProperty = productProUC.Check("&", price, haveCheck).ToString();
                    if (ckProperty.Length > 0)
                    {
                        strMsg = strMsg + "&" + ckProperty;
                    }
                    string checkChildProduct = amazonChildProductUCL1.CheckAmazonChildProduct(price, nums);
                    if (checkChildProduct.Length > 0)
                    {
                        strMsg = strMsg + "&" + checkChildProduct;
                    }
                }

                if (string.IsNullOrEmpty(dataPart) || dataPart.Contains("1") || dataPart.Contains("5"))
                {
                    string brand = productProUC.GetBrand();
                    // The brand is put in front of the name unless the name already starts with
                    // it. Example: brand "B" with name "B Lamp" is left as it is, while name
                    // "Lamp" comes back as "B Lamp" through spItemName.
                    if (!string.IsNullOrEmpty(brand) && (entity.GetString("name").IndexOf(brand) != 0))
                    {
                        spItemName = brand + " " + entity.GetString("name");
                    }
                }
            }

            if (string.IsNullOrEmpty(strMsg))
            {
                this.amazonProductDetailUCL1.SetControlTipClear();
                return true;
            }
            // Leading and trailing '&' are trimmed so the list has no empty first or last entry.
            // Example: "&a&b" becomes ["a", "b"].
            string strShow = strMsg.TrimStart(new char[] { '&' });
            strShow = strShow.TrimEnd(new char[] { '&' });
            PropSumValidateMessageForm propSumMsgFrm = new PropSumValidateMessageForm(strShow.Split(new char[] { '&' }));
            string strProperty = strMsg.TrimStart(new char[] { '&' });
            strProperty = strProperty.TrimEnd(new char[] { '&' });

            string[] strProperties = strProperty.Split(new char[] { '&' });
            DialogResult drMsgForm = propSumMsgFrm.ShowDialog();
            // Field tips are shown only if the user confirms with OK. In every case false is
            // returned, so the caller does not save.
            if (DialogResult.OK == drMsgForm)
            {
                this.amazonProductDetailUCL1.SetControlTip(strProperties);
            }
            return false;


        }

        public void GetPrdInfoForUpdateOthers(out string isRmd, out string isTicket, out string isRepair, out string newOrOld, out string sellType, out string shipWay)
        {
            this.amazonProductDetailUCL1.GetPrdInfoForUpdateOthers(out isRmd, out isTicket, out isRepair, out newOrOld, out sellType, out shipWay);
        }

        #endregion

        #region IWaitExcFinish 成员


        /// <summary>
        /// State used by the wait-form protocol. InExc and ExcResult can be set only from inside
        /// this class, and EndExc sets both.
        /// </summary>
        public bool InExc
        {
            get;
            private set;
        }

        public ExcResult ExcResult
        {
            get;
            private set;
        }

        public int CurProgress
        {
            get;
            set;
        }

        public string CurOpereateInfo
        {
            get;
            set;
        }

        public int MaxProgress
        {
            get;
            set;
        }

        public bool AutoChangeProgerss
        {
            get;
            set;
        }

        public int TimerInterval
        {
            get;
            set;
        }

        public string ExcCode
        {
            get;
            set;
        }

        public string ExcName
        {
            get;
            set;
        }

        public string ExcText
        {
            get;
            set;
        }

        /// 导出完成，收到完成通知
        /// 导出成功
        /// 异常
        /// 导出结果
        public void EndExc(bool excSuc, Exception ex, IList<object> resultList)
        {
            // Stores the outcome for whoever polls ExcResult and marks the run as finished.
            ExcResult = new ExcResult(excSuc, ex, resultList);
            InExc = false;
        }

        /// <summary>
        /// Checks each picture match in content in turn and keeps the rewritten content. A failed
        /// check is logged and counted without stopping the loop, and the count comes back through
        /// ex. Returns a list of the final content followed by the number of pictures removed.
        /// </summary>
        private IList<object> RemoveUselessPictures(string content, out Exception ex)
        {
            ex = null;
            int errorNms = 0;
            int removeNums = 0;
            IList<object> list = new List<object>();
            CheckOneProductWayController picturesController = new CheckOneProductWayController();
            MatchCollection matchs = picturesController.GetMatchPic(content);
            if (matchs.Count > 0)
            {
                int getProgressIndex = 0;
                int getMxProgressIndex = matchs.Count;
                MaxProgress = getMxProgressIndex;
                string resultStrHeader = "共有" + getMxProgressIndex + "张图片需要检测," + Environment.NewLine;
                for (int i = 0; i < matchs.Count; i++)
                {
                    getProgressIndex++;
                    // The progress text is built before the check, so it shows the removal count
                    // from earlier pictures only.
                    CurOpereateInfo = resultStrHeader + "正在检测第" + getProgressIndex + "张图片，已移除" + removeNums + "张无效图片";
                    string url = matchs[i].Groups[0].Value;
                    try
                    {
                        bool isRemove = false;
                        content = picturesController.CheckPicture(content, url, out isRemove);
                        if (isRemove)
                        {
                            removeNums++;
                        }
                    }
                    catch (Exception exp)
                    {
                        ExceptionLog.WriteLog(exp);
                        errorNms++;
                    }
                    // Progress advances after every picture, whether its check succeeded or
                    // failed, so it reaches MaxProgress when the loop ends.
                    CurProgress = i + 1;
                }
            }
            if (errorNms > 0)
            {
                ex = new Exception("共有" + errorNms + "张图片检测失败");
            }
            list.Add(content);
            list.Add(removeNums);
            return list;
        }

        #endregion

        #region 事件

        private void productProUC_SysSortChanged(object sender, SysSortEventArgs e)
        {
        }

        private void amazonChildProductUCL1_InitCustomPro()
        {
            // Returns without filling the editor until LoadChildProperty has stored both lists,
            // and after a sort id of 0 has cleared them.
            if (this.childProList == null || this.childSellProList == null)
            {
                return;
            }
            amazonChildProductUCL1.InitialAmazonSellProperties(this.childProList, this.childSellProList, this.childIsNoCode);
        }

        private void productProUC_FillNums(object sender, AutoFillEventArgs e)
        {
            // Passes the variant editor's count on to the detail editor as text.
            this.amazonProductDetailUCL1.FillNums(e.Arg.ToString());
        }

        private void productProUC_ChangeNumsEnable(object sender, AutoEnableEventArgs e)
        {
            this.amazonProductDetailUCL1.ChangeNumEnable(e.Arg);
        }

        private void productProUC_FillPrice(object sender, AutoFillEventArgs e)
        {
            // Passes the variant editor's price on to the detail editor as text.
            this.amazonProductDetailUCL1.FillPrice(e.Arg.ToString());
        }

        public void photoManager_PhotoCountChanged(int count)
        {
            this.amazonProductDetailUCL1.photoManager_PhotoCountChanged(count);
        }

        /// <summary>
        /// Passes the detail editor's flag on, so the sale-property editor can enable or disable
        /// its sale dates.
        /// </summary>
        public void amazonProductDetailUCL_MessageRunSend(bool isEnable)
        {
            this.amazonProductSalePropertyUCL1.SetSaleDate(isEnable);
        }

        #endregion

        /// <summary>
        /// Sets up the shared list controller for an "UpdateProperty" run with automatic progress
        /// and a maximum of 100, then starts it in a wait form whose only argument is the current
        /// sort id. Nothing happens if the property panel is null.
        /// </summary>
        private void btnReDownload_Click(object sender, EventArgs e)
        {
            ProductProUC propertyUc = this.productProUC;
            if (propertyUc == null)
            {
                return;
            }
            this.productListController.ExcCode = "UpdateProperty";
            this.productListController.ExcText = "获取属性";
            this.productListController.ExcName = "正在获取属性";
            this.productListController.CurOpereateInfo = "正在获取属性，请稍候";
            this.productListController.MaxProgress = 100;
            this.productListController.AutoChangeProgerss = true;
            this.productListController.TimerInterval = 100;
            WaitExcFinishForm waitForm = new WaitExcFinishForm();
            object[] objArray = new object[1] { propertyUc.SysSortId };
            waitForm.BeginExc(this.productListController, objArray);
        }
    }
}
