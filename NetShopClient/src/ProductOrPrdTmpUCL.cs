/*
 * Hosts a shop picker, a product-template picker and an embedded ProductInfoUCL editor, and
 * forwards insert and update calls to that editor with the shop and platform ids added to its
 * entity. Changing the shop rebinds the template list, looks up the shop's platform id in the shop
 * list kept in cmbShop.Tag, and then either initializes the editor for that platform or translates
 * the current entity for the new shop. Picking a template fills the editor from it, and the
 * trailing "更多模板" row opens a chooser dialog instead. The constructor binds shops with no
 * selection, and the Load handler or an Initialize method then makes the first selection that runs
 * the shop handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NetShop.Common;
using DataUtil;
using System.Collections;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using NetShop.Client.Controller;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class ProductOrPrdTmpUCL : BaseUC
    {
        /// <summary>
        /// Supplies the template rows for the shop and translates the edited entity when the shop
        /// changes.
        /// </summary>
        private ProductBaseController productBaseController;
        private ProductAndTmpTypeEnum productAndTmpType;
        //是否是商品模板
        private bool isTmp;

        /// <summary>
        /// Platform id of the currently selected shop; 0 means the editor has not yet been
        /// initialized for any platform, which makes the shop handler call InitializeUCLBySysId
        /// instead of RefreshSort.
        /// </summary>
        private int sysId = 0;
        /// <summary>
        /// Shop selected before the current change; on a same-platform change a different value
        /// triggers RemoveShopSort.
        /// </summary>
        private int lastShopId = 0;

        /// <summary>
        /// The setter pushes the value to the editor, but InitializeControls writes the field
        /// directly, so the editor only gets that value later from the shop handler.
        /// </summary>
        public ProductAndTmpTypeEnum ProductAndTmpType
        {
            get { return productAndTmpType; }
            set
            {
                productAndTmpType = value;
                if (productInfoUCL != null)
                    productInfoUCL.ProductAndTmpType = value;
            }
        }

        public bool IsTmp
        {
            get { return isTmp; }
            set
            {
                isTmp = value;
                if (productInfoUCL != null)
                    productInfoUCL.IsTmp = value;
            }
        }

        #region 属性

        /// <summary>
        /// Stamps the selected shop and the cached platform id onto the editor's entity. During a
        /// platform switch the shop handler reads it before sysId is updated, so it then carries
        /// the new shop with the old platform id.
        /// </summary>
        public Entity Entity
        {
            get
            {
                if (this.DesignMode)
                    return null;
                Entity entity = productInfoUCL.Entity;
                entity["shopId"] = this.ShopId;
                entity["sysId"] = this.sysId;
                return entity;
            }
        }
        /// <summary>
        /// 所属平台： 
        /// 1天猫
        /// 2taobao
        /// 3京东
        /// </summary>
        public int SysId { get { return this.sysId; } }
        /// <summary>
        /// Reads the bound id of the selected shop; a setter value of 0 is ignored, leaving both
        /// the combo and the editor unchanged.
        /// </summary>
        public int ShopId {
            get
            {
                return DataConvert.ToInt(this.cmbShop.SelectedValue);
            }
            set
            {
                if (value != 0)
                {
                    AppUtil.SelectCobItem(cmbShop, value.ToString());
                    if(productInfoUCL!=null)
                        productInfoUCL.ShopId = value;
                }
            }
        }
        /// <summary>
        /// Handed to the editor's AddRelativeItems on every shop change.
        /// </summary>
        public int FirstItemId { get; set; }
        #endregion
        #region 初始化方法

        public ProductOrPrdTmpUCL()
        {
            InitializeComponent();
            productBaseController = new ProductBaseController();
            // Binding leaves the shop combo at index -1, so the shop handler does not run during
            // construction.
            BindShopComboBox();
        }

        private void NewProduct_GrideUCL_Load(object sender, EventArgs e)
        {
            // Selecting the first shop here fires the shop handler, which initializes the editor
            // for that shop's platform.
            if (cmbShop.SelectedIndex < 0 && cmbShop.Items.Count > 0)
                cmbShop.SelectedIndex = 0;
        }        

        /// <summary>
        /// 
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <param name="tmpId">如果tmpId不为0,选择指定的Id</param>
        public void Initialize(int shopId, int tmpId)
        {
            // Rebinding resets the selection to -1, so the requested shop is selected afterwards;
            // when shopId is 0 the combo keeps no selection.
            BindShopComboBox();
            if (shopId != 0)
            {                
                AppUtil.SelectCobItem(cmbShop, shopId.ToString());
            }
            ClearData();
            // The given template id is passed to the query so the bound rows can include it, and
            // it is then selected in the combo.
            if (tmpId != 0)
            {
                BindingTmp(shopId, tmpId);
                AppUtil.SelectCobItem(cmbPrdTmp, tmpId.ToString());
            }
        }

        public void InitializeByShopId(bool isTmp, int shopId)
        {
            // IsTmp is set before initializing, so the editor already has the flag when the shop
            // handler runs.
            this.IsTmp = isTmp;
            Initialize(shopId, 0);            
        }

        public void InitializeByShopIdAndItemId(bool isTmp, int shopId,int itemId)
        {
            // For templates the item id also serves as the template id to preselect; for products
            // no template is preselected.
            if (isTmp)
            {
                Initialize(shopId, itemId);                
            }
            else
            {
                Initialize(shopId, 0);
            }
            // Uses the sysId cached by the shop handler, so it stays 0 if no shop selection fired
            // that handler.
            productInfoUCL.InitializeBySysIdAndItemId(sysId, itemId);           
            this.IsTmp = isTmp;
        }

        public void InitializeControls(ProductAndTmpTypeEnum productAndTmpType)
        {
            // Every control is first restored to enabled and visible, so each mode below only
            // lists what it locks or hides; 添加商品模板 and 批量复制商品 keep everything available.
            this.productAndTmpType = productAndTmpType;
            this.cmbShop.Enabled = true;
            this.lblPrdTmp.Visible = true;
            this.cmbPrdTmp.Visible = true;
            this.cmbPrdTmp.Enabled = true;
            this.btnChooseTmp.Visible = true;

            switch (productAndTmpType)
            {
                case ProductAndTmpTypeEnum.添加商品:
                    cmbShop.Enabled = false;
                    cmbPrdTmp.Enabled = false;
                    btnChooseTmp.Visible = false;
                    break;
                case ProductAndTmpTypeEnum.复制商品:
                    cmbShop.Enabled = false;
                    lblPrdTmp.Visible = false;
                    cmbPrdTmp.Visible = false;
                    btnChooseTmp.Visible = false;
                    break;
                case ProductAndTmpTypeEnum.复制商品模板:
                    lblPrdTmp.Visible = false;
                    cmbPrdTmp.Visible = false;
                    btnChooseTmp.Visible = false;
                    break;
                case ProductAndTmpTypeEnum.查看并编辑商品:
                    cmbShop.Enabled = false;
                    cmbPrdTmp.Enabled = false;
                    btnChooseTmp.Visible = false;
                    break;
                case ProductAndTmpTypeEnum.批量复制商品:
                    break;
            }

            // Only the add and copy-template modes pick the first shop when none is selected and
            // then load default values into the editor.
            switch (productAndTmpType)
            {
                case ProductAndTmpTypeEnum.添加商品:
                    if (cmbShop.SelectedIndex == -1
                        && cmbShop.Items.Count > 0)
                        cmbShop.SelectedIndex = 0;

                    productInfoUCL.FillControlsByDefaultValue();
                    break;
                case ProductAndTmpTypeEnum.添加商品模板:
                case ProductAndTmpTypeEnum.复制商品模板:
                    if (cmbShop.SelectedIndex == -1
                        && cmbShop.Items.Count > 0)
                        cmbShop.SelectedIndex = 0;

                    productInfoUCL.FillControlsByDefaultValue();
                    break;
                default:
                    break;
            }
        }

        public void ChangeCmbShopEnabled(bool enabled)
        {
            cmbShop.Enabled = enabled;
        }

        public void ClearData()
        {
            productInfoUCL.ClearData();
        }

        /// <summary>
        /// 绑定网店下拉列表
        /// </summary>
        private void BindShopComboBox()
        {
            // The handler is detached while the data source and index are reset, so rebinding does
            // not reload the editor; it is reattached at the end.
            this.cmbShop.SelectedIndexChanged -= new System.EventHandler(this.cmbShop_SelectedIndexChanged);
            IList<Entity> lstShop;
            IList<Bean> lstShopBean;
            string displayMember;
            string valueMember;
            ImageList imageList;
            GetShopListData(false, out lstShop, out lstShopBean, out displayMember, out valueMember, out imageList);
            // The full shop entities are kept in Tag because the shop handler reads each one's
            // "sysId" from there.
            cmbShop.Tag = lstShop;
            cmbShop.DataSource = lstShopBean;
            cmbShop.DisplayMember = displayMember;
            cmbShop.ValueMember = valueMember;
            cmbShop.ImageList = imageList;
            cmbShop.SelectedIndex = -1;
            this.cmbShop.SelectedIndexChanged += new System.EventHandler(this.cmbShop_SelectedIndexChanged);
        }

        /// <summary>
        /// 绑定商品模板下拉列表
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        private void BindingTmp(int shopId)
        {
            BindingTmp(shopId, 0);
        }

        private void BindingTmp(int shopId, int tmpId)
        {
            // A blank first row stands for no template, and a "更多模板" row with no id is appended
            // last; the template handler reads an id of 0 from either row and only the latter's
            // text opens the chooser.
            DataTable dtTmp = productBaseController.GetTmpByShopId(shopId, "20", tmpId);
            DataRow dr = dtTmp.NewRow();
            dtTmp.Rows.InsertAt(dr, 0);
            dtTmp.AcceptChanges();

            dr = dtTmp.NewRow();
            dr["name"] = "更多模板";
            dtTmp.Rows.InsertAt(dr, dtTmp.Rows.Count);
            dtTmp.AcceptChanges();

            cmbPrdTmp.DataSource = dtTmp;
            cmbPrdTmp.DisplayMember = "name";
            cmbPrdTmp.ValueMember = "id";
        }

        #endregion

        #region 事件

        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Template rows are rebound for the new shop before the editor is refilled.
            int shopId = DataConvert.ToInt(this.cmbShop.SelectedValue);
            int newSysId = 0;
            BindingTmp(shopId);
            IList<Entity> lstShop = cmbShop.Tag as IList<Entity>;
            // Scans every shop entity and keeps the platform id of the last one whose id matches;
            // with no match newSysId stays 0.
            foreach(Entity tag in lstShop)
            {
                if (tag.GetInt("id") == shopId)
                    newSysId = tag.GetInt("sysId");
            }
            // Example: switching from a shop with sysId 1 to one with sysId 2 re-sorts the editor
            // for platform 2, then refills it from the current entity translated for the new shop,
            // keeping the pictures already loaded.
            if (newSysId != this.sysId)
            {
                //不同平台的商品属性需要重新初始化
                if (this.sysId == 0)
                {
                    productInfoUCL.InitializeUCLBySysId(newSysId);
                }
                else
                {                    
                    productInfoUCL.RefreshSort(newSysId);
                    Entity translatedEntity = productBaseController.TranslateProductEntity(null, Entity,ShopId);
                    productInfoUCL.FillControls(translatedEntity, newSysId, productInfoUCL.LstPictureInfo);                   
                }

                this.sysId = newSysId;
            }
            else
            {
                // Same platform: the entity is still translated for the selected shop, and
                // shop-specific sort data is dropped only when the shop actually differs from the
                // previous one.
                Entity translatedEntity = productBaseController.TranslateProductEntity(null, Entity,ShopId);
                productInfoUCL.FillControls(translatedEntity, newSysId, productInfoUCL.LstPictureInfo);
                    if(this.lastShopId!=shopId)
                       productInfoUCL.RemoveShopSort();
            }

            productInfoUCL.ShopId = shopId;
            this.lastShopId = shopId;

            productInfoUCL.ProductAndTmpType = productAndTmpType;
            productInfoUCL.AddRelativeItems(FirstItemId);    

            // Taobao shops additionally switch the editor out of edit mode and hide the
            // Tmall-specific information.
            if (newSysId == (int)SysInfoEnum.Taobao)
            {
                productInfoUCL.ShopId = shopId;
                productInfoUCL.isEdit = false;
                productInfoUCL.ShowTmallInfo(false);
            }
        }

        private void cmbPrdTmp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An id of 0 comes from the blank row or the "更多模板" row; only the latter's display
            // text opens the chooser, and neither changes the editor.
            int tmpId = DataConvert.ToInt(this.cmbPrdTmp.SelectedValue);
            if (tmpId == 0)
            {
                if (cmbPrdTmp.Text == "更多模板")
                {
                    ChooseTmp();
                }
                return;
            }
            productInfoUCL.FillControlsByTmpId(tmpId);
        }

        #endregion

        private void btnChooseTmp_Click(object sender, EventArgs e)
        {
            ChooseTmp();
        }
        private void ChooseTmp()
        {
            // The dialog returns the chosen template id in its Tag; rebinding with that id lets
            // the list include it before it is selected, which fills the editor through the
            // template handler.
            ChoosePrdTmpForm frmChoosePrdTmp = new ChoosePrdTmpForm(ShopId);
            if (frmChoosePrdTmp.ShowDialog() == DialogResult.OK)
            {
                int tmpId = DataConvert.ToInt( frmChoosePrdTmp.Tag);
                BindingTmp(this.ShopId, tmpId);
                AppUtil.SelectCobItem(cmbPrdTmp, tmpId.ToString());
            }
        }

        public void ChangeTab(string tabName)
        {            
            productInfoUCL.ChangeTab(tabName);
        }

        public bool Insert(out int itemId)
        {
            // Passing null for the stock item id makes this a plain insert.
            return InsertAndCreateKcItem(null, out itemId);
        }

        /// <summary>
        /// 引用生成新商品，生成时进行过滤，如果是商品模板，产生错误信息给加入到相应的列表里
        /// </summary>
        /// <param name="itemIdForKc">这是淘宝的ItemId</param>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public bool InsertAndCreateKcItem(string itemIdForKc, out int itemId)
        {
            try
            {
                itemId = 0;
                // A null or empty id inserts only the product; otherwise the editor also creates
                // the linked item for that id.
                if (string.IsNullOrEmpty(itemIdForKc))
                    return productInfoUCL.Insert(this.Entity, out itemId);
                else
                    return productInfoUCL.InsertAndCreateKcItem(itemIdForKc, this.Entity, out itemId);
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
                // Sends the entity, with the current shop and platform ids, as the new values for
                // the given item.
                return productInfoUCL.Update(this.Entity, itemId);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
    }
}
