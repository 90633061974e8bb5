/*
 * A Windows Forms user control for choosing a product's platform category and editing its
 * properties. The category comes from a combo box of common sorts for the current platform, and
 * the category's property page is loaded into an embedded ProBrowserUC. Setting SysId picks a
 * BaseProOperation from ProOperationFactory. When the platform switches from one non-zero value to
 * another, the sort and the filled-in property values are translated to the new platform. Changing
 * the category raises SysSortChanged, fetches the page URL through a wait form and reloads saved
 * properties for the current item. With the isTmall flag set, a product-code row can fill
 * properties from an existing product code. SysId must be non-zero before LoadSortAndPro,
 * SaveProperties, GetBrand or Check are called, because operation stays null until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Common;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using NetShop.Client.Product.Form.Tmall;
using NetShopEngine;

namespace NetShop.Client
{
    public class ProductProUC : UserControl
    {
        /// <summary>
        /// Passed to proBrowserUC.Request to blank the property page when no category is selected
        /// or the state is cleared.
        /// </summary>
        private static readonly string ABOUT_BLANK = "about:blank";

        private IContainer components = null;
        private MyPanel myPanel2;
        private ProBrowserUC proBrowserUC;
        private MyToolTip myToolTip1;
        private MyComboBox cobSort;
        private MyButton btnSelect;
        private MyButton btnDeleteSort;
        private MyLabel lblProductNum;
        private MyComboBox cobProductNum;
        private MyButton btn_Search;
        private MyButton btn_publish;
        private MyPanel myPanel1;

        public ProductProUC()
        {
            InitializeComponent();
            // The controller is reused for category lookups, product-code lists, property-name
            // lookups and as the task run by the wait form when fetching a category URL.
            productBaseController = new ProductBaseController(); //用于添加类目使用.
            // Keeps both combos filling the row beside their buttons. At a width of 270, cobSort
            // gets 270-10-40-21 = 199 and cobProductNum gets 270-10-40-70-53 = 97.
            this.SizeChanged += (b, e) =>
            {
                cobSort.Width = this.Width - 10 - btnSelect.Width - btnDeleteSort.Width;
                cobProductNum.Width = this.Width - 10 - btn_Search.Width - btn_publish.Width - lblProductNum.Width;
            };
            this.myToolTip1.SetToolTip(this.btnDeleteSort, "删除常用类目");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with a top panel 48 high holding two rows: category combo plus select
        /// and delete buttons, then the product-code row. The second row starts hidden, and its
        /// search and publish buttons start disabled until a category is picked.
        /// </summary>
        private void InitializeComponent()
        {
            this.myPanel2 = new MyPanel();
            this.proBrowserUC = new ProBrowserUC();
            this.myToolTip1 = new MyToolTip();
            this.cobSort = new MyComboBox();
            this.btnSelect = new MyButton();
            this.btnDeleteSort = new MyButton();
            this.lblProductNum = new MyLabel();
            this.cobProductNum = new MyComboBox();
            this.btn_Search = new MyButton();
            this.btn_publish = new MyButton();
            this.myPanel1 = new MyPanel();
            this.myPanel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel2
            // 
            this.myPanel2.AutoScroll = true;
            this.myPanel2.Controls.Add(this.proBrowserUC);
            this.myPanel2.Dock = DockStyle.Fill;
            this.myPanel2.Location = new Point(0, 48);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new Size(270, 216);
            this.myPanel2.TabIndex = 2;
            // 
            // proBrowserUC
            // 
            this.proBrowserUC.AutoScroll = true;
            this.proBrowserUC.Dock = DockStyle.Fill;
            this.proBrowserUC.isPublishProduct = false;
            this.proBrowserUC.isTmall = false;
            this.proBrowserUC.Location = new Point(0, 0);
            this.proBrowserUC.Name = "proBrowserUC";
            this.proBrowserUC.Padding = new Padding(3, 3, 3, 0);
            this.proBrowserUC.shopId = 0;
            this.proBrowserUC.Size = new Size(270, 216);
            this.proBrowserUC.SysSortId = 0;
            this.proBrowserUC.TabIndex = 0;
            // 
            // cobSort
            // 
            this.cobSort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobSort.FormattingEnabled = true;
            this.cobSort.ImeMode = ImeMode.KatakanaHalf;
            this.cobSort.Location = new Point(3, 3);
            this.cobSort.Name = "cobSort";
            this.cobSort.Size = new Size(199, 20);
            this.cobSort.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelect.Location = new Point(204, 2);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(40, 21);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // btnDeleteSort
            // 
            this.btnDeleteSort.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDeleteSort.Location = new Point(245, 2);
            this.btnDeleteSort.Name = "btnDeleteSort";
            this.btnDeleteSort.Size = new Size(21, 21);
            this.btnDeleteSort.TabIndex = 3;
            this.btnDeleteSort.Text = "×";
            this.btnDeleteSort.UseVisualStyleBackColor = true;
            this.btnDeleteSort.Click += new EventHandler(this.btnDeleteSort_Click);
            // 
            // lblProductNum
            // 
            this.lblProductNum.AutoSize = true;
            this.lblProductNum.Location = new Point(5, 30);
            this.lblProductNum.Name = "lblProductNum";
            this.lblProductNum.ShowSuffix = false;
            this.lblProductNum.Size = new Size(53, 12);
            this.lblProductNum.SuffixColor = Color.Red;
            this.lblProductNum.SuffixText = "";
            this.lblProductNum.TabIndex = 10;
            this.lblProductNum.Text = "产品货号";
            this.lblProductNum.Visible = false;
            // 
            // cobProductNum
            // 
            this.cobProductNum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobProductNum.FormattingEnabled = true;
            this.cobProductNum.ImeMode = ImeMode.KatakanaHalf;
            this.cobProductNum.Location = new Point(58, 25);
            this.cobProductNum.Name = "cobProductNum";
            this.cobProductNum.Size = new Size(88, 20);
            this.cobProductNum.TabIndex = 0;
            this.cobProductNum.Visible = false;
            // 
            // btn_Search
            // 
            this.btn_Search.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_Search.Enabled = false;
            this.btn_Search.Location = new Point(155, 25);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new Size(40, 21);
            this.btn_Search.TabIndex = 12;
            this.btn_Search.Text = "搜索";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Visible = false;
            this.btn_Search.Click += new EventHandler(this.btn_Search_Click);
            // 
            // btn_publish
            // 
            this.btn_publish.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_publish.Enabled = false;
            this.btn_publish.Location = new Point(196, 25);
            this.btn_publish.Name = "btn_publish";
            this.btn_publish.Size = new Size(70, 21);
            this.btn_publish.TabIndex = 13;
            this.btn_publish.Text = "发布产品";
            this.btn_publish.UseVisualStyleBackColor = true;
            this.btn_publish.Visible = false;
            this.btn_publish.Click += new EventHandler(this.btn_publish_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.btn_publish);
            this.myPanel1.Controls.Add(this.btn_Search);
            this.myPanel1.Controls.Add(this.cobProductNum);
            this.myPanel1.Controls.Add(this.lblProductNum);
            this.myPanel1.Controls.Add(this.btnDeleteSort);
            this.myPanel1.Controls.Add(this.btnSelect);
            this.myPanel1.Controls.Add(this.cobSort);
            this.myPanel1.Dock = DockStyle.Top;
            this.myPanel1.Location = new Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new Size(270, 48);
            this.myPanel1.TabIndex = 1;
            // 
            // ProductProUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.myPanel1);
            this.Name = "ProductProUC";
            this.Size = new Size(270, 264);
            this.myPanel2.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Raised from the category combo handler with the newly selected sort id, including 0 when
        /// the selection is cleared.
        /// </summary>
        public event SysSortChangedEventHandler SysSortChanged;
        public bool isTmall { get; set; } //是否是天猫平台
        public bool isEdit { get; set; } //是否是编辑产品
        public bool isPublishProduct { get; set; } //是否是发布产品
        public bool IsEnable { get; set; }
        public bool IsTmp { get; set; }
        public int ShopId { get; set; }
        /// <summary>
        /// Its task properties are overwritten in cobSort_SelectedIndexChanged before each run in
        /// the wait form.
        /// </summary>
        private ProductBaseController productBaseController;
        /// <summary>
        /// Platform-specific property handler. It is null until SysId is set to a non-zero value,
        /// or until the product-code handler creates one with id 1.
        /// </summary>
        private BaseProOperation operation;
        private int sysId;
        /// <summary>
        /// Sort id stored for itemId by LoadSortAndPro. The category handler reloads saved
        /// properties only when the user selects this same sort.
        /// </summary>
        private int sysSortId;
        private int itemId;
        private bool isEnable;
        /// <summary>
        /// The last category page URL fetched in the category handler. The product-code handler
        /// reloads it before applying properties.
        /// </summary>
        private string url;
        public int SysId
        {
            get { return sysId; }
            set
            {
                // Setting the current value again does nothing. Setting 0 only stores it and keeps
                // the existing operation and category list.
                if (value != sysId)
                {

                    if (value == 0)
                    {
                        sysId = value;
                        return;
                    }
                    else
                    {
                        // First non-zero platform: there is nothing to carry over, so it only
                        // binds or maps the category list and creates the operation.
                        if (sysId == 0)
                        {
                            sysId = value;
                            this.TranslateSysSort(this.SysSortId, sysId);

                            operation = ProOperationFactory.GetOperation(value, proBrowserUC);
                        }
                        else
                        {
                            // Source platform, sort and the already filled values are captured
                            // before sysId and operation are replaced, because after that the old
                            // operation and sort are gone.
                            int sourceSysId = this.sysId;
                            int sourceSortId = this.SysSortId;
                            Dictionary<string, List<string>> proValueDict = operation.GetValuedProperty();
                            sysId = value;
                            // While this runs, SysSortId still reads the old platform's sort from
                            // the combo. TranslateSysSort maps it and rebinds the combo, so the
                            // later SysSortId read gives the new platform's sort.
                            this.TranslateSysSort(this.SysSortId, sysId);

                            operation = ProOperationFactory.GetOperation(value, proBrowserUC);
                            // Values are translated and applied only when the old operation had at
                            // least one filled property.
                            if (proValueDict.Count > 0)
                            {
                                Dictionary<string, List<string>> tProValueDict = operation.TranSysProperty(null, proValueDict, sourceSysId, this.SysSortId, sourceSortId);
                                operation.InitializeBasicPro(tProValueDict);
                            }
                        }
                    }
                }
            }
        }
        public int sortId { get; set; }

        private void OrderPbUCEvent(ProBrowserUC pbUc)
        {
        }
        /// <summary>
        /// 设置商铺编号
        /// </summary>
        public void SetShopId()
        {
            this.proBrowserUC.shopId = ShopId;
        }

        /// <summary>
        /// 显示天猫平台的按钮
        /// </summary>
        public void ShowTmallInfo(bool isDetailPage)
        {
            // isTmall is overwritten with the shop-type result, so any value set by the caller
            // before this call is replaced.
            bool isTaobao = this.productBaseController.GetTaobaoShopType(ShopId);
            isTmall = isTaobao;
            this.proBrowserUC.shopId = ShopId;
            this.proBrowserUC.isPublishProduct = isPublishProduct;
            this.proBrowserUC.isTmall = isTmall;
            if (isTaobao)
            {
                this.btn_publish.Visible = true;
                this.cobProductNum.Visible = true;
                this.lblProductNum.Visible = true;
                this.btn_Search.Visible = true;
                DataTable dt = productBaseController.GetAllProductNum(0, ShopId);
                // The handler is detached while the list is rebound, because assigning DataSource
                // changes the selection. Without this, the first code's properties would load
                // during binding.
                cobProductNum.SelectedIndexChanged -= cobProductNum_SelectedIndexChanged;
                cobProductNum.DataSource = dt;
                cobProductNum.DisplayMember = "code";
                cobProductNum.ValueMember = "productId";
                cobProductNum.SelectedIndexChanged += cobProductNum_SelectedIndexChanged;
                // A height of 48 shows the product-code row and 24 hides it behind the docked
                // browser panel.
                myPanel1.Height = 48;
            }
            else
            {
                this.btn_publish.Visible = false;
                this.cobProductNum.Visible = false;
                this.lblProductNum.Visible = false;
                this.btn_Search.Visible = false;
                myPanel1.Height = 24;
            }
            // Edit mode always hides the product-code row, whatever the shop type.
            if (isEdit)
            {
                this.btn_publish.Visible = false;
                this.cobProductNum.Visible = false;
                this.lblProductNum.Visible = false;
                this.btn_Search.Visible = false;
                myPanel1.Height = 24;
            }
            else
            {
                // isTmall equals the shop-type result set above, so this repeats the first
                // branch's binding when not editing.
                if (isTmall)
                {
                    this.btn_publish.Visible = true;
                    this.cobProductNum.Visible = true;
                    this.lblProductNum.Visible = true;
                    this.btn_Search.Visible = true;
                    DataTable dt = productBaseController.GetAllProductNum(0, ShopId);
                    cobProductNum.SelectedIndexChanged -= cobProductNum_SelectedIndexChanged;
                    cobProductNum.DataSource = dt;
                    cobProductNum.DisplayMember = "code";
                    cobProductNum.ValueMember = "productId";
                    cobProductNum.SelectedIndexChanged += cobProductNum_SelectedIndexChanged;
                    myPanel1.Height = 48;
                }
            }
        }
        /// <summary>
        /// 按钮的状态更新
        /// </summary>
        public void SetPublishProductButtonDisable()
        {
            this.btn_publish.Enabled = false;
        }
        /// <summary>
        /// 翻译系统类目
        /// </summary>
        /// <param name="sourceSysSortId"></param>
        /// <param name="targetSysId"></param>
        private void TranslateSysSort(int sourceSysSortId, int targetSysId)
        {
            // With no source sort, nothing can be mapped. The list is rebound only when the target
            // platform is non-zero and differs from the sysId stored in cobSort.Tag by the last
            // binding.
            if (sourceSysSortId == 0)
            {
                if (targetSysId != 0 && targetSysId != DataConvert.ToInt(this.cobSort.Tag))
                {
                    this.InitializeSortCombBox(targetSysId);
                }
                return;
            }
            //如果系统类目翻译失败,选择该分类.
            int syncSortId = 0;
            // The controller returns the mapped local sort in syncSortId. A null entity means the
            // target sort's data is not local yet, so SelectLocalSort is asked to download it
            // first.
            Entity entSysSort = productBaseController.GetEntSysSort(sourceSysSortId, targetSysId, out syncSortId);
            if (entSysSort == null)
            {
                this.SelectLocalSort(syncSortId, true);
            }
            else
            {
                this.SelectLocalSort(syncSortId, false);
            }
        }
        /// <summary>
        /// 获取选择类目名称。
        /// </summary>
        public string SortName
        {
            get { return this.cobSort.Text; }
        }

        public BaseProOperation Operation
        {
            get { return this.operation; }
        }

        /// <summary>
        /// 获取或设置选择系统的ID.
        /// </summary>
        public int SysSortId
        {
            // Read straight from the combo, so it is 0 when nothing or the blank first row is
            // selected (the value is passed through DataConvert.ToInt).
            get { return DataConvert.ToInt(cobSort.SelectedValue); }
            set
            {
                // A negative value selects the first row, which InitializeSortCombBox always makes
                // the blank entry. A value of 0 clears the selection entirely.
                if (value < 0)
                {
                    this.cobSort.SelectedIndex = 0;
                    return;
                }
                if (value == 0)
                {
                    this.cobSort.SelectedIndex = -1;
                    return;
                }
                if (this.SysSortId != value)
                {

                    // Looks the sort up among the common sorts. If it is not there, the index
                    // stays -1, and the sort is downloaded and the list rebound so it can be
                    // selected.
                    AppUtil.SelectCobItem(cobSort, value.ToString());
                    if (this.cobSort.SelectedIndex == -1)
                    {
                        this.SelectLocalSort(value, true);
                    }
                }
            }
        }

        /// <summary>
        /// 保存属性.
        /// </summary>
        public void SaveProperties(IDbHelper dbHelper, int itemId)
        {
            // The category row is written before the operation saves the item's properties.
            SaveSysSort(dbHelper, itemId);
            operation.SaveProperties(dbHelper, IsTmp, ShopId, itemId);
        }

        /// <summary>
        /// 获取品牌
        /// </summary>
        /// <returns></returns>
        public string GetBrand()
        {
            return operation.GetBrand();
        }
        /// <summary>
        /// 保存系统类目.
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="itemId"></param>
        private void SaveSysSort(IDbHelper dbHelper, int itemId)
        {
            //如果选择了正确的类目才保存.
            string propertyTableName = string.Empty;
            string itemTableName = string.Empty;
            // IsTmp picks which pair of tables receives the category row and the item update.
            if (IsTmp)
            {
                propertyTableName = "mb_sysSort";
                itemTableName = "mb_item";
            }
            else
            {
                propertyTableName = "sp_sysSort";
                itemTableName = "sp_item";
            }
            // Index 0 is the blank row and -1 is no selection. In both cases nothing is written,
            // and any previously saved category stays.
            if (this.cobSort.SelectedIndex <= 0)
            {
                return;
            }

            DataRowView selectedRow = this.cobSort.SelectedItem as DataRowView;
            Entity entSort = new Entity(propertyTableName, dbHelper);
            entSort["itemId"] = itemId;
            entSort["sysId"] = sysId;
            entSort["shopId"] = ShopId;
            entSort["sysSortId"] = this.cobSort.SelectedValue.ToString();
            string name = selectedRow["name"].ToString();
            // The display name is split on ">>" and used only when it has exactly two parts. For
            // example, "A>>B" gives path "A" and name "B"; a name with three parts fills neither
            // field.
            string[] nameArray = name.Split(new string[] { ">>" }, StringSplitOptions.RemoveEmptyEntries);
            if (nameArray.Length == 2)
            {
                //名称
                entSort["sysSortName"] = nameArray[1];
                //名称路径
                entSort["sysSortPath"] = nameArray[0];
            }
            entSort["modifyTime"] = DateTime.Now;
            //删除原来的类目
            entSort.DeleteByWhere("itemId=" + itemId + " and sysId=" + sysId);
            entSort.Insert();
            //更新到数据的类目中去.
            Entity entFormItem = new Entity(itemTableName, dbHelper).FindByKey(itemId);
            if (entFormItem != null)
            {
                entFormItem["sysSortId"] = this.cobSort.SelectedValue.ToString();
                if (nameArray.Length == 2)
                {
                    entFormItem["sysSortName"] = nameArray[1];
                }
                entFormItem.UpdateByKey();
            }
        }
        /// <summary>
        ///  对产品分类进行初始化
        /// </summary>
        /// <param name="sysId">系统编号</param>
        private void InitializeSortCombBox(int sysId)
        {
            //常用产品分类保存到数据库中。然后再进行绑定。
            DataTable dtSortList = null;
            dtSortList = productBaseController.GetCommonSorts(sysId);
            // A blank row is put at index 0 so the list can show "nothing chosen". Other methods
            // rely on index 0 being this row.
            DataRow drSortNone = dtSortList.NewRow();
            drSortNone["id"] = 0;
            drSortNone["name"] = string.Empty;
            dtSortList.Rows.InsertAt(drSortNone, 0);
            dtSortList.AcceptChanges();
            // The handler is detached so that assigning the new DataSource does not run a URL
            // fetch for whatever row becomes selected during binding.
            cobSort.SelectedIndexChanged -= cobSort_SelectedIndexChanged;

            cobSort.DisplayMember = "name";
            cobSort.ValueMember = "sortId";
            cobSort.DataSource = dtSortList;
            // The Tag stores which platform this list was bound for. TranslateSysSort compares it
            // to avoid rebinding the same list.
            cobSort.Tag = sysId;
            cobSort.SelectedIndexChanged += cobSort_SelectedIndexChanged;
        }

        /// <summary>
        /// 重新绑定类目，主要在获取类目完成后。
        /// </summary>
        public void ReBindSort()
        {
            // The list is rebound only when a platform is set. Each call reads the common sorts
            // from the controller again.
            if (this.sysId > 0)
            {
                this.InitializeSortCombBox(this.sysId);
            }
        }
        /// <summary>
        /// 重新获取.
        /// </summary>
        public void ClearItemId()
        {
            this.itemId = 0;
        }
        /// <summary>
        /// 清空信息.
        /// </summary>
        public void ClearState()
        {
            // Clearing the selection only fires the category handler if the selection actually
            // changes. The browser is blanked here directly as well.
            this.cobSort.SelectedIndex = -1;
            this.proBrowserUC.isTmall = isTmall;
            this.proBrowserUC.isPublishProduct = isPublishProduct;
            proBrowserUC.Request(ABOUT_BLANK);
        }
        /// <summary>
        /// 产品价格.
        /// </summary>
        public Double ProductPrice { get; set; }
        /// <summary>
        /// // 加载属性分类
        /// </summary>
        /// <param name="isPrdTmp"></param>
        /// <param name="id"></param>
        public void LoadSortAndPro(bool isPrdTmp, int id)
        {
            // In publish mode on the isTmall path, properties come from the product code shown in
            // cobProductNum instead of from the saved item, and itemId is left unchanged.
            if (isTmall && isPublishProduct)
            {
                List<string> strPrdProperty = productBaseController.GetCpItemProperty(this.cobProductNum.Text.ToString());
                List<ProductProItem> proItems = new List<ProductProItem>();
                //商品属性
                string[] pArr = strPrdProperty[0].Split(';');
                if (!string.IsNullOrEmpty(strPrdProperty[0]))
                {
                    foreach (string p in pArr)
                    {
                        string[] pVArr = p.Split(':');
                        if (pVArr[0] != "0" && !string.IsNullOrEmpty(pVArr[0]))
                        {
                            ProductProItem pItem = new ProductProItem();
                            // A non-empty result is read as "name:id". The whole pair is kept as
                            // the value, and otherwise the raw key and value are used with no
                            // name.
                            string pName = productBaseController.GetPropertyName(p, DataConvert.ToInt(this.cobSort.SelectedValue));
                            if (!string.IsNullOrEmpty(pName))
                            {
                                pItem.Name = pName.Split(':')[0];
                                pItem.PropertyId = DataConvert.ToInt(pName.Split(':')[1]);
                                pItem.Value = p;
                            }
                            else
                            {
                                pItem.Name = string.Empty;
                                pItem.Value = pVArr[1];
                                pItem.PropertyId = DataConvert.ToInt(pVArr[0]);
                            }
                            proItems.Add(pItem);
                        }

                    }

                }

                //销售属性
                string[] pKArr = strPrdProperty[1].Split(';');
                if (!string.IsNullOrEmpty(strPrdProperty[1]))
                {
                    foreach (string p in pKArr)
                    {
                        string[] pKVArr = p.Split(':');
                        if (pKVArr[0] != "0" && !string.IsNullOrEmpty(pKVArr[0]))
                        {
                            ProductProItem pkItem = new ProductProItem();
                            pkItem.Name = productBaseController.GetPropertyName(DataConvert.ToInt(pKVArr[0]));
                            pkItem.Value = pKVArr[1];
                            proItems.Add(pkItem);
                        }
                    }
                }

                this.operation.InitializeBasicProSync(proItems);
            }
            else
            {
                // The item id is remembered so that later category changes back to its saved sort
                // can reload these properties.
                itemId = id;
                btnSelect.Enabled = true;
                cobSort.Enabled = true;
                // For the Pinju platform, an item whose sp_item row has an onlineKey other than
                // empty or "0", and which already has a sort selected, gets its category selectors
                // locked.
                if (this.sysId == (int)SysInfoEnum.Pinju && !isPrdTmp)
                {
                    Entity currentEnt = new Entity("sp_item").FindByKey(itemId);
                    if (currentEnt != null)
                    {
                        string onlineKey = currentEnt.GetString("onlineKey");
                        if (!string.IsNullOrEmpty(onlineKey) && onlineKey != "0" && this.SysSortId > 0)
                        {
                            btnSelect.Enabled = false;
                            cobSort.Enabled = false;
                        }
                    }
                }
                // This throws when SysId is 0, so a platform must be set before loading an item.
                sysSortId = GetSortId(isPrdTmp, id);
                // For this platform, an item with a parentid above 0 gets its category selectors
                // disabled. For rows outside IsTmp, IsEnable is only ever cleared here, so an
                // earlier value stands when parentid is 0 or the row is missing.
                if (this.sysId == (int)SysInfoEnum.Amazon)
                {
                    if (!isPrdTmp)
                    {
                        Entity currentEnt = new Entity("sp_item").FindByKey(id);
                        if (currentEnt != null)
                        {
                            if (currentEnt.GetInt("parentid") > 0)
                            {
                                IsEnable = false;
                            }
                        }
                    }
                    else
                    {
                        IsEnable = true;
                        Entity currentEnt = new Entity("mb_item").FindByKey(id);
                        if (currentEnt != null)
                        {
                            if (currentEnt.GetInt("parentid") > 0)
                            {
                                IsEnable = false;
                            }
                        }
                    }
                    this.SetButtonEnable();

                }
                DataTable dtPrdPropetry = productBaseController.GetProperty(isPrdTmp, id, false);
                //加入产品价格
                List<ProductProItem> proItems = new List<ProductProItem>();
                // Two pseudo entries with PropertyId 0 always go first, one carrying ProductPrice
                // and one the application directory. Database rows with PropertyId 0 are skipped
                // instead.
                ProductProItem pItem = new ProductProItem() { PropertyId = 0, Name = "*价格*", Value = this.ProductPrice.ToString() };
                ProductProItem pdItem = new ProductProItem() { PropertyId = 0, Name = "*目录*", Value = AppConfig.CurrentDomainDirectory };
                proItems.Add(pItem);
                proItems.Add(pdItem);
                foreach (DataRow dr in dtPrdPropetry.Rows)
                {
                    ProductProItem proItem = new ProductProItem();
                    proItem.PropertyId = DataConvert.ToInt(dr["propertyId"]);
                    if (proItem.PropertyId != 0)
                    {
                        proItem.Name = dr["name"].ToString();
                        proItem.Value = dr["value"].ToString();
                        proItem.NewName = dr["aliasName"].ToString();
                        proItems.Add(proItem);
                    }
                }
                operation.InitializeBasicProSync(proItems);
            }
           
        }
        /// <summary>
        /// 设置按钮的状态
        /// </summary>
        private void SetButtonEnable()
        {
            this.btnSelect.Enabled = IsEnable;
            this.cobSort.Enabled = IsEnable;
        }
        /// <summary>
        /// 获取产品分类.
        /// </summary>
        private int GetSortId(bool isTmp, int itemId)
        {
            // Checked through the public SysId, but the lookup uses operation.SysId, which exists
            // only once SysId is non-zero.
            if (this.SysId == 0)
            {

                throw new Exception("没有指定平台信息");
            }
            return productBaseController.GetSortId(isTmp, itemId, operation.SysId);
        }

        /// <summary>
        /// 获取已经选择的属性.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<string>> GetValuedProperty()
        {

            return operation.GetValuedProperty();
        }
        /// <summary>
        /// Copies the other control's sort directly when both share a platform, and maps it
        /// otherwise. Filled-in values are then translated from the other control's operation
        /// between the two sort ids.
        /// </summary>
        public void TranslatePropertyFromOther(ProductProUC proUc)
        {
            if (sysId == proUc.sysId)
            {
                this.SysSortId = proUc.SysSortId;
            }
            else
            {
                TranslateSysSort(proUc.SysSortId, sysId);
            }
            if (proUc.operation != null)
            {
                this.operation.TranslatePropertyFromOther(proUc.operation, proUc.SysSortId, this.SysSortId);
            }
            // For this platform, outside IsTmp, the lock state of the category selectors is
            // mirrored from the source control.
            if (sysId == (int)SysInfoEnum.Amazon && this.IsTmp == false)
            {
                this.btnSelect.Enabled = proUc.btnSelect.Enabled;
                this.cobSort.Enabled = proUc.cobSort.Enabled;
            }
        }
        public string Check(string splitChar, decimal price, string isCheckNew)
        {
            // A missing category is reported as a message string before the operation's own checks
            // run.
            if (this.SysSortId == 0)
            {
                return "请选择对应平台的商品类目!";
            }
            return this.operation.Check(splitChar, price, isCheckNew);
        }
        /// <summary>
        /// 获取基类的属性值集合。
        /// </summary>
        /// <returns></returns>
        public List<ProductProItem> GetBasicProperties()
        {
            return this.proBrowserUC.GetBasicProperties();
        }
        private void cobSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            int curSortId = DataConvert.ToInt(this.cobSort.SelectedValue);
            // Subscribers are notified before any URL fetch, including when the selection is
            // cleared.
            if (SysSortChanged != null)
            {
                SysSortChanged(sender, new SysSortEventArgs { Arg = curSortId });//通知类目已发生改变
            }
            // An index of 0 or below means the blank row or no selection. The page is blanked and
            // the product-code actions are disabled.
            if (this.cobSort.SelectedIndex <= 0)
            {
                proBrowserUC.Request(ABOUT_BLANK);
                btn_publish.Enabled = false;
                btn_Search.Enabled = false;
                return;
            }
            else
            {
                btn_publish.Enabled = true;
                btn_Search.Enabled = true;
            }
            // These settings configure the controller as the task run by WaitExcFinishForm. The
            // category id goes in args, and the result comes back through the form's Tag.
            productBaseController.ExcCode = "GetSortUrl";
            productBaseController.ExcText = "同步类目信息到本地";
            productBaseController.ExcName = "同步类目信息到本地";
            productBaseController.CurOpereateInfo = "正在同步类目信息到本地，请稍候";
            productBaseController.MaxProgress = 100;
            productBaseController.AutoChangeProgerss = true;
            productBaseController.TimerInterval = 100;
            WaitExcFinishForm f = new WaitExcFinishForm();
            object[] args = new object[] { curSortId };
            f.BeginExc(productBaseController, args);
            ExcResult er = f.Tag as ExcResult;
            // With no result, the method stops before loading a page or refreshing the
            // product-code list.
            if (er == null || er.ResultList == null || er.ResultList.Count < 1)
            {
                return;
            }
            url = DataConvert.ToString(er.ResultList[0]);
            proBrowserUC.isPublishProduct = isPublishProduct;
            proBrowserUC.isTmall = isTmall;
            proBrowserUC.Request(url);

            this.proBrowserUC.SysSortId = curSortId;
            // Saved properties are reloaded only when an item is loaded and the user has come back
            // to the sort stored for it.
            if (this.itemId != 0 && DataConvert.ToInt(this.cobSort.SelectedValue.ToString()) == this.sysSortId)
            {
                this.LoadSortAndPro(this.IsTmp, this.itemId);
            }
            if (DataConvert.ToInt(this.cobSort.SelectedValue) != 0)
            {
                // The product-code list is refiltered by the new sort, with an empty row at the
                // top. It is rebound with its handler detached so no product's properties load.
                DataTable dt = productBaseController.GetAllProductNum(DataConvert.ToInt(this.cobSort.SelectedValue), ShopId);
                DataRow dr = dt.NewRow();
                dt.Rows.InsertAt(dr, 0);
                cobProductNum.SelectedIndexChanged -= cobProductNum_SelectedIndexChanged;
                cobProductNum.DataSource = dt;
                cobProductNum.DisplayMember = "code";
                cobProductNum.ValueMember = "productId";
                cobProductNum.SelectedIndexChanged += cobProductNum_SelectedIndexChanged;
            }
        }
        /// <summary>
        /// 弹出产品分类的选择。
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // On OK, the chosen sort is stored in sortId and then downloaded if needed and
                // selected, which runs the category handler.
                ProductCatalogChoose productSort = new ProductCatalogChoose(Convert.ToInt32(SysId));
                if (productSort.ShowDialog() == DialogResult.OK)
                {
                    sortId = productSort.SortId;
                    this.SelectLocalSort(productSort.SortId, true);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown, and the current selection is kept.
                ExceptionLog.WriteLog(ex, "选择类目失败");
                MessageBox.Show("选择类目失败," + ex.Message);
            }
        }
        private void SelectLocalSort(int sortId, bool needUploadSort)
        {
            if (needUploadSort)
            {
                // A single shared dialog downloads the sort's property data and is shown modally
                // only while it reports an update in progress. The list is rebound afterwards so
                // the new sort appears.
                UpdatePrdOrSortDataForm dialog = UpdatePrdOrSortDataForm.GetSingleInstance();
                dialog.DownloadSortProperty(sortId, this.sysId);
                if (dialog.InUpdate)
                {
                    dialog.ShowDialog();
                }
                this.InitializeSortCombBox(this.SysId);
                // The selection is cleared after rebinding so that the selection made next starts
                // from no selection.
                cobSort.SelectedIndex = -1;
            }
            else
            {
                this.InitializeSortCombBox(this.SysId);
            }
            // Selecting by value runs the category handler, which loads the page and refreshes the
            // product codes.
            AppUtil.SelectCobItem(cobSort, sortId.ToString());
        }
        public int GetProductSellQuantity()
        {
            return 0;
        }
        private void btnDeleteSort_Click(object sender, EventArgs e)
        {
            ClearHistoryCategorys c = new ClearHistoryCategorys(SysId);
            c.ShowDialog();
        }
        private void cobProductNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler does nothing while the combo is disabled.
            if (cobProductNum.Enabled==false)
            {
                return;
            }
            List<string> strPrdProperty = productBaseController.GetCpItemProperty(this.cobProductNum.Text.ToString());
            List<ProductProItem> proItems = new List<ProductProItem>();
            //商品属性
            string[] pArr = strPrdProperty[0].Split(';');
            if (!string.IsNullOrEmpty(strPrdProperty[0]))
            {
                foreach (string p in pArr)
                {
                    string[] pVArr = p.Split(':');
                    if (pVArr[0] != "0" && !string.IsNullOrEmpty(pVArr[0]))
                    {
                        ProductProItem pItem = new ProductProItem();
                        string edit = productBaseController.GetPropertyName(p, DataConvert.ToInt(this.cobSort.SelectedValue));
                        if (!string.IsNullOrEmpty(edit))
                        {
                            pItem.Name = edit.Split(':')[0];
                            pItem.PropertyId = DataConvert.ToInt(edit.Split(':')[1]);
                            pItem.Value = p;
                        }
                        else
                        {
                            pItem.Name = string.Empty;
                            pItem.Value = pVArr[1];
                            string bitRate = productBaseController.GetPropertyId(pVArr[0], DataConvert.ToInt(this.cobSort.SelectedValue));
                            if (bitRate != "0" && !string.IsNullOrEmpty(bitRate))
                            {
                                pItem.PropertyId =DataConvert.ToInt(bitRate); 
                            }
                            else
	                        {
                                pItem.PropertyId = DataConvert.ToInt(pVArr[0]);
	                        }
                        }
                        proItems.Add(pItem);
                    }
                }
            }
            //销售属性
            string[] pKArr = strPrdProperty[1].Split(';');
            if (!string.IsNullOrEmpty(strPrdProperty[1]))
            {
                foreach (string p in pKArr)
                {
                    string[] pKVArr = p.Split(':');
                    if (pKVArr[0] != "0" && !string.IsNullOrEmpty(pKVArr[0]))
                    {
                        ProductProItem pkItem = new ProductProItem();
                        pkItem.Name = productBaseController.GetPropertyName(pKVArr[0],DataConvert.ToInt(this.cobSort.SelectedValue));
                        string proId = productBaseController.GetPropertyId(pKVArr[0],DataConvert.ToInt(this.cobSort.SelectedValue));
                        // For sales properties, the id found by parent takes precedence. The
                        // direct id is used when the parent lookup gives empty or "0".
                        string proIdAd = productBaseController.GetpropertyByParentId(DataConvert.ToInt(proId), DataConvert.ToInt(this.cobSort.SelectedValue));
                        if (!string.IsNullOrEmpty(proIdAd) && proIdAd!="0")
                        {
                            pkItem.PropertyId = DataConvert.ToInt(proIdAd);
                        }
                        else
                        {
                            pkItem.PropertyId = DataConvert.ToInt(proId);
                        }
                        
                        pkItem.Value = pKVArr[1];
                        proItems.Add(pkItem);
                    }
                }
            }
            proBrowserUC.shopId = ShopId;
            // The page from the last category fetch is reloaded before values are applied. If the
            // page was never fetched, url is still null.
            proBrowserUC.Request(url);
            if (operation == null)
            {
                // Without a platform set, an operation is created with factory id 1 so the values
                // still have a handler.
                operation = ProOperationFactory.GetOperation(1, proBrowserUC);
            }
            operation.InitializeBasicProSync(proItems);
            proBrowserUC.InitBasicProperty();
        }
        private void btn_Search_Click(object sender, EventArgs e)
        {
            SearchProductOfTmallForm form = new SearchProductOfTmallForm(Renrafen.CommonUtil.DataConvert.ToInt(this.cobSort.SelectedValue),ShopId);
            form.InitSort(Renrafen.CommonUtil.DataConvert.ToInt(this.cobSort.SelectedValue));
            DialogResult dr=form.ShowDialog();
            // The result is used only on OK with both a sort and a product code. The sort is
            // mapped to the local sort for this platform.
            if (dr==DialogResult.OK&&form.sortId!=0&&!string.IsNullOrEmpty(form.productNum))
            {
                int sortId = productBaseController.GetSortIdByKeys(form.sortId,sysId);
                // The sort is selected first because its handler rebinds the product-code list.
                // Setting Text afterwards then picks the code from the new list and loads its
                // properties.
                this.SelectLocalSort(sortId, false);
                this.cobProductNum.Text=form.productNum;
            }
        }

        private void btn_publish_Click(object sender, EventArgs e)
        {
            PublishProductOfTmallForm form = new PublishProductOfTmallForm();
            form.ShopId = ShopId;
            form.sysSortId = DataConvert.ToInt(this.cobSort.SelectedValue);
            form.SetShopId();
            form.SetMyPanelHeight();
            form.ProductId = DataConvert.ToInt(this.cobProductNum.SelectedValue);
            DialogResult dr = form.ShowDialog();
            // The product-code list is refreshed only if the dialog published to the category
            // still selected here.
            if (dr == DialogResult.OK && form.sysSortId == DataConvert.ToInt(this.cobSort.SelectedValue))
            {
                DataTable dt = productBaseController.GetAllProductNum(DataConvert.ToInt(this.cobSort.SelectedValue), ShopId);
                DataRow dr1 = dt.NewRow();
                dt.Rows.InsertAt(dr1, 0);
                cobProductNum.SelectedIndexChanged -= cobProductNum_SelectedIndexChanged;
                cobProductNum.DataSource = dt;
                cobProductNum.DisplayMember = "code";
                cobProductNum.ValueMember = "productId";
                // Text is set before the handler is re-attached, so the published code is shown
                // without its properties being loaded.
                this.cobProductNum.Text = form.Code;
                cobProductNum.SelectedIndexChanged += cobProductNum_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// 获取选择的产品编号
        /// </summary>
        /// <returns></returns>
        public string GetSelectedProductId()
        {
            string sProductNum = string.Empty;
            // Returns an empty string when no product code is selected, and otherwise the
            // productId bound as the combo's value.
            if (this.cobProductNum.SelectedValue != null)
            {
                sProductNum = this.cobProductNum.SelectedValue.ToString();
            }

            return sProductNum;
        }
        /// <summary>
        /// Hides the product-code row, the same way ShowTmallInfo does in edit mode.
        /// </summary>
        public void SetMyPanelHeight()
        {
            this.myPanel1.Height = 24;
        }
        /// <summary>
        /// 显示平台码编辑框
        /// </summary>
        public void ShowCobProductNum()
        {
            this.cobProductNum.Visible = true;
            this.lblProductNum.Visible = true;
            this.btn_Search.Visible = true;
            this.btn_publish.Visible = true;
            // The search and publish actions stay disabled until the category handler selects a
            // real sort.
            this.btn_Search.Enabled = false;
            this.btn_publish.Enabled = false;
        }

        public void SetSysSortId(int sysSortId)
        {
            // Always goes through the download path before selecting, so a sort that is not in the
            // common list can still be shown.
            SelectLocalSort(sysSortId, true);
        }

        /// <summary>
        /// 设置平台码加载数据
        /// </summary>
        /// <param name="code">平台码值</param>
        public void SetCobProductNum(string code, int shopId)
        {
            // The list is filtered by the currently selected sort, with an empty first row.
            DataTable dt = productBaseController.GetAllProductNum(DataConvert.ToInt(this.cobSort.SelectedValue), shopId);
            DataRow dr = dt.NewRow();
            dt.Rows.InsertAt(dr, 0);
            cobProductNum.SelectedIndexChanged -= cobProductNum_SelectedIndexChanged;
            cobProductNum.DataSource = dt;
            cobProductNum.DisplayMember = "code";
            cobProductNum.ValueMember = "productId";
            cobProductNum.SelectedIndexChanged += cobProductNum_SelectedIndexChanged;
            // Unlike the publish refresh, Text is set after the handler is re-attached, so a
            // matching code loads its properties.
            this.cobProductNum.Text = code;
        }


    }

}
