/*
 * Shows a toolbar drop-down button whose menu lets the user batch-edit fields of the currently
 * selected products. Each menu item's click handler passes one BatchEditTypeEnum value to
 * BatchEditCommon. BatchEditCommon asks the IBatchEdit provider for the selected product ids,
 * loads their edit records through BatchEditController behind a WaitExcFinishForm, and opens
 * ProductBatchEditForm. When that dialog returns OK, it raises batchEditFinish with the changed
 * records. BatchEditDirect skips the dialog, writes fixed field values into the loaded records and
 * saves them through the same controller. Both paths use BatchEdit without a null check, so it
 * must be assigned before any menu item is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using DataUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 亚马逊批量修改菜单
    /// </summary>
    public class AmazonBatchEditToolStripDropDownButton : ToolStripDropDownButton
    {
        /// <summary>
        /// Public so the host can reach the menu; the constructor assigns it as this button's
        /// DropDown, which is what makes clicking the button open these items.
        /// </summary>
        public MyContextMenuStrip cmsBatchEdit;
        //控件
        private ToolStripMenuItem tsMenuEditName;
        private ToolStripMenuItem tsMenuPrice;
        /// <summary>
        /// Still added to the menu with its Click handler attached, even though the constructor
        /// hides it.
        /// </summary>
        private ToolStripMenuItem tsMenuBargainPrice;
        private ToolStripMenuItem tsMenuNums;
        private ToolStripMenuItem tsMenuCategory;
        private ToolStripMenuItem tsMenuProperty;
        private ToolStripMenuItem tsMenuShippingMethod;
        private ToolStripMenuItem tsMenuContent;
        private ToolStripMenuItem tsMenuManufacturer;
        private ToolStripMenuItem tsMenuProductCode;
        private ToolStripMenuItem tsMenuNewOrOld;
        private ToolStripMenuItem tsMenuProvenance;
        private ToolStripMenuItem tsMenuRecommendShopSort;
        private ToolStripMenuItem tsMenuSpecialPriceOfStartOrEnd;

        #region//数据变量
        /// <summary>
        /// 批量修改完成事件
        /// </summary>
        public event BatchEditFinishEventHandler batchEditFinish;

        /// <summary>
        /// 批量修改信息提供者
        /// </summary>
        private IBatchEdit batchEdit;

        /// <summary>
        /// 批量修改信息提供者
        /// </summary>
        public IBatchEdit BatchEdit
        {
            get { return batchEdit; }
            // Plain setter with no validation; every menu path calls methods on this provider
            // directly, so a null value fails on the first click.
            set { batchEdit = value; }
        }

        /// <summary>
        /// Discards the bool returned by GetSelectedPrdIds, which BatchEditCommon and
        /// BatchEditDirect check, so this returns whatever list the provider wrote out even when
        /// the provider reports failure.
        /// </summary>
        private List<int> lstBatchEditPrdIds
        {
            get
            {
                List<int> lstSelPrdIds = null;
                batchEdit.GetSelectedPrdIds(out lstSelPrdIds);
                return lstSelPrdIds;
            }
        }

        /// <summary>
        /// One controller is shared by every operation, and each one overwrites its ExcCode,
        /// ExcText, ExcName and CurOpereateInfo before running, so those values always describe the
        /// most recent call.
        /// </summary>
        private BatchEditController batchEditController = new BatchEditController();
        #endregion

        #region//构造
        /// <summary>
        /// 构造
        /// </summary>
        public AmazonBatchEditToolStripDropDownButton()
        {
            // Builds the whole menu in code; every item is created first so that the AddRange call
            // below can reference all of them.
            cmsBatchEdit = new MyContextMenuStrip();
            this.tsMenuEditName = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuBargainPrice = new System.Windows.Forms.ToolStripMenuItem();
            // Hiding only affects display: the item stays in Items with its Click handler wired,
            // so setting Visible back to true restores it without other changes.
            this.tsMenuBargainPrice.Visible = false;//亚马逊不需要特价
            this.tsMenuNums = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuShippingMethod = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuContent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuManufacturer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuProductCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuNewOrOld = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuProvenance = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuRecommendShopSort = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuSpecialPriceOfStartOrEnd = new System.Windows.Forms.ToolStripMenuItem();

            this.DropDown = cmsBatchEdit;
            this.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Name = "tsddbBatchEdit";
            this.Size = new System.Drawing.Size(85, 22);
            this.Text = "批量修改";
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;

            // Layout is suspended while fourteen items are added and configured, and resumed once
            // at the end of the constructor.
            this.cmsBatchEdit.SuspendLayout();
            this.cmsBatchEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // The array order is the on-screen order, so Provenance appears above NewOrOld even
            // though the fields and setup blocks list them the other way round.
            this.cmsBatchEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuEditName,
            this.tsMenuPrice,
            this.tsMenuBargainPrice,
            this.tsMenuNums,
            this.tsMenuCategory,
            this.tsMenuProperty,
            this.tsMenuShippingMethod,
            this.tsMenuContent,
            this.tsMenuManufacturer,
            this.tsMenuProductCode,
            this.tsMenuProvenance,
            this.tsMenuNewOrOld,
            this.tsMenuRecommendShopSort,
            this.tsMenuSpecialPriceOfStartOrEnd});
            // 
            // tsMenuEditName
            // 
            this.tsMenuEditName.Name = "tsMenuEditName";
            this.tsMenuEditName.Size = new System.Drawing.Size(160, 22);
            // The ampersand marks N as the access key; only Name (N), Price (P) and NewOrOld (X)
            // get one.
            this.tsMenuEditName.Text = "名称(&N)";
            this.tsMenuEditName.Click += new System.EventHandler(this.tsMenuEditName_Click);
            // 
            // tsMenuPrice
            // 
            this.tsMenuPrice.Name = "tsMenuPrice";
            this.tsMenuPrice.Size = new System.Drawing.Size(160, 22);
            this.tsMenuPrice.Text = "价格(&P)";
            this.tsMenuPrice.Click += new System.EventHandler(this.tsMenuPrice_Click);
            // 
            // tsMenuBargainPrice
            // 
            this.tsMenuBargainPrice.Name = "tsMenuBargainPrice";
            this.tsMenuBargainPrice.Size = new System.Drawing.Size(160, 22);
            this.tsMenuBargainPrice.Text = "特价";
            this.tsMenuBargainPrice.Click += new System.EventHandler(this.tsMenuBargainPrice_Click);
            // 
            // tsMenuNums
            // 
            this.tsMenuNums.Name = "tsMenuNums";
            this.tsMenuNums.Size = new System.Drawing.Size(160, 22);
            this.tsMenuNums.Text = "数量";
            this.tsMenuNums.Click += new System.EventHandler(this.tsMenuNums_Click);
            // 
            // tsMenuCategory
            // 
            this.tsMenuCategory.Name = "tsMenuCategory";
            this.tsMenuCategory.Size = new System.Drawing.Size(160, 22);
            this.tsMenuCategory.Tag = "";
            this.tsMenuCategory.Text = "类目";
            this.tsMenuCategory.Click += new System.EventHandler(this.tsMenuCategory_Click);
            // 
            // tsMenuProperty
            // 
            this.tsMenuProperty.Name = "tsMenuProperty";
            this.tsMenuProperty.Size = new System.Drawing.Size(160, 22);
            this.tsMenuProperty.Text = "属性";
            this.tsMenuProperty.Click += new System.EventHandler(this.tsMenuProperty_Click);
            // 
            // tsMenuShippingMethod
            // 
            this.tsMenuShippingMethod.Name = "tsMenuShippingMethod";
            this.tsMenuShippingMethod.Size = new System.Drawing.Size(160, 22);
            this.tsMenuShippingMethod.Text = "配送方式";
            this.tsMenuShippingMethod.Click += new System.EventHandler(this.tsMenuShippingMethod_Click);
            // 
            // tsMenuContent
            // 
            this.tsMenuContent.Name = "tsMenuContent";
            this.tsMenuContent.Size = new System.Drawing.Size(160, 22);
            this.tsMenuContent.Text = "商品描述";
            this.tsMenuContent.Click += new System.EventHandler(this.tsMenuContent_Click);
            // 
            // tsMenuManufacturer
            // 
            this.tsMenuManufacturer.Name = "tsMenuManufacturer";
            this.tsMenuManufacturer.Size = new System.Drawing.Size(160, 22);
            this.tsMenuManufacturer.Text = "制造商";
            this.tsMenuManufacturer.Click += new System.EventHandler(this.tsMenuManufacturer_Click);
            // 
            // tsMenuProductCode
            // 
            this.tsMenuProductCode.Name = "tsMenuProductCode";
            this.tsMenuProductCode.Size = new System.Drawing.Size(160, 22);
            this.tsMenuProductCode.Text = "卖家SKU";
            this.tsMenuProductCode.Click += new System.EventHandler(this.tsMenuProductCode_Click);
            // 
            // tsMenuNewOrOld
            // 
            this.tsMenuNewOrOld.Name = "tsMenuNewOrOld";
            this.tsMenuNewOrOld.Size = new System.Drawing.Size(160, 22);
            this.tsMenuNewOrOld.Text = "新旧程度(&X)";
            this.tsMenuNewOrOld.Click += new System.EventHandler(this.tsMenuNewOrOld_Click);
            // 
            // tsMenuProvenance
            // 
            this.tsMenuProvenance.Name = "tsMenuProvenance";
            this.tsMenuProvenance.Size = new System.Drawing.Size(160, 22);
            this.tsMenuProvenance.Text = "原产地";
            this.tsMenuProvenance.Click += new System.EventHandler(this.tsMenuProvenance_Click);
            //
            // tsMenuRecommendShopSort
            //
            this.tsMenuRecommendShopSort.Name = "tsMenuRecommendShopSort";
            this.tsMenuRecommendShopSort.Size = new System.Drawing.Size(160, 22);
            this.tsMenuRecommendShopSort.Text = "推荐分类";
            this.tsMenuRecommendShopSort.Click += new System.EventHandler(this.tsMenuRecommendShopSort_Click);
            //
            // tsMenuSpecialPriceOfStartOrEnd
            //
            this.tsMenuSpecialPriceOfStartOrEnd.Name = "tsMenuSpecialPriceOfStartOrEnd";
            this.tsMenuSpecialPriceOfStartOrEnd.Size = new System.Drawing.Size(160, 22);
            this.tsMenuSpecialPriceOfStartOrEnd.Text = "特价及特价日期";
            this.tsMenuSpecialPriceOfStartOrEnd.Click += new System.EventHandler(this.tsMenuSpecialPriceOfStartOrEnd_Click);
            
            this.cmsBatchEdit.ResumeLayout(false);
            this.cmsBatchEdit.PerformLayout();        
        }
        #endregion

        #region//事件
        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuEditName_Click(object sender, EventArgs e)
        {
            // Each handler only selects the edit type; all loading, dialog display and event
            // raising happens in BatchEditCommon.
            BatchEditCommon(BatchEditTypeEnum.名称);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuPrice_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.价格);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuBargainPrice_Click(object sender, EventArgs e)
        {
            // The hidden bargain-price item maps to the 市场价 type, not to 特价及特价日期, which has its
            // own item.
            BatchEditCommon(BatchEditTypeEnum.市场价);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuNums_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.库存);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuCategory_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.类目);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuProperty_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.属性);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuShippingMethod_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.配送方式);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuContent_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.描述);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuManufacturer_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.制造商);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuProductCode_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.SKU);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuNewOrOld_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.新旧程度);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuProvenance_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.原产地);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuRecommendShopSort_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.推荐分类);
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuSpecialPriceOfStartOrEnd_Click(object sender, EventArgs e)
        {
            // Uses a separate edit type, so the dialog for the special price and its dates is
            // distinct from the plain price edit.
            BatchEditCommon(BatchEditTypeEnum.特价及特价日期);
        }
        #endregion

        #region//功能函数
        /// <summary>
        /// 批量修改公共函数
        /// </summary>
        /// <param name="batchEditType">批量修改类型</param>
        private void BatchEditCommon(BatchEditTypeEnum batchEditType)
        {
            List<int> lstSelPrdIds = null;
            // Stops silently when the provider reports no usable selection; no dialog, message or
            // event follows.
            if (!batchEdit.GetSelectedPrdIds(out lstSelPrdIds))
                return;

            // The product system is passed as an int cast of SysInfo; a null result from a failed
            // or empty load is passed on to the dialog unchanged.
            IList<EntityCustom> lstBatchEditInfo = GetBatchEditInfo(
                lstSelPrdIds, (int)batchEdit.SysInfo, batchEditType);

            // The dialog gets the loaded records plus the system, shop id and edit type.
            ProductBatchEditForm frmBatchEdit = new ProductBatchEditForm(
                lstBatchEditInfo, batchEdit.SysInfo,batchEdit.ShopId , batchEditType);
            // The event fires only when the dialog returns OK and a handler is attached; on
            // Cancel, or with no subscriber, the edits are not reported to anyone.
            if (frmBatchEdit.ShowDialog() == DialogResult.OK
                && batchEditFinish != null)
            {
                // The changed records come back through the dialog's Tag; the as-cast yields null
                // if Tag holds anything else, and that null is passed to subscribers.
                IList<EntityCustom> lstChgResult = frmBatchEdit.Tag as IList<EntityCustom>;
                batchEditFinish(batchEditType, lstChgResult);
            }
        }

        /// <summary>
        /// Applies the same field values to every selected product without a dialog; each
        /// dictionary key is a field name on EntityCustom.
        /// </summary>
        private void BatchEditDirect(BatchEditTypeEnum batchEditType, Dictionary<string, object> dicFiledNameAndValue)
        {
            List<int> lstSelPrdIds = null;
            if (!batchEdit.GetSelectedPrdIds(out lstSelPrdIds))
                return;
            IList<EntityCustom> lstBatchEditInfo = GetBatchEditInfo(
                lstSelPrdIds, (int)batchEdit.SysInfo, batchEditType);

            // Each record gets every pair from the dictionary, overwriting whatever value that
            // field had after loading.
            foreach (EntityCustom entBatchEditInfo in lstBatchEditInfo)
            {
                foreach (KeyValuePair<string, object> kvPair in dicFiledNameAndValue)
                {
                    entBatchEditInfo[kvPair.Key] = kvPair.Value;
                }
            }
            try
            {
                // Here ExcCode is the edit type's integer value as text, whereas GetBatchEditInfo
                // uses a fixed name; the saved records are passed in the BeginExc argument array
                // below.
                batchEditController.ExcCode = ((int)batchEditType).ToString();
                batchEditController.ExcText = "保存批量修改结果";
                batchEditController.ExcName = "保存批量修改结果";
                batchEditController.CurOpereateInfo = "正在保存批量修改结果，请稍候";

                WaitExcFinishForm frmWaitExc = new WaitExcFinishForm();
                // Results are read from frmWaitExc.Tag after BeginExc returns.
                frmWaitExc.BeginExc(batchEditController, new object[] { lstBatchEditInfo, false });

                // A missing result does nothing at all: no event and no message.
                ExcResult excResult = frmWaitExc.Tag as ExcResult;
                if (excResult != null)
                {
                    // A failed run is rethrown so that the catch below shows it in a message box,
                    // the same way as any other exception from this block.
                    if (!excResult.ExcSuc)
                        throw excResult.Ex;

                    if (batchEditFinish != null)
                    {
                        IList<EntityCustom> lstBatchEditResult =
                            excResult.ResultList[0] as IList<EntityCustom>;
                        // Subscribers receive the first ResultList entry cast to the record list,
                        // or null if it has a different type.
                        batchEditFinish(batchEditType, lstBatchEditResult);
                    }
                }
            }
            catch (Exception ex)
            {
                // All save errors end here; the user sees the message, and no event is raised.
                MessageBox.Show("保存批量修改失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 获取批量修改信息
        /// </summary>
        /// <param name="lstPrdIds">产品Id</param>
        /// <param name="sysId">系统标识</param>
        /// <param name="batchEditType">批量修改类型</param>
        /// <returns>批量修改信息</returns>
        private IList<EntityCustom> GetBatchEditInfo(List<int> lstPrdIds, int sysId, BatchEditTypeEnum batchEditType)
        {
            // Stays null unless a result list is found, so every failure path returns null.
            IList<EntityCustom> lstReturn = null;
            try
            {
                batchEditController.ExcCode = "GetBatchEditInfo";
                batchEditController.ExcText = "获取批量修改信息";
                batchEditController.ExcName = "获取批量修改信息";
                batchEditController.CurOpereateInfo = "获取批量修改信息，请稍候";

                WaitExcFinishForm frmWaitExc = new WaitExcFinishForm();
                // The argument order is product ids, then system id, then edit type.
                frmWaitExc.BeginExc(batchEditController, new object[] { lstPrdIds, sysId, batchEditType });

                ExcResult excResult = frmWaitExc.Tag as ExcResult;
                // A missing result, a null ResultList or an empty ResultList are all treated the
                // same way, and return null without any message.
                if (excResult == null
                    || excResult.ResultList == null
                    || excResult.ResultList.Count <= 0)
                    return null;

                // Only the first ResultList entry is used; the as-cast gives null if it is not a
                // list of EntityCustom.
                lstReturn = excResult.ResultList[0] as IList<EntityCustom>;
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed, and null is returned, so callers carry on with
                // no records.
                MessageBox.Show("获取批量修改信息，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return lstReturn;
        }
        #endregion
    }
}
