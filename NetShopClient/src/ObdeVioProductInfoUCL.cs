/*
 * Edits one product record across four tab pages: base fields, a stock grid, a picture strip and a
 * detail editor. FillView loads a stored item from an ObdeVioItemEntityDTO; InitializeControlData
 * builds grid rows for new sell properties instead. GetItemInfo and GetAddItemInfo read the
 * controls back into a DTO, which ObdeVioProductInfoController turns into table objects; Insert,
 * Update and UpdateAndOthers validate them and write inside one transaction. Category properties
 * live in a page inside wbProperty that calls this control through ObjectForScripting and
 * exchanges JSON via InvokeScript. The fields _sysSortId, _propertyList, shopId, itemId and isTmp
 * carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;

using NetShop.Client;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client.DTO.ObdeVio;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Enums;

using Newtonsoft.Json;
using Renrafen.CommonUtil;
using DataUtil;
namespace NetShop.Client
{
    /// <summary>
    /// 拍拍商品信息
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class ObdeVioProductInfoUCL : BaseUC, IProductOrPrdTmp
    {
        #region 私有变量
        IList<DataUtil.Entity> listSysSort = new List<DataUtil.Entity>();
        List<PictureInfo> lstPictureInfo = new List<PictureInfo>();

        /// <summary>
        /// The four controllers are created once in the constructor and reused;
        /// productBaseController is also reconfigured in FillProperty and run as the background
        /// task of a WaitExcFinishForm.
        /// </summary>
        ProductBaseController productBaseController;
        ProductDetailController productDetailController;
        ProductListController productListController;
        ObdeVioProductInfoController controller;

        /// <summary>
        /// Property values to push into the category page once it finishes loading. FillProperty
        /// sets it, and is passed null for new items, in which case wbProperty_DocumentCompleted
        /// skips the intialBasicProperty call.
        /// </summary>
        List<PropertyItemDTO> _propertyList;
        /// <summary>
        /// Set by FillProperty and InitializeControlData; GetBaseInfo writes it to Syssortid,
        /// GetAddItemCheckResultList treats zero or below as "no category", and FindChildProperty
        /// returns an empty string for such values.
        /// </summary>
        int _sysSortId;//系统类目id

        /// <summary>
        /// shopId keys every UserConfig lookup and is overwritten by FillView from the record's
        /// Shopid; itemId is reset to 0 by ClearData, set by FillView from Id, and written into the
        /// Id column by GetBaseInfo.
        /// </summary>
        public int shopId;
        public int itemId;
        /// <summary>
        /// When true, validation only checks the name and no add or edit operation is recorded
        /// after saving.
        /// </summary>
        public bool isTmp;//是否是模板
        private ProductAndTmpTypeEnum productAndTmpType;
        /// <summary>
        /// Last non-null DocumentCompleted arguments. If the handler runs with null arguments it
        /// falls back to these; with both null it returns at once.
        /// </summary>
        private WebBrowserDocumentCompletedEventArgs _e;

        

        #endregion
        /// <summary>
        /// 拍拍商品信息
        /// </summary>
        public ObdeVioProductInfoUCL()
        {
            // Must run first: every control touched below, wbProperty included, is created there.
            InitializeComponent();

            productBaseController = new ProductBaseController();
            productDetailController = new ProductDetailController();
            productListController = new ProductListController();
            controller = new ObdeVioProductInfoController();           

            // The page's script reaches the public methods of this class (Request,
            // FindChildProperty, FindDefaultValue) through window.external; the WebBrowser
            // requires the object to be COM-visible, which the ComVisible attribute on the class
            // provides.
            wbProperty.ObjectForScripting = this;
            // Script errors in the hosted page are not shown as dialogs; failures surface only as
            // empty results from InvokeScript.
            wbProperty.ScriptErrorsSuppressed = true;
            wbProperty.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wbProperty_DocumentCompleted);
            wbProperty.Navigating += new WebBrowserNavigatingEventHandler(wbProperty_Navigating);

            // The browser is disposed by an explicit handler rather than left to the container,
            // and the field is cleared afterwards.
            this.Disposed += new EventHandler(ObdeVioProductInfo_Disposed);
        }

        void ObdeVioProductInfo_Disposed(object sender, EventArgs e)
        {
            // Guards against disposing twice when the control tree has already disposed the
            // browser or is in the middle of doing so.
            if (wbProperty != null && !wbProperty.IsDisposed && !wbProperty.Disposing)
            {
                wbProperty.Dispose();
            }
            // Nulls the field; any later handler touching wbProperty after disposal would
            // therefore hit a null reference.
            wbProperty = null;
        }

        /// <summary>
        /// 商品或者模板类型
        /// </summary>
        public ProductAndTmpTypeEnum ProductAndTmpType
        {
            get { return productAndTmpType; }
            set { productAndTmpType = value; }
        }

        
        /// <summary>
        /// 当前商品的店铺ID
        /// </summary>
        public int ShopId
        {
            get { return shopId; }
            set { shopId = value; }
        }

        /// <summary>
        /// 是否是模板
        /// </summary>
        public bool IsTmp
        {
            get { return isTmp; }
            set { isTmp = value; }
        }

        /// <summary>
        /// 主表对相关实体对象
        /// </summary>
        public DataUtil.Entity Entity
        {
            get
            {
                // In the forms designer no entity is built, so design-time rendering does not
                // touch the data layer.
                if (this.DesignMode)
                {
                    return null;
                }

                // Template and product both yield a fresh, empty entity for the qq_item table; a
                // new object is made on every read of the property.
                if (isTmp)
                {
                    return new DataUtil.Entity("qq_item");
                }
                else
                {
                    return new DataUtil.Entity("qq_item");
                }
            }
        }
        #region 继承接口方法
        /// <summary>
        /// 填充模板数据到各控件
        /// </summary>
        public void FillControlsByTmpId(int tmpId)
        {
        }

        /// <summary>
        /// 为指定商品ID的商品添加关联信息
        /// </summary>
        public void AddRelativeItems(int p)
        {
        }

        /// <summary>
        /// 新增主表对象
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="itemId"></param>
        /// <returns>是否添加成功</returns>
        public bool Insert(DataUtil.Entity entity, out int itemId)
        {
            // Delegates with a null key; the entity passed in is handed on unchanged. The out
            // itemId comes back as 0, since InsertAndCreateKcItem only assigns it that value.
            itemId = 0;
            return InsertAndCreateKcItem(null,entity,out itemId);
        }

        /// <summary>
        /// 根据系统配置设置填充控件
        /// </summary>
        public void FillControlsByDefaultValue()
        {
            // Reads shop defaults from the NetShopQQ section of UserConfig, keyed by the current
            // shopId, so ShopId must be set before this is called. Fallbacks when nothing is
            // stored: VAT invoice true, plain invoice false, cannot-return false, buy limit "0",
            // weight "0".
            chkVatInvoiceFlag.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopQQ", shopId.ToString(), "VatInvoice", "true"));
            chkPlainInvoiceFlag.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopQQ", shopId.ToString(), "PlainInvoice", "false"));
            chkCanNotReturned.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopQQ", shopId.ToString(), "CannotReturned", "false"));
            txtBuyLimit.Text = UserConfig.GetUserConfig("NetShopQQ", shopId.ToString(), "BuyLimit", "0");
            txtWeight.Text = UserConfig.GetUserConfig("NetShopQQ", shopId.ToString(), "Weight", "0");
        }

        /// <summary>
        ///  切换到某个指定名称的标签页
        /// </summary>
        public void ChangeTab(string tabName)
        {
        }

        /// <summary>
        /// 新增或编辑商品(主从表对象,从表Key)
        /// </summary>
        /// <param name="itemIdForKc"></param>
        /// <param name="entity"></param>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public bool InsertAndCreateKcItem(string itemIdForKc, DataUtil.Entity entity, out int itemId)
        {
            // Add path: collect the controls into a DTO without the existing-stock list, convert
            // it to table objects, validate, then insert under a transaction. The itemIdForKc and
            // entity parameters are passed in but the steps below work only from the controls.
            itemId = 0;
            //获取商品信息
            ObdeVioItemEntityDTO itemInfo = GetAddItemInfo();
            //获取与本地数据库交互的实体表
            QQItemTablesDTO qqItemTables = controller.GetAddQQItemTables(itemInfo);

            // Validation failure returns false before any database work; the error dialog and the
            // red labels have already been handled by GetAddItemCheckResultList.
            if (!GetAddItemCheckResultList(itemInfo.SysSortId, qqItemTables))
            {
                return false;
            }

            // The helper's transaction spans the insert and the operation records that follow, so
            // a failure in either rolls back both.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();

                // InsertItem returns one system item id per created record; for a real product
                // (not a template) each id gets an Adding operation record on the same helper.
                List<int> lstSysItemId = controller.InsertItem(qqItemTables, shopId, itemInfo.SysSortId);
                if (!isTmp)
                {
                    foreach (int sysItemId in lstSysItemId)
                    {
                        productBaseController.SaveObdeVioItemOperation(dbHelper, sysItemId, ListOperationEnum.Adding);

                    }
                }
                dbHelper.Commit();
            }
            catch (Exception err)
            {
                // Rolls back, logs only the message, and rethrows, so callers see the exception
                // rather than a false result.
                dbHelper.Rollback();
                NetShopEngine.ExceptionLog.WriteLog(err.Message);
                throw err;
            }

            return true;
        }

        /// <summary>
        /// 更新商品基本信息
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public bool Update(DataUtil.Entity entity, int itemId)
        {
            ////获取商品信息
            ObdeVioItemEntityDTO itemInfo = GetItemInfo();

            //获取与本地数据库交互的实体表
            QQItemTablesDTO qqItemTables = controller.GetQQItemTables(itemInfo);

            // Edit path: unlike the add path, GetItemInfo also collects existing stock rows, and
            // validation runs through CheckQQItem on the full table set.
            if (!GetCheckResultList(itemInfo.SysSortId, qqItemTables))
            {
                return false;
            }

            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();

                // A false result from SaveChildItem rolls the transaction back and reports failure
                // without recording any operation.
                if (controller.SaveChildItem(qqItemTables))
                {
                    if (!isTmp)
                    {
                        // The item is re-read by key through the same helper so its current state
                        // decides which operation to record; if no row is found, nothing is
                        // recorded but the commit still happens.
                        Entity itemEntity =
                      new Entity("qq_item", dbHelper).FindByKey(itemId);
                        if (itemEntity != null)
                        {
                            int state = itemEntity.GetInt("state");
                            // State 2 (marked in the code as awaiting listing) records the change
                            // as Adding; every other state records Editing. For example an item
                            // saved with state 2 is logged as an add even though this is an
                            // update.
                            if (state == 2)//待上架商品
                            {
                                productBaseController.SaveObdeVioItemOperation(dbHelper, itemId, ListOperationEnum.Adding);
                            }
                            else
                            {
                                productBaseController.SaveObdeVioItemOperation(dbHelper, itemId, ListOperationEnum.Editing);
                            }
                        }
                    }
                }
                else
                {
                    // Explicit rollback before returning false, since the commit below is skipped
                    // on this path.
                    dbHelper.Rollback();
                    return false;
                }

                dbHelper.Commit();

                return true;
            }
            catch (Exception err)
            {
                dbHelper.Rollback();
                NetShopEngine.ExceptionLog.WriteLog(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// 更新商品基本信息并导入临拍商品到库存管理器
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public bool UpdateAndOthers(DataUtil.Entity entity, int itemId)
        {
            // Same validation and save as Update, but a dialog first lets the user choose other
            // related child items to update alongside this one.
            ObdeVioItemEntityDTO itemInfo = GetItemInfo();

            //获取与本地数据库交互的实体表
            QQItemTablesDTO qqItemTables = controller.GetQQItemTables(itemInfo);

            if (!GetCheckResultList(itemInfo.SysSortId, qqItemTables))
            {
                return false;
            }

            // The currently selected tab is passed to the dialog, and the candidate child items
            // come from controller.GetOtherChildItemsList for this itemId.
            ObdeVioTabTypeEnum tabType = GetSelectedTabType();
            SaveOtherChildItemsForm saveOtherChildItemsForm = new SaveOtherChildItemsForm(tabType);
            IList<Entity> listChildEntity = controller.GetOtherChildItemsList(itemId);
            saveOtherChildItemsForm.BindGrid(listChildEntity);

            // Cancelling the dialog returns false before a transaction is opened, so nothing is
            // written.
            if (saveOtherChildItemsForm.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();

                // The item's own child records are saved first; only if that succeeds are the
                // chosen other items saved from the dialog's ViewEntity.
                if (!controller.SaveChildItem(qqItemTables))
                {
                    dbHelper.Rollback();
                    return false;
                }

                // Runs inside the same try block, so an exception here rolls back the item's own
                // save as well.
                controller.SaveOtherChildItems(qqItemTables, saveOtherChildItemsForm.ViewEntity);

                if (!isTmp)
                {
                    Entity itemEntity =
                        new Entity("qq_item", dbHelper).FindByKey(itemId);
                    if (itemEntity != null)
                    {
                        int state = itemEntity.GetInt("state");
                        if (state == 2)//待上架商品
                        {
                            productBaseController.SaveObdeVioItemOperation(dbHelper, itemId, ListOperationEnum.Adding);
                        }
                        else
                        {
                            productBaseController.SaveObdeVioItemOperation(dbHelper, itemId, ListOperationEnum.Editing);
                        }
                    }
                }

                dbHelper.Commit();

                return true;
            }
            catch (Exception err)
            {
                dbHelper.Rollback();
                NetShopEngine.ExceptionLog.WriteLog(err.Message);
                throw err;
            }
        }
        #endregion

        /// <summary>
        /// 获取当前TAB类型
        /// </summary>
        private ObdeVioTabTypeEnum GetSelectedTabType()
        {
            // Matches SelectedTab by reference against the four designer pages; None comes back
            // when no page is selected or the selected page is none of them.
            if (tabItem.SelectedTab == tabBaseDetail)
            {
                return ObdeVioTabTypeEnum.BaseDetail;
            }
            else if (tabItem.SelectedTab == tabStockInfo)
            {
                return ObdeVioTabTypeEnum.StockInfo;
            }
            else if (tabItem.SelectedTab == tabPictures)
            {
                return ObdeVioTabTypeEnum.Pictrues;
            }
            else if (tabItem.SelectedTab == tabDetail)
            {
                return ObdeVioTabTypeEnum.Detail;
            }
            else
            {
                return ObdeVioTabTypeEnum.None;
            }
        }

        /// <summary>
        /// 检查修改商品相关对象
        /// </summary>
        /// <param name="sysSortId"></param>
        /// <param name="qqItemTables"></param>
        /// <returns></returns>
        private bool GetCheckResultList(int sysSortId, QQItemTablesDTO qqItemTables)
        {
            // Messages accumulate in izCheckMsg as '&'-separated text; an empty string after the
            // checks means the item passed.
            CheckProductOfObdeVio checkProduct = new CheckProductOfObdeVio();
            string izCheckMsg = string.Empty;

            // A template only has its name checked, and CheckSpName's return value replaces the
            // message; a product goes through CheckQQItem, which appends to the message by
            // reference.
            if (isTmp)
            {
                izCheckMsg = checkProduct.CheckSpName(qqItemTables.Item.GetString("name"));
            }
            else
            {
                checkProduct.CheckQQItem(qqItemTables.Item, qqItemTables.ItemDetail, qqItemTables.ItemPicList, qqItemTables.ItemStockList, qqItemTables.ItemPropertyList, "&", ref izCheckMsg);
            }

            // Success clears any red labels left by an earlier failed attempt.
            if (string.IsNullOrEmpty(izCheckMsg))
            {
                SetControlTipClear();
                return true;
            }

            // Strips '&' from both ends before splitting so the dialog gets no leading or trailing
            // empty entries. For example "&A&B&" becomes ["A","B"]; a doubled "&&" inside still
            // yields an empty entry, which SetControlTip skips.
            string rtStrRs2 = izCheckMsg.TrimStart('&');
            string rtStrRs3 = rtStrRs2.TrimEnd('&');
            PropSumValidateMessageForm rtFrmPsv = new PropSumValidateMessageForm(rtStrRs3.Split('&'));


            // The same array is built a second time for highlighting the labels.
            string rtStrRs = izCheckMsg.TrimStart('&');
            string rtStrRs1 = rtStrRs.TrimEnd('&');
            string[] rtRsStr = rtStrRs1.Split('&');


            // Labels are highlighted only when the message dialog is closed with OK; in every
            // failure case the method returns false.
            if (DialogResult.OK == rtFrmPsv.ShowDialog())
            {
                SetControlTip(rtRsStr);
            }

            return false;
        }

        /// <summary>
        /// 检查添加商品相关对象
        /// </summary>
        /// <param name="sysSortId"></param>
        /// <param name="qqItemTables"></param>
        /// <returns></returns>
        private bool GetAddItemCheckResultList(int sysSortId, QQItemTablesDTO qqItemTables)
        {
            // Add-path validation: base fields, the detail text, each group of new stock rows,
            // then the category properties, all appending to one '&'-separated message.
            CheckProductOfObdeVio checkProduct = new CheckProductOfObdeVio();
            string izCheckMsg = string.Empty;

            if (isTmp)
            {
                izCheckMsg = checkProduct.CheckSpName(qqItemTables.Item.GetString("name"));
            }
            else
            {
                //验证商品基本信息，销售属性及库存的自定义属性值输入书否合法
                checkProduct.ValidatorBaseInfo(qqItemTables.Item, ref izCheckMsg, "&");
                checkProduct.ValidatorContent(qqItemTables.ItemDetail, ref izCheckMsg, "&");
                // One ValidatorStock call per sell property key, each covering the stock rows
                // grouped under it by GetAddStock.
                foreach (ObdeVioItemSellPropertyDTO obdeVioItemSellPropertyDTO in qqItemTables.DicItemStockList.Keys)
                {
                    checkProduct.ValidatorStock(qqItemTables.DicItemStockList[obdeVioItemSellPropertyDTO], ref izCheckMsg, "&");
                }
                // Reads the field _sysSortId, the same value GetAddItemInfo copied into SysSortId.
                // With no category the property check is skipped and a missing-category message is
                // appended instead.
                if (_sysSortId <= 0)
                {
                    izCheckMsg += "&未设置商品的类目";
                }
                else
                {
                    checkProduct.ValidatorBaseProperty(qqItemTables.ItemPropertyList, _sysSortId, "&", ref izCheckMsg);
                }
            }

            if (string.IsNullOrEmpty(izCheckMsg))
            {
                SetControlTipClear();
                return true;
            }

            string rtStrRs2 = izCheckMsg.TrimStart('&');
            string rtStrRs3 = rtStrRs2.TrimEnd('&');
            PropSumValidateMessageForm rtFrmPsv = new PropSumValidateMessageForm(rtStrRs3.Split('&'));


            string rtStrRs = izCheckMsg.TrimStart('&');
            string rtStrRs1 = rtStrRs.TrimEnd('&');
            string[] rtRsStr = rtStrRs1.Split('&');


            if (DialogResult.OK == rtFrmPsv.ShowDialog())
            {
                SetControlTip(rtRsStr);
            }

            return false;
        }

        #region 获取商品相关信息

        /// <summary>
        /// 获取商品相关信息
        /// </summary>
        /// <returns></returns>
        private ObdeVioItemEntityDTO GetItemInfo()
        {
            // Gathers every tab into one DTO for the edit path. ShopSortList comes from
            // txtSellerSort.Tag, set by FillBaseInfo or btnSetSellerSort_Click, and is null if
            // neither has run.
            ObdeVioItemEntityDTO viewEntity = new ObdeVioItemEntityDTO();
            viewEntity.SysSortId = _sysSortId;
            viewEntity.QQItem = GetBaseInfo();
            viewEntity.ShopSortList = txtSellerSort.Tag as IList<Entity>;
            viewEntity.PropertyList = GetProperty();
            // Both stock views are collected: GetStock takes rows tagged with an existing stock
            // id, GetAddStock takes rows tagged with a sell property DTO, so an edit can save old
            // and newly added SKU rows together.
            viewEntity.StockInfoList = GetStock();
            viewEntity.DicStockInfoList = GetAddStock();
            viewEntity.ItemDetail = GetItemDetail();
            // Picture order is the order of the boxes in flpPic, which the arrow buttons
            // rearrange.
            viewEntity.ItemPictures = GetPictures();
            return viewEntity;
        }

        /// <summary>
        /// 获取添加商品相关信息
        /// </summary>
        /// <returns></returns>
        private ObdeVioItemEntityDTO GetAddItemInfo()
        {
            // Add-path variant: only the new-stock dictionary is filled; StockInfoList stays
            // unset.
            ObdeVioItemEntityDTO viewEntity = new ObdeVioItemEntityDTO();
            viewEntity.SysSortId = _sysSortId;
            viewEntity.QQItem = GetBaseInfo();
            viewEntity.ShopSortList = txtSellerSort.Tag as IList<Entity>;
            viewEntity.PropertyList = GetProperty();
            viewEntity.DicStockInfoList = GetAddStock();
            viewEntity.ItemDetail = GetItemDetail();
            viewEntity.ItemPictures = GetPictures();
            return viewEntity;
        }

        #endregion

        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearData()
        {
            // Clears the whole control tree recursively through the private overload.
            ClearData(this.Controls);
        }
        /// <summary>
        /// 页面初始化时定位到基础信息页
        /// </summary>
        public void SetTabIndex()
        {
            // Index 0 is the base-info page, first in the tab order set by InitializeComponent.
            tabItem.SelectedIndex = 0;
        }

        /// <summary>
        /// 填充提示信息
        /// </summary>
        /// <param name="arr"></param>
        public void SetControlTip(string[] arr)
        {
            // All three labels are reset before re-marking, so only the current message set shows
            // red. Messages are matched by substring; the first match moves focus, except the
            // product-name message, which always takes focus. For example ["…市场价格…","…商品名称…"]
            // first focuses the market price box, then the title box.
            bool isfirstFocus = false;
            //刷新操作
            lblPrdName.ForeColor = SystemColors.ControlText;
            lblMarketPrice.ForeColor = SystemColors.ControlText;
            lblCode.ForeColor = SystemColors.ControlText;
            //
            for (int i = 0; i < arr.Length; i++)
            {
                if (!string.IsNullOrEmpty(arr[i]))
                {
                    if (arr[i].ToString().Contains("商品名称"))
                    {
                        lblPrdName.ForeColor = Color.Red;
                        txtTitle.Focus();
                        isfirstFocus = true;
                    }
                    else if (arr[i].ToString().Contains("市场价格"))
                    {
                        lblMarketPrice.ForeColor = Color.Red;
                        if (!isfirstFocus)
                        {
                            txtMarketPrice.Focus();
                            isfirstFocus = true;
                        }
                    }
                    else if (arr[i].ToString().Contains("商家编码"))
                    {
                        lblCode.ForeColor = Color.Red;
                        if (!isfirstFocus)
                        {
                            txtLocalCode.Focus();
                            isfirstFocus = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 清除错误提示信息
        /// </summary>
        public void SetControlTipClear()
        {
            // Restores the three labels SetControlTip may have turned red.
            lblPrdName.ForeColor = SystemColors.ControlText;
            lblMarketPrice.ForeColor = SystemColors.ControlText;
            lblCode.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// 清除控件值
        /// </summary>
        /// <param name="cols"></param>
        private void ClearData(Control.ControlCollection cols)
        {
            // Resetting itemId and blanking the browser run again on each nested call, because the
            // method recurses into every container.
            itemId = 0;
            Request("");
            foreach (Control control in cols)
            {
                // The type checks run in this order and the first match wins; MyTextBox and
                // similar leaf controls are cleared, flpPic loses all its picture boxes, and
                // dgvStock, being none of these types, keeps its rows while only its child
                // controls are visited.
                if (control is MyComboBox)
                {
                    (control as MyComboBox).SelectedIndex = -1;
                    (control as MyComboBox).Text = string.Empty;
                }
                else if (control is MyTextBox)
                {
                    (control as MyTextBox).Clear();
                }
                else if (control is MyCheckBox)
                {
                    (control as MyCheckBox).Checked = false;
                }
                else if (control is FlowLayoutPanel)
                {
                    (control as FlowLayoutPanel).Controls.Clear();
                }
                else if (control is MyPictureBox)
                {
                    (control as PictureBox).ImageLocation = null;
                }
                else if (control is MyDateTimePicker)
                {
                    (control as MyDateTimePicker).Value = DateTime.Now;
                    (control as MyDateTimePicker).Checked = false;
                }
                else
                {
                    // Any other control is treated as a container and its children are cleared the
                    // same way.
                    ClearData(control.Controls);
                }
            }
        }


        /// <summary>
        /// 初始化时控件初始数据
        /// </summary>
        public void InitializeControlData(string saleProInfo, Dictionary<string, ObdeVioItemSellPropertyDTO> newAddSellPro, int categoryId)
        {//设置库存表头,根据传入的表头属性，信息
            // The fixed stock columns are rebuilt from scratch, which also drops sale-property
            // columns left by an earlier item. A null dictionary leaves an empty grid and returns
            // before category or properties are loaded.
            InitializeStockColumns();
            //本地操作时
            dgvStock.Rows.Clear();
            if (newAddSellPro == null)
            {
                return;
            }
            else
            {
                if (!string.IsNullOrEmpty(saleProInfo))
                {
                    // saleProInfo is a '|' list of "name:tag" pairs; each well-formed, unseen pair
                    // adds a read-only 60-pixel column named by the first part with the second
                    // part as Tag. Insert at index 0 puts later pairs left of earlier ones:
                    // "Color:1|Size:2" gives Size, Color, then the fixed columns.
                    string[] sPInfo = saleProInfo.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string pInfo in sPInfo)
                    {
                        string[] spInfo = pInfo.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                        if (spInfo != null && spInfo.Length == 2 && !dgvStock.Columns.Contains(spInfo[0]))
                        {
                            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                            column.Name = spInfo[0];
                            column.HeaderText = spInfo[0];
                            column.Tag = spInfo[1];                            
                            column.Width = 60;
                            column.ReadOnly = true;
                            dgvStock.Columns.Insert(0,column);
                        }
                    }
                }

                // Shop defaults for new rows: sale state falls back to STOCK_STATE_SELLING and
                // dispatch time to "2-3".
                string state = UserConfig.GetUserConfig("NetShopQQ", shopId.ToString(), "StockState", "STOCK_STATE_SELLING");
                string estimateDispatch = UserConfig.GetUserConfig("NetShopQQ", shopId.ToString(), "EstimateDispatch", "2-3");
                //获取仓库信息
                DataTable stockInfoList = GetQQStockInfoList(shopId);//仓库信息集合,Id,Storehouseid,Storehousename
                Dictionary<ObdeVioItemSellPropertyDTO, ObdeVioItemEntityDTO> newAddStockList = new Dictionary<ObdeVioItemSellPropertyDTO, ObdeVioItemEntityDTO>();
                foreach (string dictionarykey in newAddSellPro.Keys)
                {//获取属性值
                    ObdeVioItemSellPropertyDTO _propertyDTO = newAddSellPro[dictionarykey];
                    // Only sell properties with State 2 get stock rows. Each gets one StockInfoDTO
                    // per warehouse, with only the first visible. For example 3 warehouses and 2
                    // such properties give 6 rows, 2 of them shown.
                    if (_propertyDTO.State == 2)
                    {
                        ObdeVioItemEntityDTO _qqitemDTO = new ObdeVioItemEntityDTO();
                        _qqitemDTO.StockInfoList = new List<StockInfoDTO>();
                        // With no warehouses the property is still added, but with an empty list,
                        // so it produces no grid rows.
                        if (stockInfoList != null && stockInfoList.Rows.Count > 0)
                        {
                            //新增库存保存对象
                            StockInfoDTO stockInfoDTO = null;
                            int inCount = 0;
                            foreach (DataRow row in stockInfoList.Rows)
                            {
                                stockInfoDTO = new StockInfoDTO();
                                stockInfoDTO.StockInfoId = DataConvert.ToInt(row["Id"]);
                                stockInfoDTO.StockHouseId = DataConvert.ToInt(row["Storehouseid"]);
                                stockInfoDTO.Name = DataConvert.ToString(row["Storehousename"]);
                                stockInfoDTO.ItemStockId = 0;
                                stockInfoDTO.SaleState = state;
                                stockInfoDTO.EstimateDispatch = estimateDispatch;
                                if (inCount == 0)
                                {
                                    stockInfoDTO.IsVisible = true;
                                }
                                else
                                {
                                    stockInfoDTO.IsVisible = false;
                                }
                                _qqitemDTO.StockInfoList.Add(stockInfoDTO);
                                inCount++;
                            }
                        }
                        newAddStockList.Add(_propertyDTO, _qqitemDTO);
                    }
                }
                // Cleared again before the rows are added.
                dgvStock.Rows.Clear();
                foreach (ObdeVioItemSellPropertyDTO newAddPropertyDTO in newAddStockList.Keys)
                {
                    ObdeVioItemEntityDTO _qqitemDTO1 = newAddStockList[newAddPropertyDTO];
                    DataGridViewRow row = null;
                    int i = 0;
                    DataGridViewComboBoxCell stateCombox = null;
                    IList<Bean> statelist = null;
                    StockInfoDTO stockInfo = null;
                    for (int k = 0; k < _qqitemDTO1.StockInfoList.Count; k++)
                    {//如果存在属性值所对应的值则赋值,绑定数据
                        stockInfo = _qqitemDTO1.StockInfoList[k];
                        i = dgvStock.Rows.Add();
                        row = dgvStock.Rows[i];
                        // SkuSaleInfo is a '|' list of "column:value" pairs; each column name must
                        // match one created from saleProInfo, since cells are looked up by column
                        // Name.
                        if (newAddPropertyDTO.SkuSaleInfo != null)
                        {
                            string[] skuInfo = newAddPropertyDTO.SkuSaleInfo.Split(new char[] { '|' });
                            foreach (string skuinfo in skuInfo)
                            {
                                string[] spInfo = skuinfo.Split(new char[] { ':' });
                                if (spInfo != null && spInfo.Length == 2)
                                {
                                    row.Cells[spInfo[0]].Value = spInfo[1];
                                }
                            }
                        }
                        // Cell names must match the Names given in InitializeStockColumns.
                        row.Cells["itemStockId"].Value = stockInfo.ItemStockId;
                        row.Cells["stockInfoId"].Value = stockInfo.StockInfoId;
                        row.Cells["stockHouseId"].Value = stockInfo.StockHouseId;
                        row.Cells["storeHouseName"].Value = stockInfo.Name;
                        row.Cells["stockCount"].Value = stockInfo.Count;
                        // Prices are kept in cents and shown as yuan with two decimals: 1999
                        // becomes "19.99". GetStock and GetAddStock multiply by 100 on the way
                        // back.
                        row.Cells["price"].Value = (stockInfo.Price / 100.0).ToString("N2");
                        row.Cells["stockLocalcode"].Value = stockInfo.LocalCode;
                        row.Cells["stockEstimateDispatch"].Value = stockInfo.EstimateDispatch;
                        row.Cells["delete"].Value = "删除";
                        row.Cells["storeHouseName"].Value = stockInfo.Name;
                        // New rows offer only the selling and in-stock states; FillStock also
                        // offers delete for existing rows.
                        stateCombox = row.Cells["stockSaleState"] as DataGridViewComboBoxCell;
                        statelist = new List<Bean>();
                        statelist.Add(new Bean("在售", "STOCK_STATE_SELLING"));
                        statelist.Add(new Bean("库存", "STOCK_STATE_INSTOCK"));
                        stateCombox.DataSource = statelist;
                        stateCombox.DisplayMember = "Name";
                        stateCombox.ValueMember = "Value";
                        // States not offered by the combo (empty, force-stop, force-delete,
                        // delete, sell-out; compared in upper case) are replaced by the shop's
                        // default so the combo value lies within its data source.
                        if (string.IsNullOrEmpty(stockInfo.SaleState) || stockInfo.SaleState.ToUpper() == "STOCK_STATE_FORCESTOP" || stockInfo.SaleState.ToUpper() == "STOCK_STATE_FORCEDELETE"
                            || stockInfo.SaleState.ToUpper() == "STOCK_STATE_DELETE" || stockInfo.SaleState.ToUpper() == "STOCK_STATE_SELLOUT")
                        {
                            stockInfo.SaleState = UserConfig.GetUserConfig("NetShopQQ", shopId.ToString(), "StockState", "STOCK_STATE_SELLING");
                        }
                        stateCombox.Value = stockInfo.SaleState;
                        if (stockInfo.IsVisible)
                        {
                            row.Visible = true;
                        }
                        else
                        {
                            row.Visible = false;
                        }
                        // The property DTO in Tag groups rows: GetAddStock builds one stock list
                        // per DTO, and the add and delete buttons count or reveal only rows
                        // sharing it.
                        row.Tag = newAddPropertyDTO;
                    }
                }
                // Category is set after the rows exist; FillProperty is given no values, so the
                // page loads with empty properties.
                _sysSortId = categoryId;
                FillProperty(_sysSortId, null);
                // The picture page is removed and the picture button disabled in this mode;
                // InitializeControlByItemID re-enables the button but does not add the page back,
                // and btnPicManmger_Click does nothing while the page is absent.
                if (tabItem.TabPages.Contains(tabPictures))
                {
                    tabItem.TabPages.Remove(tabPictures);
                    btnPicManmger.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 获取已经绑定的仓库信息
        /// </summary>
        /// <returns></returns>
        private DataTable GetQQStockInfoList(int shopId)
        {
            return controller.GetQQStockInfoList(shopId);
        }

        /// <summary>
        /// 根据qqitemId加载页面数据
        /// </summary>
        /// <param name="qqItemId"></param>
        public void InitializeControlByItemID(int qqItemId, int shopid,bool istmp)
        {
            // Non-positive ids are ignored. When the controller finds no record, the picture
            // button is disabled and the controls keep their current contents.
            if (qqItemId <= 0)
            {
                return;
            }
            ObdeVioItemEntityDTO viewEntity = controller.GetEditItemViewEntity(qqItemId);
            if (viewEntity != null)
            {
                btnPicManmger.Enabled = true;
                FillView(viewEntity);
            }
            else
            {
                btnPicManmger.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// 将信息填充到相关控件中
        /// </summary>
        public void FillView(ObdeVioItemEntityDTO viewEntity)
        {
            // A DTO without an item record leaves every control as it was.
            if (viewEntity.QQItem == null)
            {
                return;
            }
            //记录商品Id
            shopId = viewEntity.QQItem.GetInt("Shopid");
            itemId = viewEntity.QQItem.GetInt("Id");
            // The item state decides whether FillStock offers the link for adding new SKUs (only
            // state 2).
            int state=viewEntity.QQItem.GetInt("state");
            // Order matters: FillProperty sets _sysSortId and _propertyList and starts navigation,
            // then FillStock rebuilds the grid, FillPictures appends to flpPic, and FillItemDetail
            // fills the editor.
            FillBaseInfo(viewEntity.QQItem, viewEntity.ShopSortList);
            FillProperty(viewEntity.SysSortId, viewEntity.PropertyList);
            FillStock(viewEntity.StockInfoList, viewEntity.QQSellProperty, state);
            FillPictures(viewEntity.ItemPictures);
            FillItemDetail(viewEntity.ItemDetail);
        }

        /// <summary>
        /// 填充基本信息
        /// </summary>
        private void FillBaseInfo(Entity qqItem, IList<DataUtil.Entity> listSysShopSort)
        {
            if (qqItem == null)
            {
                return;
            }

            txtTitle.Text = qqItem.GetString("Skutitle");
            txtSkuid.Text = qqItem.GetString("skuId");
            // Market price is stored in cents: 12900 displays as "129.00".
            txtMarketPrice.Text = (qqItem.GetInt("Marketprice") / 100.0).ToString("N2");
            txtLocalCode.Text = qqItem.GetString("Skulocalcode");
            txtWeight.Text = qqItem.GetString("Weight");
            txtBuyLimit.Text = qqItem.GetString("Buylimit");
            txtProducerBarCode.Text = qqItem.GetString("Producerbarcode");
            txtBarCode.Text = qqItem.GetString("Skubarcode");
            // Flags are stored as integers; only the value 1 counts as checked.
            chkPlainInvoiceFlag.Checked = (qqItem.GetInt("Plaininvoiceflag") == 1);
            chkVatInvoiceFlag.Checked = (qqItem.GetInt("Vatinvoiceflag") == 1);
            chkCanNotReturned.Checked = (qqItem.GetInt("Cannotreturned") == 1);

            // Seller sorts are shown only when the list is non-empty and the item has stored sort
            // ids; otherwise txtSellerSort keeps its previous text and Tag.
            if (listSysShopSort != null && listSysShopSort.Count > 0 && !string.IsNullOrEmpty(qqItem.GetString("Shopsortids")))//如果类目存在，就进行下一步的操作
            {
                IList<int> listShortSortId = new List<int>();
                string shopSortNames = string.Empty;
                foreach (DataUtil.Entity sysShopSort in listSysShopSort)
                {
                    if (sysShopSort != null)
                    {
                        listShortSortId.Add(sysShopSort.GetInt("Id"));
                        // Names are joined with a leading comma that Trim removes: sorts "A" and
                        // "B" give "A,B". Null entries are skipped.
                        shopSortNames += ("," + sysShopSort.GetString("Sortname"));
                    }
                }
                txtSellerSort.Text = shopSortNames.Trim(',');
                // The entity list in Tag is what GetItemInfo and GetBaseInfo read back when
                // saving.
                txtSellerSort.Tag = listSysShopSort;
                btnSetSellerSort.Tag = listShortSortId;
            }
        }
        //类目信息
        /// <summary>
        /// 填充属性
        /// </summary>
        /// <param name="sysSortId"></param>
        /// <param name="propertyList"></param>
        private void FillProperty(int sysSortId, List<PropertyItemDTO> propertyList)
        {
            // Fields are set before navigation so wbProperty_DocumentCompleted sees the values it
            // must push into the page.
            _sysSortId = sysSortId;
            _propertyList = propertyList;
            // Configures productBaseController as the task for WaitExcFinishForm: operation code
            // GetSortUrl, a progress bar with maximum 100 that advances on its own, and a timer
            // interval of 100.
            productBaseController.ExcCode = "GetSortUrl";
            productBaseController.ExcText = "同步类目信息到本地";
            productBaseController.ExcName = "同步类目信息到本地";
            productBaseController.CurOpereateInfo = "正在同步类目信息到本地，请稍候";
            productBaseController.MaxProgress = 100;
            productBaseController.AutoChangeProgerss = true;
            productBaseController.TimerInterval = 100;
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            // The category id is the only argument. The result is read from the form's Tag right
            // after BeginExc returns, so it must be in place by then.
            object[] exArgObjArr = { _sysSortId };
            waitExcFinishForm.BeginExc(productBaseController, exArgObjArr);

            ExcResult excResult = waitExcFinishForm.Tag as ExcResult;
            // With no result the browser is not navigated and keeps its previous page.
            if (excResult == null || excResult.ResultList == null || excResult.ResultList.Count < 1)
            {
                return;
            }
            // The first result element is the address of the property page; an empty one falls
            // back to about:blank.
            string deitformHtml = DataConvert.ToString(excResult.ResultList[0]);
            if (string.IsNullOrEmpty(deitformHtml))
            {
                deitformHtml = "about:blank";
            }
            Request(deitformHtml);
        }

        /// <summary>
        /// 页面填充库存信息
        /// </summary>
        /// <param name="listStockInfo">库存信息</param>
        /// <param name="qqSellProEnt">销售属性</param>
        private void FillStock(IList<StockInfoDTO> listStockInfo, Entity qqSellProEnt,int state)
        {
            // Rebuilds the fixed columns and empties the grid; with no stock rows it returns
            // early, leaving lblAddNewSku and btnAddStock as they were.
            InitializeStockColumns();
            dgvStock.Rows.Clear();
            if (listStockInfo == null || listStockInfo.Count <= 0)
            {
                return;
            }
            //列头，如颜色，表头和所对应的值
            string skuName = string.Empty;
            string skuInfo = string.Empty;
            //销售属性头部信息

            if (qqSellProEnt != null)
            {
                // skuName and sellproInfos are parallel '|' lists: sellproInfos entries are
                // "columnKey:…", skuName entries "header:value". For "p1:x|p2:y" and
                // "Color:Red|Size:L", columns p1 and p2 get headers Color and Size, and each row
                // shows Red and L. skuName must have at least as many entries as sellproInfos.
                skuName = qqSellProEnt.GetString("skuName");
                skuInfo = qqSellProEnt.GetString("sellproInfos");
            }
            if (!string.IsNullOrEmpty(skuName) && !string.IsNullOrEmpty(skuInfo))
            {
                //新增按扭控制标志
                string addNewSku = string.Empty;
                string[] skuNameInfo = skuName.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                string[] skuSaleInfo = skuInfo.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int k = 0; k < skuSaleInfo.Length; k++)
                {
                    string skuinfo = skuSaleInfo[k];
                    string skuNameinfo = skuNameInfo[k];
                    string[] spInfo = skuinfo.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] spNameInfo = skuNameinfo.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    if (spInfo != null && spInfo.Length == 2 && spNameInfo != null && spNameInfo.Length == 2)
                    {
                        if (!dgvStock.Columns.Contains(spInfo[0]))
                        {
                            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                            column.Name = spInfo[0];
                            column.HeaderText = spNameInfo[0];
                            column.Tag = spInfo[0];
                            column.Width = 60;
                            column.ReadOnly = true;
                            // Inserted at index 0, so sale-property columns sit left of the fixed
                            // columns in reverse order.
                            dgvStock.Columns.Insert(0, column);
                        }
                        // Collects the headers, "Color,Size," in the example, for the new-SKU link
                        // text.
                        addNewSku = addNewSku + spNameInfo[0] + ",";
                    }
                }
                // The link shows only for state-2 items and reads "新增" followed by the headers,
                // trailing comma removed.
                if (!string.IsNullOrEmpty(addNewSku)&&state==2)
                {
                    addNewSku = addNewSku.TrimEnd(',');
                    lblAddNewSku.Visible = true;
                    lblAddNewSku.Text = "新增" + addNewSku;
                }
                else
                {
                    //新增按扭控制标志
                    lblAddNewSku.Visible = false;
                    lblAddNewSku.Text =string.Empty;
                }
            }

            //库存信息
            int i = 0;
            DataGridViewRow row = null;
            int hideRowCount = 0;
            DataGridViewComboBoxCell stateCell = null;
            IList<Bean> statelist = null;
            StockInfoDTO stockInfo = null;
            for (int k = 0; k < listStockInfo.Count; k++)
            {//如果存在属性值所对应的值则赋值,绑定数据
                stockInfo = listStockInfo[k];
                i = dgvStock.Rows.Add();
                row = dgvStock.Rows[i];

                if (!string.IsNullOrEmpty(skuName) && !string.IsNullOrEmpty(skuInfo))
                {
                    string[] skuNameInfo = skuName.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] skuInfoArr = skuInfo.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int j = 0; j < skuInfoArr.Length; j++)
                    {
                        string skuinfo = skuInfoArr[j];
                        string skuNameinfo = skuNameInfo[j];
                        string[] spInfo = skuinfo.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                        string[] spNameInfo = skuNameinfo.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                        if (spInfo != null && spInfo.Length == 2 && spNameInfo != null && spNameInfo.Length == 2)
                        {
                            // The cell gets the value part of the skuName entry, not the second
                            // part of the sellproInfos entry.
                            row.Cells[spInfo[0]].Value = spNameInfo[1];
                        }
                    }
                }
                row.Cells["itemStockId"].Value = stockInfo.ItemStockId;
                row.Cells["stockInfoId"].Value = stockInfo.StockInfoId;
                row.Cells["stockHouseId"].Value = stockInfo.StockHouseId;
                row.Cells["storeHouseName"].Value = stockInfo.Name;
                row.Cells["stockCount"].Value = stockInfo.Count;
                row.Cells["price"].Value = (stockInfo.Price / 100.0).ToString("N2");
                row.Cells["stockLocalcode"].Value = stockInfo.LocalCode;
                row.Cells["stockEstimateDispatch"].Value = stockInfo.EstimateDispatch;
                row.Cells["delete"].Value = "删除";
                row.Cells["id"].Value = stockInfo.Id;
                row.Cells["storeHouseName"].Value = stockInfo.Name;
                stateCell = row.Cells["stockSaleState"] as DataGridViewComboBoxCell;
                // Existing rows also offer the delete state, and unlike the new-row paths a stored
                // STOCK_STATE_DELETE is kept rather than replaced.
                statelist = new List<Bean>();
                statelist.Add(new Bean("在售", "STOCK_STATE_SELLING"));
                statelist.Add(new Bean("库存", "STOCK_STATE_INSTOCK"));
                statelist.Add(new Bean("删除", "STOCK_STATE_DELETE"));
                stateCell.DataSource = statelist;
                stateCell.DisplayMember = "Name";
                stateCell.ValueMember = "Value";
                if (string.IsNullOrEmpty(stockInfo.SaleState) || stockInfo.SaleState.ToUpper() == "STOCK_STATE_FORCESTOP" || stockInfo.SaleState.ToUpper() == "STOCK_STATE_FORCEDELETE"
                    || stockInfo.SaleState.ToUpper() == "STOCK_STATE_SELLOUT")
                {
                    stockInfo.SaleState = UserConfig.GetUserConfig("NetShopQQ", shopId.ToString(), "StockState", "STOCK_STATE_SELLING");
                }
                stateCell.Value = stockInfo.SaleState;
                // Rows with a saved Id are shown; rows with Id 0 stay hidden until an add button
                // reveals them. hideRowCount actually counts the visible rows.
                if (stockInfo.Id > 0)
                {
                    row.Visible = true;
                    hideRowCount++;
                }
                else
                {
                    row.Visible = false;
                }
                // The integer stock id in Tag marks existing rows: GetStock keeps only rows whose
                // Tag is above 0, and the add and delete handlers group rows by it.
                row.Tag = stockInfo.ItemStockId;
            }
            // The standalone add button appears only when no row is visible, giving a way to
            // reveal the first hidden one.
            if (hideRowCount > 0)
            {
                btnAddStock.Visible = false;
            }
            else
            {
                btnAddStock.Visible = true;
            }
        }

        /// <summary>
        /// 填充图片
        /// </summary>
        private void FillPictures(string[] pictures)
        {
            // Appends to the existing pictures rather than replacing them. Each image that passes
            // CheckImage gets a 100×100 zoomed box with a gray overlay of three 32-pixel buttons;
            // images that fail are dropped without a message.
            if (pictures == null || pictures.Length <= 0)
            {
                return;
            }

            Panel panel = null;
            PictureBox pictureBox = null;
            PictureBox pictureBoxLeft = null;
            PictureBox pictureBoxRight = null;
            PictureBox pictureBoxDel = null;

            int width = 100;

            foreach (string picture in pictures)
            {
                // Stops once flpPic holds 20 boxes, the limit the picture group's caption states.
                if (flpPic.Controls.Count >= 20)
                {
                    break;
                }

                if (CheckImage(picture))
                {
                    pictureBox = new PictureBox();
                    pictureBox.Size = new Size(width, 100);
                    pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                    pictureBox.ImageLocation = picture;
                    flpPic.Controls.Add(pictureBox);

                    panel = new Panel();
                    // Alpha 100 of 255 keeps the image visible beneath the button strip.
                    panel.BackColor = Color.FromArgb(100, Color.Gray);
                    panel.Size = new Size(width, 32);

                    // Order of adding matters: ChangePictureBoxImages reads the overlay's
                    // Controls[0] as the left arrow and Controls[1] as the right arrow.
                    pictureBoxLeft = GetPictureBox("左移图片");
                    pictureBoxLeft.Click += new EventHandler(picLeft_Click);
                    panel.Controls.Add(pictureBoxLeft);

                    pictureBoxRight = GetPictureBox("右移图片");
                    pictureBoxRight.Click += new EventHandler(picRight_Click);
                    panel.Controls.Add(pictureBoxRight);

                    pictureBoxDel = GetPictureBox("删除图片");
                    pictureBoxDel.Image = Properties.Resources.浏览器_停止;
                    pictureBoxDel.Click += new EventHandler(picDel_Click);
                    panel.Controls.Add(pictureBoxDel);

                    // The overlay lives inside the picture box, so the button handlers reach the
                    // box in flpPic through Parent.Parent.
                    pictureBox.Controls.Add(panel);
                }
            }

            // Refreshes the enabled and disabled arrow icons for the new order and count.
            ChangePictureBoxImages();
        }

        /// <summary>
        /// 填充商品介绍
        /// </summary>
        /// <param name="itemDetail"></param>
        private void FillItemDetail(Entity itemDetail)
        {
            // A null detail record or editor leaves the editor's seven fields unchanged.
            if (itemDetail == null)
            {
                return;
            }
            if (qqDetailEdit == null)
            {
                return;
            }

            qqDetailEdit.SkuDetail = itemDetail.GetString("Skudetail");
            qqDetailEdit.SkuPerformance = itemDetail.GetString("Skuperformance");
            qqDetailEdit.SkuRepair = itemDetail.GetString("Skurepair");
            qqDetailEdit.SkuPackage = itemDetail.GetString("Skupackage");
            qqDetailEdit.SkuNotice = itemDetail.GetString("Skunotice");
            qqDetailEdit.SkuUse = itemDetail.GetString("Skuuse");
            qqDetailEdit.SkuComment = itemDetail.GetString("Skucomment");

        }


        /// <summary>
        /// 获取商品基本信息
        /// </summary>
        /// <returns></returns>
        private Entity GetBaseInfo()
        {
            // Builds the main record from the controls. Id is itemId, so it is 0 for an item not
            // loaded through FillView.
            Entity entity = new Entity("Qq_item");
            entity["Id"] = itemId;
            entity["shopid"] = shopId;
            entity["Syssortid"] = _sysSortId;
            entity["Skutitle"] = txtTitle.Text;
            // Yuan text to integer cents: "19.99" becomes 1999.
            entity["Marketprice"] = DataConvert.ToInt(DataConvert.ToDecimal(txtMarketPrice.Text) * 100);
            entity["Skulocalcode"] = txtLocalCode.Text;
            entity["Weight"] = DataConvert.ToInt(txtWeight.Text);
            entity["Buylimit"] = DataConvert.ToInt(txtBuyLimit.Text);
            entity["Producerbarcode"] = txtProducerBarCode.Text;
            entity["Skubarcode"] = txtBarCode.Text;
            entity["Plaininvoiceflag"] = chkPlainInvoiceFlag.Checked ? 1 : 0;
            entity["Vatinvoiceflag"] = chkVatInvoiceFlag.Checked ? 1 : 0;
            entity["Cannotreturned"] = chkCanNotReturned.Checked ? 1 : 0;
            entity["Shopsortnames"] = txtSellerSort.Text;
            // Sort keys are each prefixed with a comma and not trimmed: keys 11 and 12 give
            // ",11,12", while Shopsortnames uses the trimmed display text.
            StringBuilder shopSortIds = new StringBuilder();
            IList<Entity> listShopSort = txtSellerSort.Tag as IList<Entity>;
            if (listShopSort != null && listShopSort.Count > 0)
            {
                foreach (Entity sortid in listShopSort)
                {
                    shopSortIds.Append("," + sortid.GetString("Keyinshop"));
                }
            }
            entity["Shopsortids"] = shopSortIds.ToString();


            return entity;
        }

        /// <summary>
        /// 获取商品属性
        /// </summary>
        /// <returns></returns>
        private List<PropertyItemDTO> GetProperty()
        {
            // Asks the page script getBasicProperty for a JSON array of properties. No document, a
            // failing script or an empty result all give null rather than an empty list.
            string proper = string.Empty;
            if (wbProperty.Document != null)
            {
                proper = InvokeScript("getBasicProperty");
            }
            if (!string.IsNullOrEmpty(proper))
            {
                JsonSerializer serializer = new JsonSerializer();
                using (StringReader sr = new StringReader(proper))
                {
                    return serializer.Deserialize<List<PropertyItemDTO>>(new JsonTextReader(sr));
                }
            }
            return null;
        }

        /// <summary>
        /// 获取库存信息
        /// </summary>
        /// <returns></returns>
        private IList<StockInfoDTO> GetStock()
        {
            // Only visible rows count, and only the first row per warehouse id is taken; later
            // rows for the same warehouse are skipped. A row is kept only when its Tag converts to
            // a stock id above 0, i.e. rows from FillStock.
            IList<StockInfoDTO> listStockInfo = new List<StockInfoDTO>();
            List<int> listStockId = new List<int>();//库存ID集合
            StockInfoDTO stockInfo = null;
            foreach (DataGridViewRow row in dgvStock.Rows)
            {
                if (!row.Visible)
                {
                    continue;
                }
                int stockhouseId = DataConvert.ToInt(row.Cells["stockHouseId"].Value);
                if (!listStockId.Contains(stockhouseId))
                {
                    listStockId.Add(stockhouseId);
                    stockInfo = new StockInfoDTO();
                    stockInfo.Id = DataConvert.ToInt(row.Cells["id"].Value);//ID
                    stockInfo.ItemStockId = DataConvert.ToInt(row.Cells["itemStockId"].Value);
                    stockInfo.StockInfoId = DataConvert.ToInt(row.Cells["stockInfoId"].Value);//库存id
                    stockInfo.StockHouseId = stockhouseId;
                    stockInfo.SaleState = DataConvert.ToString(row.Cells["stockSaleState"].Value);
                    stockInfo.Count = DataConvert.ToInt(row.Cells["stockCount"].Value);
                    // Grid price text back to cents, the inverse of the N2 formatting when the
                    // grid was filled.
                    stockInfo.Price = DataConvert.ToInt((DataConvert.ToDecimal(row.Cells["price"].Value)) * 100); ;
                    stockInfo.LocalCode = DataConvert.ToString(row.Cells["stockLocalcode"].Value);
                    stockInfo.EstimateDispatch = DataConvert.ToString(row.Cells["stockEstimateDispatch"].Value);

                    if (row.Tag != null)
                    {
                        int tag = DataConvert.ToInt(row.Tag);
                        if (tag > 0)
                        {
                            listStockInfo.Add(stockInfo);
                        }
                    }
                }
            }

            return listStockInfo;
        }

        /// <summary>
        /// 获取添加库存信息
        /// </summary>
        /// <returns></returns>
        private Dictionary<ObdeVioItemSellPropertyDTO, IList<StockInfoDTO>> GetAddStock()
        {
            // Groups visible rows by the sell property DTO in their Tag. Rows tagged with an
            // integer stock id by FillStock yield null from the cast and are skipped, so this
            // returns only newly created SKU rows.
            Dictionary<ObdeVioItemSellPropertyDTO, IList<StockInfoDTO>> dicStockInfoDto = new Dictionary<ObdeVioItemSellPropertyDTO, IList<StockInfoDTO>>();
            StockInfoDTO stockInfo = null;
            foreach (DataGridViewRow row in dgvStock.Rows)
            {
                if (!row.Visible)
                {
                    continue;
                }
                stockInfo = new StockInfoDTO();
                stockInfo.Id = DataConvert.ToInt(row.Cells["id"].Value);//ID
                stockInfo.ItemStockId = DataConvert.ToInt(row.Cells["itemStockId"].Value);
                stockInfo.StockInfoId = DataConvert.ToInt(row.Cells["stockInfoId"].Value);//库存id
                stockInfo.StockHouseId = DataConvert.ToInt(row.Cells["stockHouseId"].Value);
                stockInfo.SaleState = DataConvert.ToString(row.Cells["stockSaleState"].Value);
                stockInfo.Count = DataConvert.ToInt(row.Cells["stockCount"].Value);
                stockInfo.Price = DataConvert.ToInt((DataConvert.ToDecimal(row.Cells["price"].Value)) * 100); ;
                stockInfo.LocalCode = DataConvert.ToString(row.Cells["stockLocalcode"].Value);
                stockInfo.EstimateDispatch = DataConvert.ToString(row.Cells["stockEstimateDispatch"].Value);
                if (row.Tag != null)
                {
                    ObdeVioItemSellPropertyDTO tag = row.Tag as ObdeVioItemSellPropertyDTO;
                    if (tag != null)
                    {
                        if (dicStockInfoDto.ContainsKey(tag))
                        {
                            dicStockInfoDto[tag].Add(stockInfo);
                        }
                        else
                        {
                            IList<StockInfoDTO> listInfoDTO = new List<StockInfoDTO>();
                            listInfoDTO.Add(stockInfo);
                            dicStockInfoDto.Add(tag, listInfoDTO);
                        }
                    }
                }
            }

            return dicStockInfoDto;
        }

        /// <summary>
        /// 获取商品图片
        /// </summary>
        /// <returns></returns>
        private string[] GetPictures()
        {
            // One entry per box in flpPic, in display order; each is the local path or the http
            // address the box was loaded from.
            string[] pictures = new string[flpPic.Controls.Count];

            PictureBox picbox = null;
            for (int i = 0; i < flpPic.Controls.Count; i++)
            {
                picbox = flpPic.Controls[i] as PictureBox;

                pictures[i] = picbox.ImageLocation;
            }

            return pictures;
        }

        /// <summary>
        /// 获取商品详情信息
        /// </summary>
        /// <returns></returns>
        private Entity GetItemDetail()
        {
            // Each of the seven editor fields is run through RepairHtml; a non-empty result
            // replaces both the saved value and the editor's text, and an empty result saves the
            // original. Collecting item info therefore rewrites the editor's content.
            Entity itemDetail = new Entity("Qq_itemDetail");
            ObdeVioCommonHelper helper = new ObdeVioCommonHelper();
            //物品详细
            string content = qqDetailEdit.SkuDetail;
            string repairContent = helper.RepairHtml(content);
            if (!string.IsNullOrEmpty(repairContent))
            {
                qqDetailEdit.SkuDetail = repairContent;
                itemDetail["Skudetail"] = repairContent;
            }
            else
            {
                itemDetail["Skudetail"] = content;
            }

            content = qqDetailEdit.SkuPerformance;
            repairContent = helper.RepairHtml(content);
            if (!string.IsNullOrEmpty(repairContent))
            {
                qqDetailEdit.SkuPerformance = repairContent;
                itemDetail["Skuperformance"] = repairContent;
            }
            else
            {
                itemDetail["Skuperformance"] = content;
            }

            content = qqDetailEdit.SkuRepair;
            repairContent = helper.RepairHtml(content);
            if (!string.IsNullOrEmpty(repairContent))
            {
                qqDetailEdit.SkuRepair = repairContent;
                itemDetail["Skurepair"] = repairContent;
            }
            else
            {
                itemDetail["Skurepair"] = content;
            }

            content = qqDetailEdit.SkuPackage;
            repairContent = helper.RepairHtml(content);
            if (!string.IsNullOrEmpty(repairContent))
            {
                qqDetailEdit.SkuPackage = repairContent;
                itemDetail["Skupackage"] = repairContent;
            }
            else
            {
                itemDetail["Skupackage"] = content;
            }

            content = qqDetailEdit.SkuNotice;
            repairContent = helper.RepairHtml(content);
            if (!string.IsNullOrEmpty(repairContent))
            {
                qqDetailEdit.SkuNotice = repairContent;
                itemDetail["Skunotice"] = repairContent;
            }
            else
            {
                itemDetail["Skunotice"] = content;
            }

            content = qqDetailEdit.SkuUse;
            repairContent = helper.RepairHtml(content);
            if (!string.IsNullOrEmpty(repairContent))
            {
                qqDetailEdit.SkuUse = repairContent;
                itemDetail["Skuuse"] = repairContent;
            }
            else
            {
                itemDetail["Skuuse"] = content;
            }

            content = qqDetailEdit.SkuComment;
            repairContent = helper.RepairHtml(content);
            if (!string.IsNullOrEmpty(repairContent))
            {
                qqDetailEdit.SkuComment = repairContent;
                itemDetail["Skucomment"] = repairContent;
            }
            else
            {
                itemDetail["Skucomment"] = content;
            }

            return itemDetail;
        }



        /// <summary>
        /// 验证数量输入控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNums_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, backspace (8) and Enter (13). char.IsNumber also accepts other
            // Unicode numeric characters, and pasted text raises no KeyPress, so text can still
            // hold non-digits.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 13)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 验证价格输入控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits pass; anything other than backspace, Enter or '.' is blocked.
            MyTextBox txt = sender as MyTextBox;
            if (char.IsNumber(e.KeyChar))//如果输入的是数字
            {
            }
            else if (e.KeyChar != 8 && e.KeyChar != 13 && e.KeyChar != '.')//如果不是回车键、Backspace和小数点          
            {
                e.Handled = true;
            }
            else if (e.KeyChar == '.')//如果是小数点               
            {
                // A second decimal point is refused; the check looks at the whole text, selected
                // part included.
                if (txt.Text.IndexOf(".") != -1)//判断之前是否输入过小数点                                            
                {
                    e.Handled = true;
                }
                else if (txt.Text.Trim() == string.Empty)
                {
                    // A point typed into an empty box becomes "0." with the caret placed after it.
                    e.Handled = true;
                    txt.Text = "0.";
                    txt.SelectionStart = txt.Text.Length;
                }
            }
        }

        /// <summary>
        /// 设置本地类目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetSellerSort_Click(object sender, EventArgs e)
        {
            // The dialog must leave a Dictionary of sort id to name in its Tag when it closes with
            // OK.
            ChooseShopSortForm chooseShopSortForm = new ChooseShopSortForm(shopId);

            if (chooseShopSortForm.ShowDialog() == DialogResult.OK)
            {
                Dictionary<int, string> tag = chooseShopSortForm.Tag as Dictionary<int, string>;
                List<int> ids = new List<int>();
                string sortnames = string.Empty;
                foreach (KeyValuePair<int, string> keyValuePair in tag)
                {
                    // Any key at or below 0 discards the whole selection: {3:"A", 0:"B"} yields no
                    // ids and empty text.
                    if (keyValuePair.Key <= 0)
                    {
                        ids = new List<int>();
                        sortnames = string.Empty;
                        break;
                    }
                    ids.Add(keyValuePair.Key);
                    sortnames += ("," + keyValuePair.Value);
                }

                txtSellerSort.Text = sortnames.Trim(',');
                // The controller turns the ids into sort entities for this shop; the entity list
                // in txtSellerSort.Tag is what gets saved.
                IList<Entity> listSort = controller.OnSetSellerSort(ids, shopId);
                txtSellerSort.Tag = listSort;
                btnSetSellerSort.Tag = ids;

            }
        }



        /// <summary>
        /// 网页正在载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wbProperty_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Any real address other than about:blank or "javascript:;" hides the loading label as
            // soon as navigation starts.
            if (e.Url != null)
            {
                if (e.Url.ToString() != "about:blank" && e.Url.ToString() != "javascript:;")
                {
                    lblLoading.Visible = false;
                }
            }
        }

        /// <summary>
        /// 网页加载完成触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wbProperty_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The arguments are remembered so a call with null arguments replays the last
            // completed page.
            if (e == null && _e == null)
            {
                return;
            }

            if (e != null)
            {
                _e = e;
            }
            else
            {
                e = _e;
            }

            // A null address or a blank.html page ends the load without pushing property values.
            if (e.Url == null || e.Url.ToString().IndexOf("blank.html") >= 0)
            {
                lblLoading.Visible = false;
                return;
            }

            // Only when property values exist and the loaded address ends in ".html" are they
            // serialized to JSON and handed to the page's intialBasicProperty function.
            if (_propertyList != null && _propertyList.Count != 0)
            {
                if (e.Url != null && e.Url.ToString().EndsWith(".html"))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    StringBuilder sb = new StringBuilder();
                    TextWriter writer = new StringWriter(sb);
                    serializer.Serialize(writer, _propertyList);

                    InvokeScript("intialBasicProperty", new object[] { sb.ToString() });
                }
            }

            lblLoading.Visible = false;
        }

        /// <summary>
        /// 添加本地图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddLocalPic_Click(object sender, EventArgs e)
        {
            // The limit is checked against the number of files chosen, before any are filtered: 18
            // pictures plus 3 selected files is refused outright, even if one file would fail
            // CheckImage.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.Filter = "JPG、GIF、BMP图片|*.jpg;*.gif;*.bmp;|JPG图片(*.jpg)|*.jpg|GIF图片(*.gif)|*.gif|BMP图片(*.bmp)|*.bmp";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (flpPic.Controls.Count + dialog.FileNames.Length > 20)
            {
                MessageBox.Show("最多只能有20张图片!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            FillPictures(dialog.FileNames);
        }

        /// <summary>
        /// 添加网络图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddIntelnetPic_Click(object sender, EventArgs e)
        {
            // The address from the dialog goes through FillPictures; CheckImage passes any http
            // address without loading it.
            AddInternetPhotoForm form = new AddInternetPhotoForm();

            if (form.ShowDialog() == DialogResult.OK)
            {
                FillPictures(new string[] { form.Url });
            }
        }

        /// <summary>
        /// 获取图片编辑项
        /// </summary>
        /// <param name="tip"></param>
        /// <returns></returns>
        private PictureBox GetPictureBox(string tip)
        {
            // Builds one 32×32 overlay button docked to the right, with a hand cursor and the
            // given tooltip.
            PictureBox pbos = new PictureBox();
            pbos.Cursor = Cursors.Hand;
            pbos.BackColor = Color.Transparent;
            pbos.Size = new Size(32, 32);
            pbos.SizeMode = PictureBoxSizeMode.Zoom;
            pbos.Dock = DockStyle.Right;

            toolTip.SetToolTip(pbos, tip);

            return pbos;
        }

        /// <summary>
        /// 左移图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picLeft_Click(object sender, EventArgs e)
        {
            // The clicked button sits in the overlay panel, whose parent is the picture box held
            // in flpPic.
            PictureBox pbo = sender as PictureBox;

            Control con = pbo.Parent.Parent;

            int i = flpPic.Controls.IndexOf(con);

            // SetChildIndex moves the box one place earlier; the flow panel lays boxes out in
            // collection order, so it moves left. The first box does not move.
            if (i > 0)
            {
                flpPic.Controls.SetChildIndex(con, i - 1);
            }

            ChangePictureBoxImages();
        }

        /// <summary>
        /// 右移图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picRight_Click(object sender, EventArgs e)
        {
            PictureBox pbo = sender as PictureBox;

            Control con = pbo.Parent.Parent;

            int i = flpPic.Controls.IndexOf(con);

            // The last box does not move; any other moves one place later.
            if (i < flpPic.Controls.Count - 1)
            {
                flpPic.Controls.SetChildIndex(con, i + 1);
            }

            ChangePictureBoxImages();
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picDel_Click(object sender, EventArgs e)
        {
            PictureBox pbo = sender as PictureBox;

            // Removes the whole picture box, overlay included, so GetPictures no longer returns
            // its address.
            Control con = pbo.Parent.Parent;
            flpPic.Controls.Remove(con);

            ChangePictureBoxImages();
        }

        /// <summary>
        /// 统一修改给位操作图标
        /// </summary>
        private void ChangePictureBoxImages()
        {
            // For each box the first position gets a disabled left arrow, the last a disabled
            // right arrow, and the rest both enabled. The disabled icons only change the look and
            // cursor; the index checks in the handlers stop the move.
            Control panel = null;
            PictureBox pictureBoxLeft = null;
            PictureBox pictureBoxRight = null;

            for (int i = 0; i < flpPic.Controls.Count; i++)
            {
                panel = flpPic.Controls[i].Controls[0];
                pictureBoxLeft = panel.Controls[0] as PictureBox;
                pictureBoxRight = panel.Controls[1] as PictureBox;
                if (i == 0)
                {
                    pictureBoxLeft.Image = Properties.Resources.pre2_disabled;
                    pictureBoxLeft.Cursor = Cursors.Default;
                    pictureBoxRight.Image = Properties.Resources.next2;
                    pictureBoxRight.Cursor = Cursors.Hand;
                }
                else if (i == flpPic.Controls.Count - 1)
                {
                    pictureBoxLeft.Image = Properties.Resources.pre2;
                    pictureBoxLeft.Cursor = Cursors.Hand;
                    pictureBoxRight.Image = Properties.Resources.next2_disabled;
                    pictureBoxRight.Cursor = Cursors.Default;
                }
                else
                {
                    pictureBoxLeft.Image = Properties.Resources.pre2;
                    pictureBoxLeft.Cursor = Cursors.Hand;
                    pictureBoxRight.Image = Properties.Resources.next2;
                    pictureBoxRight.Cursor = Cursors.Hand;
                }
            }
        }

        /// <summary>
        /// 检查图片是否符合要求
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool CheckImage(string fileName)
        {
            // Addresses starting with http, in any case, pass without loading.
            if (fileName.ToLower().StartsWith("http"))
            {
                return true;
            }

            try
            {
                // 经文件流读取：mono 的 libgdiplus 打不开已保存图片 Windows 式的相对路径（pic\...）
                Size size;
                // Dimensions are read from a stream that is closed before the checks below.
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                using (Image _image = Image.FromStream(stream))
                {
                    size = _image.Size;
                }

                // Both sides must be at least 400 pixels: 800×399 is rejected.
                if (size.Width < 400 || size.Height < 400)
                {
                    return false;
                }

                FileStream _fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                long size_1 = _fs.Length;
                _fs.Close();
                _fs.Dispose();
                // Files over 921600 bytes (900 × 1024) are rejected.
                if (size_1 > 900 * 1024)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                // Any failure, such as a missing file or data that cannot be decoded as an image,
                // rejects the picture.
                return false;
            }
        }

        /// <summary>
        /// 添加库存点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddStock_Click(object sender, EventArgs e)
        {
            // Reveals the first hidden row of the whole grid, whichever SKU it belongs to, and
            // tells the user when none is left.
            for (int i = 0; i < dgvStock.Rows.Count; i++)
            {
                if (!dgvStock.Rows[i].Visible)
                {
                    dgvStock.Rows[i].Visible = true;

                    return;
                }
            }
            MessageBox.Show("当前商品不可再添加仓库", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 设置库存状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStockSaleState_Click(object sender, EventArgs e)
        {
            // Each of these five buttons names a column created in InitializeStockColumns; a name
            // not in the grid makes UseFirstValueToOther return without change.
            UseFirstValueToOther("stockSaleState");
        }

        /// <summary>
        /// 设置数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStockCount_Click(object sender, EventArgs e)
        {
            UseFirstValueToOther("stockCount");
        }

        /// <summary>
        /// 设置价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrice_Click(object sender, EventArgs e)
        {
            UseFirstValueToOther("price");
        }

        /// <summary>
        /// 设置商家编码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStockLocalCode_Click(object sender, EventArgs e)
        {
            UseFirstValueToOther("stockLocalcode");
        }

        /// <summary>
        /// 设置发货时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStockEstimateDispatch_Click(object sender, EventArgs e)
        {
            UseFirstValueToOther("stockEstimateDispatch");

        }

        /// <summary>
        /// 设置某列于第一行相同
        /// </summary>
        /// <param name="columnName"></param>
        private void UseFirstValueToOther(string columnName)
        {
            // Needs at least two rows and a column of that name.
            if (dgvStock.Rows.Count <= 1 || !dgvStock.Columns.Contains(columnName))
            {
                return;
            }

            // Copies row 0's value, even if row 0 is hidden, into every visible later row. With
            // prices 10.00, 12.00 and 15.00 and row 2 hidden, row 1 becomes 10.00 and row 2 keeps
            // 15.00. Rows of different SKUs all take the same value.
            object value = dgvStock.Rows[0].Cells[columnName].Value;
            for (int i = 1; i < dgvStock.Rows.Count; i++)
            {
                if (dgvStock.Rows[i].Visible)
                {
                    dgvStock.Rows[i].Cells[columnName].Value = value;
                }
            }
        }
        /// <summary>
        /// 单击删除仓库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvStock_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header and row-header clicks carry index -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            DataGridViewRow row = dgvStock.Rows[e.RowIndex];

            if (dgvStock.Columns[e.ColumnIndex].Name == "delete")
            {
                // Deleting only hides the row, so GetStock and GetAddStock skip it; at least one
                // visible row must remain among those whose Tag Equals this row's Tag.
                if (row.Tag != null)
                {
                    int count = 0;
                    foreach (DataGridViewRow dgvrow in dgvStock.Rows)
                    {
                        if (dgvrow.Tag.Equals(row.Tag) && dgvrow.Visible)
                        {
                            count++;
                        }

                    }
                    if (count > 1)
                    {
                        dgvStock.Rows[e.RowIndex].Visible = false;
                    }
                    else
                    {
                        MessageBox.Show("一个商品至少要保留一个仓库信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            else if (dgvStock.Columns[e.ColumnIndex].Name == "addStock")
            {
                // Reveals the first hidden row of the same group, i.e. the next warehouse for this
                // SKU; when none is left the user is told.
                for (int i = 0; i < dgvStock.Rows.Count; i++)
                {
                    if (dgvStock.Rows[i].Tag.Equals(row.Tag) && !dgvStock.Rows[i].Visible)
                    {
                        dgvStock.Rows[i].Visible = true;
                        return;
                    }
                }
                MessageBox.Show("当前商品不可再添加仓库", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region 以下是JS调用的方法，请勿改动及调用！
        /// <summary>
        /// 加载某个URL地址的页面
        /// </summary>
        /// <param name="url"></param>
        public void Request(string url)
        {
            // An empty address means about:blank; this method is also called by the page script
            // through window.external.
            string about = "about:blank";
            if (string.IsNullOrEmpty(url))
            {
                url = about;
            }

            // Loading a real .html page hides the loading label.
            if (url != about && (url.EndsWith(".html")))
            {
                lblLoading.Visible = false;
            }

            wbProperty.Navigate(url);
        }

        /// <summary>
        /// 根据对属性值的选择，取其子属性值（属性，属性值对齐匹配）
        /// </summary>
        /// <param name="parentPropertyId"></param>
        /// <param name="parentPropertyValue"></param>
        /// <returns></returns>
        public string FindChildProperty(int parentPropertyId, string parentPropertyValue)
        {
            // Without a category there is nothing to look up and the script receives an empty
            // string; otherwise the controller finds the child property for the chosen parent
            // value within this category.
            if (_sysSortId <= 0)
                return string.Empty;

            return controller.GetChildProperty(_sysSortId, parentPropertyId, parentPropertyValue);
        }

        /// <summary>
        /// 获取属性的默认值
        /// </summary>
        /// <param name="propertyId"></param>
        /// <returns></returns>
        public string FindDefaultValue(string propertyId, string value)
        {
            // The script always receives an empty string, whatever arguments it passes.
            return string.Empty;
        }

        /// <summary>
        /// 调用JS方法并返回值
        /// </summary>
        /// <param name="scriptName"></param>
        /// <returns></returns>
        private string InvokeScript(string scriptName)
        {
            // Any exception from the script call, including a null Document, is swallowed; a null
            // result and a failure both come back as an empty string, which callers read as "no
            // data".
            string outString = string.Empty;
            object result = null;
            try
            {
                result = wbProperty.Document.InvokeScript(scriptName);
            }
            catch
            {
            }

            if (result != null)
            {
                outString = result.ToString();
            }

            return outString;
        }

        /// <summary>
        /// 调用JS方法并返回值
        /// </summary>
        /// <param name="scriptName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private string InvokeScript(string scriptName, object[] args)
        {
            // Same contract as the parameterless overload, with arguments passed to the script
            // function.
            string outString = string.Empty;
            object result = null;

            try
            {
                result = wbProperty.Document.InvokeScript(scriptName, args);
            }
            catch
            {
            }

            if (result != null)
            {
                outString = result.ToString();
            }

            return outString;
        }
        #endregion

        /// <summary>
        /// 初始化控件数据
        /// </summary>
        public void InitializeControlData()
        {

        }
        /// <summary>
        /// 添加单项库存的控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddStock_Click_1(object sender, EventArgs e)
        {
            // Reveals the first hidden row in the grid, then hides the button whether or not a row
            // was found.
            for (int i = 0; i < dgvStock.Rows.Count; i++)
            {
                if (!dgvStock.Rows[i].Visible)
                {
                    dgvStock.Rows[i].Visible = true;
                    break;
                }
            }
            btnAddStock.Visible = false;
        }
        /// <summary>
        /// 初始化列头表头数据
        /// </summary>
        private void InitializeStockColumns()
        {
            // Clearing all columns also removes sale-property columns, so every caller adds those
            // after this returns. The column Names set here are the keys every other method uses
            // to read and write cells.
            dgvStock.Columns.Clear();

            DataGridViewButtonColumn columnNew = new DataGridViewButtonColumn();
            DataGridViewTextBoxColumn columnWareHouseName = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn columnSaleState = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn columnStockCount = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn columnPrice = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn columnNumberIid = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn columnEstimateDispatch = new DataGridViewTextBoxColumn();
            DataGridViewLinkColumn columnDel = new DataGridViewLinkColumn();
            DataGridViewTextBoxColumn columnStockItem = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn columnId = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn columnStockInfoId = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn columnStockHouseId = new DataGridViewTextBoxColumn();

            columnNew.HeaderText = "";
            columnNew.Name = "addStock";
            columnNew.Text = "+";
            columnNew.ToolTipText = "添加库存";
            // Every cell of the button column shows the column's "+" text instead of a cell value.
            columnNew.UseColumnTextForButtonValue = true;
            columnNew.Width = 20;

            columnWareHouseName.HeaderText = "选择仓库";
            columnWareHouseName.Name = "storeHouseName";
            columnWareHouseName.Resizable = DataGridViewTriState.True;

            columnSaleState.HeaderText = "库存状态";
            columnSaleState.Name = "stockSaleState";
            columnSaleState.Resizable = DataGridViewTriState.True;
            columnSaleState.SortMode = DataGridViewColumnSortMode.Automatic;
            columnSaleState.Width = 80;

            columnStockCount.HeaderText = "数量";
            columnStockCount.Name = "stockCount";
            columnStockCount.Width = 80;

            columnPrice.HeaderText = "价格(元)";
            columnPrice.Name = "price";
            columnPrice.Width = 80;

            columnNumberIid.HeaderText = "库存编码";
            columnNumberIid.Name = "stockLocalcode";

            columnEstimateDispatch.HeaderText = "发货时间(天)";
            columnEstimateDispatch.Name = "stockEstimateDispatch";
            columnEstimateDispatch.Resizable = DataGridViewTriState.False;

            columnDel.HeaderText = "";
            columnDel.Name = "delete";
            columnDel.ReadOnly = true;
            columnDel.Width = 50;

            // The four hidden columns carry the keys GetStock and GetAddStock send back: stock
            // item id, row id, the local warehouse id and the platform warehouse id.
            columnStockItem.HeaderText = "库存商品";
            columnStockItem.Name = "itemStockId";
            columnStockItem.ReadOnly = true;
            columnStockItem.Visible = false;

            columnId.HeaderText = "id";
            columnId.Name = "id";
            columnId.Visible = false;

            columnStockInfoId.HeaderText = "网购仓库id";
            columnStockInfoId.Name = "stockInfoId";
            columnStockInfoId.ReadOnly = true;
            columnStockInfoId.Visible = false;

            columnStockHouseId.HeaderText = "平台上仓库id";
            columnStockHouseId.Name = "stockHouseId";
            columnStockHouseId.ReadOnly = true;
            columnStockHouseId.Visible = false;

            // Add order sets display order; sale-property columns later inserted at index 0 appear
            // before the "+" column.
            dgvStock.Columns.Add(columnNew);
            dgvStock.Columns.Add(columnWareHouseName);
            dgvStock.Columns.Add(columnSaleState);
            dgvStock.Columns.Add(columnStockCount);
            dgvStock.Columns.Add(columnPrice);
            dgvStock.Columns.Add(columnNumberIid);
            dgvStock.Columns.Add(columnEstimateDispatch);
            dgvStock.Columns.Add(columnDel);
            dgvStock.Columns.Add(columnStockItem);
            dgvStock.Columns.Add(columnId);
            dgvStock.Columns.Add(columnStockInfoId);
            dgvStock.Columns.Add(columnStockHouseId);
        }
        /// <summary>
        /// 由商品属性加载库存属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddNewSku_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog receives the category, item id and shop id, and
            // EditObdeVioProdutctKeyValue runs before it is shown.
            ObdeVioProductKeyValueForm ptAddForm = new ObdeVioProductKeyValueForm(_sysSortId, itemId);
            ptAddForm._ShopId = shopId;

            ptAddForm.EditObdeVioProdutctKeyValue();
            //返回处理
            if (ptAddForm.ShowDialog() == DialogResult.OK && ptAddForm.Tag != null)
            {
                object[] postObj = ptAddForm.Tag as object[];

                // Only a three-element object array is accepted; any other Tag is ignored.
                if (postObj == null || postObj.Length != 3)
                {
                    return;
                }

                Dictionary<string, ObdeVioItemSellPropertyDTO> lstPts = postObj[1] as Dictionary<string, ObdeVioItemSellPropertyDTO>;

                // The second element must be the sell property dictionary; its rows are appended
                // to the grid without clearing it.
                InitiialEditStock(lstPts);
            }
        }
        /// <summary>
        /// 初始化编辑库存
        /// </summary>
        /// <param name="newAddSellPro"></param>
        private void InitiialEditStock(Dictionary<string, ObdeVioItemSellPropertyDTO> newAddSellPro)
        {//获取当前店铺所有的库存信息，批量生成库存数据
            // Same row generation as InitializeControlData, but columns are not rebuilt and
            // existing rows are kept, so old rows tagged with stock ids and new rows tagged with
            // DTOs sit side by side.
            string state = UserConfig.GetUserConfig("NetShopQQ", shopId.ToString(), "StockState", "STOCK_STATE_SELLING");
            string estimateDispatch = UserConfig.GetUserConfig("NetShopQQ", shopId.ToString(), "EstimateDispatch", "2-3");
            DataTable stockInfoList = GetQQStockInfoList(shopId);//仓库信息集合,Id,Storehouseid,Storehousename
            Dictionary<ObdeVioItemSellPropertyDTO, ObdeVioItemEntityDTO> newAddStockList = new Dictionary<ObdeVioItemSellPropertyDTO, ObdeVioItemEntityDTO>();
            foreach (string dictionarykey in newAddSellPro.Keys)
            {
                ObdeVioItemSellPropertyDTO _propertyDTO = newAddSellPro[dictionarykey];
                if (_propertyDTO.State == 2)
                {
                    ObdeVioItemEntityDTO _qqitemDTO = new ObdeVioItemEntityDTO();
                    _qqitemDTO.StockInfoList = new List<StockInfoDTO>();
                    if (stockInfoList != null && stockInfoList.Rows.Count > 0)
                    {
                        StockInfoDTO stockInfoDTO = null;
                        int inCount = 0;
                        foreach (DataRow row in stockInfoList.Rows)
                        {
                            stockInfoDTO = new StockInfoDTO();
                            stockInfoDTO.StockInfoId = DataConvert.ToInt(row["Id"]);
                            stockInfoDTO.StockHouseId = DataConvert.ToInt(row["Storehouseid"]);
                            stockInfoDTO.Name = DataConvert.ToString(row["Storehousename"]);
                            stockInfoDTO.ItemStockId = 0;
                            stockInfoDTO.SaleState = state;
                            stockInfoDTO.EstimateDispatch = estimateDispatch;
                            if (inCount == 0)
                            {
                                stockInfoDTO.IsVisible = true;
                            }
                            else
                            {
                                stockInfoDTO.IsVisible = false;
                            }
                            _qqitemDTO.StockInfoList.Add(stockInfoDTO);
                            inCount++;
                        }
                    }
                    newAddStockList.Add(_propertyDTO, _qqitemDTO);
                }
            }
            foreach (ObdeVioItemSellPropertyDTO newAddPropertyDTO in newAddStockList.Keys)
            {
                ObdeVioItemEntityDTO _qqitemDTO1 = newAddStockList[newAddPropertyDTO];
                DataGridViewRow row = null;
                int i = 0;
                DataGridViewComboBoxCell stateCombox = null;
                IList<Bean> statelist = null;
                StockInfoDTO stockInfo = null;
                for (int k = 0; k < _qqitemDTO1.StockInfoList.Count; k++)
                {//如果存在属性值所对应的值则赋值,绑定数据
                    stockInfo = _qqitemDTO1.StockInfoList[k];
                    i = dgvStock.Rows.Add();
                    row = dgvStock.Rows[i];
                    // Here SkuSaleAttr supplies the column keys and SkuSaleInfo the "header:value"
                    // pairs, read in parallel; SkuSaleAttr needs at least as many entries, and
                    // each key must name a column FillStock created.
                    if (newAddPropertyDTO.SkuSaleAttr != null && newAddPropertyDTO.SkuSaleInfo != null)
                    {
                        //销售属性头部信息
                        string[] skuName = newAddPropertyDTO.SkuSaleInfo.Split(new char[] { '|' });
                        //列头，如颜色，表头和所对应的值
                        string[] skuInfo = newAddPropertyDTO.SkuSaleAttr.Split(new char[] { '|' });
                        for (int j = 0; j < skuName.Length; j++)
                        {
                            string skuinfo = skuInfo[j];
                            string[] spInfo = skuinfo.Split(new char[] { ':' });
                            string[] spNameInfo = skuName[j].Split(new char[] { ':' });
                            if (spInfo != null && spInfo.Length == 2 && spNameInfo != null && spNameInfo.Length == 2)
                            {
                                if (row.Cells[spInfo[0]] != null)
                                {
                                    row.Cells[spInfo[0]].Value = spNameInfo[1];
                                }

                            }
                        }
                    }
                    row.Cells["itemStockId"].Value = stockInfo.ItemStockId;
                    row.Cells["stockInfoId"].Value = stockInfo.StockInfoId;
                    row.Cells["stockHouseId"].Value = stockInfo.StockHouseId;
                    row.Cells["storeHouseName"].Value = stockInfo.Name;
                    row.Cells["stockCount"].Value = stockInfo.Count;
                    row.Cells["price"].Value = (stockInfo.Price / 100.0).ToString("N2");
                    row.Cells["stockLocalcode"].Value = stockInfo.LocalCode;
                    row.Cells["stockEstimateDispatch"].Value = stockInfo.EstimateDispatch;
                    row.Cells["delete"].Value = "删除";
                    row.Cells["storeHouseName"].Value = stockInfo.Name;
                    stateCombox = row.Cells["stockSaleState"] as DataGridViewComboBoxCell;
                    statelist = new List<Bean>();
                    statelist.Add(new Bean("在售", "STOCK_STATE_SELLING"));
                    statelist.Add(new Bean("库存", "STOCK_STATE_INSTOCK"));
                    stateCombox.DataSource = statelist;
                    stateCombox.DisplayMember = "Name";
                    stateCombox.ValueMember = "Value";
                    if (string.IsNullOrEmpty(stockInfo.SaleState) || stockInfo.SaleState.ToUpper() == "STOCK_STATE_FORCESTOP" || stockInfo.SaleState.ToUpper() == "STOCK_STATE_FORCEDELETE"
                        || stockInfo.SaleState.ToUpper() == "STOCK_STATE_DELETE" || stockInfo.SaleState.ToUpper() == "STOCK_STATE_SELLOUT")
                    {
                        stockInfo.SaleState = UserConfig.GetUserConfig("NetShopQQ", shopId.ToString(), "StockState", "STOCK_STATE_SELLING");
                    }
                    stateCombox.Value = stockInfo.SaleState;
                    if (stockInfo.IsVisible)
                    {
                        row.Visible = true;
                    }
                    else
                    {
                        row.Visible = false;
                    }
                    // Tagging with the DTO places the new rows in GetAddStock's result, while rows
                    // from FillStock stay in GetStock's, so Update saves both.
                    row.Tag = newAddPropertyDTO;
                }
            }
        }


        /// <summary>
        /// 显示图片管理页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPicManmger_Click(object sender, EventArgs e)
        {
            // Switches to the picture page only while it is still part of the tab control.
            if (tabItem.TabPages.Contains(tabPictures))
            {
                tabItem.SelectedTab = tabPictures;
            }
        }
    }
}
