/*
 * A WinForms user control that hosts one product or template editor in a panel, with a shop picker
 * and a template picker above it. The editor is held as IProductOrPrdTmp, and every public
 * operation is delegated to it. The Initialize methods clear the editor, rebind the shop list and
 * select a shop. Selecting a shop runs the shop-change handler, which rebinds templates, finds the
 * shop's platform in the list kept in cmbShop.Tag, and then keeps or replaces the editor to suit
 * that platform. After that it pushes the shop id, operation type and related items into the
 * editor. Insert and Update hand the editor an Entity stamped with the selected shop and the sysId
 * field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using System.Web;
using NetShop.Common;
using NetShopEngine;



namespace NetShop.Client
{
    /// <summary>
    /// 新建商品界面
    /// </summary>
    public partial class PublicProductOrPrdTmpUCL : BaseUC
    {

        #region Public Variable :
        /// <summary>
        /// InitializeControls writes this field directly, without going through the property. The
        /// editor receives the value when the shop-change handler copies it across at its end.
        /// </summary>
        private NetShop.OperateUtil.ProductAndTmpTypeEnum productAndTmpType;//商品操作的类型
        private ProductBaseController productBaseController;

        /// <summary>
        /// This starts as the designer-created productInfoUCL. The shop-change handler replaces it
        /// when the platform needs a different editor type, so any reference to the old editor
        /// becomes stale after a shop change.
        /// </summary>
        IProductOrPrdTmp iProductOrPrdTmp;

        /// <summary>
        /// 操作对象的类型
        /// </summary>
        public NetShop.OperateUtil.ProductAndTmpTypeEnum ProductAndTmpType
        {
            get { return productAndTmpType; }
            // The value is forwarded only to the editor that is current now. An editor created
            // later gets it from the tail of the shop-change handler.
            set
            {
                productAndTmpType = value;
                if (iProductOrPrdTmp != null)
                {
                    iProductOrPrdTmp.ProductAndTmpType = value;
                }
            }
        }
        bool isTmp = false;

        /// <summary>
        /// 是否是模板
        /// </summary>
        public bool IsTmp
        {
            get { return isTmp; }
            // After swapping in a new editor, the shop-change handler assigns IsTmp = isTmp. That
            // reassignment runs this setter again, so the new editor also gets the flag.
            set
            {
                isTmp = value;
                if (iProductOrPrdTmp != null)
                {
                    iProductOrPrdTmp.IsTmp = value;
                }
            }
        }

        public Entity Entity
        {
            // The editor's entity has its shopId and sysId overwritten on each read. For example,
            // if the combo's selected value is 5 and sysId is 0, the result carries shopId 5 and
            // sysId 0.
            get
            {
                if (DesignMode)
                {
                    return null;
                }

                Entity info = iProductOrPrdTmp.Entity;
                info["shopId"] = ShopId;
                info["sysId"] = sysId;
                return info;
            }
            set
            {
            }
        }

        /// <summary>
        /// A value of 0 means the ProductInfoUCL has not yet been set up for a platform.
        /// InitializeByShopId and the Tmall/Taobao/Ralsavel branch of the shop handler write it,
        /// and InitializeControls reads it.
        /// </summary>
        int sysId = 0;

        /// <summary>
        /// 网店系统的类型
        /// </summary>
        public int SysId
        {
            get { return sysId; }
        }

        /// <summary>
        /// 获取或设置选择的网店编号
        /// </summary>
        public int ShopId
        {
            // The getter reads the combo selection, not the editor. The setter forwards only
            // non-zero values to the editor and does not move the combo; Initialize is what
            // selects the shop in the combo.
            get { return DataConvert.ToInt(cmbShop.SelectedValue); }
            set
            {
                if (value != 0 && iProductOrPrdTmp != null)
                {
                    iProductOrPrdTmp.ShopId = value;
                }
            }
        }

       /// <summary>
       /// After every completed shop change, this value is passed to the editor's AddRelativeItems.
       /// </summary>
       public int FirstItemId { get; set; }

       /// <summary>
       /// This is set true only when the OBDEVIO dialog is cancelled while the parent form is not
       /// modal. The host reads it to decide whether to close the form.
       /// </summary>
       public bool IsCloseParentForm { get; set; }

        #endregion

        #region Constructor
        public PublicProductOrPrdTmpUCL()
        {
            InitializeComponent();

            // The designer's ProductInfoUCL is the initial editor, so ShopId and IsTmp can forward
            // to it before any shop is chosen.
            this.iProductOrPrdTmp = this.productInfoUCL;

            productBaseController = new ProductBaseController();
        }
        #endregion

        #region Event Handler
        private void NewProduct_GrideUCL_Load(object sender, EventArgs e)
        {
            // The shop handler is attached only by BindShopComboBox. If that method has already
            // run, this default selection triggers the full shop-change logic.
            if (cmbShop.SelectedIndex < 0 && cmbShop.Items.Count > 0)
            {
                cmbShop.SelectedIndex = 0;
            }
        }

        #endregion

        #region Public Method
        /// <summary>
        /// 根据网店id  和模板id 进行相应的初始化
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="tmpId"></param>
        public void Initialize(int shopId, int tmpId)
        {

            // Order matters here. The editor is cleared first. The shop list is then rebound with
            // no selection and the handler reattached. Selecting shopId then lets the shop handler
            // bind templates and possibly swap the editor. Only after that is the template list
            // rebound with tmpId and the template selected.
            ClearData();


            BindShopComboBox();

            if (shopId != 0)
            {
                AppUtil.SelectCobItem(cmbShop, shopId.ToString());
            }


            if (tmpId != 0)
            {
                BindingTmp(shopId, tmpId);
                AppUtil.SelectCobItem(cmbPrdTmp, tmpId.ToString());
            }
        }

        /// <summary>
        /// 根据shopId 进行相应的初始化
        /// </summary>
        /// <param name="isTmp"></param>
        /// <param name="shopId"></param>
        public void InitializeByShopId(bool isTmp, int shopId)
        {

            // IsTmp must be set before Initialize runs, because the shop list is filtered by it.
            IsTmp = isTmp;
            ShopId = shopId;

            // The shop lookup runs only while sysId is still 0. Once the shop handler sets a
            // non-zero sysId, later calls skip it.
            if (sysId == 0)
            {
                Entity shopEntity = productBaseController.GetShopEntityByShopId(shopId);
                if (shopEntity != null)
                {
                    this.sysId = shopEntity.GetInt("sysId");
                    // Only a OBDEVIO sysId is kept. Other platforms fall back to 0, so the first
                    // Tmall/Taobao shop selection takes the first-load path in the shop handler.
                    if (this.sysId != (int)NetShopEngine.SysInfoEnum.ObdeVio)
                    {
                        this.sysId = 0;
                    }
                }
            }

            // No template is preselected here; the template combo is bound by the shop handler.
            Initialize(shopId, 0);
        }


        /// <summary>
        /// 一般用于编辑商品模板；
        /// 或发布商品；
        /// </summary>
        /// <param name="isTmp"></param>
        /// <param name="shopId"></param>
        /// <param name="itemId"></param>
        /// <param name="clearData"></param>
        public void InitializeByShopIdAndItemId(bool isTmp, int shopId, int itemId, bool clearData)
        {
            // For templates, itemId is used as the template id, so that template is bound into the
            // list and selected.
            if (isTmp)
            {
                Initialize(shopId, itemId);
            }
            else
            {
                Initialize(shopId, 0);
            }

            // The editor is checked by concrete type after Initialize, because selecting the shop
            // may already have replaced it with a different editor.
            if (this.iProductOrPrdTmp is ProductInfoUCL)
            {
                ProductInfoUCL piucl = (this.iProductOrPrdTmp as ProductInfoUCL);
                piucl.InitializeBySysIdAndItemId(sysId, itemId);
            }
            else if (this.iProductOrPrdTmp is AmazonProductInfoUCL)
            {
                AmazonProductInfoUCL piucl = (this.iProductOrPrdTmp as AmazonProductInfoUCL);

                piucl.InitializeByItemId(itemId, shopId, isTmp, true);

                if (clearData)
                {
                    piucl.ClearCode();
                }
            }
            else if (this.iProductOrPrdTmp is ObdeVioProductInfoUCL)
            {
                ObdeVioProductInfoUCL piucl = (this.iProductOrPrdTmp as ObdeVioProductInfoUCL);
                piucl.InitializeControlByItemID(itemId, shopId, isTmp);
            }

            // This is assigned again at the end so that whichever editor is current after the shop
            // handler carries the flag.
            this.IsTmp = isTmp;
        }

        /// <summary>
        /// 根据设定的类型初始化控件的状态
        /// </summary>
        /// <param name="productAndTmpType"></param>
        public void InitializeControls(NetShop.OperateUtil.ProductAndTmpTypeEnum productAndTmpType)
        {
            // The type is only stored here. The editor receives it on the next pass through the
            // shop-change handler.
            this.productAndTmpType = productAndTmpType;

            // Every control is reset to visible and enabled before the switch, so each call starts
            // from the same state. The cases only turn controls off, and types not listed keep
            // everything on. For example, 发布商品 disables both combos and hides the choose button,
            // but leaves the template label and combo visible.
            cmbShop.Enabled = true;
            lblPrdTmp.Visible = true;
            cmbPrdTmp.Visible = true;
            cmbPrdTmp.Enabled = true;
            btnChooseTmp.Visible = true;

            switch (productAndTmpType)
            {
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.发布商品:
                    cmbShop.Enabled = false;
                    cmbPrdTmp.Enabled = false;
                    btnChooseTmp.Visible = false;
                    break;
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.创建商品模板:
                    cmbShop.Enabled = false;
                    lblPrdTmp.Visible = false;
                    cmbPrdTmp.Visible = false;
                    btnChooseTmp.Visible = false;
                    break;
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.商品管理编辑商品:
                    lblPrdTmp.Visible = false;
                    cmbPrdTmp.Visible = false;
                    btnChooseTmp.Visible = false;
                    break;
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.商品管理编辑商品模板:
                    cmbShop.Enabled = false;
                    cmbPrdTmp.Enabled = false;
                    btnChooseTmp.Visible = false;
                    break;
            }

            // For OBDEVIO, the template controls stay hidden whatever the operation type.
            if (sysId == (int)NetShopEngine.SysInfoEnum.ObdeVio)
            {
                lblPrdTmp.Visible = false;
                cmbPrdTmp.Visible = false;
                btnChooseTmp.Visible = false;
            }

            // Only the publish, create and edit product types go on to select a default shop and
            // fill default values; every other type returns here.
            switch (productAndTmpType)
            {
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.发布商品:
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.商品管理创建商品:
                case NetShop.OperateUtil.ProductAndTmpTypeEnum.商品管理编辑商品:
                    if (this.cmbShop.SelectedIndex == -1 && cmbShop.Items.Count > 0)
                    {
                        cmbShop.SelectedIndex = 0;
                    }
                    break;
                default:
                    return;
            }

            // Defaults are filled into whichever editor is current after the shop selection above,
            // which may be a newly created one.
            this.iProductOrPrdTmp.FillControlsByDefaultValue();

        }

        public void ChangeCmbShopEnabled(bool enabled)
        {
            this.cmbShop.Enabled = enabled;
        }


        /// <summary>
        /// 清除控件存储的数据
        /// </summary>
        public void ClearData()
        {
            // Only the current editor is cleared. The combos keep their data until they are
            // rebound.
            this.iProductOrPrdTmp.ClearData();
        }

        /// <summary>
        /// 绑定网店
        /// </summary>
        public void BindShopComboBox()
        {
            // Detached while rebinding, so setting DataSource and clearing the selection do not
            // run the shop-change logic, which rebinds templates, may swap the editor and, for
            // OBDEVIO shops, opens a dialog. Any selection made after this method returns does run
            // it.
            this.cmbShop.SelectedIndexChanged -= new EventHandler(cmbShop_SelectedIndexChanged);

            // These are filled through the out parameters of GetShopListData. For a template,
            // listBean is narrowed into beanComm; otherwise it is used as is.
            IList<Entity> listEntity = null;
            IList<Renrafen.CommonUtil.Bean> listBean = null;
            IList<Renrafen.CommonUtil.Bean> beanComm = new List<Renrafen.CommonUtil.Bean>();

            String displayMember = null;
            String valueMember = null;

            ImageList imageList = null;

            this.GetShopListData(false, out listEntity, out listBean, out displayMember, out valueMember, out imageList);


            // Reads isTmp as it stands now, so IsTmp must be set before this runs. For templates,
            // OBDEVIO shops are left out of the list.
            if (isTmp)
            {
                foreach (var m in listBean)
                {
                    var shopEntity = GetShopEntityByShopId(DataConvert.ToInt(m.Value));
                    if (shopEntity != null && shopEntity.GetInt("sysid") != (int)NetShopEngine.SysInfoEnum.ObdeVio)
                    {
                        beanComm.Add(m);
                    }
                }
            }
            else
            {
                beanComm = listBean;
            }


            // The unfiltered shop entities are kept in Tag so the shop handler can map the
            // selected id to its sysId. The selection is then cleared to -1, so the caller chooses
            // which shop to select.
            this.cmbShop.Tag = listEntity;
            this.cmbShop.DataSource = beanComm;
            this.cmbShop.DisplayMember = displayMember;
            this.cmbShop.ValueMember = valueMember;

            this.cmbShop.ImageList = imageList;
            this.cmbShop.SelectedIndex = -1;

            this.cmbShop.SelectedIndexChanged += new EventHandler(cmbShop_SelectedIndexChanged);


        }

        /// <summary>
        /// Binds templates with no extra template id.
        /// </summary>
        private void BindingTmp(int shopId)
        {
            BindingTmp(shopId, 0);
        }

        /// <summary>
        /// 绑定网店对应的商品模板
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="tmpId"></param>
        private void BindingTmp(int shopId, int tmpId)
        {
            //20 是天猫商品模板的发类型
            DataTable dt = this.productBaseController.GetTmpByShopId(shopId, "20", tmpId);
            // A blank row goes first, and a "更多模板" row with no id goes last. For example, three
            // templates from GetTmpByShopId become five rows. The template handler expects both
            // id-less rows to give tmpId 0.
            DataRow dr = dt.NewRow();
            dt.Rows.InsertAt(dr, 0);
            dt.AcceptChanges();

            dr = dt.NewRow();
            dr["name"] = "更多模板";
            dt.Rows.InsertAt(dr, dt.Rows.Count);
            dt.AcceptChanges();

            this.cmbPrdTmp.DataSource = dt;
            this.cmbPrdTmp.DisplayMember = "name";
            this.cmbPrdTmp.ValueMember = "id";
        }


        /// <summary>
        /// This does something only when the current editor is the OBDEVIO one; with any other
        /// editor the call has no effect.
        /// </summary>
        public void ChooseObdeVioKeyValue(string saleProInfos, Dictionary<string, ObdeVioItemSellPropertyDTO> newAddSellPro, int _categoryId)
        {
            if (this.iProductOrPrdTmp is ObdeVioProductInfoUCL)
            {
                ObdeVioProductInfoUCL piucl = (this.iProductOrPrdTmp as ObdeVioProductInfoUCL);
                piucl.InitializeControlData(saleProInfos, newAddSellPro, _categoryId);
            }
        }

        #endregion

        #region Private Method
        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag is reset so that a close request from an earlier OBDEVIO cancel does not
            // carry over to this selection.
            IsCloseParentForm = false;
            int newShopId = DataConvert.ToInt(cmbShop.SelectedValue);
            int shopTypeSysId = 0;


            BindingTmp(newShopId);

            IList<Entity> listEntity = this.cmbShop.Tag as IList<Entity>;
            // This finds the selected shop's sysId in the list kept in Tag. If no entry matches,
            // shopTypeSysId stays 0; if several match, the last one wins.
            foreach (Entity m in listEntity)
            {
                if (m.GetInt("id") == newShopId)
                {

                    shopTypeSysId = m.GetInt("sysId");
                }
            }

            // A platform with no case here skips the editor handling and goes straight to the
            // common tail below.
            switch (NetShopEngine.SysInfoGetter.GetSysInfo(shopTypeSysId))
            {
                case SysInfoEnum.Amazon:
                    //只加载一次
                    if (this.iProductOrPrdTmp is AmazonProductInfoUCL)
                    {
                        // An existing Amazon editor is only reloaded. Otherwise the panel is
                        // emptied and a new Amazon editor is built and initialized for the Amazon
                        // platform.
                        AmazonProductInfoUCL amazonUCL = (this.iProductOrPrdTmp as AmazonProductInfoUCL);
                        amazonUCL.InitializeControlData();
                        this.iProductOrPrdTmp = amazonUCL;
                    }
                    else
                    {
                        panel.Controls.Clear();

                        AmazonProductInfoUCL aPiucl = new AmazonProductInfoUCL();
                        this.iProductOrPrdTmp = aPiucl;
                        // This is reassigned after the swap so that the new editor receives the
                        // template flag.
                        IsTmp = isTmp;

                        aPiucl.Dock = DockStyle.Fill;
                        aPiucl.Name = "amazonProductInfoUCL1";
                        panel.Controls.Add(aPiucl);
                        aPiucl.InitializeControl();
                        aPiucl.photoManager_PhotoCountChanged(0);

                        aPiucl.RefreshSort((int)NetShopEngine.SysInfoEnum.Amazon);
                        aPiucl.InitializeBySysId((int)NetShopEngine.SysInfoEnum.Amazon);
                    }
                    break;
                case SysInfoEnum.Ralsavel:
                case SysInfoEnum.TMALL:
                case SysInfoEnum.Taobao:
                    //只加载一次
                    if ((this.iProductOrPrdTmp is ProductInfoUCL) == true)
                    {
                        ProductInfoUCL pUCL = (this.iProductOrPrdTmp as ProductInfoUCL);
                        this.iProductOrPrdTmp = pUCL;
                        IsTmp = isTmp;

                        if (shopTypeSysId != sysId)//重新初始化一下
                        {
                            if (sysId == 0)
                            {
                                pUCL.InitializeUCLBySysId(shopTypeSysId);

                                sysId = shopTypeSysId;

                                pUCL.ShopId = newShopId;
                                pUCL.isEdit = false;
                                pUCL.isPublishProduct = true;
                                pUCL.ShowTmallInfo(true);
                            }
                            else
                            {
                                sysId = shopTypeSysId;
                                pUCL.RefreshSort(shopTypeSysId);

                                // Entity is read after sysId is updated and while the combo
                                // already shows the new shop. The translated entity therefore
                                // carries the new shopId and sysId.
                                Entity pEntity = productBaseController.TranslateProductEntity(null, this.Entity, this.ShopId);

                                pUCL.FillControls(pEntity, shopTypeSysId, pUCL.LstPictureInfo);

                                // An id of 0 marks a new product, so the editor is put into
                                // non-edit mode; any other id means editing. This branch sets
                                // isPublishProduct true in both cases, while the matching-sysId
                                // branch leaves it as it was.
                                if (DataConvert.ToInt(pEntity["id"]) == 0)
                                {
                                    pUCL.ShopId = newShopId;
                                    pUCL.isEdit = false;
                                    pUCL.isPublishProduct = true;
                                    pUCL.ShowTmallInfo(true);
                                }
                                else
                                {
                                    pUCL.ShopId = newShopId;
                                    pUCL.isEdit = true;
                                    pUCL.isPublishProduct = true;
                                    pUCL.ShowTmallInfo(true);
                                }
                            }
                        }
                        else
                        {
                            Entity pEntity = productBaseController.TranslateProductEntity(null, this.Entity, this.ShopId);

                            pUCL.FillControls(pEntity, shopTypeSysId, pUCL.LstPictureInfo);
                            if (DataConvert.ToInt(pEntity["id"]) == 0)
                            {
                                pUCL.ShopId = newShopId;
                                pUCL.isEdit = false;
                                pUCL.ShowTmallInfo(true);
                            }
                            else
                            {
                                pUCL.ShopId = newShopId;
                                pUCL.isEdit = true;
                                pUCL.ShowTmallInfo(true);
                            }
                        }
                    }
                    else//重新加载控件
                    {
                        // The old editor is removed from the panel and a fresh ProductInfoUCL
                        // takes its place. Entity is read after the swap, so it comes from the new
                        // editor, and sysId is not changed on this path.
                        panel.Controls.Clear();

                        ProductInfoUCL productInfoUCL = new ProductInfoUCL();

                        productInfoUCL.Dock = DockStyle.Fill;
                        productInfoUCL.Name = "productInfoUCL";
                        panel.Controls.Add(productInfoUCL);

                        this.iProductOrPrdTmp = productInfoUCL;
                        IsTmp = isTmp;

                        productInfoUCL.InitializeUCLBySysId(shopTypeSysId);

                        Entity pEntity = productBaseController.TranslateProductEntity(null, this.Entity, this.ShopId);
                        productInfoUCL.FillControls(pEntity, shopTypeSysId, null);
                        if (DataConvert.ToInt(pEntity["id"]) == 0)
                        {
                            productInfoUCL.isEdit = false;
                            productInfoUCL.ShowTmallInfo(true);
                        }
                        else
                        {
                            productInfoUCL.isEdit = true;
                            productInfoUCL.ShowTmallInfo(true);
                        }
                    }
                    break;

                case SysInfoEnum.ObdeVio:
                    // An existing OBDEVIO editor only gets the new shop id. Otherwise a new one
                    // replaces the panel content. In both cases the template controls are hidden.
                    if (this.iProductOrPrdTmp is ObdeVioProductInfoUCL)
                    {
                        ObdeVioProductInfoUCL pico = (this.iProductOrPrdTmp as ObdeVioProductInfoUCL);
                        pico.ShopId = ShopId;
                        this.iProductOrPrdTmp = pico;
                    }
                    else
                    {
                        this.panel.Controls.Clear();
                        ObdeVioProductInfoUCL picucl = new ObdeVioProductInfoUCL();
                        this.iProductOrPrdTmp = picucl;
                        IsTmp = isTmp;
                        picucl.ShopId = ShopId;
                        picucl.Dock = DockStyle.Fill;
                        picucl.Name = "ObdeVioProductInfoUCL";
                        panel.Controls.Add(picucl);

                    }

                    this.lblPrdTmp.Visible = false;
                    this.cmbPrdTmp.Visible = false;
                    this.btnChooseTmp.Visible = false;

                    // Opens on every selection of a OBDEVIO shop; the editor cannot be used until
                    // sale properties and a category are chosen.
                    ObdeVioProductKeyValueForm qqbpkvForm = new ObdeVioProductKeyValueForm();
                    qqbpkvForm._ShopId = newShopId;
                    // On OK, the dialog's Tag must be a three-element array holding the
                    // sale-property string, the dictionary of new sell properties and the category
                    // id. Any other shape returns early, so the editor never gets the shop id,
                    // operation type or related items.
                    if (qqbpkvForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        IsCloseParentForm = false;
                        object[] resultObjs = qqbpkvForm.Tag as object[];

                        if (resultObjs == null || resultObjs.Length != 3)
                        {
                            return;
                        }

                        string saleProInfos = resultObjs[0] as string;
                        Dictionary<string, ObdeVioItemSellPropertyDTO> newAddSellPro = resultObjs[1] as Dictionary<string, ObdeVioItemSellPropertyDTO>;
                        int categoryId = DataConvert.ToInt(resultObjs[2]);

                        //初始化销售属性对应的控件
                        ChooseObdeVioKeyValue(saleProInfos, newAddSellPro, categoryId);
                    }
                    else
                    {
                        // On cancel, a modal parent is closed directly, while a non-modal one is
                        // flagged through IsCloseParentForm for the host. Returning here skips the
                        // common tail below.
                        if (this.ParentForm.Modal)
                        {
                            this.ParentForm.Close();
                        }
                        else
                        {
                            IsCloseParentForm = true;
                        }

                        //避免递归的读取某一选择事件--临时增加
                        this.cmbPrdTmp.SelectedIndexChanged -= new EventHandler(cmbShop_SelectedIndexChanged);

                        return;
                    }
                    break;
            }

            //初始化控件
            this.iProductOrPrdTmp.ShopId = newShopId;
            this.iProductOrPrdTmp.ProductAndTmpType = this.productAndTmpType;
            this.iProductOrPrdTmp.AddRelativeItems(this.FirstItemId);

        }

        private void cmbPrdTmp_SelectedIndexChanged(object sender, EventArgs e)
        {


            // A tmpId of 0 covers both the blank row and "更多模板"; only the latter, checked by its
            // text, opens the chooser.
            int tmpId = DataConvert.ToInt(this.cmbPrdTmp.SelectedValue);
            if (tmpId == 0)
            {
                if (this.cmbPrdTmp.Text == "更多模板")
                {
                    ChooseTmp();
                }
                return;
            }

            // Choosing a real template fills the current editor from that template.
            this.iProductOrPrdTmp.FillControlsByTmpId(tmpId);
        }



        private void btnChooseTmp_Click(object sender, EventArgs e)
        {

            ChooseTmp();
        }

        private void ChooseTmp()
        {
            // The chooser is opened for the currently selected shop. On OK, Tag holds the chosen
            // template id. The list is rebound with that id passed through, then the template is
            // selected, which runs the template handler and fills the editor.
            ChoosePrdTmpForm cptf = new ChoosePrdTmpForm(this.ShopId);
            if (cptf.ShowDialog() == DialogResult.OK)
            {
                int tmpId = DataConvert.ToInt(cptf.Tag);
                BindingTmp(ShopId, tmpId);
                AppUtil.SelectCobItem(cmbPrdTmp, tmpId.ToString());
            }
        }

        #endregion


        public void ChangeTab(string tabName)
        {
            // The tab change goes to whichever editor is current.
            this.iProductOrPrdTmp.ChangeTab(tabName);
        }

        public bool Insert(out int itemId)
        {
            // A null itemIdForKc sends the call down the plain Insert path.
            return InsertAndCreateKcItem(null, out itemId);
        }
        /// <summary>
        /// An empty or null itemIdForKc calls the editor's Insert. Any other value calls
        /// InsertAndCreateKcItem with it. itemId is set to 0 first so the out parameter is assigned
        /// before the editor call.
        /// </summary>
        public bool InsertAndCreateKcItem(string itemIdForKc, out int itemId)
        {
            try
            {
                itemId = 0;
                if (string.IsNullOrEmpty(itemIdForKc))
                {
                    // The OBDEVIO editor is passed no Entity; every other editor gets Entity with
                    // shopId and sysId filled in.
                    if (this.iProductOrPrdTmp is ObdeVioProductInfoUCL)
                    {
                        return this.iProductOrPrdTmp.Insert(null, out itemId);
                    }
                    else
                    {
                        return this.iProductOrPrdTmp.Insert(Entity, out itemId);
                    }

                }
                else
                {
                    if (this.iProductOrPrdTmp is ObdeVioProductInfoUCL)
                    {
                        return this.iProductOrPrdTmp.InsertAndCreateKcItem(itemIdForKc, null, out itemId);
                    }
                    else
                    {
                        return this.iProductOrPrdTmp.InsertAndCreateKcItem(itemIdForKc, Entity, out itemId);
                    }

                }


            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        public bool Update(int itemId)
        {
            try
            {
                // Unlike Insert, Update passes Entity to every editor type, the OBDEVIO one
                // included.
                return this.iProductOrPrdTmp.Update(Entity, itemId);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
    }
}
