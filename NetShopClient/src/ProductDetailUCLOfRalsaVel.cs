/*
 * Backs a product-editing panel. The constructor fills the drop-down lists from one enumeration
 * table and the address data, wires selection handlers that show, hide or enable dependent fields,
 * and then clears every input. Callers load a record with FillControls or FillControlsByEntity,
 * may top up blank fields with FillControlsByDefaultValue, and read the edits back through the
 * Entity property, which copies each control into a new Entity via FillEntity. Insert,
 * InsertAndCreateKcItem and Update pass that entity to ProductDetailController, together with the
 * shop categories kept in btnSelectShopSort.Tag and the picture list held by photoManager.
 * SetControlTip maps validation messages back onto red labels and focus, and key filters keep the
 * count, price and fee boxes numeric.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DataUtil;

using Renrafen.CommonUtil;

using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.Common;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    public partial class ProductDetailUCLOfRalsaVel : BaseUC ,IPhotoView, IProductDetail
    {
        /// <summary>
        /// Supplies the enumeration tables, default values, shipping templates and the record load
        /// and save calls used throughout the class.
        /// </summary>
        private ProductDetailController productDetailController;
        private ProductListController productListController;

        /// <summary>
        /// Owns the picture list for the current product. It is built with this control as its
        /// view, so the photo buttons delegate to it, and LstPictureInfo and the save methods read
        /// from it.
        /// </summary>
        private PhotoManager photoManager;

        /// <summary>
        /// Storage for CurrentLinkLabel. Nothing in this class reads it except that property, so
        /// its meaning comes from whoever assigns it.
        /// </summary>
        private Control currentPhotoLabel = null;
        /// <summary>
        /// Part of IPhotoView. It hands out the image link panel flpImg, which ClearData empties
        /// along with the rest of the form.
        /// </summary>
        public Control ImgLinkContainer
        {
            get { return flpImg; }
        }

        /// <summary>
        /// Returns the preview box picImg. Its Zoom size mode fits any picture into the square.
        /// </summary>
        public PictureBox GetPictureBox()
        {
            return picImg;
        }

        public Control CurrentLinkLabel
        {
            get { return currentPhotoLabel; }
            set { currentPhotoLabel = value; }
        }

        /// <summary>
        /// Chooses which store a record belongs to. True means mb_item and false means sp_item,
        /// both for the Entity table name and for every controller load and save call.
        /// </summary>
        public bool IsTmp
        {
            get;
            set;
        }

        /// <summary>
        /// Only read when showing a large photo, where it is handed to PhotoManager.LargePhoto.
        /// FillControls takes its id as a parameter instead.
        /// </summary>
        public int ItemId
        {
            get;
            set;
        }

        /// <summary>
        /// Set true after any add, delete, replace or large-photo action that reports success, and
        /// copied into the entity as photoModified. No shown code sets it back to false.
        /// </summary>
        private bool photoModified = false;
        
        public Entity Entity
        {
            get
            {
                // Designer hosts read properties while the form is being edited. Returning null
                // there avoids running FillEntity, which calls the controller.
                if (this.DesignMode)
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
                // A fresh Entity is built on each read, so two reads give two independent
                // snapshots of the controls.
                Entity entity = new Entity(tableName);
                FillEntity(entity);
                return entity;
            }
        }

        public List<PictureInfo> LstPictureInfo
        {
            get
            {
                // Asks photoManager for its current list on every read rather than caching it.
                return photoManager.GetPictureInfo();
            }
        }

        private int shopId;

        public int ShopId
        {
            get
            {
                return shopId;
            }
            set
            {
                // Rebinds the templates when the shop changes, or when the list is still empty, so
                // a first assignment equal to the default 0 still loads. The bind runs with the
                // incoming value before shopId is updated.
                if (shopId != value || cmbShipTpl.Items.Count <= 0)
                {
                    BindCmbShipTpl(value);
                }
                shopId = value;
            }
        }

        public ProductDetailUCLOfRalsaVel()
        {
            InitializeComponent();

            photoManager = new PhotoManager(this, 2);
            //传入2是为了读取指定平台的分类信息
            int param_order = 2;

            photoManager.PhotoCountChanged += new PhotoCountChangedEventHandle(photoManager_PhotoCountChanged);
            // Called once by hand so that delete, replace and view start disabled before any
            // picture exists.
            photoManager_PhotoCountChanged(0);
            productDetailController = new ProductDetailController();

            productListController = new ProductListController();

            // One enumeration table serves every drop-down. Each BindEnumItem call below is given
            // the type code for its own list, such as "xjcd" or "yflx".
            DataTable dt = productDetailController.GetEnumDt(param_order);
            BindEnumItem(cmbNewOrOld, dt, "xjcd");
            BindEnumItem(cmbSellType, dt, "cslx");
            BindEnumItem(cmbHour, dt, "xs");
            BindEnumItem(cmbMin, dt, "fz");
            BindEnumItem(cmbValidDate, dt, "yxq");
            // Subscribed only after cmbSellType is filled, so binding the list does not run it.
            // The price-rise fields keep their disabled designer state until the selection
            // changes.
            cmbSellType.SelectedIndexChanged += new EventHandler(cmbSellType_SelectedIndexChanged);
            BindEnumItem(cmbOnSellDay, dt, "sjsj");
            // The index is reset to -1 before subscribing and then set to 0. That change fires the
            // handler once, so the date and time pickers match the first listing-time item.
            cmbOnSellDay.SelectedIndex = -1;
            cmbOnSellDay.SelectedIndexChanged += new EventHandler(cmbOnSellDay_SelectedIndexChanged);
            if (cmbOnSellDay.Items.Count > 0)
            {
                cmbOnSellDay.SelectedIndex = 0;
            }
            BindEnumItem(cmbShipWay, dt, "yflx");
            // Uses the same -1, subscribe, 0 order. Selecting the first shipping type runs
            // cmbShipWay_SelectedIndexChanged, which decides whether the fee boxes or the template
            // picker are shown.
            cmbShipWay.SelectedIndex = -1;
            cmbShipWay.SelectedIndexChanged += new System.EventHandler(cmbShipWay_SelectedIndexChanged);
            if (cmbShipWay.Items.Count > 0)
            {
                cmbShipWay.SelectedIndex = 0;
            }

            // Provinces are bound under parent code "0". Selecting the first one then runs the
            // province handler, which fills cmbCity.
            BindAddress(cmbProvince, "0", param_order);
            cmbProvince.SelectedIndex = -1;
            cmbProvince.SelectedIndexChanged += new System.EventHandler(cmbProvince_SelectedIndexChanged);
            if (cmbProvince.Items.Count > 0)
            {
                cmbProvince.SelectedIndex = 0;
            }
            // Gives the disabled date picker the current date in place of its fixed designer
            // value.
            dtOnSellDate.Value = System.DateTime.Now;

            // Runs last, so every combo box ends unselected with empty text and every text box and
            // check box is cleared. Any selection handler whose index changes runs again with
            // empty text, which disables the scheduled-time pickers and shows the editable fee
            // boxes.
            ClearData();
        }

        private void FillPhotos(List<PictureInfo> lstPictureInfo)
        {
            photoManager.FillPhotos(lstPictureInfo);
        }

        private void photoManager_PhotoCountChanged(int count)
        {
            // All three buttons act on the current picture, so they are enabled only when the
            // count is not zero.
            btnDelete.Enabled = count == 0 ? false : true;
            btnEdit.Enabled = count == 0 ? false : true;
            btnLargePhoto.Enabled = count == 0 ? false : true;
        }

        /// <summary>
        /// Walks the control tree depth-first. Recognised input types are reset in place: a
        /// FlowLayoutPanel loses its child links outright, and the picture box drops its image
        /// location.
        /// </summary>
        private void ClearData(Control.ControlCollection cols)
        {
            foreach (Control control in cols)
            {
                if (control is MyComboBox)
                {
                    (control as ComboBox).SelectedIndex = -1;
                    (control as ComboBox).Text = string.Empty;
                }
                else if (control is MyTextBox)
                {
                    (control as TextBox).Clear();
                }
                else if (control is MyCheckBox)
                {
                    (control as CheckBox).Checked = false;
                }
                else if (control is FlowLayoutPanel)
                {
                    (control as FlowLayoutPanel).Controls.Clear();
                }
                else if (control is MyPictureBox)
                {
                    (control as PictureBox).ImageLocation = null;
                }
                else
                {
                    // Group boxes reach this branch, which is how the fields nested inside them
                    // get cleared.
                    ClearData(control.Controls);
                }
            }
        }

        private void FillEntity(Entity entPrd)
        {
            // Must equal the platform number the enumeration data was loaded for, because it forms
            // part of the lookup keys below.
            int param_order = 2;
            // Maps keys of the form type-platform-flag to the stored codes for the invoice and
            // warranty options.
            Dictionary<string, string> dicEnum = productDetailController.GetDicFPAndBX();
            string dicKey = string.Empty;
            entPrd["name"] = cmbPrdName.Text;
            entPrd["shopSortNames"] = txtShopSort.Text;
            entPrd["shopSortIds"] = DataConvert.ToString(txtShopSort.Tag);
            entPrd["isRmd"] = chkIsRmd.Checked;
            // The key is "ywfp-2-" followed by DataConvert.ToInt of the check state. If the
            // dictionary lacks that key, isTicket is left unset in the entity rather than cleared;
            // the repair key below works the same way.
            dicKey = "ywfp-" + param_order + "-" + DataConvert.ToInt(chkIsTicket.Checked);
            if (dicEnum.ContainsKey(dicKey))
            {
                entPrd["isTicket"] = dicEnum[dicKey];
            }
            // The readable name is written whether or not the lookup found a code.
            entPrd["ticketName"] = chkIsTicket.Checked ? "有" : "无";
            dicKey = "ywbx-" + param_order + "-" + DataConvert.ToInt(chkIsRepair.Checked);
            if (dicEnum.ContainsKey(dicKey))
            {
                entPrd["isRepair"] = dicEnum[dicKey];
            }
            entPrd["repairName"] = chkIsRepair.Checked ? "有" : "无";

            entPrd["newOrOld"] = cmbNewOrOld.SelectedValue;
            entPrd["nums"] = txtNums.Text;
            entPrd["payType"] = chkPayType.Checked;
            entPrd["isReturn"] = chkIsReturn.Checked;
            entPrd["isVirtual"] = chkIsVirtual.Checked;
            entPrd["code"] = txtStockCode.Text;
            entPrd["sellType"] = cmbSellType.SelectedValue;
            entPrd["sellTypeName"] = cmbSellType.Text;

            // Price and price rise are converted with DataConvert.ToDecimal, while nums above
            // stays as the raw text.
            entPrd["price"] = DataConvert.ToDecimal(txtPrice.Text);
            entPrd["priceRise"] = DataConvert.ToDecimal(txtPriceRise.Text); ;// 加价幅度

            entPrd["province"] = cmbProvince.SelectedValue;
            entPrd["provinceName"] = cmbProvince.Text;
            entPrd["city"] = cmbCity.SelectedValue;
            entPrd["cityName"] = cmbCity.Text;

            entPrd["shipWay"] = cmbShipWay.SelectedValue;
            entPrd["shipWayName"] = cmbShipWay.Text;

            //使用运费模板
            DataTable dtEnum = productDetailController.GetEnumDt("syyfmb", param_order);
            DataRow[] arrEnumRow = null;
            // The shipping choice is recognised by its displayed text. The code saved is the first
            // "syyfmb" row whose name does, or does not, contain 运费模板, and useShipTpl stays unset
            // when no row matches.
            if (cmbShipWay.Text == "运费模板")
            {
                arrEnumRow = dtEnum.Select("enumItemName like '%运费模板%'");
                if (arrEnumRow.Length > 0)
                {
                    entPrd["useShipTpl"] = arrEnumRow[0]["value"];
                }
            }
            else
            {
                arrEnumRow = dtEnum.Select("enumItemName not like '%运费模板%'");
                if (arrEnumRow.Length > 0)
                {
                    entPrd["useShipTpl"] = arrEnumRow[0]["value"];
                }
            }
            // The template id and all three fees are written no matter which mode is showing, so
            // both sets of values go out with the entity.
            entPrd["shipTplId"] = cmbShipTpl.SelectedValue;
            entPrd["shipSlow"] = DataConvert.ToDecimal(txtShipSlow.Text);
            entPrd["shipFast"] = DataConvert.ToDecimal(txtShipFast.Text);
            entPrd["shipEMS"] = DataConvert.ToDecimal(txtShipEMS.Text);

            // Date, hour and minute are written even while their pickers are disabled by a
            // non-scheduled choice.
            entPrd["onSell"] = cmbOnSellDay.SelectedValue;
            entPrd["onSellDate"] = dtOnSellDate.Value;

            entPrd["onSellHour"] = cmbHour.SelectedValue;
            entPrd["onSellMin"] = cmbMin.SelectedValue;

            entPrd["validDate"] = cmbValidDate.SelectedValue;
            entPrd["isAutoPub"] = chkAutoPub.Checked;

            // Tells the save path whether the pictures were changed since this control was
            // created.
            entPrd["photoModified"] = photoModified;
        }

        /// <summary>
        /// 出售方式下拉列表改变时
        /// </summary>
        void cmbSellType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //拍卖
            if (cmbSellType.Text == "拍卖")
            {
                // Only the 拍卖 (auction) item enables the rise fields. The match is on the
                // displayed text, so any other wording leaves them disabled.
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
        /// 运费类型下拉列表改变时
        /// </summary>
        private void cmbShipWay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Three layouts follow from the displayed text. The template choice hides the fee
            // boxes and shows the template picker and help link. Any other choice shows the fee
            // boxes, disabled when the text contains 卖家承担 (seller pays) and editable otherwise.
            string strShipWay = cmbShipWay.Text;
            if (strShipWay == "运费模板")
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
                lblHelp.Visible = true;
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
                lblHelp.Visible = false;

                if (strShipWay.IndexOf("卖家承担") >= 0)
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
        /// 选择所在省份时，刷新市/区
        /// </summary>
        private void cmbProvince_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // cmbCity is rebuilt for the newly chosen province on every change, always with
            // platform 2.
            string strParentCode = DataConvert.ToString(cmbProvince.Text);
            BindAddress(cmbCity, strParentCode, 2);
        }

        /// <summary>
        /// 选择上架时间时，若选择定时，则开放时间选择
        /// </summary>
        private void cmbOnSellDay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbOnSellDay.Text == "定时")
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
        /// 打开浏览器，连接到拍拍的运费模板
        /// </summary>
        private void lblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The base URL comes from configuration, and the logged-in user's Sequence is added to
            // it as the secId parameter.
            string url = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "FormBrowser", "CannotFindTpl");
            url = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);

            // Inside the main window the page opens as a tab through MainUCL. When the panel is
            // hosted anywhere else, the system's default browser is used.
            Control topParent = GetTopParentControl(lblHelp);
            if (topParent is MainForm)
            {
                MainUCL.GetMainUCL().CreateNewTabOfWebBrowser(url, false);
            }
            else
            {
                CommonMethod.OpenUrlUseDefaultBrowser(url);
            }

        }
        /// <summary>
        /// 获取一个控件树 的最顶层父控件
        /// </summary>
        /// <param name="col">要查找的控件</param>
        private Control GetTopParentControl(Control col)
        {
            // Climbs Parent links until one is null. For a control not yet placed on a form this
            // returns the control itself, which then fails the MainForm test.
            if (col.Parent == null)
            {
                return col;
            }
            return GetTopParentControl(col.Parent);
        }
        private void btnSelectShopSort_Click(object sender, EventArgs e)
        {
            // The dialog gets the shop and the current id string so it can preselect entries. On
            // OK it hands back its choice in its Tag, as a Dictionary from id to name.
            ChooseShopSortForm frmChoose = new ChooseShopSortForm(ShopId, DataConvert.ToString(txtShopSort.Tag));
            if (frmChoose.ShowDialog() == DialogResult.OK)
            {
                Dictionary<int, string> dicChoose = frmChoose.Tag as Dictionary<int, string>;
                string ids = string.Empty;
                string names = string.Empty;
                // Builds comma-led strings: {3:"A", 5:"B"} gives names ",A,B" and ids ",3,5". Any
                // key of zero or less empties both strings and stops the loop, so that choice
                // clears the category.
                foreach (var kvp in dicChoose)
                {
                    if (kvp.Key <= 0)
                    {
                        ids = string.Empty;
                        names = string.Empty;
                        break;
                    }
                    ids = ids + "," + kvp.Key;
                    names = names + "," + kvp.Value;
                }
                // The names lose their edge commas for display. A non-empty id list gains a
                // trailing comma, giving ",3,5,", and is stored in the Tag that FillEntity sends
                // as shopSortIds.
                txtShopSort.Text = names.Trim(',');
                if (!string.IsNullOrEmpty(ids))
                {
                    ids = ids + ",";
                }
                txtShopSort.Tag = ids;
                // The whole dictionary is kept here, even one holding a non-positive key, for
                // Insert and Update to pass on.
                btnSelectShopSort.Tag = dicChoose;
            }
        }

        /// <summary>
        /// Turns off the red star on every MyLabel in the tree, then turns the product name's star
        /// back on, leaving it as the only marked field.
        /// </summary>
        public void HideStars()
        {
            HideStars(this.Controls);
            lblPrdName.ShowSuffix = true;
        }

        private void HideStars(Control.ControlCollection cols)
        {
            foreach (Control control in cols)
            {
                if (control is MyLabel)
                {
                    (control as MyLabel).ShowSuffix = false;
                }
                else
                {
                    // Non-label controls are searched for children. A MyLabel's own children are
                    // not visited.
                    HideStars(control.Controls);
                }
            }

        }

        public void ClearData()
        {
            ClearData(this.Controls);
        }

        /// <summary>
        /// Clears all three places the category choice lives: the shown names, the id string in the
        /// Tag and the dictionary on the button.
        /// </summary>
        public void RemoveShopSort()
        {
            txtShopSort.Clear();
            txtShopSort.Tag = null;
            btnSelectShopSort.Tag = null;
        }

        /// <summary>
        /// Loads the record from mb_item or sp_item according to IsTmp, with its pictures, and
        /// fills the controls. A record that is not found reaches the null branch of
        /// FillControlsByEntity.
        /// </summary>
        public void FillControls(int itemId)
        {
            Entity entity = productDetailController.GetPrdOrTmpInfo(IsTmp, itemId);
            List<PictureInfo> lstPictureInfo = productDetailController.GetPictureInfo(IsTmp, itemId);
            FillControlsByEntity(entity, lstPictureInfo);
        }

        public void FillControlsByEntity(Entity entity, List<PictureInfo> lstPictureInfo)
        {
            int param_order = 2;
            DataTable dt = productDetailController.GetEnumDt(param_order);
            // Forgets the previous category dictionary, so a later save does not reuse one chosen
            // for another record.
            btnSelectShopSort.Tag = null;
            if (entity != null)
            {
                // State 2 decides both which listing-time options are offered and whether the sell
                // type can be edited.
                int intState = entity.GetInt("state");

                if (intState == 2)
                {
                    // State 2 gets the full "sjsj" list, and other states get the list built by
                    // BindEnumItemOnSell. Both branches repeat the constructor's -1, subscribe, 0
                    // order.
                    BindEnumItem(cmbOnSellDay, dt, "sjsj");
                    cmbOnSellDay.SelectedIndex = -1;
                    cmbOnSellDay.SelectedIndexChanged += new System.EventHandler(this.cmbOnSellDay_SelectedIndexChanged);
                    if (cmbOnSellDay.Items.Count > 0)
                    {
                        cmbOnSellDay.SelectedIndex = 0;
                    }
                }
                else
                {
                    BindEnumItemOnSell(cmbOnSellDay, dt, "sjsj");
                    cmbOnSellDay.SelectedIndex = -1;
                    cmbOnSellDay.SelectedIndexChanged += new System.EventHandler(this.cmbOnSellDay_SelectedIndexChanged);
                    if (cmbOnSellDay.Items.Count > 0)
                    {
                        cmbOnSellDay.SelectedIndex = 0;
                    }
                }
                // The sell type is selected before the other fields, so that a selection change
                // lets its handler set the price-rise fields for this record.
                AppUtil.SelectCobItem(cmbSellType, entity.GetString("sellType").Trim());

                // For sp_item records the sell type is editable only in state 2. For mb_item
                // records its enabled state is left as it was.
                if (entity.TableName != "mb_item")
                {
                    if (entity.GetInt("state") == 2)//仓库商品
                    {
                        cmbSellType.Enabled = true;
                    }
                    else
                    {
                        cmbSellType.Enabled = false;//出售方式编辑锁定
                    }
                }

                // Re-enabled on every load, which undoes any ChangeNumEnable or ChangePriceEnable
                // call made for a previous record.
                txtNums.Enabled = true;
                txtPrice.Enabled = true;

                cmbPrdName.Text = entity.GetString("name");
                txtShopSort.Text = entity.GetString("shopSortNames");
                txtShopSort.Tag = entity.GetString("shopSortIds");
                chkIsRmd.Checked = entity.GetBoolean("isRmd");
                // The stored codes are turned back into names through the enumeration table. A box
                // is ticked when the name contains 有 (has), and a code with no matching row gives
                // no name and so an unticked box.
                string ywfpName = GetSysEnumItemName(dt, "ywfp", entity.GetString("isTicket"));
                chkIsTicket.Checked = ywfpName.IndexOf("有") >= 0;

                string ywbxName = GetSysEnumItemName(dt, "ywbx", entity.GetString("isRepair"));
                chkIsRepair.Checked = ywbxName.IndexOf("有") >= 0;

                AppUtil.SelectCobItem(cmbNewOrOld, entity.GetString("newOrOld").Trim());
                txtNums.Text = entity.GetString("nums");
                chkIsReturn.Checked = entity.GetBoolean("isReturn");
                chkPayType.Checked = entity.GetBoolean("payType");
                chkIsVirtual.Checked = entity.GetBoolean("isVirtual");
                txtStockCode.Text = entity.GetString("code");

                txtPrice.Text = entity.GetString("price");
                txtPriceRise.Text = entity.GetString("priceRise");

                // The province is selected before the city, so that if the change rebuilds cmbCity
                // the city value is looked up in the new list.
                AppUtil.SelectCobItem(cmbProvince, entity.GetString("province").Trim());
                AppUtil.SelectCobItem(cmbCity, entity.GetString("city").Trim());

                // When useShipTpl names the template option, the shipping combo is set by
                // position, so index 2 must be the template item in the "yflx" list. Otherwise the
                // stored shipWay value is selected.
                string syyfmbName = GetSysEnumItemName(dt, "syyfmb", entity.GetString("useShipTpl"));
                if (syyfmbName.IndexOf("运费模板") >= 0)
                {
                    cmbShipWay.SelectedIndex = 2;
                }
                else
                {
                    AppUtil.SelectCobItem(cmbShipWay, entity.GetString("shipWay").Trim());
                }
                txtShipSlow.Text = entity.GetString("shipSlow");
                txtShipFast.Text = entity.GetString("shipFast");
                txtShipEMS.Text = entity.GetString("shipEMS");
                AppUtil.SelectCobItem(cmbShipTpl, entity.GetString("shipTplId").Trim());

                AppUtil.SelectCobItem(cmbOnSellDay, entity.GetString("onSell").Trim());
                //从仓库商品中选择上架时间为定时，而表单状态不是2时应该选中马上
                if (entity.GetString("onSell").Trim() == "3" && intState != 2)
                {
                    cmbOnSellDay.SelectedValue = "1";
                }

                // An empty stored date falls back to now. Otherwise the picker's Text is set from
                // the date formatted as yyyy-MM-dd, which matches the picker's custom format.
                if (!string.IsNullOrEmpty(entity.GetString("onSellDate").Trim()))
                {
                    dtOnSellDate.Text = entity.GetDate("onSellDate", "yyyy-MM-dd");
                }
                else
                {
                    dtOnSellDate.Value = System.DateTime.Now;
                }

                AppUtil.SelectCobItem(cmbHour, entity.GetString("onSellHour").Trim());
                AppUtil.SelectCobItem(cmbMin, entity.GetString("onSellMin").Trim());

                AppUtil.SelectCobItem(cmbValidDate, entity.GetString("validDate").Trim());
                chkAutoPub.Checked = entity.GetBoolean("isAutoPub");

                // Pictures are filled only when a record was found. The null branch leaves the
                // photo panel as it is.
                FillPhotos(lstPictureInfo);
            }
            else
            {
                //没有找到相关数据

                BindEnumItem(cmbOnSellDay, dt, "sjsj");
                // With no record, only the listing-time list is rebuilt; every other control keeps
                // its current contents.
                cmbOnSellDay.SelectedIndex = -1;
                cmbOnSellDay.SelectedIndexChanged += new System.EventHandler(this.cmbOnSellDay_SelectedIndexChanged);
                if (cmbOnSellDay.Items.Count > 0)
                {
                    cmbOnSellDay.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Returns the display name of the row with the given type code and value. A null or empty
        /// table, or no matching row, yields an empty string, which fails every IndexOf test the
        /// callers make.
        /// </summary>
        private string GetSysEnumItemName(DataTable enmuDt, string code, string value)
        {
            string item = string.Empty;
            if (enmuDt == null || enmuDt.Rows.Count <= 0)
            {
                return item;
            }

            // The filter is built from the raw code and value inside single quotes, for example
            // enumTypeCode='ywfp' and value='X'.
            DataRow[] arrRow = enmuDt.Select(string.Format("enumTypeCode='{0}' and value='{1}'", code, value));
            if (arrRow.Length > 0)
            {
                item = arrRow[0]["enumItemName"].ToString();
            }
            return item;
        }

        /// <summary>
        /// Fills only the fields still blank after a load, using the shop's defaults, and returns
        /// at once when the shop has none.
        /// </summary>
        public void FillControlsByDefaultValue()
        {
            Entity ent = productDetailController.GetDefaultValue(ShopId);
            if (ent == null)
            {
                return;
            }

            if (cmbProvince.SelectedIndex < 0)
            {
                AppUtil.SelectCobItem(cmbProvince, ent.GetString("province").Trim());
            }
            if (cmbCity.SelectedIndex < 0)
            {
                AppUtil.SelectCobItem(cmbCity, ent.GetString("city").Trim());
            }
            // A fee box counts as blank when DataConvert.ToInt of its text is zero or less, so an
            // entered fee of 0 is also replaced by the default.
            if (DataConvert.ToInt(txtShipSlow.Text) <= 0)
            {
                txtShipSlow.Text = ent.GetString("shipSlow");
            }
            if (DataConvert.ToInt(txtShipFast.Text) <= 0)
            {
                txtShipFast.Text = ent.GetString("shipFast");
            }
            if (DataConvert.ToInt(txtShipEMS.Text) <= 0)
            {
                txtShipEMS.Text = ent.GetString("shipEMS");
            }
            if (cmbShipTpl.SelectedIndex < 0)
            {
                AppUtil.SelectCobItem(cmbShipTpl, ent.GetString("shipTplId").Trim());
            }
            // The shipping type is set only when none is chosen. A default whose useShipTpl names
            // the template option selects index 2 and returns; any other case selects the default
            // shipWay value.
            if (cmbShipWay.SelectedIndex < 0)
            {
                DataTable dt = productDetailController.GetEnumDt("syyfmb", 2);
                DataRow[] arrEnumRow = null;
                string useShipTpl = ent.GetString("useShipTpl").Trim();
                if (!string.IsNullOrEmpty(useShipTpl))
                {
                    arrEnumRow = dt.Select("value='" + useShipTpl + "'");
                    if (arrEnumRow.Length > 0)
                    {
                        string value = arrEnumRow[0]["enumItemName"].ToString();
                        if (value.IndexOf("运费模板") >= 0)
                        {
                            cmbShipWay.SelectedIndex = 2;
                            return;
                        }
                    }
                }

                AppUtil.SelectCobItem(cmbShipWay, ent.GetString("shipWay").Trim());

            }
        }

        public void FillNums(string nums)
        {
            txtNums.Text = nums;
        }

        /// <summary>
        /// Expects "min|max" and resets the price to min when the current price lies outside that
        /// range. For example, "10|20" turns 25 into 10 and leaves 15 alone. A string without '|'
        /// makes the second index throw.
        /// </summary>
        public void FillPrice(string price)
        {
            decimal minPrice = DataConvert.ToDecimal((price.Split('|'))[0]);
            decimal maxPrice = DataConvert.ToDecimal((price.Split('|'))[1]);
            decimal curPrice = DataConvert.ToDecimal(txtPrice.Text);
            if (curPrice > maxPrice || curPrice < minPrice)
            {
                txtPrice.Text = minPrice.ToString();
            }
        }

        public void ChangeNumEnable(bool enable)
        {
            txtNums.Enabled = enable;
        }

        public void ChangePriceEnable(bool enable)
        {
            txtPrice.Enabled = enable;
        }

        /// <summary>
        /// Raised from txtPrice_TextChanged with the parsed price.
        /// </summary>
        public event PriceChangedEventHandler PriceChanged;

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            double price = 0;
            // Text that double.TryParse rejects, including an empty box, raises no event, so
            // listeners only see prices that parse.
            if (double.TryParse(txtPrice.Text, out price))
            {
                if (this.PriceChanged != null)
                {
                    this.PriceChanged(price);
                }
            }
        }

        public int Insert(IDbHelper dbHelper, Entity entity)
        {
            // Null when no category was chosen since the last load or RemoveShopSort. The
            // controller receives it as it is, alongside the current picture list; Update below
            // gathers the same inputs.
            Dictionary<int, string> dicShopSortInfo = btnSelectShopSort.Tag as Dictionary<int, string>;
            List<PictureInfo> lstPictureInfo = photoManager.GetPictureInfo();

            return productDetailController.Insert(dbHelper, IsTmp, entity, dicShopSortInfo, lstPictureInfo);
        }

        /// <summary>
        /// Takes the same inputs as Insert plus itemIdForKc, which is handed unchanged to the
        /// controller's matching call.
        /// </summary>
        public int InsertAndCreateKcItem(IDbHelper dbHelper, string itemIdForKc, Entity entity)
        {
            Dictionary<int, string> dicShopSortInfo = btnSelectShopSort.Tag as Dictionary<int, string>;
            List<PictureInfo> lstPictureInfo = photoManager.GetPictureInfo();

            return productDetailController.InsertAndCreateKcItem(dbHelper, IsTmp, itemIdForKc, entity, dicShopSortInfo, lstPictureInfo);
        }

        public void Update(IDbHelper dbHelper, Entity entity)
        {
            Dictionary<int, string> dicShopSortInfo = btnSelectShopSort.Tag as Dictionary<int, string>;
            List<PictureInfo> lstPictureInfo = photoManager.GetPictureInfo();

            productDetailController.Update(dbHelper, IsTmp, entity, dicShopSortInfo, lstPictureInfo);
        }


        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The two numeric arguments are passed straight through to AddPhoto. Only a true
            // result marks the pictures as changed.
            if (photoManager.AddPhoto(1013760, 2097152))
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

        private void btnLargePhoto_Click(object sender, EventArgs e)
        {
            // The large-photo view receives ItemId and can also report a change. A true result
            // counts as a modification, as with the other buttons.
            if (photoManager.LargePhoto(ItemId))
            {
                photoModified = true;
            }
        }
        public void BindCmbShipTpl(int shopId)
        {
            // DataSource is assigned before DisplayMember and ValueMember. The combo then shows
            // each template's name and yields its id as SelectedValue, which FillEntity saves as
            // shipTplId.
            cmbShipTpl.DataSource = productDetailController.GetShipTpl(shopId);
            cmbShipTpl.DisplayMember = "name";
            cmbShipTpl.ValueMember = "id";
        }
        /// <summary>
        /// 获取影响其他平台的值
        /// </summary>
        public void GetPrdInfoForUpdateOthers(out string isRmd, out string isTicket, out string isRepair, out string newOrOld, out string sellType, out string shipWay)
        {
            // Builds readable summaries for other platforms. For example, an auction with a rise
            // of 5 gives sellType "拍卖,加价幅度5元".
            string rmd = chkIsRmd.Checked ? "推荐" : "不推荐";
            isRmd = rmd;
            string ticket = chkIsTicket.Checked ? "有发票" : "无发票";
            isTicket = ticket;
            string repair = chkIsRepair.Checked ? "有保修" : "无保修";
            isRepair = repair;
            newOrOld = cmbNewOrOld.Text;
            sellType = cmbSellType.Text;
            if (cmbSellType.Text.IndexOf("拍卖") >= 0)
            {
                sellType = sellType + ",加价幅度" + txtPriceRise.Text + "元";
            }
            shipWay = cmbShipWay.Text;
            // The fees are appended only when the second shipping item is selected, giving for
            // example the item text plus ",平邮10元,快递15元,EMS20元". The check is by position, so it
            // depends on the "yflx" order.
            if (cmbShipWay.SelectedIndex == 1)
            {
                string strShip = shipWay;
                shipWay = strShip+",平邮" + txtShipSlow.Text + "元,快递" + txtShipFast.Text + "元,EMS" + txtShipEMS.Text + "元";
            }
        }



        /// <summary>
        /// 设置控件Tip的属性
        /// </summary>
        public void SetControlTip(string[] arr)
        {
            // Records whether a field has already taken focus, so the first flagged field in array
            // order keeps it. The product-name case takes focus unconditionally and so wins
            // wherever it appears in the array.
            bool alreadyFocus = false;

            // Every label is reset to the normal color first, so labels flagged by an earlier
            // validation do not stay red.
            lblPrdName.ForeColor = SystemColors.ControlText;
            lblNewOrOld.ForeColor = SystemColors.ControlText;
            lblPrice.ForeColor = SystemColors.ControlText;
            lblProvinceAndCity.ForeColor = SystemColors.ControlText;
            lblSellType.ForeColor = SystemColors.ControlText;
            lblPrdNums.ForeColor = SystemColors.ControlText; // 数量
            lblValidDate.ForeColor = SystemColors.ControlText;
            lblOnSellDay.ForeColor = SystemColors.ControlText;
            lblShipTpl.ForeColor = SystemColors.ControlText;
            lblShipSlow.ForeColor = SystemColors.ControlText;
            lblShipFast.ForeColor = SystemColors.ControlText;
            lblShipEMS.ForeColor = SystemColors.ControlText;
            lblShipWay.ForeColor = SystemColors.ControlText;

            for (int j = 0; j < arr.Length; j++)
            {
                if (!string.IsNullOrEmpty(arr[j]))
                {
                    // Each message is matched by the first keyword in this else-if chain, so a
                    // message with several keywords marks only the earliest. One mentioning both
                    // 商品数量 and 价格 marks only the count field.
                    if (arr[j].ToString().Contains("商品名称"))
                    {
                        lblPrdName.ForeColor = Color.Red;
                        cmbPrdName.Focus();
                        alreadyFocus = true;
                    }

                    else if (arr[j].ToString().Contains("新旧程度"))
                    {
                        lblNewOrOld.ForeColor = Color.Red;
                        if (!alreadyFocus)
                        {
                            cmbNewOrOld.Focus();
                            alreadyFocus = true;
                        }
                    }

                    else if (arr[j].ToString().Contains("商品数量"))
                    {
                        lblPrdNums.ForeColor = Color.Red; // 数量
                        if (!alreadyFocus)
                        {
                            txtNums.Focus();
                            alreadyFocus = true;
                        }
                    }

                    else if (arr[j].ToString().Contains("出售方式"))
                    {
                        lblSellType.ForeColor = Color.Red;
                        if (!alreadyFocus)
                        {
                            cmbSellType.Focus();
                            alreadyFocus = true;
                        }
                    }

                    else if (arr[j].ToString().Contains("价格"))
                    {
                        lblPrice.ForeColor = Color.Red;
                        if (!alreadyFocus)
                        {
                            txtPrice.Focus();
                            alreadyFocus = true;
                        }
                    }



                    else if (arr[j].ToString().Contains("城市") || arr[j].ToString().Contains("省份"))
                    {
                        // Either 城市 (city) or 省份 (province) marks the shared location label, and
                        // focus goes to the city combo.
                        lblProvinceAndCity.ForeColor = Color.Red;
                        if (!alreadyFocus)
                        {
                            cmbCity.Focus();
                            alreadyFocus = true;
                        }
                    }

                    else if (arr[j].ToString().Contains("运费类型"))
                    {
                        lblShipWay.ForeColor = Color.Red;
                        if (!alreadyFocus)
                        {
                            cmbShipWay.Focus();
                            alreadyFocus = true;
                        }
                    }

                    else if (arr[j].ToString().Contains("运费模板"))
                    {
                        lblShipTpl.ForeColor = Color.Red;
                        if (!alreadyFocus)
                        {
                            cmbShipTpl.Focus();
                            alreadyFocus = true;
                        }
                    }

                    else if (arr[j].ToString().Contains("平邮"))
                    {
                        lblShipSlow.ForeColor = Color.Red;
                        if (!alreadyFocus)
                        {
                            txtShipSlow.Focus();
                            alreadyFocus = true;
                        }
                    }

                    else if (arr[j].ToString().Contains("快递"))
                    {
                        lblShipFast.ForeColor = Color.Red;
                        if (!alreadyFocus)
                        {
                            txtShipFast.Focus();
                            alreadyFocus = true;
                        }
                    }

                    else if (arr[j].ToString().Contains("EMS"))
                    {
                        lblShipEMS.ForeColor = Color.Red;
                        if (!alreadyFocus)
                        {
                            txtShipEMS.Focus();
                            alreadyFocus = true;
                        }
                    }

                    else if (arr[j].ToString().Contains("上架时间"))
                    {
                        lblOnSellDay.ForeColor = Color.Red;
                        if (!alreadyFocus)
                        {
                            cmbOnSellDay.Focus();
                            alreadyFocus = true;
                        }
                    }

                    else if (arr[j].ToString().Contains("有效期"))
                    {
                        lblValidDate.ForeColor = Color.Red;
                        if (!alreadyFocus)
                        {
                            cmbValidDate.Focus();
                            alreadyFocus = true;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// 设置控件Tip的属性(去掉前景色)
        /// </summary>
        public void SetControlTipClear()
        {
            // Performs the same reset as the start of SetControlTip, for callers that want every
            // red label cleared without applying new messages.
            lblPrdName.ForeColor = SystemColors.ControlText;
            lblNewOrOld.ForeColor = SystemColors.ControlText;
            lblPrice.ForeColor = SystemColors.ControlText;
            lblProvinceAndCity.ForeColor = SystemColors.ControlText;
            lblSellType.ForeColor = SystemColors.ControlText;
            lblPrdNums.ForeColor = SystemColors.ControlText; // 数量
            lblValidDate.ForeColor = SystemColors.ControlText;
            lblOnSellDay.ForeColor = SystemColors.ControlText;
            lblShipTpl.ForeColor = SystemColors.ControlText;
            lblShipSlow.ForeColor = SystemColors.ControlText;
            lblShipFast.ForeColor = SystemColors.ControlText;
            lblShipEMS.ForeColor = SystemColors.ControlText;
            lblShipWay.ForeColor = SystemColors.ControlText;
        }

        private void CheckNumTextBox(KeyPressEventArgs e)
        {
            if (e != null)
            {
                // Allows digits, backspace (8) and Enter (13), and swallows every other key.
                // char.IsNumber also accepts non-ASCII numeric characters.
                if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 13)
                {
                    e.Handled = true;
                }

            }
        }

        private void CheckPriceTextBox(TextBox control, KeyPressEventArgs e)
        {
            if (control != null && e != null)
            {
                // Adds a single decimal point to the digit rule. A second point is rejected, and
                // every other non-digit key except backspace and Enter is swallowed.
                if (!char.IsNumber(e.KeyChar))
                {
                    if (e.KeyChar != 8 && e.KeyChar != 13 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                    else if (e.KeyChar == '.')
                    {
                        if (control.Text.IndexOf(".") != -1)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            // A point typed into an empty box is swallowed, and the text becomes
                            // "0." instead, with the caret at the end.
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
        }

        /// <summary>
        /// The count box uses the digit-only filter. The price box and the three fee boxes use the
        /// decimal filter, each passing its own box.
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


    }
}
