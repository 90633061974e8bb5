/*
 * Implements a product detail editor user control: it fills its combo boxes from enum tables and
 * controllers, loads a stored item into its controls, and turns the controls back into an Entity
 * for saving. The constructor binds the lists, wires the handlers and then clears every field. A
 * caller sets ShopId, which binds the shipping and after-sale template lists, and then calls
 * FillControls, FillControlsByEntity or FillControlsByDefaultValue. Reading the Entity property
 * runs FillEntity, whose result goes to Insert, InsertAndCreateKcItem or Update together with the
 * chosen shop sorts and the PhotoManager's pictures. Several choices turn on the displayed combo
 * text, so the same literals appear in FillEntity, the handlers and SetControlTip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using System.Drawing;

namespace NetShop.Client
{
   public partial class ProductDetailUCLOfTaoBao : BaseUC, IPhotoView, IProductDetail
    {
        /// <summary>
        /// Holds the picture list for this view; the four photo buttons call into it and its count
        /// event switches their Enabled state.
        /// </summary>
        private PhotoManager photoManager;
        /// <summary>
        /// Backing field for CurrentLinkLabel, which the IPhotoView contract exposes for reading
        /// and writing.
        /// </summary>
        private Control currentPhotoLabel;
        /// <summary>
        /// Set to true by any photo button whose PhotoManager call returns true, and copied into
        /// the entity as "photoModified" by FillEntity.
        /// </summary>
        private bool photoModified;//图片是否改变
        private ProductDetailController productDetailController;
        private ProductListController productListController;
        private int uclWidth;
        private int uclHeight;

        /// <summary>
        /// Order matters: each combo is bound and reset to -1 before its handler is attached, and
        /// only then set to index 0, so the handler runs once for the default choice rather than
        /// during binding.
        /// </summary>
        public ProductDetailUCLOfTaoBao()
        {
            InitializeComponent();

            // Calling the count handler with 0 by hand gives the photo buttons their empty-list
            // state before any picture exists.
            photoManager = new PhotoManager(this, 1);
            photoManager.PhotoCountChanged += new PhotoCountChangedEventHandle(photoManager_PhotoCountChanged);
            photoManager_PhotoCountChanged(0);

            productDetailController = new ProductDetailController();
            productListController = new ProductListController();

            uclWidth = Width;
            uclHeight = Height;

            // Application type 1 is used for every enum and address lookup in this control.
            int appType = 1;
            DataTable enumData = productDetailController.GetEnumDt(appType);
            BindEnumItem(cmbNewOrOld, enumData, "xjcd");
            BindEnumItem(cmbSellType, enumData, "cslx");
            BindEnumItem(cmbHour, enumData, "xs");
            BindEnumItem(cmbMin, enumData, "fz");
            BindEnumItem(cmbValidDate, enumData, "yxq");
            cmbSellType.SelectedIndexChanged += new EventHandler(cmbSellType_SelectedIndexChanged);

            // Only the first item is selected by default, and only when the list is not empty,
            // because selecting index 0 in an empty list would throw.
            BindEnumItem(cmbOnSellDay, enumData, "sjsj");
            cmbOnSellDay.SelectedIndex = -1;
            cmbOnSellDay.SelectedIndexChanged += new EventHandler(cmbOnSellDay_SelectedIndexChanged);
            if (cmbOnSellDay.Items.Count > 0)
                cmbOnSellDay.SelectedIndex = 0;//设置为“立刻上架”

            BindEnumItem(cmbShipWay, enumData, "yflx");
            cmbShipWay.SelectedIndex = -1;
            cmbShipWay.SelectedIndexChanged += new EventHandler(cmbShipWay_SelectedIndexChanged);
            if (cmbShipWay.Items.Count > 0)
                cmbShipWay.SelectedIndex = 0;//设置为“卖家承担运费”

            // Provinces are the addresses under parent code "0"; choosing a province rebinds the
            // city list through cmbProvince_SelectedIndexChanged.
            BindAddress(cmbProvince, "0", appType);
            cmbProvince.SelectedIndex = -1;
            cmbProvince.SelectedIndexChanged += new EventHandler(cmbProvince_SelectedIndexChanged);
            if (cmbProvince.Items.Count > 0)
                cmbProvince.SelectedIndex = 0;

            dtOnSellDate.Value = DateTime.Now;
            // The sub-stock list is an in-memory table, so its keys 1 and 2 are what FillEntity
            // stores as "subStock".
            this.cmbSubStockType.DataSource = GetsubStockType();
            this.cmbSubStockType.DisplayMember = "subStockType";
            this.cmbSubStockType.ValueMember = "key";
            // Resets every MyComboBox, including the ones just set to index 0, so the control
            // starts blank and the handlers attached above run again with an empty selection.
            ClearData();
        }

        /// <summary>
        /// Builds a two-row table whose "key" column holds 1 and 2 and whose "subStockType" column
        /// holds the names from StockDeleteGetter, for binding to cmbSubStockType.
        /// </summary>
        private DataTable GetsubStockType()
        {
            DataTable dt = new DataTable()
            {
                Columns = { "key", "subStockType" },
                Rows ={
                          { 1, StockDeleteGetter.GetSubStockName(SubStockEnum.MergeToAvailableStock ) },
                          { 2, StockDeleteGetter.GetSubStockName(SubStockEnum.SubtractFromAvailableStock ) },
                      }
            };
            return dt;
        }
        /// <summary>
        /// 取得售后模板并进行绑定
        /// </summary>
        private void GetAfterSaleTemplateAndBind(int shopId)
        {
            DataTable dt = new DataTable();
            dt = productDetailController.GetAfterSaleTemplate(shopId);
            this.cmbAfterSaleShip.DataSource = dt;
            this.cmbAfterSaleShip.DisplayMember = "name";
            this.cmbAfterSaleShip.ValueMember = "keys";
        }

        #region "加载图片、图片相关操作"
        private void FillPhotos(List<PictureInfo> lstPictureInfo)
        {
            photoManager.FillPhotos(lstPictureInfo);
        }

        /// <summary>
        /// With 5 or more pictures Add is disabled; with 0 pictures Delete, Replace and View are
        /// disabled. For example, a count of 3 enables all four buttons.
        /// </summary>
        private void photoManager_PhotoCountChanged(int count)
        {
            btnAdd.Enabled = count < 5;
            btnDelete.Enabled = (count == 0) ? false : true;
            btnEdit.Enabled = (count == 0) ? false : true;
            btnLargePhoto.Enabled = (count == 0) ? false : true;
        }
        #endregion "加载图片、图片相关操作"

        /// <summary>
        /// 清空页面值
        /// </summary>
        /// <param name="cols"></param>
        private void ClearData(Control.ControlCollection cols)
        {
            foreach (Control col in cols)
            {
                if (col is MyComboBox)
                {
                    ((MyComboBox)col).SelectedIndex = -1;
                    ((MyComboBox)col).Text = string.Empty;
                }
                else if (col is MyTextBox)
                {
                    ((MyTextBox)col).Clear();
                }
                else if (col is MyCheckBox)
                {
                    ((MyCheckBox)col).Checked = false;
                }
                else if (col is FlowLayoutPanel)
                {
                    (((FlowLayoutPanel)col)).Controls.Clear();
                }
                else if (col is MyPictureBox)
                {
                    (((MyPictureBox)col)).ImageLocation = null;
                }
                else
                {
                    ClearData(col.Controls);
                }
            }
        }

        /// <summary>
        /// Copies every input into the entity under fixed field names. Values that need lookups
        /// come from the controller's tables, and a few are reshaped: size gets a "bulk:" prefix
        /// and auction points are multiplied by 10.
        /// </summary>
        private void FillEntity(Entity entPrd)
        {
            int appType = 1;
            // The dictionary maps keys of the form "ywfp-{appType}-{state}" and
            // "ywbx-{appType}-{state}" to stored values; a key that is absent leaves the field
            // unset on the entity.
            Dictionary<string, string> dic = productDetailController.GetDicFPAndBX();
            string key = string.Empty;
            entPrd["name"] = cmbPrdName.Text;
            entPrd["shopSortNames"] = txtShopSort.Text;
            entPrd["shopSortIds"] = DataConvert.ToString(txtShopSort.Tag);
            entPrd["isRmd"] = chkIsRmd.Checked;

            // The state part is the checkbox value converted by DataConvert.ToInt, so checked and
            // unchecked boxes look up different keys.
            key = string.Format("ywfp-{0}-{1}", appType, DataConvert.ToInt(chkIsTicket.Checked));
            if (dic.ContainsKey(key))
            {
                entPrd["isTicket"] = dic[key];
            }
            entPrd["ticketName"] = chkIsTicket.Checked ? "有" : "无";

            key = string.Format("ywbx-{0}-{1}", appType, DataConvert.ToInt(chkIsRepair.Checked));
            if (dic.ContainsKey(key))
            {
                entPrd["isRepair"] = dic[key];
            }
            entPrd["repairName"] = chkIsRepair.Checked ? "有" : "无";

            entPrd["newOrOld"] = cmbNewOrOld.SelectedValue;
            entPrd["nums"] = txtNums.Text;
            entPrd["isReturn"] = chkIsReturn.Checked;
            entPrd["code"] = txtStockCode.Text;

            entPrd["sellType"] = cmbSellType.SelectedValue;
            entPrd["sellTypeName"] = cmbSellType.Text;
            entPrd["price"] = DataConvert.ToDecimal(txtPrice.Text);
            entPrd["priceRise"] = DataConvert.ToDecimal(txtPriceRise.Text);
            entPrd["province"] = cmbProvince.SelectedValue;
            entPrd["provinceName"] = cmbProvince.Text;
            entPrd["city"] = cmbCity.SelectedValue;
            entPrd["cityName"] = cmbCity.Text;
            // Volume is stored as a tagged string, for example "0.5" becomes "bulk:0.5";
            // FillControlsByEntity strips everything up to the first colon when reading it back.
            if (!string.IsNullOrEmpty(this.txtSize.Text))
            {
                entPrd["size"] = "bulk:" + Convert.ToDecimal(this.txtSize.Text);
            }
            else
            {
                entPrd["size"] = null;
            }
            // Subscript and after-sale ids are only written when a value is selected, so with no
            // selection the entity keeps whatever those fields already held.
            if (!string.IsNullOrEmpty(DataConvert.ToString(this.cmbSubStockType.SelectedValue)))
            {
                entPrd["subStock"] = DataConvert.ToInt(this.cmbSubStockType.SelectedValue);
            }
            if (!string.IsNullOrEmpty(DataConvert.ToString(this.cmbAfterSaleShip.SelectedValue)))
            {
                entPrd["afterSaleId"] = DataConvert.ToInt(this.cmbAfterSaleShip.SelectedValue);
            }


            entPrd["discount"] = chkDiscount.Checked ? "true" : "false";

            entPrd["shipWay"] = cmbShipWay.SelectedValue;
            entPrd["shipWayName"] = cmbShipWay.Text;

            // Instead of a shipping method id, "useShipTpl" records whether the template mode is
            // used: it is the value of the first "syyfmb" row whose item name does or does not
            // contain "运费模板", depending on the shown ship way.
            var dtUseShipTpl = productDetailController.GetEnumDt("syyfmb", appType);
            DataRow[] useShipTplRows2 = null;
            if (cmbShipWay.Text == "运费模板")
            {


                useShipTplRows2 = dtUseShipTpl.Select("enumItemName like '%运费模板%'");
                if (useShipTplRows2.Length > 0)
                {
                    entPrd["useShipTpl"] = useShipTplRows2[0]["value"];
                }
            }
            else
            {

                useShipTplRows2 = dtUseShipTpl.Select("enumItemName not like '%运费模板%'");
                if (useShipTplRows2.Length > 0)
                {
                    entPrd["useShipTpl"] = useShipTplRows2[0]["value"];
                }
            }
            entPrd["weight"] = DataConvert.ToDecimal(txtWeight.Text);

            // The pattern admits an optional leading minus, digits, one optional dot and more
            // digits. Any other text is stored as -1.
            if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtAuctionPoint.Text.Trim(), @"^\-?[0-9]*\.?[0-9]*$"))
            {
                entPrd["auctionPoint"] = -1;
            }
            else
            {
                // The percentage is scaled by 10 on the way out, for example "2.5" becomes 25;
                // FillControlsByEntity divides by 10 when loading.
                entPrd["auctionPoint"] = DataConvert.ToDecimal(this.txtAuctionPoint.Text) * 10;
            }

            entPrd["shipTplId"] = cmbShipTpl.SelectedValue;
            entPrd["shipSlow"] = DataConvert.ToDecimal(txtShipSlow.Text);
            entPrd["shipFast"] = DataConvert.ToDecimal(txtShipFast.Text);
            entPrd["shipEMS"] = DataConvert.ToDecimal(txtShipEMS.Text);

            entPrd["onSell"] = cmbOnSellDay.SelectedValue;
            entPrd["onSellDate"] = dtOnSellDate.Value;
            entPrd["onSellHour"] = cmbHour.SelectedValue;
            entPrd["onSellMin"] = cmbMin.SelectedValue;
            entPrd["validDate"] = cmbValidDate.SelectedValue;

            entPrd["photoModified"] = photoModified;
        }
      

        /// <summary>
        /// Only the "拍卖" sell type enables the price-rise label, box and unit label; any other
        /// selection disables them.
        /// </summary>
        private void cmbSellType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSellType.Text == "拍卖")
            {
                lblPriceRise.Enabled = true;
                txtPriceRise.Enabled = true;
                lblPriceRiseYuan.Enabled = true;
            }
            else
            {
                lblPriceRise.Enabled = false;
                txtPriceRise.Enabled = false;
                lblPriceRiseYuan.Enabled = false;
            }
        }

        /// <summary>
        /// Switches the logistics group between two layouts. "运费模板" hides the three rate boxes and
        /// shows the template combo, weight and volume. Any other mode shows the rate boxes, which
        /// are enabled unless the mode text contains "卖家承担".
        /// </summary>
        private void cmbShipWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            var shipWay = cmbShipWay.Text;

            if (shipWay == "运费模板")
            {
                lblShipSlow.Visible = false;
                txtShipSlow.Visible = false;
                lblShipSlowYuan.Visible = false;
                lblShipFast.Visible = false;
                txtShipFast.Visible = false;
                lblShipFastYuan.Visible = false;
                lblShipEMS.Visible = false;
                txtShipEMS.Visible = false;
                lblShipEMSYuan.Visible = false;

                lblShipTpl.Visible = true;
                cmbShipTpl.Visible = true;

                lblWeight.Visible = true;
                txtWeight.Visible = true;


                lblPrdSize.Visible = true;
                lblKG.Visible = true;

                lblPrdSize.Visible = true;
                txtSize.Visible = true;
                lblm3.Visible = true;
            }
            else
            {
                lblShipSlow.Visible = true;
                txtShipSlow.Visible = true;
                lblShipSlowYuan.Visible = true;
                lblShipFast.Visible = true;
                txtShipFast.Visible = true;
                lblShipFastYuan.Visible = true;
                lblShipEMS.Visible = true;
                txtShipEMS.Visible = true;
                lblShipEMSYuan.Visible = true;

                lblShipTpl.Visible = false;
                cmbShipTpl.Visible = false;

                lblWeight.Visible = false;
                txtWeight.Visible = false;
                lblKG.Visible = false;

                lblPrdSize.Visible = false;
                txtSize.Visible = false;
                lblm3.Visible = false;

                if (shipWay.IndexOf("卖家承担") >= 0)
                {
                    lblShipSlow.Enabled = false;
                    txtShipSlow.Enabled = false;
                    lblShipSlowYuan.Enabled = false;
                    lblShipFast.Enabled = false;
                    txtShipFast.Enabled = false;
                    lblShipFastYuan.Enabled = false;
                    lblShipEMS.Enabled = false;
                    txtShipEMS.Enabled = false;
                    lblShipEMSYuan.Enabled = false;
                }
                else
                {
                    lblShipSlow.Enabled = true;
                    txtShipSlow.Enabled = true;
                    lblShipSlowYuan.Enabled = true;
                    lblShipFast.Enabled = true;
                    txtShipFast.Enabled = true;
                    lblShipFastYuan.Enabled = true;
                    lblShipEMS.Enabled = true;
                    txtShipEMS.Enabled = true;
                    lblShipEMSYuan.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The selected province value becomes the parent code for the city list, so each province
        /// change replaces the cities.
        /// </summary>
        private void cmbProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            var parentCode = DataConvert.ToString(cmbProvince.SelectedValue);
            BindAddress(cmbCity, parentCode, 1);
        }

        /// <summary>
        /// Date, hour and minute are editable only when the on-sale choice reads "设定".
        /// </summary>
        private void cmbOnSellDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbOnSellDay.Text == "设定")
            {
                dtOnSellDate.Enabled = true;
                cmbHour.Enabled = true;
                cmbMin.Enabled = true;
            }
            else
            {
                dtOnSellDate.Enabled = false;
                cmbHour.Enabled = false;
                cmbMin.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the shop sort picker for the current shop, seeded with the comma-separated ids
        /// already in txtShopSort.Tag.
        /// </summary>
        private void btnSelectShopSort_Click(object sender, EventArgs e)
        {
          var frm = new ChooseShopSortForm(this.ShopId, DataConvert.ToString(txtShopSort.Tag));
          
           
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The picker returns its choice through its Tag as an id-to-name dictionary. That
                // dictionary is kept on btnSelectShopSort.Tag for Insert and Update.
                var dic = frm.Tag as Dictionary<int, string>;
                string keys = string.Empty;
                string names = string.Empty;
                foreach (var kp in dic)
                {
                    // A key of zero or less clears both strings and stops, so the text and the id
                    // list end up empty for that selection.
                    if (kp.Key <= 0)
                    {

                        keys = string.Empty;
                        names = string.Empty;
                        break;
                    }
                    // Each entry adds a leading comma. For {3:"A", 7:"B"} the keys become ",3,7"
                    // and the names ",A,B", which the next lines turn into "A,B" for display and
                    // ",3,7," for the Tag.
                    keys += "," + kp.Key;
                    names += "," + kp.Value;
                }
                this.txtShopSort.Text = names.Trim(new char[] { ',' });
                if (!String.IsNullOrEmpty(keys))
                {
                    keys = keys + ",";
                }
                txtShopSort.Tag = keys;
                btnSelectShopSort.Tag = dic;
            }

           
        }

        /// <summary>
        /// 价格改变时的事件
        /// </summary>
        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            double price = 0;
            if (double.TryParse(txtPrice.Text, out price))
            {
                if (PriceChanged != null)
                {
                    PriceChanged(price);
                }
            }
        }

        private void lblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// 获取整个窗口
        /// </summary>
        private Control GetTopParentControl(Control col)
        {
            if (col.Parent == null)
            {
                return col;
            }
            else
            {
                return GetTopParentControl(col.Parent);
            }
        }
        /// <summary>
        /// The two numbers are passed to PhotoManager.AddPhoto as given; photoModified is set only
        /// when the add reports success.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (photoManager.AddPhoto(512000, 1024 * 1024))
            {
                photoModified = true;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (photoManager.DeletePhoto())
            {
                photoModified = true;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (photoManager.EditPhoto())
            {
                photoModified = true;
            }
        }

        /// <summary>
        /// The item id is passed so PhotoManager can open the large view; a true result also counts
        /// as a picture change.
        /// </summary>
        private void btnLargePhoto_Click(object sender, EventArgs e)
        {
            if (photoManager.LargePhoto(ItemId))
            {
                photoModified = true;
            }
        }

        #region "IPhotoView 成员"

        public Control ImgLinkContainer
        {
            get { return flpImg; }
        }

        public PictureBox GetPictureBox()
        {
            return picImg;
        }

        public Control CurrentLinkLabel
        {
            get
            {
                return currentPhotoLabel;
            }
            set
            {
                currentPhotoLabel = value;
            }
        }

        #endregion

        #region IProductDetail

        public bool IsTmp { get; set; }

        public int ItemId { get; set; }

        /// <summary>
        /// Builds a new entity on every read, over "mb_item" for templates and "sp_item" otherwise,
        /// filled from the current control values. In the designer it returns null so that no
        /// controller calls run at design time.
        /// </summary>
        public Entity Entity
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }
                string tableName = string.Empty;
                if (IsTmp)
                {
                    tableName = "mb_item";
                }
                else
                {
                    tableName = "sp_item";
                }
                Entity entPrd = new Entity(tableName);

                FillEntity(entPrd);

                return entPrd;
            }
        }

        public List<PictureInfo> LstPictureInfo
        {
            get { return photoManager.GetPictureInfo(); }
        }


        private int shopId;
        /// <summary>
        /// Rebinding happens when the shop changes or when the template list is still empty, so
        /// setting the initial value 0 still loads the lists. Both binds run with the new value
        /// before the field is updated.
        /// </summary>
        public int ShopId
        {
            get { return shopId; }
            set
            {
                if (shopId != value || cmbShipTpl.Items.Count <= 0)
                {
                    BindCmbShipTpl(value);
                    GetAfterSaleTemplateAndBind(value);
                }
                shopId = value;
            }
        }

        /// <summary>
        /// Turns off the suffix star on every MyLabel in the tree, then turns it back on for the
        /// product name alone, so that label keeps its required marker.
        /// </summary>
        public void HideStars()
        {
            HideStars(this.Controls);
            lblPrdName.ShowSuffix = true;
        }

        private void HideStars(Control.ControlCollection cols)
        {
            foreach (Control col in cols)
            {
                if (col is MyLabel)
                {
                    ((MyLabel)col).ShowSuffix = false;
                }
                else
                {
                    HideStars(col.Controls);
                }
            }
        }

        public void ClearData()
        {
            ClearData(this.Controls);
        }

        /// <summary>
        /// Clearing both Tags matters: Insert and Update read the shop sorts from
        /// btnSelectShopSort.Tag, and the picker is seeded from txtShopSort.Tag.
        /// </summary>
        public void RemoveShopSort()
        {
            txtShopSort.Clear();
            txtShopSort.Tag = null;
            btnSelectShopSort.Tag = null;
        }

        /// <summary>
        /// Loads the item or template and its pictures through the controller, using IsTmp to
        /// choose which, then fills the controls from them.
        /// </summary>
        public void FillControls(int itemId)
        {
            Entity prdOrTmpInfo = productDetailController.GetPrdOrTmpInfo(IsTmp, itemId);
            List<PictureInfo> lstPictureInfo = productDetailController.GetPictureInfo(IsTmp, itemId);
            FillControlsByEntity(prdOrTmpInfo, lstPictureInfo);
        }

        /// <summary>
        /// A null entity leaves the controls as they are, although the shop sort dictionary is
        /// still cleared so no earlier selection is saved.
        /// </summary>
        public void FillControlsByEntity(Entity entity, List<PictureInfo> lstPictureInfo)
        {
            btnSelectShopSort.Tag = null;
            if (entity != null)
            {
                AppUtil.SelectCobItem(cmbSellType, entity.GetString("sellType").Trim());
                // For items that are not templates, the sell type can only be changed when state
                // is 2. Templates keep whatever Enabled state the combo already had.
                if (entity.TableName != "mb_item")//如果不为模板产品
                {
                    if (entity.GetInt("state") == 2)
                    {
                        cmbSellType.Enabled = true;
                    }
                    else
                    {
                        cmbSellType.Enabled = false;
                    }
                }

                // The template list must be bound for the current shop before cmbShipTpl is
                // selected further down, or the stored id would not be found.
                BindCmbShipTpl(shopId);

                cmbPrdName.Text = entity.GetString("name");
                txtShopSort.Text = entity.GetString("shopSortNames");
                txtShopSort.Tag = entity.GetString("shopSortIds");
                chkIsRmd.Checked = entity.GetBoolean("isRmd");
                // Ticket and repair are stored as enum values; the checkbox is ticked when the
                // matching "ywfp" or "ywbx" item name contains "有".
                DataTable dt = productDetailController.GetEnumDt(1);
                string key = GetSysEnumItemName(dt, "ywfp", entity.GetString("isTicket"));
                chkIsTicket.Checked = key.IndexOf("有") >= 0;
                key = GetSysEnumItemName(dt, "ywbx", entity.GetString("isRepair"));
                chkIsRepair.Checked = key.IndexOf("有") >= 0;
                AppUtil.SelectCobItem(cmbNewOrOld, entity.GetString("newOrOld").Trim());
                txtNums.Text = entity.GetString("nums");
                chkIsReturn.Checked = entity.GetBoolean("isReturn");
                txtStockCode.Text = entity.GetString("code");


                string size = entity.GetString("size");
                if (String.IsNullOrEmpty(size))
                {
                    txtSize.Text = string.Empty;
                }
                else
                {
                    // Takes the text after the first colon, for example "bulk:0.5" gives "0.5";
                    // with no colon IndexOf returns -1 and the whole string is used.
                    txtSize.Text = size.Substring(size.IndexOf(":") + 1, size.Length - (size.IndexOf(":") + 1));
                }
                if (!String.IsNullOrEmpty(entity.GetString("subStock")))
                {
                    this.cmbSubStockType.SelectedValue = entity.GetString("subStock");
                }
                else
                {
                    this.cmbSubStockType.SelectedIndex = -1;
                }

                // The after-sale list is rebound before its stored id is selected, for the same
                // reason as the ship templates.
                GetAfterSaleTemplateAndBind(shopId);
                if (!String.IsNullOrEmpty(entity.GetString("afterSaleId")))
                {
                    this.cmbAfterSaleShip.SelectedValue = entity.GetString("afterSaleId");
                }
                else
                {
                    this.cmbAfterSaleShip.SelectedIndex = -1;
                }


                txtPrice.Text = entity.GetString("price");
                // Keeps the loaded price text so Update can tell whether the price changed since
                // loading.
                oldPrice = txtPrice.Text;
                txtPriceRise.Text = entity.GetString("priceRise");
                AppUtil.SelectCobItem(cmbProvince, entity.GetString("province").Trim());
                AppUtil.SelectCobItem(cmbCity, entity.GetString("city").Trim());

                // When the stored "useShipTpl" value names the template mode, the third ship way
                // entry is selected directly. Otherwise the stored ship way is selected by value.
                key = GetSysEnumItemName(dt, "syyfmb", entity.GetString("useShipTpl"));
                if (key.IndexOf("运费模板") >= 0)
                {
                    cmbShipWay.SelectedIndex = 2; //"运费模板"
                }
                else
                {
                    AppUtil.SelectCobItem(cmbShipWay, entity.GetString("shipWay").Trim());
                }

                txtWeight.Text = entity.GetString("weight");
                // Reverses the scaling in FillEntity, for example 25 is shown as 2.5.
                this.txtAuctionPoint.Text = (DataConvert.ToDecimal(entity.GetString("auctionPoint")) / 10).ToString();
               
                txtShipSlow.Text = entity.GetString("shipSlow");
                txtShipFast.Text = entity.GetString("shipFast");
                txtShipEMS.Text = entity.GetString("shipEMS");
                entity.GetString("shipTplId").Trim();
                AppUtil.SelectCobItem(cmbShipTpl, entity.GetString("shipTplId").Trim());

                AppUtil.SelectCobItem(cmbOnSellDay, entity.GetString("onSell").Trim());
                if (!String.IsNullOrEmpty(entity.GetString("onSellDate").Trim()))
                {
                    dtOnSellDate.Text = entity.GetDate("onSellDate", "yyyy-MM-dd");
                }
                else
                {
                    dtOnSellDate.Value = DateTime.Now;
                }
                AppUtil.SelectCobItem(cmbHour, entity.GetString("onSellHour").Trim());
                AppUtil.SelectCobItem(cmbMin, entity.GetString("onSellMin").Trim());
                AppUtil.SelectCobItem(cmbValidDate, entity.GetString("validDate").Trim());

                FillPhotos(lstPictureInfo);

                // Compares case-insensitively with the "true"/"false" strings that FillEntity
                // writes.
                if (entity.GetString("discount").Trim().ToLower() == "true")
                {
                    chkDiscount.Checked = true;
                }
                else
                {
                    chkDiscount.Checked = false;
                }
            }
        }

        /// <summary>
        /// Returns the enum item name for a type code and value, or an empty string when the table
        /// is null or empty or no row matches. Callers test the result with IndexOf, so an empty
        /// string never counts as a match.
        /// </summary>
        private string GetSysEnumItemName(DataTable enmuDt, string code, string value)
        {
            string name = string.Empty;
            if (enmuDt == null || enmuDt.Rows.Count <= 0)
            {
                return name;
            }
            DataRow[] enumRows = enmuDt.Select(string.Format("enumTypeCode='{0}' and value='{1}'", EscapeFilterValue(code), EscapeFilterValue(value)));
            if (enumRows.Length > 0)
            {
                name = enumRows[0]["enumItemName"].ToString();
            }
            return name;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted DataTable.Select filter, for
        /// example a'b becomes a''b.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills only fields the user has not set yet: combos with no selection and rate boxes
        /// whose integer value is zero or less. Existing input is kept. Nothing is filled when the
        /// controller returns no defaults.
        /// </summary>
        public void FillControlsByDefaultValue()
        {
            Entity entity = productDetailController.GetDefaultValue(ShopId);
            if (entity == null)
            {
                return;
            }

            if (cmbProvince.SelectedIndex < 0)
            {
                AppUtil.SelectCobItem(cmbProvince, entity.GetString("province").Trim());
            }
            if (cmbCity.SelectedIndex < 0)
            {
                AppUtil.SelectCobItem(cmbCity, entity.GetString("city").Trim());
            }
            if (DataConvert.ToInt(txtShipSlow.Text) <= 0)
            {
                txtShipSlow.Text = entity.GetString("shipSlow");
            }
            if (DataConvert.ToInt(txtShipFast.Text) <= 0)
            {
                txtShipFast.Text = entity.GetString("shipFast");
            }
            if (DataConvert.ToInt(txtShipEMS.Text) <= 0)
            {
                txtShipEMS.Text = entity.GetString("shipEMS");
            }

            if (cmbShipTpl.SelectedIndex < 0)
            {
                AppUtil.SelectCobItem(cmbShipTpl, entity.GetString("shipTplId").Trim());
            }
            // When the default "useShipTpl" value maps to a template item, the third ship way
            // entry is chosen and the method returns. Otherwise, or when no row matches, the
            // stored ship way is selected by value.
            if (cmbShipWay.SelectedIndex < 0)
            {
                DataTable dtUseShipTpl = productDetailController.GetEnumDt("syyfmb", 1);
                DataRow[] useShipTplRows = null;
                string useShipTplKey = entity.GetString("useShipTpl").Trim();
                if (!string.IsNullOrEmpty(useShipTplKey))
                {
                    useShipTplRows = dtUseShipTpl.Select("value='" + EscapeFilterValue(useShipTplKey) + "'");
                    if (useShipTplRows.Length > 0)
                    {
                        string key = useShipTplRows[0]["enumItemName"].ToString();
                        if (key.IndexOf("运费模板") >= 0)
                        {
                            cmbShipWay.SelectedIndex = 2; //"运费模板"
                            return;
                        }
                    }
                }

                AppUtil.SelectCobItem(cmbShipWay, entity.GetString("shipWay").Trim());
            }
        }

        /// <summary>
        /// Sets the quantity and locks the box; ChangeNumEnable can unlock it again.
        /// </summary>
        public void FillNums(string nums)
        {
            txtNums.Text = nums;
            txtNums.Enabled = false;
        }

        public void ChangeNumEnable(bool enable)
        {
            txtNums.Enabled = enable;
        }

        /// <summary>
        /// Expects "min|max". The current price is replaced by the minimum only when it falls
        /// outside that range. For example, with "10|20" a price of 25 becomes 10 and a price of 15
        /// is kept.
        /// </summary>
        public void FillPrice(string price)
        {
            decimal minPrice = DataConvert.ToDecimal(price.Split('|')[0]);
            decimal maxPrice = DataConvert.ToDecimal(price.Split('|')[1]);
            decimal currentPrice = DataConvert.ToDecimal(txtPrice.Text);
            if (currentPrice > maxPrice || currentPrice < minPrice)
            {
                txtPrice.Text = minPrice.ToString();
            }
        }

        public void ChangePriceEnable(bool enable)
        {
            txtPrice.Enabled = enable;
        }

        public event PriceChangedEventHandler PriceChanged;

        /// <summary>
        /// The shop sort dictionary is null unless the picker has returned OK since the last fill
        /// or RemoveShopSort; it is passed to the controller together with the current pictures.
        /// </summary>
        public int Insert(IDbHelper dbHelper, Entity entity)
        {
            Dictionary<int, string> shopSortInfo = btnSelectShopSort.Tag as Dictionary<int, string>;
            List<PictureInfo> lstPictureInfo = photoManager.GetPictureInfo();
            return productDetailController.Insert(dbHelper, IsTmp, entity, shopSortInfo, lstPictureInfo);
        }

        public int InsertAndCreateKcItem(IDbHelper dbHelper, string itemIdForKc, Entity entity)
        {
            Dictionary<int, string> shopSortInfo = btnSelectShopSort.Tag as Dictionary<int, string>;
            List<PictureInfo> lstPictureInfo = photoManager.GetPictureInfo();
            return productDetailController.InsertAndCreateKcItem(dbHelper, IsTmp, itemIdForKc, entity, shopSortInfo, lstPictureInfo);
        }

        /// <summary>
        /// Before the controller update, an "sp_item" row whose state is not 2 gets "integrity" set
        /// to 1 if the price changed since loading and 0 if not. That value is written at once
        /// through entity.UpdateByKey.
        /// </summary>
        public void Update(IDbHelper dbHelper, Entity entity)
        {
            Entity spItem = new Entity("sp_item");
            spItem = spItem.FindByKey(entity.GetInt("id"));

            if (spItem != null)
            {
                int state = spItem.GetInt("state");

                if (state != 2)
                {
                    int x = 0;
                    //商品价格是否已发生−变化
                    if (DataConvert.ToDecimal(txtPrice.Text) != DataConvert.ToDecimal(oldPrice))
                    {
                        x = 1;
                    }

                    if (entity != null)
                    {
                        entity["integrity"] = x;
                        entity.UpdateByKey();
                    }
                }
            }

            var shopSortInfo = btnSelectShopSort.Tag as Dictionary<int, string>;
            List<PictureInfo> lstPictureInfo = photoManager.GetPictureInfo();

            productDetailController.Update(dbHelper, IsTmp, entity, shopSortInfo, lstPictureInfo);
        }

        /// <summary>
        /// Replaces the template list with the shop's templates; the "id" column becomes
        /// SelectedValue and is saved as "shipTplId".
        /// </summary>
        public void BindCmbShipTpl(int shopId)
        {
            cmbShipTpl.DataSource = productDetailController.GetShipTpl(shopId);
            cmbShipTpl.DisplayMember = "name";
            cmbShipTpl.ValueMember = "id";
        }

        /// <summary>
        /// 获取用户选择的值，用来更新其他系统
        /// </summary>
        public void GetPrdInfoForUpdateOthers(out string isRmd, out string isTicket, out string isRepair, out string newOrOld, out string sellType, out string shipWay)
        {
            isRmd = chkIsRmd.Checked ? "推荐" : "不推荐";
            isTicket = chkIsTicket.Checked ? "有发票" : "无发票";
            isRepair = chkIsRepair.Checked ? "有保修" : "无保修";
            newOrOld = cmbNewOrOld.Text;
            sellType = cmbSellType.Text;
            if (cmbSellType.Text.IndexOf("拍卖") >= 0)
            {
                sellType += ",加价幅度" + txtPriceRise.Text + "元";
            }

            shipWay = cmbShipWay.Text;
            if (cmbShipWay.SelectedIndex == 1)
            {
                shipWay += ",平邮" + txtShipSlow.Text + "元"
                    + ",快递" + txtShipFast.Text + "元"
                    + ",EMS" + txtShipEMS.Text + "元";
            }
        }

        #endregion IProductDetail

        #region "设置必填项是否填写的星号"
        /// <summary>
        /// 给提交前漏掉的必填项添加星号,如果由后台校验某项为空,那么由此方法定位到具体哪项
        /// </summary>
        /// <param name="arr"></param>
        public void SetControlTip(string[] arr)
        {
            bool focusSet = false;

            lblPrdName.ForeColor = SystemColors.ControlText;
            lblNewOrOld.ForeColor = SystemColors.ControlText;
            lblPrice.ForeColor = SystemColors.ControlText;
            lblProvinceAndCity.ForeColor = SystemColors.ControlText;
            lblSellType.ForeColor = SystemColors.ControlText;
            lblPrdNums.ForeColor = SystemColors.ControlText;
            lblValidDate.ForeColor = SystemColors.ControlText;
            lblOnSellDay.ForeColor = SystemColors.ControlText;
            lblShipTpl.ForeColor = SystemColors.ControlText;
            lblShipSlow.ForeColor = SystemColors.ControlText;
            lblShipFast.ForeColor = SystemColors.ControlText;
            lblShipEMS.ForeColor = SystemColors.ControlText;
            lblShipWay.ForeColor = SystemColors.ControlText;
            lblPrdSize.ForeColor = SystemColors.ControlText;
            lblSubStockType.ForeColor = SystemColors.ControlText;
            for (int i = 0; i < arr.Length; i++)
            {
                if (!string.IsNullOrEmpty(arr[i]))
                {
                  
                        // The product name branch takes focus without checking focusSet. For
                        // {"价格…","商品名称…"} focus first goes to txtPrice and then moves to
                        // cmbPrdName; every other branch only takes focus if none is set yet.
                        if (arr[i].ToString().Contains("商品名称"))
                        {
                            lblPrdName.ForeColor = Color.Red;
                            cmbPrdName.Focus();
                            focusSet = true;
                        }
                        else if (arr[i].ToString().Contains("新旧程度"))
                        {
                            lblNewOrOld.ForeColor = Color.Red;
                            if (!focusSet)
                            {
                                cmbNewOrOld.Focus();
                                focusSet = true;
                            }
                        }
                        else if (arr[i].ToString().Contains("商品数量"))
                        {
                            lblPrdNums.ForeColor = Color.Red;
                            if (!focusSet)
                            {
                                txtNums.Focus();
                                focusSet = true;
                            }
                        }
                        else if (arr[i].ToString().Contains("出售方式"))
                        {
                            lblSellType.ForeColor = Color.Red;
                            if (!focusSet)
                            {
                                cmbSellType.Focus();
                                focusSet = true;
                            }
                        }
                        else if (arr[i].ToString().Contains("价格"))
                        {
                            lblPrice.ForeColor = Color.Red;
                            if (!focusSet)
                            {
                                txtPrice.Focus();
                                focusSet = true;
                            }
                        }
                        else if (arr[i].ToString().Contains("城市") || arr[i].ToString().Contains("省份"))
                        {
                            lblProvinceAndCity.ForeColor = Color.Red;
                            if (!focusSet)
                            {
                                cmbCity.Focus();
                                focusSet = true;
                            }
                        }
                        else if (arr[i].ToString().Contains("运费类型"))
                        {
                            lblShipWay.ForeColor = Color.Red;
                            if (!focusSet)
                            {
                                cmbShipWay.Focus();
                                focusSet = true;
                            }
                        }
                        else if (arr[i].ToString().Contains("运费模板"))
                        {
                            lblShipTpl.ForeColor = Color.Red;
                            if (!focusSet)
                            {
                                cmbShipTpl.Focus();
                                focusSet = true;
                            }
                        }
                        else if (arr[i].ToString().Contains("平邮"))
                        {
                            lblShipSlow.ForeColor = Color.Red;
                            if (!focusSet)
                            {
                                txtShipSlow.Focus();
                                focusSet = true;
                            }
                        }
                        else if (arr[i].ToString().Contains("快递"))
                        {
                            lblShipFast.ForeColor = Color.Red;
                            if (!focusSet)
                            {
                                txtShipFast.Focus();
                                focusSet = true;
                            }
                        }
                        else if (arr[i].ToString().Contains("EMS"))
                        {
                            lblShipEMS.ForeColor = Color.Red;
                            if (!focusSet)
                            {
                                txtShipEMS.Focus();
                                focusSet = true;
                            }
                        }
                        else if (arr[i].ToString().Contains("上架时间"))
                        {
                            lblOnSellDay.ForeColor = Color.Red;
                            if (!focusSet)
                            {
                                cmbOnSellDay.Focus();
                                focusSet = true;
                            }
                        }

                        else if (arr[i].ToString().Contains("有效期"))
                        {
                            lblValidDate.ForeColor = Color.Red;
                            if (!focusSet)
                            {
                                cmbValidDate.Focus();
                                focusSet = true;
                            }
                        }
                    }
                }
                
            }
        /// <summary>
        /// 让所有的label控件字体恢复默认的黑色
        /// </summary>
        public void SetControlTipClear()
        {
            lblPrdName.ForeColor = SystemColors.ControlText;
            lblNewOrOld.ForeColor = SystemColors.ControlText;
            lblPrice.ForeColor = SystemColors.ControlText;
            lblProvinceAndCity.ForeColor = SystemColors.ControlText;
            lblSellType.ForeColor = SystemColors.ControlText;
            lblPrdNums.ForeColor = SystemColors.ControlText;
            lblValidDate.ForeColor = SystemColors.ControlText;
            lblOnSellDay.ForeColor = SystemColors.ControlText;
            lblShipTpl.ForeColor = SystemColors.ControlText;
            lblShipSlow.ForeColor = SystemColors.ControlText;
            lblShipFast.ForeColor = SystemColors.ControlText;
            lblShipEMS.ForeColor = SystemColors.ControlText;
            lblShipWay.ForeColor = SystemColors.ControlText;
            lblPrdSize.ForeColor = SystemColors.ControlText;
            lblSubStockType.ForeColor = SystemColors.ControlText;
        }

        #endregion

        #region 文本框输入控制
        /// <summary>
        /// 禁止非法字符输入～数字文本框
        /// </summary>
        /// <param name="e"></param>
        private void CheckNumTextBox(KeyPressEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '\r')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 禁止非法字符输入～价格文本框
        /// </summary>
        private void CheckPriceTextBox(TextBox control, KeyPressEventArgs e)
        {
            if (control == null || e == null)
            {
                return;
            }
            if (!char.IsNumber(e.KeyChar))
            {
                if (e.KeyChar != '\b' && e.KeyChar != '\r' && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
                else if (e.KeyChar == '.')
                {
                    if (control.Text.IndexOf(".") != -1)
                    {
                        e.Handled = true;
                        return;
                    }
                    else if (control.Text.Trim() == String.Empty)
                    {
                        e.Handled = true;
                        control.Text = "0.";
                        control.SelectionStart = control.Text.Length;
                    }
                }
            }
        }
        #endregion

        #region 输入控制事件
        /// <summary>
        /// Quantity accepts whole numbers only; every other numeric box below uses the decimal
        /// rules.
        /// </summary>
        private void txtNums_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckNumTextBox(e);
        }

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckPriceTextBox(txtPrice, e);
        }

        private void txtShipEMS_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckPriceTextBox(txtShipEMS, e);
        }

        private void txtShipFast_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckPriceTextBox(txtShipFast, e);
        }

        private void txtShipSlow_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckPriceTextBox(txtShipSlow, e);
        }


        private void txtSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckPriceTextBox(txtSize, e);
        }

        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckPriceTextBox(txtWeight, e);
        }

        private void txtAuctionPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckPriceTextBox(txtAuctionPoint, e);
        }

        private void txtPriceRise_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckPriceTextBox(txtPriceRise, e);
        }
        #endregion

        /// <summary>
        /// Holds the price text captured by FillControlsByEntity; it starts empty until an entity
        /// is loaded.
        /// </summary>
        private string oldPrice = string.Empty;
    }
}
