/*
 * Adds a toolbar drop-down button whose menu runs batch edits on the bills currently selected
 * elsewhere in the client. The selected bill ids come from the injected IBatchBillEdit through
 * GetSelectedBillIds. Field edits open BatchEditBillForm to collect new values. Print-flag items
 * write fixed values into the loaded entities and save them through BatchBillEditController, run
 * inside WaitExcFinishForm. On success, both paths raise batchEditFinish with the edit type and
 * the resulting entity list. BatchBillEdit must be assigned before any menu item is clicked,
 * because both paths call it directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using DataUtil;

namespace NetShop.Client
{
    /// <summary>
    /// Builds its whole menu in the constructor, so a host only needs to add the button to a
    /// ToolStrip, set BatchBillEdit and subscribe to batchEditFinish.
    /// </summary>
    public class MyBatchBillEditToolStripDropDownButton : ToolStripDropDownButton
    {
        /// <summary>
        /// Becomes the button's DropDown in the constructor, so these items are the menu shown when
        /// the button is pressed. It is public, so a host can add or hide items after construction.
        /// </summary>
        public MyContextMenuStrip cmsBatchEdit;
        private ToolStripMenuItem tsMenuEditLogisticsNo;
        private ToolStripMenuItem tsMenuEditSellerCompany;
        private ToolStripMenuItem tsMenuEditBuyerMemo;
        private ToolStripMenuItem tsMenuEditBuyerCustom1;
        private ToolStripMenuItem tsMenuEditBuyerCustom2;
        private ToolStripMenuItem tsMenuEditBuyerCustom3;
        private ToolStripMenuItem tsMenuEditSalerCustom1;
        private ToolStripMenuItem tsMenuEditSalerCustom2;
        private ToolStripMenuItem tsMenuEditSalerCustom3;
        /// <summary>
        /// These four items (27–30) change no text field. They set the logistics-sheet or
        /// delivery-note printed flag through BatchEditDirect, with no dialog.
        /// </summary>
        private ToolStripMenuItem tsMenuIsLogisticsPrint;
        private ToolStripMenuItem tsMenuIsLogisticsNoPrint;
        private ToolStripMenuItem tsMenuIsDeliveryPrint;
        private ToolStripMenuItem tsMenuisDeliveryNoPrint;
        private ToolStripMenuItem tsMenuPostFee;
        private ToolStripMenuItem tsMenuExpectedArriveTime;
        /// <summary>
        /// 批量修改事件
        /// </summary>
        public event BatchBillEditFinishEventHandler batchEditFinish;

        /// <summary>
        /// Source of the current selection. Every menu action starts by calling GetSelectedBillIds
        /// on it, so it must be set before the first click.
        /// </summary>
        private IBatchBillEdit batchBillEdit;
        public IBatchBillEdit BatchBillEdit
        {
            set { batchBillEdit = value; }
            get { return batchBillEdit; }
        }

        /// <summary>
        /// One controller per button, used both to load the entities being edited and to save
        /// direct edits. BatchEditDirect overwrites its Exc* properties on every save, so values
        /// from an earlier run do not carry over.
        /// </summary>
        private BatchBillEditController batchEditController = new BatchBillEditController();

        /// <summary>
        /// Unlike BatchEditCommon and BatchEditDirect, this ignores the boolean returned by
        /// GetSelectedBillIds and returns the out list whatever that result was.
        /// </summary>
        private List<int> lstBatchEditBillIds
        {
            get 
            {
                List<int> lstBillIds = null;
                batchBillEdit.GetSelectedBillIds(out lstBillIds);
               
                return lstBillIds;
            }
        }

        /// <summary>
        /// Creates every item, attaches the context menu as the drop-down, then sets each item's
        /// text and Click handler. Items added to the AddRange array below appear in that order,
        /// not in field order.
        /// </summary>
        public MyBatchBillEditToolStripDropDownButton()
        {
            cmsBatchEdit = new MyContextMenuStrip();
            this.tsMenuEditLogisticsNo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuEditBuyerMemo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuEditSellerCompany = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuEditBuyerCustom1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuEditBuyerCustom2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuEditBuyerCustom3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuEditSalerCustom1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuEditSalerCustom2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuEditSalerCustom3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuIsLogisticsPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuIsLogisticsNoPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuIsDeliveryPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuisDeliveryNoPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuPostFee = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuExpectedArriveTime = new System.Windows.Forms.ToolStripMenuItem();

            // Hooks the custom context menu in as the drop-down, replacing the default one
            // ToolStripDropDownButton would create.
            this.DropDown = this.cmsBatchEdit;
            this.Image = NetShop.Client.Properties.Resources.工作区_批量;
            this.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Name = "tsbBathEdit";
            this.Size = new System.Drawing.Size(85, 22);
            this.Text = "批量修改";
            this.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
           
            // Layout is suspended while items are added and configured. ResumeLayout(false) and
            // PerformLayout at the end then lay the menu out once.
            this.cmsBatchEdit.SuspendLayout();
            this.cmsBatchEdit.RenderMode = ToolStripRenderMode.System;
            // 
            // cmsBatchEdit
            // 
            this.cmsBatchEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuEditLogisticsNo,
            this.tsMenuPostFee,
            this.tsMenuExpectedArriveTime,
            this.tsMenuEditBuyerMemo,
            this.tsMenuEditSellerCompany,
            this.tsMenuEditBuyerCustom1,
            this.tsMenuEditBuyerCustom2,
            this.tsMenuEditBuyerCustom3,
            this.tsMenuEditSalerCustom1,
            this.tsMenuEditSalerCustom2,
            this.tsMenuEditSalerCustom3,
            this.tsMenuIsLogisticsPrint,
            this.tsMenuIsLogisticsNoPrint,
            this.tsMenuIsDeliveryPrint,
            this.tsMenuisDeliveryNoPrint
            });
            // 
            // tsMenu_Edit_LogisticsNo
            // 
            this.tsMenuEditLogisticsNo.Name = "tsMenuEditLogisticsNo";
            this.tsMenuEditLogisticsNo.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditLogisticsNo.Text = "快递单号";
            this.tsMenuEditLogisticsNo.Click += new System.EventHandler(this.tsMenuEditLogisticsNo_Click);
            // 
            // tsMenuPostFee
            // 
            this.tsMenuPostFee.Name = "tsMenuPostFee";
            this.tsMenuPostFee.Size = new System.Drawing.Size(160, 22);
            this.tsMenuPostFee.Text = "实际运费";
            this.tsMenuPostFee.Click += new System.EventHandler(this.tsMenuPostFee_Click);
            // 
            // tsMenuExpectedArriveTime
            // 
            this.tsMenuExpectedArriveTime.Name = "tsMenuExpectedArriveTime";
            this.tsMenuExpectedArriveTime.Size = new System.Drawing.Size(160, 22);
            this.tsMenuExpectedArriveTime.Text = "预计到达时间";
            this.tsMenuExpectedArriveTime.Click += new System.EventHandler(this.tsMenuExpectedArriveTime_Click);
            
            // 
            // tsMenuEditBuyerMemo
            // 
            this.tsMenuEditBuyerMemo.Name = "tsMenuEditBuyerMemo";
            this.tsMenuEditBuyerMemo.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditBuyerMemo.Text = "便签";
            this.tsMenuEditBuyerMemo.Click += new System.EventHandler(this.tsMenuEditBuyerMemo_Click);
            // 
            // tsMenuEditSellerCompany
            // 
            this.tsMenuEditSellerCompany.Name = "tsMenuEditSellerCompany";
            this.tsMenuEditSellerCompany.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditSellerCompany.Text = "单位名称";
            this.tsMenuEditSellerCompany.Click += new System.EventHandler(this.tsMenuEditSellerCompany_Click);
            // Hidden, but its Click handler is still wired, so setting Visible to true is enough
            // to offer the company-name edit.
            this.tsMenuEditSellerCompany.Visible = false;
            // 
            // tsMenu_Edit_BuyerCustom1
            // 
            this.tsMenuEditBuyerCustom1.Name = "tsMenuEditBuyerCustom1";
            this.tsMenuEditBuyerCustom1.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditBuyerCustom1.Text = "买家自定义1";
            this.tsMenuEditBuyerCustom1.Click += new System.EventHandler(this.tsMenuEditBuyerCustom1_Click);
            // 
            // tsMenu_Edit_BuyerCustom2
            // 
            this.tsMenuEditBuyerCustom2.Name = "tsMenuEditBuyerCustom2";
            this.tsMenuEditBuyerCustom2.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditBuyerCustom2.Text = "买家自定义2";
            this.tsMenuEditBuyerCustom2.Click += new System.EventHandler(this.tsMenuEditBuyerCustom2_Click);
            // 
            // tsMenu_Edit_BuyerCustom3
            // 
            this.tsMenuEditBuyerCustom3.Name = "tsMenuEditBuyerCustom3";
            this.tsMenuEditBuyerCustom3.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditBuyerCustom3.Text = "买家自定义3";
            this.tsMenuEditBuyerCustom3.Click += new System.EventHandler(this.tsMenuEditBuyerCustom3_Click);
            // 
            // tsMenu_Edit_SalerCustom1
            // 
            this.tsMenuEditSalerCustom1.Name = "tsMenuEditSalerCustom1";
            this.tsMenuEditSalerCustom1.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditSalerCustom1.Text = "卖家自定义1";
            this.tsMenuEditSalerCustom1.Click += new System.EventHandler(this.tsMenuEditSalerCustom1_Click);
            // The three seller custom-field items (172, 180, 188) are hidden the same way, with
            // handlers already attached.
            this.tsMenuEditSalerCustom1.Visible = false;
            // 
            // tsMenu_Edit_SalerCustom2
            // 
            this.tsMenuEditSalerCustom2.Name = "tsMenuEditSalerCustom2";
            this.tsMenuEditSalerCustom2.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditSalerCustom2.Text = "卖家自定义2";
            this.tsMenuEditSalerCustom2.Click += new System.EventHandler(this.tsMenuEditSalerCustom2_Click);
            this.tsMenuEditSalerCustom2.Visible = false;
            // 
            // tsMenu_Edit_SalerCustom3
            // 
            this.tsMenuEditSalerCustom3.Name = "tsMenuEditSalerCustom3";
            this.tsMenuEditSalerCustom3.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditSalerCustom3.Text = "卖家自定义3";
            this.tsMenuEditSalerCustom3.Click += new System.EventHandler(this.tsMenuEditSalerCustom3_Click);
            this.tsMenuEditSalerCustom3.Visible = false;
            // 
            // tsMenu_IsLogisticsPrint
            // 
            this.tsMenuIsLogisticsPrint.Name = "tsMenuIsLogisticsPrint";
            this.tsMenuIsLogisticsPrint.Size = new System.Drawing.Size(160, 22);
            this.tsMenuIsLogisticsPrint.Text = "设置快递单已打印";
            this.tsMenuIsLogisticsPrint.Click += new System.EventHandler(this.tsMenuIsLogisticsPrint_Click);
            // 
            // tsMenu_IsLogisticsNoPrint
            // 
            this.tsMenuIsLogisticsNoPrint.Name = "tsMenuIsLogisticsNoPrint";
            this.tsMenuIsLogisticsNoPrint.Size = new System.Drawing.Size(160, 22);
            this.tsMenuIsLogisticsNoPrint.Text = "设置快递单未打印";
            this.tsMenuIsLogisticsNoPrint.Click += new System.EventHandler(this.tsMenuIsLogisticsNoPrint_Click);
            // 
            // tsMenu_IsDeliveryPrint
            // 
            this.tsMenuIsDeliveryPrint.Name = "tsMenuIsDeliveryPrint";
            this.tsMenuIsDeliveryPrint.Size = new System.Drawing.Size(160, 22);
            this.tsMenuIsDeliveryPrint.Text = "设置发货单已打印";
            this.tsMenuIsDeliveryPrint.Click += new System.EventHandler(this.tsMenuIsDeliveryPrint_Click);
            // 
            // tsMenu_IsDeliveryNoPrint
            // 
            this.tsMenuisDeliveryNoPrint.Name = "tsMenuisDeliveryNoPrint";
            this.tsMenuisDeliveryNoPrint.Size = new System.Drawing.Size(160, 22);
            this.tsMenuisDeliveryNoPrint.Text = "设置发货单未打印";
            this.tsMenuisDeliveryNoPrint.Click += new System.EventHandler(this.tsMenuisDeliveryNoPrint_Click);

            this.cmsBatchEdit.ResumeLayout(false);
            this.cmsBatchEdit.PerformLayout();
        }

        /// <summary>
        /// Each field-edit handler maps its item to exactly one BatchBillEditTypeEnum value and
        /// leaves all work to BatchEditCommon.
        /// </summary>
        private void tsMenuEditLogisticsNo_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.修改快递单号);
        }

        /// <summary>
        /// Actual freight cost edit. It goes through the same dialog path as the other field edits.
        /// </summary>
        private void tsMenuPostFee_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.修改实际运费);
        }

        /// <summary>
        /// Expected arrival time edit. The value is entered in BatchEditBillForm like the text
        /// fields.
        /// </summary>
        private void tsMenuExpectedArriveTime_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.修改预计到达时间);
        }

        /// <summary>
        /// The memo item maps to the buyer memo edit type.
        /// </summary>
        private void tsMenuEditBuyerMemo_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.修改买家便签);
        }

        /// <summary>
        /// Reached only if the hidden company-name item is made visible.
        /// </summary>
        private void tsMenuEditSellerCompany_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.修改单位名称);
        }

        /// <summary>
        /// The three buyer custom-field handlers (247–259) differ only in the enum value they pass.
        /// </summary>
        private void tsMenuEditBuyerCustom1_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.修改买家自定义1);
        }

        private void tsMenuEditBuyerCustom2_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.修改买家自定义2);
        }

        private void tsMenuEditBuyerCustom3_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.修改买家自定义3);
        }

        /// <summary>
        /// The seller custom-field handlers (262–274) belong to items hidden in the constructor.
        /// </summary>
        private void tsMenuEditSalerCustom1_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.修改卖家自定义1);
        }

        private void tsMenuEditSalerCustom2_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.修改卖家自定义2);
        }

        private void tsMenuEditSalerCustom3_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.修改卖家自定义3);
        }

        /// <summary>
        /// The print-flag handlers build a field-name-to-value map and pass it to BatchEditDirect.
        /// Logistics items use "isPrinted" and delivery items use "isDeliveryPrinted". The values
        /// are the strings "1" (printed) and "0" (not printed), not integers or booleans.
        /// </summary>
        private void tsMenuIsLogisticsPrint_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isPrinted", "1");
            BatchEditDirect(BatchBillEditTypeEnum.设置快递单已打印, dicFiledNameAndValue);
        }

        /// <summary>
        /// Clears the logistics-sheet printed flag by writing "0" to isPrinted on each selected
        /// bill.
        /// </summary>
        private void tsMenuIsLogisticsNoPrint_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isPrinted", "0");
            BatchEditDirect(BatchBillEditTypeEnum.设置快递单未打印, dicFiledNameAndValue);
        }

        /// <summary>
        /// Marks delivery notes as printed through the isDeliveryPrinted field.
        /// </summary>
        private void tsMenuIsDeliveryPrint_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isDeliveryPrinted", "1");
            BatchEditDirect(BatchBillEditTypeEnum.设置发货单已打印, dicFiledNameAndValue);
        }

        /// <summary>
        /// Clears the delivery-note printed flag with "0".
        /// </summary>
        private void tsMenuisDeliveryNoPrint_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isDeliveryPrinted", "0");
            BatchEditDirect(BatchBillEditTypeEnum.设置发货单未打印, dicFiledNameAndValue);
        }

        #region 函数

        /// <summary>
        /// Dialog path. It gets the selection, loads the current values for the chosen edit type,
        /// lets the user edit them in BatchEditBillForm, and reports only a confirmed result.
        /// </summary>
        private void BatchEditCommon(BatchBillEditTypeEnum batchEditType)
        {
            List<int> lstBillIds = null;
            // A false return ends the action quietly. Any message about the selection is left to
            // the IBatchBillEdit implementation.
            if (!batchBillEdit.GetSelectedBillIds(out lstBillIds))
                return;

            // Loads the entities through the controller, keyed by the same edit type the dialog
            // receives, so the dialog sees the fields that type concerns.
            IList<EntityCustom> lstBatchEditInfo = GetBatchEditInfo(lstBillIds, batchEditType);
            BatchEditBillForm frmEdit = new BatchEditBillForm(lstBatchEditInfo, batchEditType);
            // Only DialogResult.OK raises the event. Cancel or close leaves subscribers
            // unnotified.
            if (frmEdit.ShowDialog() == DialogResult.OK)
            {
                if (batchEditFinish != null)
                {
                    // The dialog hands back its result through Tag. If Tag is not an
                    // IList<EntityCustom>, "as" yields null and subscribers receive null.
                    IList<EntityCustom> lstResult = frmEdit.Tag as IList<EntityCustom>;
                    batchEditFinish(batchEditType, lstResult);
                }
            }
        }

        /// <summary>
        /// No-dialog path. It loads the selected bills, overwrites fields with fixed values, and
        /// saves them while WaitExcFinishForm runs the controller.
        /// </summary>
        private void BatchEditDirect(BatchBillEditTypeEnum batchEditType, Dictionary<string, object> dicFiledNameAndValue)
        {
            List<int> lstBillIds = null;
            if (!batchBillEdit.GetSelectedBillIds(out lstBillIds))
                return;

            // Entities are loaded fresh for the edit type before being changed, so only the fields
            // named in the map are altered.
            IList<EntityCustom> lstBatchEditInfo = GetBatchEditInfo(lstBillIds, batchEditType);

            // Every loaded entity gets every pair through its string indexer. For example, with
            // three selected bills and {"isPrinted":"1"}, all three entities end with isPrinted
            // set to "1" before the save.
            foreach (EntityCustom entity in lstBatchEditInfo)
            {
                foreach (KeyValuePair<string, object> kvPair in dicFiledNameAndValue)
                {
                    entity[kvPair.Key] = kvPair.Value;
                }
            }

            try
            {
                // The operation code is the enum value's integer as text. For example, a member
                // whose value is 12 gives "12".
                batchEditController.ExcCode = (int)batchEditType + "";
                batchEditController.ExcText = "保存批量修改结果";
                batchEditController.ExcName = "保存批量修改结果";
                batchEditController.CurOpereateInfo = "正在保存批量修改结果，请稍候";
                // BeginExc receives the controller and an argument array of the edited entity list
                // plus false. The outcome is read back from the form's Tag as an ExcResult.
                WaitExcFinishForm frmWaitExcFinish = new WaitExcFinishForm();
                frmWaitExcFinish.BeginExc(batchEditController, new object[] { lstBatchEditInfo, false });
                ExcResult result = frmWaitExcFinish.Tag as ExcResult;
                // A null result skips both the event and the error message, so nothing is
                // reported.
                if (result != null)
                {
                    // On failure the captured exception is rethrown so the catch below shows its
                    // message.
                    if (!result.ExcSuc)
                        throw result.Ex;

                    if (batchEditFinish != null)
                    {
                        // The first element of ResultList is taken as the saved entity list passed
                        // to subscribers.
                        IList<EntityCustom> lstResult = result.ResultList[0] as IList<EntityCustom>;
                        batchEditFinish(batchEditType, lstResult);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the try block lands here, including one thrown by a
                // batchEditFinish handler. It is shown with an Information icon and not rethrown.
                MessageBox.Show("保存批量修改失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Thin pass-through to the shared controller, used by both edit paths so they load
        /// entities the same way.
        /// </summary>
        private IList<EntityCustom> GetBatchEditInfo(List<int> lstBillIds, BatchBillEditTypeEnum batchEditType)
        {
            return batchEditController.GetBatchEditInfo(lstBillIds, batchEditType); ;
        }
        #endregion
    }

}
