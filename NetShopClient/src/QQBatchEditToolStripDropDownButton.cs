/*
 * Provides a toolbar drop-down button whose menu starts batch edits on the products that the host
 * has selected. Dialog-based items go through BatchEditCommon, which loads current data with
 * GetBatchEditInfo and opens QQProductBatchEditForm. The 是/否 children under the "others" item go
 * through childItem_Click and BatchEditDirect, which write one field into every loaded entity and
 * save at once. Loading and saving both run on the one shared controller inside a
 * WaitExcFinishForm, so the controller's Exc properties must be set just before each BeginExc. On
 * success either path raises batchEditFinish with the edit type and the resulting entity list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using DataUtil;

namespace NetShop.Client
{
    public partial class QQBatchEditToolStripDropDownButton : ToolStripDropDownButton
    {
        /// <summary>
        /// Backing delegate for batchEditFinish; it stays null until a handler is added, which is
        /// why each raise site checks it first.
        /// </summary>
        private QQBatchEditFinishEventHandler eh;
        /// <summary>
        /// Host object that supplies the selected product ids, SysInfo and ShopId for every menu
        /// action.
        /// </summary>
        private IBatchEdit batchEdit;
        /// <summary>
        /// A single controller instance is reused for both loading and saving, and whichever
        /// ExcCode, ExcText, ExcName and CurOpereateInfo were set last decide what the next
        /// BeginExc runs and displays.
        /// </summary>
        private QQBatchEditController batchEditController;

        /// <summary>
        /// Raised after a successful edit with the edit type and the resulting entities, taken from
        /// the dialog's Tag or from the save result.
        /// </summary>
        public event QQBatchEditFinishEventHandler batchEditFinish
        {
            // Synchronized accessors lock on this instance, so concurrent subscribe and
            // unsubscribe calls cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                eh += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                eh -= value;
            }
        }

        /// <summary>
        /// No validation happens here; the menu actions call GetSelectedPrdIds on this value
        /// without a null check, so it must be assigned before any item is clicked.
        /// </summary>
        public IBatchEdit BatchEdit
        {
            get
            {
                return batchEdit;
            }
            set
            {
                batchEdit = value;
            }
        }

        /// <summary>
        /// Builds the menu in code. It creates every item, gives the button its image, text and
        /// drop-down, wires the click handlers, and finally fills the three yes/no submenus.
        /// </summary>
        public QQBatchEditToolStripDropDownButton()
            : base()
        {
            batchEditController = new QQBatchEditController();

            this.cmsBatchEdit = new NetShop.Controls.MyContextMenuStrip();
            this.tsMenuEditName = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuMarketPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuStockPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuSysProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuShipSort = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuContent = new System.Windows.Forms.ToolStripMenuItem();
            
            this.tsMenuStockNums = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuStockCode = new System.Windows.Forms.ToolStripMenuItem();

            this.tsMenuOthers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuPlainInvoiceFlag = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuVatInvoiceFlag = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuCanReturned = new System.Windows.Forms.ToolStripMenuItem();

            this.tsMenuStockSaleState = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuBuyLimit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuStockestimatedispatch = new System.Windows.Forms.ToolStripMenuItem();
            // 
            // tsddbBatchEdit
            // 
            this.DropDown = this.cmsBatchEdit;
            this.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Name = "tsddbBatchEdit";
            this.Size = new System.Drawing.Size(85, 22);
            this.Text = "批量修改";
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            // 
            // cmsBatchEdit
            // 
            this.cmsBatchEdit.SuspendLayout();
            this.cmsBatchEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // These ten items form the top-level menu in this order; the invoice and return flags
            // are reached through tsMenuOthers.
            this.cmsBatchEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuEditName,
            this.tsMenuMarketPrice,
            this.tsMenuStockPrice,
            this.tsMenuSysProperty,
            this.tsMenuShipSort,
            this.tsMenuContent,
            this.tsMenuStockNums,
            this.tsMenuCode,
            this.tsMenuStockCode, 
            this.tsMenuOthers});
            // 
            // tsMenuEditName
            // 
            this.tsMenuEditName.Name = "tsMenuEditName";
            this.tsMenuEditName.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditName.Text = "名称(&N)";
            this.tsMenuEditName.Click += new System.EventHandler(this.tsMenuEditName_Click);
            // 
            // tsMenuMarketPrice
            // 
            this.tsMenuMarketPrice.Name = "tsMenuMarketPrice";
            this.tsMenuMarketPrice.Size = new System.Drawing.Size(160, 22);
            this.tsMenuMarketPrice.Text = "市场价格(&P)";
            this.tsMenuMarketPrice.Click += new System.EventHandler(this.tsMenuMarketPrice_Click);
            // 
            // tsMenuStockPrice
            // 
            this.tsMenuStockPrice.Name = "tsMenuStockPrice";
            this.tsMenuStockPrice.Size = new System.Drawing.Size(160, 22);
            this.tsMenuStockPrice.Text = "库存价格(&C)";
            this.tsMenuStockPrice.Click += new System.EventHandler(this.tsMenuStockPrice_Click);
            // 
            // tsMenuSysProperty
            // 
            this.tsMenuSysProperty.Name = "tsMenuSysProperty";
            this.tsMenuSysProperty.Size = new System.Drawing.Size(160, 22);
            this.tsMenuSysProperty.Text = "属性(&V)";
            this.tsMenuSysProperty.Click += new System.EventHandler(this.tsMenuSysProperty_Click);
            // 
            // tsMenuShipSort
            // 
            this.tsMenuShipSort.Name = "tsMenuShipSort";
            this.tsMenuShipSort.Size = new System.Drawing.Size(160, 22);
            this.tsMenuShipSort.Tag = "";
            this.tsMenuShipSort.Text = "自定义分类(&S)";
            // The custom category item is wired to tsMenuShopSort_Click, which requests
            // EditStockSort.
            this.tsMenuShipSort.Click += new System.EventHandler(this.tsMenuShopSort_Click);
            // 
            // tsMenuContent
            // 
            this.tsMenuContent.Name = "tsMenuContent";
            this.tsMenuContent.Size = new System.Drawing.Size(160, 22);
            this.tsMenuContent.Text = "描述(&R)";
            this.tsMenuContent.Click += new System.EventHandler(this.tsMenuContent_Click);
            // 
            // tsMenuStockNums
            // 
            this.tsMenuStockNums.Name = "tsMenuStockNums";
            this.tsMenuStockNums.Size = new System.Drawing.Size(160, 22);
            this.tsMenuStockNums.Text = "库存数量(&U)";
            this.tsMenuStockNums.Click += new System.EventHandler(this.tsMenuStockNums_Click);

            // 
            // tsMenuCode
            // 
            this.tsMenuCode.Name = "tsMenuCode";
            this.tsMenuCode.Size = new System.Drawing.Size(160, 22);
            this.tsMenuCode.Text = "商家编码";
            this.tsMenuCode.Click += new System.EventHandler(this.tsMenuCode_Click);
            // 
            // tsMenuStockCode
            // 
            this.tsMenuStockCode.Name = "tsMenuStockCode";
            this.tsMenuStockCode.Size = new System.Drawing.Size(160, 22);
            this.tsMenuStockCode.Text = "库存编码";
            this.tsMenuStockCode.Click += new System.EventHandler(this.tsMenuStockCode_Click);

            // 
            // tsMenuStockSaleState
            // 
            this.tsMenuStockSaleState.Name = "tsMenuStockSaleState";
            this.tsMenuStockSaleState.Size = new System.Drawing.Size(160, 22);
            this.tsMenuStockSaleState.Text = "库存状态";
            this.tsMenuStockSaleState.Click += new System.EventHandler(this.tsMenuStockSaleState_Click);

            // 
            // tsMenuBuyLimit
            // 
            this.tsMenuBuyLimit.Name = "tsMenuBuyLimit";
            this.tsMenuBuyLimit.Size = new System.Drawing.Size(160, 22);
            this.tsMenuBuyLimit.Text = "限购数量";
            this.tsMenuBuyLimit.Click += new System.EventHandler(this.tsMenuBuyLimit_Click);
            // 
            // tsMenuStockestimatedispatch
            // 
            this.tsMenuStockestimatedispatch.Name = "tsMenuStockestimatedispatch";
            this.tsMenuStockestimatedispatch.Size = new System.Drawing.Size(160, 22);
            this.tsMenuStockestimatedispatch.Text = "发货时间";
            this.tsMenuStockestimatedispatch.Click += new System.EventHandler(this.tsMenuStockestimatedispatch_Click);
            //
            // tsMenuOthers
            // 
            this.tsMenuOthers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuPlainInvoiceFlag,
            this.tsMenuVatInvoiceFlag,
            this.tsMenuCanReturned});
            // tsMenuOthers has no Click handler of its own; it only opens its submenu, whose three
            // entries each open a 是/否 pair.
            this.tsMenuOthers.Name = "tsMenuOthers";
            this.tsMenuOthers.Size = new System.Drawing.Size(160, 22);
            this.tsMenuOthers.Text = "其它(&Q)";
            //
            // tsMenuPlainInvoiceFlag
            // 
            this.tsMenuPlainInvoiceFlag.Name = "tsMenuPlainInvoiceFlag";
            this.tsMenuPlainInvoiceFlag.Size = new System.Drawing.Size(152, 22);
            this.tsMenuPlainInvoiceFlag.Text = "可提供普通发票";

            // 
            // tsMenuVatInvoiceFlag
            // 
            this.tsMenuVatInvoiceFlag.Name = "tsMenuVatInvoiceFlag";
            this.tsMenuVatInvoiceFlag.Size = new System.Drawing.Size(152, 22);
            this.tsMenuVatInvoiceFlag.Text = "可提供增值发票";
            // 
            // tsMenuCanReturned
            // 
            this.tsMenuCanReturned.Name = "tsMenuCanReturned";
            this.tsMenuCanReturned.Size = new System.Drawing.Size(152, 22);
            this.tsMenuCanReturned.Text = "不可退货";


            // These three calls run once at construction, not on a click: each adds a 是/否 pair of
            // child items that carry the edit type and value in their Tag.
            this.tsMenuPlainInvoiceFlag_Click();
            this.tsMenuVatInvoiceFlagg_Click();
            this.tsMenuCanReturned_Click();

            // ResumeLayout(false) defers layout so that PerformLayout recomputes it once after all
            // items are in place.
            this.cmsBatchEdit.ResumeLayout(false);
            this.cmsBatchEdit.PerformLayout();
            
        }
       
        #region private method
        
        /// <summary>
        /// Each dialog-based handler maps its menu item to one QQBatchEditTypeEnum value and leaves
        /// everything else to BatchEditCommon.
        /// </summary>
        private void tsMenuEditName_Click(object sender, EventArgs e)
        {
            BatchEditCommon(QQBatchEditTypeEnum.EditName);
        }

        private void tsMenuMarketPrice_Click(object sender, EventArgs e)
        {
            BatchEditCommon(QQBatchEditTypeEnum.EditMarketPrice);
        }

        private void tsMenuStockPrice_Click(object sender, EventArgs e)
        {
            BatchEditCommon(QQBatchEditTypeEnum.EditStockPrice);
        }

        private void tsMenuSysProperty_Click(object sender, EventArgs e)
        {
            BatchEditCommon(QQBatchEditTypeEnum.EditSysProperty);
        }

       
        private void tsMenuShopSort_Click(object sender, EventArgs e)
        {
            BatchEditCommon(QQBatchEditTypeEnum.EditStockSort);
        }

        private void tsMenuContent_Click(object sender, EventArgs e)
        {
            BatchEditCommon(QQBatchEditTypeEnum.EditContent);
        }

        private void tsMenuStockNums_Click(object sender, EventArgs e)
        {
            BatchEditCommon(QQBatchEditTypeEnum.EditStockNums);
        }

        private void tsMenuCode_Click(object sender, EventArgs e)
        {
            BatchEditCommon(QQBatchEditTypeEnum.EditCode);
        }

        private void tsMenuStockCode_Click(object sender, EventArgs e)
        {
            BatchEditCommon(QQBatchEditTypeEnum.EditStockCode);
        }

        private void tsMenuStockSaleState_Click(object sender, EventArgs e)
        {
            BatchEditCommon(QQBatchEditTypeEnum.EditStockSaleState);
        }

        private void tsMenuBuyLimit_Click(object sender, EventArgs e)
        {
            BatchEditCommon(QQBatchEditTypeEnum.EditBuyLimit);
        }
        private void tsMenuStockestimatedispatch_Click(object sender, EventArgs e)
        {
            BatchEditCommon(QQBatchEditTypeEnum.estimatedispatch);
        }

        /// <summary>
        /// Child 是 carries Value "1" and 否 carries "0"; that string is later written unchanged into
        /// the entity field.
        /// </summary>
        private void tsMenuPlainInvoiceFlag_Click()
        {
            List<Bean> enumItemList = new List<Bean>();
            enumItemList.Add(new Bean("是", "1"));
            enumItemList.Add(new Bean("否", "0")); 
            InitializeItems(QQBatchEditTypeEnum.EditPlainInvoiceFlag, tsMenuPlainInvoiceFlag, enumItemList);
        }

        private void tsMenuVatInvoiceFlagg_Click()
        {
            List<Bean> enumItemList = new List<Bean>();
            enumItemList.Add(new Bean("是", "1"));
            enumItemList.Add(new Bean("否", "0"));
            InitializeItems(QQBatchEditTypeEnum.EditVatInvoiceFlag, tsMenuVatInvoiceFlag, enumItemList);
        }

        private void tsMenuCanReturned_Click()
        {
            List<Bean> enumItemList = new List<Bean>();
            enumItemList.Add(new Bean("是", "1"));
            enumItemList.Add(new Bean("否", "0"));
            InitializeItems(QQBatchEditTypeEnum.EditCanReturned, tsMenuCanReturned, enumItemList);
            
        }

        /// <summary>
        /// Appends one child under toolStripMenuItem per entry of enumItemList. Each child is
        /// tagged with a Bean whose Name is the edit type's integer as text and whose Value is the
        /// entry's Value; childItem_Click reads both back. Example: the 否 entry for EditCanReturned
        /// gets Tag Bean(((int)EditCanReturned).ToString(), "0").
        /// </summary>
        private void InitializeItems(QQBatchEditTypeEnum batchEditType, ToolStripMenuItem toolStripMenuItem, IList<Bean> enumItemList)
        {
            // A null item or a null list adds nothing; an empty list also adds nothing, but only
            // because the loop never runs.
            if (toolStripMenuItem == null || enumItemList == null)
            {
                return;
            }

            List<ToolStripItem> toolStripItemList = new List<ToolStripItem>();
            ToolStripMenuItem toolStripMenuItemChild = null;
            Bean beanTag = null;

            foreach (var item in enumItemList)
            {
                beanTag = new Bean(((int)batchEditType).ToString(), item.Value);
                toolStripMenuItemChild = new ToolStripMenuItem();
                toolStripMenuItemChild.Text = item.Name;
                toolStripMenuItemChild.Tag = beanTag;
                // All children share childItem_Click, which tells them apart only by their Tag.
                toolStripMenuItemChild.Click += new EventHandler(childItem_Click);

                toolStripItemList.Add(toolStripMenuItemChild);
            }
            // AddRange appends, so calling this a second time on the same item would add a second
            // 是/否 pair.
            toolStripMenuItem.DropDownItems.AddRange(toolStripItemList.ToArray());
        }

        /// <summary>
        /// Handles a 是/否 child. It recovers the edit type from the Tag's Name, maps it to the
        /// entity field to change, and hands a one-entry field dictionary to BatchEditDirect. A
        /// sender without a Bean tag is ignored.
        /// </summary>
        private void childItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem) 
            {
                ToolStripMenuItem toolStripMenuItemChild = sender as ToolStripMenuItem;
                if (toolStripMenuItemChild.Tag is Bean)
                {
                    Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
                    Bean beanTag = toolStripMenuItemChild.Tag as Bean;
                    QQBatchEditTypeEnum batchEditType = QQBatchEditTypeGetter.GetBatchEditType(DataConvert.ToInt(beanTag.Name));
                    // Only the three flag types add an entry, and any other number leaves the
                    // dictionary empty, in which case BatchEditDirect saves the loaded entities
                    // unchanged. Example: 否 under 不可退货 yields {"cannotReturned": "0"}.
                    switch (DataConvert.ToInt(beanTag.Name))
                    {
                        case (int)QQBatchEditTypeEnum.EditPlainInvoiceFlag:
                            dicFiledNameAndValue.Add("plainInvoiceFlag", beanTag.Value);
                            break;
                        case (int)QQBatchEditTypeEnum.EditVatInvoiceFlag:
                            dicFiledNameAndValue.Add("vatInvoiceFlag", beanTag.Value);
                            break;
                        case (int)QQBatchEditTypeEnum.EditCanReturned:
                            dicFiledNameAndValue.Add("cannotReturned", beanTag.Value);
                            break;
                    }
                    BatchEditDirect(batchEditType, dicFiledNameAndValue);
                }
            }
        }

        /// <summary>
        /// Dialog path. It asks the host for the selected ids, loads their current data and shows
        /// QQProductBatchEditForm with it. Only an OK result raises batchEditFinish, passing the
        /// form's Tag as the edited list.
        /// </summary>
        private void BatchEditCommon(QQBatchEditTypeEnum batchEditType)
        {
            List<int> lstPrdIds = null;

            // A false return from GetSelectedPrdIds ends the action quietly, with nothing loaded.
            if (!this.batchEdit.GetSelectedPrdIds(out lstPrdIds))
            {
                return;
            }

            // Null when loading failed or produced no list; the value goes to the form as is.
            IList<EntityCustom> curBatchEditInfo = GetBatchEditInfo(lstPrdIds, batchEditType); //原始商品库存信息
            QQProductBatchEditForm editForm = new QQProductBatchEditForm(curBatchEditInfo, this.batchEdit.SysInfo, this.batchEdit.ShopId, batchEditType);
            if (editForm.ShowDialog() == DialogResult.OK)
            {
                if (this.eh != null)
                {
                    // If the form's Tag is not an IList<EntityCustom>, handlers receive null.
                    IList<EntityCustom> lstStockPrice = editForm.Tag as IList<EntityCustom>;
                    this.eh(batchEditType, lstStockPrice);
                }
            }

        }

        /// <summary>
        /// Direct path with no dialog. It loads the selected products, overwrites every key of
        /// dicFiledNameAndValue on every entity, saves them through the controller and raises
        /// batchEditFinish with the saved list. Failures are shown in a message box and not passed
        /// to the caller.
        /// </summary>
        private void BatchEditDirect(QQBatchEditTypeEnum batchEditType , Dictionary<string, object> dicFiledNameAndValue)
        {
            List<int> lstPrdIds = null;

            if (!this.batchEdit.GetSelectedPrdIds(out lstPrdIds))
            {
                return;
            }

            IList<EntityCustom> curBatchEditInfo = GetBatchEditInfo(lstPrdIds, batchEditType);
            // Nothing is saved when loading produced no list.
            if (curBatchEditInfo == null)
            {
                return;
            }
            // Every entity receives the same values; with three selected products and
            // {"plainInvoiceFlag": "1"}, all three get plainInvoiceFlag "1" before the single save
            // call.
            foreach (EntityCustom beanData in curBatchEditInfo)
            {
                foreach (KeyValuePair<string, object> item in dicFiledNameAndValue)
                {
                    beanData[item.Key] = item.Value;
                }
            }
            {
                try
                {
                    // ExcCode becomes the edit type's integer as text, replacing the
                    // "GetBatchEditInfo" code that GetBatchEditInfo left on the shared controller.
                    this.batchEditController.ExcCode = ((int)batchEditType).ToString(); 
                    this.batchEditController.ExcText = "保存批量修改结果"; 
                    this.batchEditController.ExcName = "保存批量修改结果";
                    this.batchEditController.CurOpereateInfo = "正在保存批量修改结果，请稍候";
                    //等待并执行
                    WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
                    waitExcFinishForm.BeginExc(batchEditController, curBatchEditInfo);
                    // If BeginExc leaves no ExcResult in the wait form's Tag, neither an error
                    // message nor the event follows.
                    ExcResult result = waitExcFinishForm.Tag as ExcResult;
                    if (result != null)
                    {
                        if (!result.ExcSuc)
                        {
                            // Rethrowing sends the captured exception into the catch below, which
                            // shows it after the save-failure text.
                            throw result.Ex;
                        }
                        else
                        {
                            if (this.eh != null)
                            {
                                // The first result entry is taken as the saved entity list; any
                                // exception while reading it or inside a handler is also caught
                                // below and shown.
                                IList<EntityCustom> lstStockPrice = result.ResultList[0] as IList<EntityCustom>;
                                this.eh(batchEditType, lstStockPrice);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("保存批量修改失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Runs the load on the shared controller inside a WaitExcFinishForm and returns the first
        /// result entry as entities. It returns null when the wait form leaves no result, the
        /// result list is null or empty, the first entry is not an IList&lt;EntityCustom&gt;, or an
        /// exception occurs, which is shown first.
        /// </summary>
        private IList<EntityCustom> GetBatchEditInfo(List<int> lstPrdIds, QQBatchEditTypeEnum batchEditType)
        {
            IList<EntityCustom> lstStockPrice = null;

            try
            {
                // All four properties must be set before BeginExc, because the controller still
                // holds whatever a previous save in BatchEditDirect put there.
                this.batchEditController.ExcCode = "GetBatchEditInfo";
                this.batchEditController.ExcText = "获取批量修改信息";
                this.batchEditController.ExcName = "获取批量修改信息";
                this.batchEditController.CurOpereateInfo = "获取批量修改信息，请稍候";
                //等待并执行
                WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
                waitExcFinishForm.BeginExc(batchEditController, lstPrdIds, batchEditType);

                ExcResult result = waitExcFinishForm.Tag as ExcResult;

                if (result == null || result.ResultList == null || result.ResultList.Count <= 0)
                {
                    return null;
                }

                lstStockPrice = result.ResultList[0] as IList<EntityCustom>;
            }

            catch (Exception ex)
            {
                MessageBox.Show("获取批量修改信息，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Still null here if the catch ran.
            return lstStockPrice;
        }

        #endregion
    }
}
