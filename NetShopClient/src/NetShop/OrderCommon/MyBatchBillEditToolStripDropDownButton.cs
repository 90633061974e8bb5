/*
 * Toolbar drop-down button offering batch edits on the bills selected in whatever IBatchBillEdit
 * the host assigns to BatchBillEdit. Each menu item maps to a BatchBillEditTypeEnum value and
 * takes one of two paths. BatchEditCommon loads the edit information for the selected bill ids
 * through BatchBillEditController and opens BatchEditBillForm so the user can enter new values.
 * BatchEditDirect loads the same information, writes fixed field values (the printed flags) into
 * every entity, and saves through the controller while a WaitExcFinishForm runs. On success both
 * paths raise batchEditFinish with the edit type and the resulting entities. BatchBillEdit must be
 * set before any item is clicked, because both paths read the selection from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// 批量修改功能控件，下拉框形式
    /// </summary>
    public class MyBatchBillEditToolStripDropDownButton : ToolStripDropDownButton
    {
        /// <summary>
        /// Builds the menu in code, much as designer-generated code would: all items are created
        /// first so AddRange below can take them in one array.
        /// </summary>
        public MyBatchBillEditToolStripDropDownButton()
        {
            this.cmsBatchEdit = new NetShop.Controls.MyContextMenuStrip();
            this.tsMenuEditLogisticsNo = new ToolStripMenuItem();
            this.tsMenuEditBuyerMemo = new ToolStripMenuItem();
            this.tsMenuEditSellerCompany = new ToolStripMenuItem();
            this.tsMenuEditBuyerCustom1 = new ToolStripMenuItem();
            this.tsMenuEditBuyerCustom2 = new ToolStripMenuItem();
            this.tsMenuEditBuyerCustom3 = new ToolStripMenuItem();
            this.tsMenuEditSalerCustom1 = new ToolStripMenuItem();
            this.tsMenuEditSalerCustom2 = new ToolStripMenuItem();
            this.tsMenuEditSalerCustom3 = new ToolStripMenuItem();
            this.tsMenuIsLogisticsPrint = new ToolStripMenuItem();
            this.tsMenuIsLogisticsNoPrint = new ToolStripMenuItem();
            this.tsMenuIsDeliveryPrint = new ToolStripMenuItem();
            this.tsMenuisDeliveryNoPrint = new ToolStripMenuItem();
            this.tsMenuPostFee = new ToolStripMenuItem();
            this.tsMenuExpectedArriveTime = new ToolStripMenuItem();

            // Makes the context menu strip this button's drop-down, so clicking the button shows
            // the items added below.
            this.DropDown = cmsBatchEdit;
            this.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Name = "tsbBathEdit";
            this.Size = new System.Drawing.Size(85, 22);
            this.Text = "批量修改";
            this.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

            this.cmsBatchEdit.SuspendLayout();
            this.cmsBatchEdit.RenderMode = ToolStripRenderMode.System;
            // The order in this array is the display order, which differs from the creation order
            // above: post fee and expected arrival time come right after the logistics number.
            this.cmsBatchEdit.Items.AddRange(new ToolStripItem[]{tsMenuEditLogisticsNo,
                                                                tsMenuPostFee,
                                                                tsMenuExpectedArriveTime,
                                                                tsMenuEditBuyerMemo,
                                                                tsMenuEditSellerCompany,
                                                                tsMenuEditBuyerCustom1,
                                                                tsMenuEditBuyerCustom2,
                                                                tsMenuEditBuyerCustom3,
                                                                tsMenuEditSalerCustom1,
                                                                tsMenuEditSalerCustom2,
                                                                tsMenuEditSalerCustom3,
                                                                tsMenuIsLogisticsPrint,
                                                                tsMenuIsLogisticsNoPrint,
                                                                tsMenuIsDeliveryPrint,
                                                                tsMenuisDeliveryNoPrint});
            // 
            // tsMenuEditLogisticsNo
            // 
            this.tsMenuEditLogisticsNo.Name = "tsMenuEditLogisticsNo";
            this.tsMenuEditLogisticsNo.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditLogisticsNo.Text = "快递单号";
            // Logistics number, seller company and the three seller custom items are hidden but
            // still have handlers attached, so setting Visible to true is enough to offer them
            // again.
            this.tsMenuEditLogisticsNo.Visible = false;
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
            this.tsMenuEditSellerCompany.Visible = false;
            // 
            // tsMenuEditBuyerCustom1
            // 
            this.tsMenuEditBuyerCustom1.Name = "tsMenuEditBuyerCustom1";
            this.tsMenuEditBuyerCustom1.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditBuyerCustom1.Text = "买家自定义1";
            this.tsMenuEditBuyerCustom1.Click += new System.EventHandler(this.tsMenuEditBuyerCustom1_Click);
            // 
            // tsMenuEditBuyerCustom2
            // 
            this.tsMenuEditBuyerCustom2.Name = "tsMenuEditBuyerCustom2";
            this.tsMenuEditBuyerCustom2.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditBuyerCustom2.Text = "买家自定义2";
            this.tsMenuEditBuyerCustom2.Click += new System.EventHandler(this.tsMenuEditBuyerCustom2_Click);
            // 
            // tsMenuEditBuyerCustom3
            // 
            this.tsMenuEditBuyerCustom3.Name = "tsMenuEditBuyerCustom3";
            this.tsMenuEditBuyerCustom3.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditBuyerCustom3.Text = "买家自定义3";
            this.tsMenuEditBuyerCustom3.Click += new System.EventHandler(this.tsMenuEditBuyerCustom3_Click);
            // 
            // tsMenuEditSalerCustom1
            // 
            this.tsMenuEditSalerCustom1.Name = "tsMenuEditSalerCustom1";
            this.tsMenuEditSalerCustom1.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditSalerCustom1.Text = "卖家自定义1";
            this.tsMenuEditSalerCustom1.Click += new System.EventHandler(this.tsMenuEditSalerCustom1_Click);
            this.tsMenuEditSalerCustom1.Visible = false;
            // 
            // tsMenuEditSalerCustom2
            // 
            this.tsMenuEditSalerCustom2.Name = "tsMenuEditSalerCustom2";
            this.tsMenuEditSalerCustom2.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditSalerCustom2.Text = "卖家自定义2";
            this.tsMenuEditSalerCustom2.Click += new System.EventHandler(this.tsMenuEditSalerCustom2_Click);
            this.tsMenuEditSalerCustom2.Visible = false;
            // 
            // tsMenuEditSalerCustom3
            // 
            this.tsMenuEditSalerCustom3.Name = "tsMenuEditSalerCustom3";
            this.tsMenuEditSalerCustom3.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditSalerCustom3.Text = "卖家自定义3";
            this.tsMenuEditSalerCustom3.Click += new System.EventHandler(this.tsMenuEditSalerCustom3_Click);
            this.tsMenuEditSalerCustom3.Visible = false;
            // 
            // tsMenuIsLogisticsPrint
            // 
            this.tsMenuIsLogisticsPrint.Name = "tsMenuIsLogisticsPrint";
            this.tsMenuIsLogisticsPrint.Size = new System.Drawing.Size(160, 22);
            // The four print-status items go through BatchEditDirect with fixed values instead of
            // opening an edit form, so one click saves at once.
            this.tsMenuIsLogisticsPrint.Text = "设置快递单已打印";
            this.tsMenuIsLogisticsPrint.Click += new System.EventHandler(this.tsMenuIsLogisticsPrint_Click);
            // 
            // tsMenuIsLogisticsNoPrint
            // 
            this.tsMenuIsLogisticsNoPrint.Name = "tsMenuIsLogisticsNoPrint";
            this.tsMenuIsLogisticsNoPrint.Size = new System.Drawing.Size(160, 22);
            this.tsMenuIsLogisticsNoPrint.Text = "设置快递单未打印";
            this.tsMenuIsLogisticsNoPrint.Click += new System.EventHandler(this.tsMenuIsLogisticsNoPrint_Click);
            // 
            // tsMenuIsDeliveryPrint
            // 
            this.tsMenuIsDeliveryPrint.Name = "tsMenuIsDeliveryPrint";
            this.tsMenuIsDeliveryPrint.Size = new System.Drawing.Size(160, 22);
            this.tsMenuIsDeliveryPrint.Text = "设置发货单已打印";
            this.tsMenuIsDeliveryPrint.Click += new System.EventHandler(this.tsMenuIsDeliveryPrint_Click);
            // 
            // tsMenuisDeliveryNoPrint
            // 
            this.tsMenuisDeliveryNoPrint.Name = "tsMenuisDeliveryNoPrint";
            this.tsMenuisDeliveryNoPrint.Size = new System.Drawing.Size(160, 22);
            this.tsMenuisDeliveryNoPrint.Text = "设置发货单未打印";
            this.tsMenuisDeliveryNoPrint.Click += new System.EventHandler(this.tsMenuisDeliveryNoPrint_Click);

            // Layout is suspended while items are added, then resumed without layout and laid out
            // once explicitly.
            this.cmsBatchEdit.ResumeLayout(false);
            this.cmsBatchEdit.PerformLayout();
        }

        #region 菜单事件

        private void tsMenuEditLogisticsNo_Click(object sender, EventArgs e)
        {
            // Each non-print handler only chooses the edit type; all the loading, editing and
            // notifying happens in BatchEditCommon.
            BatchEditCommon(BatchBillEditTypeEnum.BathEditLogisticsNo);
        }
        private void tsMenuPostFee_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BathEditPostFee);
        }
        private void tsMenuExpectedArriveTime_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BathEditExpectedArriveTime);
        }
        private void tsMenuEditBuyerMemo_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BathEditBuyerMemo);
        }
        private void tsMenuEditSellerCompany_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BathEditSellerCompany);
        }
        private void tsMenuEditBuyerCustom1_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BathEditBuyerCustom1);
        }
        private void tsMenuEditBuyerCustom2_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BathEditBuyerCustom2);
        }
        private void tsMenuEditBuyerCustom3_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BathEditBuyerCustom3);
        }
        private void tsMenuEditSalerCustom1_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BathEditSalerCustom1);
        }
        private void tsMenuEditSalerCustom2_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BathEditSalerCustom2);
        }
        private void tsMenuEditSalerCustom3_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BathEditSalerCustom3);
        }
        private void tsMenuIsLogisticsPrint_Click(object sender, EventArgs e)
        {
            // The key is the entity field name and the value is written as the string "1", or "0"
            // for the not-printed items. BatchEditDirect copies each pair onto every selected
            // bill's entity.
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isPrinted", "1");
            BatchEditDirect(BatchBillEditTypeEnum.BathEditIsLogisticsPrint,dicFiledNameAndValue);
        }
        private void tsMenuIsLogisticsNoPrint_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isPrinted", "0");
            BatchEditDirect(BatchBillEditTypeEnum.BathEditNoLogisticsPrint, dicFiledNameAndValue);
        }
        private void tsMenuIsDeliveryPrint_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isDeliveryPrinted", "1");
            BatchEditDirect(BatchBillEditTypeEnum.BathEditIsDeliveryPrint, dicFiledNameAndValue);
        }
        private void tsMenuisDeliveryNoPrint_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isDeliveryPrinted", "0");
            BatchEditDirect(BatchBillEditTypeEnum.BathEditNoDeliveryPrint, dicFiledNameAndValue);
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 批量修改通用过程
        /// </summary>
        private void BatchEditCommon(BatchBillEditTypeEnum batchEditType)
        {
            // If the host reports no usable selection, the method returns quietly: no form is
            // shown and no event is raised.
            List<int> lstBillIds = null;
            if (!batchBillEdit.GetSelectedBillIds(out lstBillIds))
            { return; }

            // The form gets the loaded entities plus the edit type; after OK, its result is read
            // back from frm.Tag.
            IList<EntityCustom> lstBatchEditInfoNoVCache = GetBatchEditInfo(lstBillIds, batchEditType);
            //批量编辑窗体
            NetShop.OrderCommon.BatchEditBillForm frm = new BatchEditBillForm(lstBatchEditInfoNoVCache, batchEditType);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Without a subscriber, the edited list in frm.Tag is never read here, so the
                // edits go no further from this button.
                if (batchEditFinish != null)
                {
                    // The 'as' cast yields null when Tag is not an IList<EntityCustom>, so
                    // subscribers can receive null.
                    IList<EntityCustom> lstBatchEditInfo = frm.Tag as IList<EntityCustom>;
                    batchEditFinish(batchEditType, lstBatchEditInfo);
                }

            }

        }

        /// <summary>
        /// 批量修改通用过程
        /// </summary>
        /// <param name="dicFiledNameAndValue">key存放字段名称，value存放字段值</param>
        private void BatchEditDirect(BatchBillEditTypeEnum batchEditType, Dictionary<string, object> dicFiledNameAndValue)
        {
            List<int> lstBillIds = null;
            // Same selection check as BatchEditCommon: nothing is loaded or saved when no bills
            // are returned.
            if (!batchBillEdit.GetSelectedBillIds(out lstBillIds))
            { return; }

            // This load is outside the try below, so an exception here reaches the menu click
            // instead of the error message box.
            IList<EntityCustom> lstBatchEditInfo = GetBatchEditInfo(lstBillIds, batchEditType);

            // Every pair is written onto every entity through its string indexer. For example,
            // "set logistics printed" makes each selected entity's "isPrinted" equal "1" before
            // saving.
            foreach (EntityCustom entity in lstBatchEditInfo)
            {
                foreach (KeyValuePair<string, object> item in dicFiledNameAndValue)
                {
                    entity[item.Key] = item.Value;
                }
            }

            try
            {
                // Sets the controller's operation code (the edit type's integer as a string), its
                // texts and the progress message before the wait form runs it.
                batchEditController.ExcCode = ((int)batchEditType).ToString();
                batchEditController.ExcText = "保存批量修改结果";
                batchEditController.ExcName = "保存批量修改结果";
                batchEditController.CurOpereateInfo = "正在保存批量修改结果，请稍候";
                WaitExcFinishForm frm = new WaitExcFinishForm();
                // The controller is given the edited list and false as its arguments; the wait
                // form leaves the outcome in its Tag.
                frm.BeginExc(batchEditController, new object[] { lstBatchEditInfo, false });
                ExcResult result = frm.Tag as ExcResult;
                // A null result (Tag not an ExcResult) ends the method with no message and no
                // event.
                if (result != null)
                {
                    if (!result.ExcSuc)
                    {
                        // A reported failure is rethrown so the catch below shows it in the same
                        // error box as any other exception inside the try.
                        throw result.Ex;
                    }
                    else
                    {
                        if (batchEditFinish != null)
                        {
                            // Replaces the locally edited list with the first entry of the
                            // controller's result list, so subscribers see the entities the save
                            // returned.
                            lstBatchEditInfo = result.ResultList[0] as IList<EntityCustom>;//将返回的值调整过来
                            batchEditFinish(batchEditType, lstBatchEditInfo);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Shows any failure from the save step with its message; the exception does not
                // propagate further.
                MessageBox.Show("保存批量修改失败，" + exp.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 批量修改信息
        /// </summary>
        private IList<EntityCustom> GetBatchEditInfo(List<int> lstBillIds, BatchBillEditTypeEnum batchEditType)
        {
            // Thin wrapper so both batch paths load the edit information the same way through the
            // shared controller.
            return batchEditController.GetBatchEditInfo(lstBillIds, batchEditType);
        }
        #endregion

        #region 事件

        /// <summary>
        /// 批量修改完成事件
        /// </summary>
        public event BatchBillEditFinishEventHandler batchEditFinish;

        #endregion

        #region 属性

        /// <summary>
        /// Supplied by the host; both batch paths call GetSelectedBillIds on it, so it must be set
        /// before any menu item is used.
        /// </summary>
        IBatchBillEdit batchBillEdit;
        public IBatchBillEdit BatchBillEdit
        {
            get { return batchBillEdit; }
            set { batchBillEdit = value; }
        }

        /// <summary>
        /// Ignores GetSelectedBillIds' boolean result and returns whatever the out parameter holds,
        /// even when the selection check fails.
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

        #endregion

        #region 组件

        /// <summary>
        /// One controller per button; it both loads the batch edit information and runs the save in
        /// BatchEditDirect.
        /// </summary>
        NetShop.Client.Controller.BatchBillEditController batchEditController = new Client.Controller.BatchBillEditController();
        /// <summary>
        /// Public, so the host can reach the drop-down menu and its items directly.
        /// </summary>
        public NetShop.Controls.MyContextMenuStrip cmsBatchEdit;
        private ToolStripMenuItem tsMenuEditLogisticsNo;
        private ToolStripMenuItem tsMenuEditSellerCompany;
        private ToolStripMenuItem tsMenuEditBuyerMemo;         
        private ToolStripMenuItem tsMenuEditBuyerCustom1;      
        private ToolStripMenuItem tsMenuEditBuyerCustom2;      
        private ToolStripMenuItem tsMenuEditBuyerCustom3;      
        private ToolStripMenuItem tsMenuEditSalerCustom1;      
        private ToolStripMenuItem tsMenuEditSalerCustom2;      
        private ToolStripMenuItem tsMenuEditSalerCustom3;      
        private ToolStripMenuItem tsMenuIsLogisticsPrint;      
        private ToolStripMenuItem tsMenuIsLogisticsNoPrint;    
        private ToolStripMenuItem tsMenuIsDeliveryPrint;       
        private ToolStripMenuItem tsMenuisDeliveryNoPrint;
        private ToolStripMenuItem tsMenuPostFee;
        private ToolStripMenuItem tsMenuExpectedArriveTime;
        #endregion
    }
}
