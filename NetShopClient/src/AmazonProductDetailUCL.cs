/*
 * A form control for editing one product listing: name, seller SKU, manufacturer, two recommended
 * categories, standard product ID, price, sale price and dates, quantity, condition, fulfillment,
 * origin, condition note and warranty, plus a photo set. SetDataByEntity copies the caller's item,
 * listing and warranty entities and picture list into the controls, and GetDataByEntity writes the
 * controls back into those entities and appends one category entity per chosen category. The photo
 * buttons hand off to a PhotoManager that uses this control as its IPhotoView, and each reported
 * change sets photoModified, which GetDataByEntity passes on. InitializeControl binds the
 * drop-down lists and hooks the fulfillment handler.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using NetShop.Controls;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using System.Drawing;
using Renrafen.CommonUtil;
using DataUtil;
using System.Data;
using NetShopEngine;


namespace NetShop.Client
{
    public partial class AmazonProductDetailUCL : BaseUC, IPhotoView
    {
        #region Attribute
        /// <summary>
        /// 附件管理器
        /// </summary>
        PhotoManager photoManager;

        /// <summary>
        /// 当前浏览附件对应的Label
        /// </summary>
        private Control currentPhotoLabel;

        /// <summary>
        /// Becomes true when PhotoManager reports a successful add, delete or replace, and is read
        /// by IsPhotoModified and GetDataByEntity. Nothing in this class sets it back to false, and
        /// ClearData does not reset it.
        /// </summary>
        private bool photoModified = false;

        private AmazonProductDetailController amazonProductDetailController;

        private ProductListController productListController;

        /// <summary>
        /// This public field, not the ItemId property, is the value btnLargePhoto_Click passes to
        /// PhotoManager.LargePhoto. Nothing here keeps the two in step.
        /// </summary>
        public int itemId;

        #endregion

        /// <summary>
        /// The argument is false when the fulfillment handler disables the quantity box and true
        /// when it enables it.
        /// </summary>
        public delegate void MessageEventHandler(bool e);

        /// <summary>
        /// cmbFulfillment_SelectedIndexChanged calls this without a null check, so a subscriber has
        /// to be attached before a fulfillment selection can change.
        /// </summary>
        public event MessageEventHandler MessageRunSend;


        /// <summary>
        /// 是否为草稿箱界面
        /// </summary>
        public bool IsTmp { get; set; }

        /// <summary>
        /// 商品Id
        /// </summary>
        public int ItemId { get; set; }

        /// <summary>
        /// 取得商品名称
        /// </summary>
        public string ItemName
        {
            get
            {
                // Trimmed, so a name that is only spaces comes back as an empty string.
                return cmbPrdName.Text.Trim();
            }
        }

        /// <summary>
        /// 设置和获取商品的实体
        /// </summary>
        public DataUtil.Entity Entity
        {
            get
            {
                // Returns null under the designer. Otherwise each get builds a new, empty Entity:
                // mb_item for the draft view (IsTmp) and sp_item for any other view. Nothing is
                // read from the controls.
                if (this.DesignMode) return null;
                string entName = string.Empty;
                if (this.IsTmp)
                    entName = "mb_item";
                else
                    entName = "sp_item";
                Entity ent = new Entity(entName);
                return ent;
            }
            // Assigned values are discarded.
            set
            {

            }
        }

        /// <summary>
        /// 店铺Id
        /// </summary>
        public int ShopId { get; set; }

        #region 初始化及界面操作方法

        public AmazonProductDetailUCL()
        {
            InitializeComponent();
            // The manager gets this control as its view. Its count event enables or disables the
            // photo buttons.
            this.photoManager = new PhotoManager(this, 5);
            this.photoManager.PhotoCountChanged += new PhotoCountChangedEventHandle(photoManager_PhotoCountChanged);

            this.amazonProductDetailController = new AmazonProductDetailController();
            this.productListController = new ProductListController();
            // Runs after InitializeComponent, so the designer's default quantity text "1" is wiped
            // and every date picker is reset to now and left unchecked.
            ClearData();
        }


        public void InitializeControl(DataTable enmuDt)
        {
            // Each list is filled from the rows of enmuDt that carry the given enum type code.
            this.BindEnumItem(cmbNewOrOld, enmuDt, "xjcd");
            this.BindEnumItem(cmbFulfillment, enmuDt, "psfs");
            // The handler is attached after cmbFulfillment is bound, so binding the list does not
            // raise MessageRunSend. Calling InitializeControl twice attaches the handler twice,
            // and each later change then runs it twice.
            cmbFulfillment.SelectedIndexChanged += new EventHandler(cmbFulfillment_SelectedIndexChanged);
            this.BindEnumItem(cmbCountryOfOrigin, enmuDt, "ycd");
            this.dtSalePriceBeginDate.Value = DateTime.Now;
            this.dtSalePriceEndDate.Value = DateTime.Now;
        }

        public void InitializeControl()
        {
            // Same steps as the DataTable overload, but the lists come from ComboBoxBindHelper for
            // the NetShopClient system instead of from a table passed in by the caller.
            ComboBoxBindHelper.DataBind(this.cmbNewOrOld, SysInfoEnum.NetShopClient, "xjcd"); 
            ComboBoxBindHelper.DataBind(this.cmbFulfillment, SysInfoEnum.NetShopClient, "psfs");
            cmbFulfillment.SelectedIndexChanged += new EventHandler(cmbFulfillment_SelectedIndexChanged);
            ComboBoxBindHelper.DataBind(this.cmbCountryOfOrigin, SysInfoEnum.NetShopClient, "ycd");
            this.dtSalePriceBeginDate.Value = DateTime.Now;
            this.dtSalePriceEndDate.Value = DateTime.Now;
        }

        /// <summary>
        /// 填充附件信息
        /// </summary>
        private void FillPhotos(List<PictureInfo> lstPictureInfo)
        {
            this.photoManager.FillPhotos(lstPictureInfo);
        }

        public void photoManager_PhotoCountChanged(int count)
        {
            // When the count is zero, delete, replace and view are disabled. Add always stays
            // enabled.
            this.btnDelete.Enabled = !(count == 0);
            this.btnEdit.Enabled = !(count == 0);
            this.btnLargePhoto.Enabled = !(count == 0);
        }

        /// <summary>
        /// 递归清空所有控件内容
        /// </summary>
        /// <param name="cols">控件集合</param>
        private void ClearData(Control.ControlCollection cols)
        {
            // A control that matches one of the handled types is reset and not searched further.
            // Group boxes and any other unmatched control fall to the last branch, so inputs at
            // any depth are cleared.
            foreach (Control col in cols)
            {
                // The editable name combo has no selected item, so its typed Text is cleared
                // separately after the index is set to -1.
                if (col is MyComboBox)
                {
                    (col as MyComboBox).SelectedIndex = -1;
                    (col as MyComboBox).Text = string.Empty;
                }

                else if (col is MyTextBox)
                {
                    (col as MyTextBox).Clear();
                }
                else if (col is MyCheckBox)
                {
                    (col as MyCheckBox).Checked = false;
                }
                else if (col is FlowLayoutPanel)
                {
                    (col as FlowLayoutPanel).Controls.Clear();
                }

                else if (col is MyPictureBox)
                {
                    (col as MyPictureBox).ImageLocation = null;
                }

                else if (col is MyDateTimePicker)
                {
                    (col as MyDateTimePicker).Value = DateTime.Now;
                    (col as MyDateTimePicker).Checked = false;
                }

                else
                {
                    ClearData(col.Controls);
                }
            }
        }

        /// <summary>
        /// 判断数据源是否可改（针对商品更新）
        /// </summary>
        /// <param name="update">数据源是否更改</param>
        public void isUpdateData(bool update)
        {
            // true locks the identifying fields for an update: name, manufacturer, category
            // buttons, standard ID, SKU, origin, condition note, warranty and condition. Price,
            // quantity, fulfillment, sale price and sale dates are not changed here.
            if (update == true)
            {
                cmbPrdName.Enabled = false;
                txtManufacturer.ReadOnly = true;
                btnSelectBrowseNode1.Enabled = false;
                btnSelectBrowseNode2.Enabled = false;
                txtStandardProductId.ReadOnly = true;
                txtStockCode.ReadOnly = true;
                cmbCountryOfOrigin.Enabled = false;
                txtConditionNote.ReadOnly = true;
                txtSellerWarranty.ReadOnly = true;
                cmbNewOrOld.Enabled = false;
            }
            else
            {
                cmbPrdName.Enabled = true;
                txtManufacturer.ReadOnly = false;
                btnSelectBrowseNode1.Enabled = true;
                btnSelectBrowseNode2.Enabled = true;
                txtStandardProductId.ReadOnly = false;
                txtStockCode.ReadOnly = false;
                cmbCountryOfOrigin.Enabled = true;
                txtConditionNote.ReadOnly = false;
                txtSellerWarranty.ReadOnly = false;
                cmbNewOrOld.Enabled = true;
            }
        }

        /// <summary>
        /// 置空商品编号（针对商品而言表示卖家SKU）
        /// </summary>
        public void ClearCode()
        {
            this.txtStockCode.Text = "";
            this.txtStockCode.ReadOnly = false;
        }

        /// <summary>
        /// 生成系统编码
        /// </summary>
        public void MadeCode()
        {
            // A new Random is created on every call. Next(10, 99) excludes its upper bound, so the
            // suffix is two digits from 10 to 98. The 17-digit timestamp plus 2 digits gives a
            // 19-character code, inside txtStockCode's limit of 40.
            Random rand = new Random();
            int iRandNo = rand.Next(10, 99);
            string tem = DateTime.Now.ToString("yyyyMMddHHmmssfff") + iRandNo.ToString();
            this.txtStockCode.Text = tem;
        }

        /// <summary>
        /// 获取图片信息是否更改过
        /// </summary>
        /// <returns></returns>
        public bool IsPhotoModified()
        {
            return photoModified;
        }

        /// <summary>
        /// 通过实体获得数据
        /// </summary>
        public void GetDataByEntity(bool isTmp, ref Entity entSp_item, ref Entity entAmazonItem, ref Entity entItemWarranty,ref IList<Entity> listSysSort, ref List<PictureInfo> lstPictureInfo)
        {
            // Each section runs only when its entity is non-null, so a caller can fetch just part
            // of the data. listSysSort must be non-null whenever entAmazonItem is passed and a
            // category has been chosen.
            if (entSp_item != null)
            {//sp_item
                entSp_item["name"] = this.cmbPrdName.Text.Trim();
                if (!string.IsNullOrEmpty(this.txtStockCode.Text.Trim()))
                    entSp_item["code"] = this.txtStockCode.Text.Trim();
                else
                {
                    // An empty SKU on a non-draft save gets a generated code, written both to the
                    // text box and to the entity. A draft save leaves "code" unset.
                    if (!isTmp)
                    { 
                        this.MadeCode();
                        entSp_item["code"] = this.txtStockCode.Text.Trim();
                    }
                }
                entSp_item["newOrOld"] = cmbNewOrOld.SelectedValue;
                // The quantity is stored as trimmed text. The price goes through
                // DataConvert.ToDecimal instead.
                entSp_item["nums"] = this.txtNums.Text.Trim();
                entSp_item["price"] = DataConvert.ToDecimal(this.txtPrice.Text.Trim());
                
                // shipWayName takes the combo's display text, while the listing entity further
                // down takes its SelectedValue as "fulfillment".
                entSp_item["shipWayName"] = cmbFulfillment.Text;
                entSp_item["photoModified"] = this.photoModified;
                // This replaces the caller's list reference. It is set only when entSp_item is
                // passed.
                lstPictureInfo = photoManager.GetPictureInfo();
            }
            if (entAmazonItem != null)
            {
                entAmazonItem["manufacturer"] = this.txtManufacturer.Text.Trim();
                string sortID = string.Empty;
                // The category key lives in Tag, put there by the chooser or by SetDataByEntity,
                // so an unchosen category (Tag null) writes nothing and adds no category entity.
                if (this.txtBrowseNode1.Tag != null)
                {
                    sortID = this.txtBrowseNode1.Tag.ToString();
                    entAmazonItem["browseNodeValue1"] = sortID;
                    entAmazonItem["browseNodeName1"] = this.txtBrowseNode1.Text.Trim();

                    Entity ent = null;
                    if (isTmp)
                        ent = new Entity("mb_sysSort");
                    else
                        ent = new Entity("sp_sysSort");
                    ent["sysSortId"] = sortID;
                    ent["sysSortName"] = this.txtBrowseNode1.Text.Trim();
                    ent["sysId"] = 5;
                    // Entries are appended, at most one per category, so a call can add up to two.
                    // Nothing already in the list is removed.
                    listSysSort.Add(ent);
                }
                if (this.txtBrowseNode2.Tag != null)
                {
                    sortID = this.txtBrowseNode2.Tag.ToString();
                    entAmazonItem["browseNodeValue2"] = sortID;
                    entAmazonItem["browseNodeName2"] = this.txtBrowseNode2.Text.Trim();

                    Entity ent = null;
                    if (isTmp)
                        ent = new Entity("mb_sysSort");
                    else
                        ent = new Entity("sp_sysSort");
                    ent["sysSortId"] = sortID;
                    ent["sysSortName"] = this.txtBrowseNode2.Text.Trim();
                    ent["sysId"] = 5;
                    listSysSort.Add(ent);
                } 
                entAmazonItem["fulfillment"] = this.cmbFulfillment.SelectedValue;
                // The ID type comes from the trimmed length alone. 8 gives EAN8, 12 (for example
                // "012345678905") gives UPC, 13 gives EAN and 14 gives GTIN. Any other length,
                // such as 10, stores an empty type, and an empty ID leaves productIdType unset.
                // MaxLength 14 caps what can be typed.
                string standardProductIDLength = this.txtStandardProductId.Text.Trim();
                entAmazonItem["standardProductId"] = standardProductIDLength;
                if (!string.IsNullOrEmpty( standardProductIDLength ))
                { 
                    if (standardProductIDLength.Length == 8)
                    {
                        entAmazonItem["productIdType"] = "EAN8";
                    }
                    else if (standardProductIDLength.Length == 12)
                    {
                        entAmazonItem["productIdType"] = "UPC";
                    }
                    else if (standardProductIDLength.Length == 13)
                    {
                        entAmazonItem["productIdType"] = "EAN";
                    }
                    else if (standardProductIDLength.Length == 14)
                    {
                        entAmazonItem["productIdType"] = "GTIN";
                    }
                    else
                    {
                        entAmazonItem["productIdType"] = "";
                    }
                }
                
                // The sale price is stored as trimmed text without numeric conversion. An empty
                // box stores null.
                if (!string.IsNullOrEmpty(this.txtSalePrice.Text.Trim()))
                    entAmazonItem["salePrice"] = this.txtSalePrice.Text.Trim();
                else
                    entAmazonItem["salePrice"] = null;
                // A date is stored only when its picker's check box is ticked. An unticked picker
                // stores null whatever date it shows.
                if (this.dtSalePriceBeginDate.Checked)
                    entAmazonItem["salePriceBeginDate"] = this.dtSalePriceBeginDate.Value;
                else
                    entAmazonItem["salePriceBeginDate"] = null;
                if (this.dtSalePriceEndDate.Checked)
                    entAmazonItem["salePriceEndDate"] = this.dtSalePriceEndDate.Value;
                else
                    entAmazonItem["salePriceEndDate"] = null;
                entAmazonItem["countryOfOrigin"] = this.cmbCountryOfOrigin.SelectedValue;
                entAmazonItem["conditionNote"] = this.txtConditionNote.Text.Trim();
            }

            if (entItemWarranty != null)
            {
                // Stored untrimmed, unlike the other text fields.
                entItemWarranty["sellerWarranty"] = this.txtSellerWarranty.Text;
            }
        }

        /// <summary>
        /// 获取最外层的父控件
        /// </summary>
        /// <param name="col">控件</param>
        /// <returns>顶级父控件</returns>
        private Control GetTopParentControl(Control col)
        {
            // Walks Parent links upward. A control with no parent is returned as is.
            if (col.Parent == null)
                return col;
            else
                return GetTopParentControl(col.Parent);
        }

        private void btnSelectBrowseNode1_Click(object sender, EventArgs e)
        {
            AmazonProductCatalogChoose amazonShopSortForm = new AmazonProductCatalogChoose();
            // Only OK updates the field, so cancelling keeps the earlier choice. Tag receives
            // SortKey, which GetDataByEntity later stores as the category value, and Text receives
            // the display name.
            if (DialogResult.OK == amazonShopSortForm.ShowDialog(this))
            {
                int sortID = amazonShopSortForm.SortId;
                string sortKey = amazonShopSortForm.SortKey;

                txtBrowseNode1.Tag = sortKey;
                txtBrowseNode1.Text = amazonShopSortForm.SortName;
            }
        }

        private void btnSelectBrowseNode2_Click(object sender, EventArgs e)
        {
            AmazonProductCatalogChoose amazonShopSortForm = new AmazonProductCatalogChoose();
            // Same flow as the first category chooser, writing to the second category field.
            if (DialogResult.OK == amazonShopSortForm.ShowDialog(this))
            {
                int sortID = amazonShopSortForm.SortId;
                string sortKey = amazonShopSortForm.SortKey;

                txtBrowseNode2.Tag = sortKey;
                txtBrowseNode2.Text = amazonShopSortForm.SortName;
            }
        }

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            double value = 0;
            // PriceChanged fires only when the text parses as a double, so empty or partial input
            // such as "." raises nothing.
            if (double.TryParse(this.txtPrice.Text, out value))
            {
                if (this.PriceChanged != null)
                    this.PriceChanged(value);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // photoModified is set only when AddPhoto returns true. A false result leaves the flag
            // as it was.
            if (photoManager.AddPhoto(0, 0))
                photoModified = true;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (photoManager.DeletePhoto())
                photoModified = true;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (photoManager.EditPhoto())
                photoModified = true;
        }

        private void btnLargePhoto_Click(object sender, EventArgs e)
        {
            // Uses the public itemId field.
            photoManager.LargePhoto(itemId);
        }
        #endregion

        #region IPhotoView 成员

        public Control ImgLinkContainer
        {
            // PhotoManager places its per-photo link controls in this flow panel.
            get { return this.flpImg; }
        }

        public PictureBox GetPictureBox()
        {
            return this.picImg;
        }

        public Control CurrentLinkLabel
        {
            // PhotoManager stores and reads the link for the photo currently shown.
            set { this.currentPhotoLabel = value; }
            get { return this.currentPhotoLabel; }
        }
        #endregion

        #region IProductDetailView 成员

        public void HideStars()
        {
            // Clears the required-field marker on every MyLabel at any depth, then turns it back
            // on for the product name, so only that label keeps its marker.
            this.HideStars(this.Controls);
            this.lblPrdName.ShowSuffix = true;
        }

        private void HideStars(Control.ControlCollection cols)
        {
            foreach (Control col in cols)
            {
                // Labels are not searched for children. Every other control is searched
                // recursively.
                if (col is MyLabel)
                {
                    (col as MyLabel).ShowSuffix = false;
                }
                else
                {
                    HideStars(col.Controls);
                }
            }
        }

        public void ClearData()
        {
            this.ClearData(this.Controls);
        }

        public void SetDataByEntity(bool isTmpData, Entity entSp_item, Entity entAmazonItem, Entity entItemWarranty, List<PictureInfo> listPictures)
        {
            if (entSp_item != null)
            {
                // The SKU stays editable for draft data. For other data it is editable only when
                // the item's state field is 2.
                this.cmbPrdName.Text = entSp_item.GetString("name");
                this.txtStockCode.Text = entSp_item.GetString("code");
                //商品刚生成草稿箱时，isTmpData为true。
                if (isTmpData == true)
                { this.txtStockCode.ReadOnly = false; }
                else
                {
                    //sp_item的state为2时，条码可编辑
                    if (entSp_item.GetInt("state") == 2)
                    { this.txtStockCode.ReadOnly = false; }
                    //sp_item的state不为2时，为只读。
                    else if(entSp_item.GetInt("state") != 2)
                    { this.txtStockCode.ReadOnly = true; }
                }

                // Setting the values by string assumes the bound lists use string values that
                // match the entity fields. A value with no matching item selects nothing.
                this.cmbNewOrOld.SelectedValue = entSp_item.GetString("newOrOld").Trim();
                this.txtNums.Text = entSp_item.GetString("nums");
                // Re-enables quantity and price that ChangeNumEnable or the fulfillment handler
                // may have disabled. The fulfillment value set later in this method can fire that
                // handler and disable quantity again, so its result is the one that remains.
                this.txtNums.Enabled = true;
                this.txtPrice.Text = entSp_item.GetString("price");
                this.txtPrice.Enabled = true;
                string photo = entSp_item.GetString("photo");
                this.FillPhotos(listPictures);
            }
            else
            {
                this.cmbPrdName.Text = "";
                this.txtStockCode.Text = "";
                this.cmbNewOrOld.SelectedValue = "";
                this.txtNums.Text = "";
                this.txtPrice.Text = "";
                this.cmbFulfillment.SelectedValue = "";
            }

            if (entAmazonItem != null)
            {
                this.txtManufacturer.Text = entAmazonItem.GetString("manufacturer");
                if (!string.IsNullOrEmpty(entAmazonItem.GetString("browseNodeValue1")))
                {
                    this.txtBrowseNode1.Tag = entAmazonItem.GetString("browseNodeValue1");
                    this.txtBrowseNode1.Text = entAmazonItem.GetString("browseNodeName1");
                }
                else
                {
                    this.txtBrowseNode1.Tag = null;
                    this.txtBrowseNode1.Text = "";
                }

                if (!string.IsNullOrEmpty(entAmazonItem.GetString("browseNodeValue2")))
                {
                    this.txtBrowseNode2.Tag = entAmazonItem.GetString("browseNodeValue2");
                    this.txtBrowseNode2.Text = entAmazonItem.GetString("browseNodeName2");
                }
                else
                {
                    this.txtBrowseNode2.Tag = null;
                    this.txtBrowseNode2.Text = "";
                }
                // When this changes the selection and InitializeControl has hooked the handler, it
                // runs cmbFulfillment_SelectedIndexChanged, which sets quantity enablement and
                // raises MessageRunSend.
                this.cmbFulfillment.SelectedValue = entAmazonItem.GetString("fulfillment").Trim();
                this.txtStandardProductId.Text = (entAmazonItem.GetString("standardProductId"));
                this.txtSalePrice.Text = (entAmazonItem.GetString("salePrice"));
                // Whether a date exists is decided from its string form. The check box is ticked
                // before Value is assigned.
                if (!string.IsNullOrEmpty(entAmazonItem.GetString("salePriceBeginDate")))
                {
                    this.dtSalePriceBeginDate.Checked = true;
                    this.dtSalePriceBeginDate.Value = entAmazonItem.GetDate("salePriceBeginDate");
                }
                else
                {
                    // With no stored date the picker shows now but stays unticked, so
                    // GetDataByEntity reads it back as null.
                    this.dtSalePriceBeginDate.Value = DateTime.Now;
                    this.dtSalePriceBeginDate.Checked = false;
                }

                if (!string.IsNullOrEmpty(entAmazonItem.GetString("salePriceEndDate")))
                {
                    this.dtSalePriceEndDate.Checked = true;
                    this.dtSalePriceEndDate.Value = entAmazonItem.GetDate("salePriceEndDate");
                }
                else
                {
                    this.dtSalePriceEndDate.Value = DateTime.Now;
                    this.dtSalePriceEndDate.Checked = false;
                }


                this.cmbCountryOfOrigin.SelectedValue = entAmazonItem.GetString("countryOfOrigin").Trim();
                this.txtConditionNote.Text = (entAmazonItem.GetString("conditionNote"));
            }
            else
            {
                this.txtManufacturer.Text = "";
                this.txtBrowseNode1.Tag = null;
                this.txtBrowseNode1.Text = "";
                this.txtBrowseNode2.Tag = null;
                this.txtBrowseNode2.Text = "";
                this.txtStandardProductId.Text = ("");
                this.txtSalePrice.Text = ("");
                this.dtSalePriceBeginDate.Value = DateTime.Now;
                this.dtSalePriceBeginDate.Checked = false;
                this.dtSalePriceEndDate.Value = DateTime.Now;
                this.dtSalePriceEndDate.Checked = false;
                this.cmbCountryOfOrigin.SelectedValue = "";
                this.txtConditionNote.Text = ("");
                // Index -1 leaves SelectedValue null, so the fulfillment handler, if it runs,
                // changes nothing.
                this.cmbFulfillment.SelectedIndex = -1;
            }

            if (entItemWarranty != null)
            {
                this.txtSellerWarranty.Text = entItemWarranty.GetString("sellerWarranty");
            }
            else
            {
                // Setting a TextBox's Text to null leaves it empty.
                this.txtSellerWarranty.Text = null;
            }
        }

        private string GetSysEnumItemName(DataTable enmuDt, string code, string value)
        {
            string sName = string.Empty;
            // An empty string is returned for a null or empty table and when no row matches.
            if (enmuDt == null || enmuDt.Rows.Count <= 0)
                return sName;
            // With code "xjcd" and value "1", the filter is enumTypeCode='xjcd' and value='1', and
            // the first matching row's enumItemName is returned.
            DataRow[] drs = enmuDt.Select(string.Format("enumTypeCode='{0}' and value='{1}'", code, value));
            if (drs.Length > 0)
                sName = drs[0]["enumItemName"].ToString();
            return sName;
        }

        public void FillControlsByDefaultValue()
        {

        }

        public void FillNums(string nums)
        {
            // Takes the text as given, with no digit check. The KeyPress filter applies only to
            // typing.
            this.txtNums.Text = nums;
        }

        /// <summary>
        /// 根据最底价和最高价自动调整价格，保证录入价格时货的价格合理
        /// </summary>
        /// <param name="price">建议最低价|建议最高价</param>
        public void FillPrice(string price)
        {
            // The argument has the form "lowest|highest". With "10|50", a current price of 60 or 5
            // is replaced by "10", and 30 is left as it is. The bounds themselves count as inside
            // the range.
            decimal lowestPrice = DataConvert.ToDecimal(price.Split('|')[0]);
            decimal highestPrice = DataConvert.ToDecimal(price.Split('|')[1]);

            decimal currentPrice = DataConvert.ToDecimal(this.txtPrice.Text);
            if (currentPrice > highestPrice || currentPrice < lowestPrice)
                this.txtPrice.Text = lowestPrice.ToString();
        }

        /// <summary>
        /// 控制数量文本框可编辑性
        /// </summary>
        /// <param name="enable">控制布尔量</param>
        public void ChangeNumEnable(bool enable)
        {
            // Quantity and price are switched together.
            this.txtNums.Enabled = enable;
            this.txtPrice.Enabled = enable;
        }

        public event PriceChangedEventHandler PriceChanged;

        public void GetPrdInfoForUpdateOthers(out string isRmd, out string isTicket,
            out string isRepair, out string newOrOld, out string sellType, out string shipWay)
        {
            // Every output is an empty string. Nothing is read from the controls.
            isRmd = "";
            isTicket = "";
            isRepair = "";
            newOrOld = "";
            sellType = "";
            shipWay = "";
        }

        //界面栏目I是否填写标识类
        public void SetControlTip(string[] arr)
        {
            bool isfirstError = false;
            // All six required-field labels go back to normal colour first, so only the fields
            // named in this call end up red.
            lblPrdName.ForeColor = System.Drawing.SystemColors.ControlText;
            lblNewOrOld.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            lbManufacturer.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPrdNums.ForeColor = System.Drawing.SystemColors.ControlText;
            lblShipWay.ForeColor = System.Drawing.SystemColors.ControlText;
            // Each message is tested against the keywords in the order written, and only the first
            // keyword it contains counts. A message with "价格" that matched nothing earlier turns
            // the price label red.
            for (int i = 0; i < arr.Length; i++)
            {
                if (!string.IsNullOrEmpty(arr[i]))
                {
                    if (arr[i].ToString().Contains("商品名称"))
                    {
                        lblPrdName.ForeColor = System.Drawing.Color.Red;
                        // A product-name message takes focus even if an earlier message already
                        // focused another field. Every other field takes focus only if no field
                        // has been focused yet.
                        this.cmbPrdName.Focus();
                        isfirstError = true;
                    }
                    else if (arr[i].ToString().Contains("制造商"))
                    {
                        lbManufacturer.ForeColor = System.Drawing.Color.Red;
                        if (isfirstError == false)
                        {
                            this.txtManufacturer.Focus();
                            isfirstError = true;
                        }
                    }
                    else if (arr[i].ToString().Contains("新旧程度"))
                    {
                        lblNewOrOld.ForeColor = System.Drawing.Color.Red;
                        if (isfirstError == false)
                        {
                            this.cmbNewOrOld.Focus();
                            isfirstError = true;
                        }
                    }
                    else if (arr[i].ToString().Contains("商品数量"))
                    {
                        lblPrdNums.ForeColor = System.Drawing.Color.Red;
                        if (isfirstError == false)
                        {
                            this.txtNums.Focus();
                            isfirstError = true;
                        }
                    }
                    else if (arr[i].ToString().Contains("价格"))
                    {
                        lblPrice.ForeColor = System.Drawing.Color.Red;
                        if (isfirstError == false)
                        {
                            this.txtPrice.Focus();
                            isfirstError = true;
                        }
                    }
                    else if (arr[i].ToString().Contains("配送方式"))
                    {
                        lblShipWay.ForeColor = System.Drawing.Color.Red;
                        if (isfirstError == false)
                        {
                            this.cmbFulfillment.Focus();
                            isfirstError = true;
                        }
                    }
                }
            }
        }

        public void SetControlTipClear()
        {
            // Resets the same six labels that SetControlTip can turn red.
            lblPrdName.ForeColor = System.Drawing.SystemColors.ControlText;
            lbManufacturer.ForeColor = System.Drawing.SystemColors.ControlText;
            lblNewOrOld.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPrdNums.ForeColor = System.Drawing.SystemColors.ControlText;
            lblShipWay.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        /// <summary>
        /// 限制textbox内容为数字
        /// </summary>
        /// <param name="e"></param>
        private void CheckNumTextBox(KeyPressEventArgs e)
        {
            if (e != null)
            {
                // Allows digits, backspace (char 8) and Enter. char.IsNumber also accepts
                // non-ASCII numeric characters, such as full-width digits.
                if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '\r')
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        //限制txtPrice输入内容的类型，只允许数字和小数点
        private void CheckPriceTextBox(TextBox control, KeyPressEventArgs e)
        {
            if (control != null && e != null)
            {
                // Allows digits, backspace, Enter and a single '.'. A second '.' anywhere in the
                // text is refused, even when the selection would replace the first one.
                if (!char.IsNumber(e.KeyChar))
                {
                    if (e.KeyChar != (char)8 && e.KeyChar != '\r' && e.KeyChar != '.')
                    {
                        e.Handled = true;
                        return;
                    }

                    if (e.KeyChar == '.')
                    {
                        if (control.Text.IndexOf(".") != -1)
                        {
                            e.Handled = true;
                            return;
                        }
                        // A '.' typed into an empty box is swallowed and the text becomes "0."
                        // with the caret after it, so a typed ".5" ends up as "0.5".
                        if (control.Text.Trim() == string.Empty)
                        {
                            e.Handled = true;
                            control.Text = "0.";
                            control.SelectionStart = control.Text.Length;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 数量限制输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNums_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckNumTextBox(e);
        }

        /// <summary>
        /// 价格限制输入的类型，只允许数字和小数点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckPriceTextBox(this.txtPrice, e);
        }

        private void cmbFulfillment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null SelectedValue, such as during ClearData or after index -1, changes nothing
            // and raises no event.
            if (cmbFulfillment.SelectedValue != null)
            {
                // For the one fulfillment code tested here, the quantity box is disabled and loses
                // its required marker. Every other code enables it and shows the marker. The event
                // carries the same true or false value.
                if (this.cmbFulfillment.SelectedValue.ToString() == "AMAZON_CN")
                {
                    this.txtNums.Enabled = false;
                    lblPrdNums.ShowSuffix = false;
                    this.MessageRunSend(false);
                }
                else
                {
                    this.txtNums.Enabled = true;
                    lblPrdNums.ShowSuffix = true;
                    this.MessageRunSend(true);
                }
            }
        }

        private void txtSalePrice_TextChanged(object sender, EventArgs e)
        {
            // Any text that converts to zero or less, for example "0" or "-3", empties the box, so
            // a stored sale price is either empty or positive.
            if (Renrafen.CommonUtil.DataConvert.ToDecimal(txtSalePrice.Text) <= 0)
                this.txtSalePrice.Text = "";
        }

        #endregion
    }
}
