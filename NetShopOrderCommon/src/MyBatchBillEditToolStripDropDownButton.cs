/*
 * Toolbar drop-down button whose menu runs batch edits on the bills selected in the host, which is
 * reached through BatchBillEdit. Field items such as post fee, memo and custom fields go through
 * BatchEditCommon. That method loads edit info from BatchBillEditController, shows
 * BatchEditBillForm, and on OK raises batchEditFinish with the list left in the form's Tag. The
 * four print-status items go through BatchEditDirect instead. It writes fixed field values into
 * each entity, saves them by running the controller inside WaitExcFinishForm, and raises
 * batchEditFinish with the saved list. Save failures caught there are shown in a message box
 * rather than thrown.
 */
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// 批量编辑下拉按钮
    /// </summary>
    public class MyBatchBillEditToolStripDropDownButton:ToolStripDropDownButton
    {

        /// <summary>
        /// Public context menu that serves as this button's drop-down. Code outside the class can
        /// use it to reach the menu items, including the hidden ones.
        /// </summary>
        public MyContextMenuStrip cmsBatchEdit;
        /// <summary>
        /// Menu items. Each item's Click handler maps to exactly one BatchBillEditTypeEnum value,
        /// which both selects the edit path and tells the controller what to load or save.
        /// </summary>
        ToolStripMenuItem tsMenuEditLogisticsNo;
        ToolStripMenuItem tsMenuEditSellerCompany;
        ToolStripMenuItem tsMenuEditBuyerMemo;
        ToolStripMenuItem tsMenuEditBuyerCustom1;
        ToolStripMenuItem tsMenuEditBuyerCustom2;
        ToolStripMenuItem tsMenuEditBuyerCustom3;
        ToolStripMenuItem tsMenuEditSalerCustom1;
        ToolStripMenuItem tsMenuEditSalerCustom2;
        ToolStripMenuItem tsMenuEditSalerCustom3;
        ToolStripMenuItem tsMenuIsLogisticsPrint;
        ToolStripMenuItem tsMenuIsLogisticsNoPrint;
        ToolStripMenuItem tsMenuIsDeliveryPrint;
        ToolStripMenuItem tsMenuisDeliveryNoPrint;
        ToolStripMenuItem tsMenuPostFee;
        ToolStripMenuItem tsMenuExpectedArriveTime;
        /// <summary>
        /// Raised after a batch edit succeeds, with the edit type and the updated entities. If no
        /// handler is attached, BatchEditDirect still saves, but no one is told.
        /// </summary>
        public event BatchBillEditFinishEventHandler batchEditFinish;
        /// <summary>
        /// Source of the selected bill ids. Every menu handler dereferences it, so it must be
        /// assigned through BatchBillEdit before the menu is used.
        /// </summary>
        private IBatchBillEdit batchBillEdit;
        /// <summary>
        /// Loads the entities for an edit type and, in BatchEditDirect, is the operation
        /// WaitExcFinishForm runs. Its Exc* properties are overwritten on every direct edit.
        /// </summary>
        BatchBillEditController batchEditController;
        public IBatchBillEdit BatchBillEdit
        {
            get { return batchBillEdit; }
            set { batchBillEdit = value; }
        }

        /// <summary>
        /// Returns the ids from GetSelectedBillIds and ignores that call's boolean result, unlike
        /// the two edit methods, which stop when it is false.
        /// </summary>
        private List<int> lstBatchEditBillIds {
            get {
                List<int> lstBillIds = null;
                batchBillEdit.GetSelectedBillIds(out lstBillIds);
                return lstBillIds;
            }
        }

        /// <summary>
        /// Builds the whole menu in code, much like designer output. It creates the items, makes
        /// cmsBatchEdit the drop-down, then sets up and wires each item while the menu's layout is
        /// suspended.
        /// </summary>
        public MyBatchBillEditToolStripDropDownButton()
           :base() {

            batchEditController = new BatchBillEditController();

            this.cmsBatchEdit = new NetShop.Controls.MyContextMenuStrip();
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


            // Assigning DropDown makes cmsBatchEdit open when the button is pressed.
            this.DropDown = this.cmsBatchEdit;

            this.Image = global::NetShop.OrderCommon.Properties.Resources.工作区_批量;
            this.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Name = "tsbBathEdit";
            this.Size = new System.Drawing.Size(85, 22);
            this.Text = "批量修改";
            this.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            
            this.cmsBatchEdit.SuspendLayout();
            this.cmsBatchEdit.RenderMode = ToolStripRenderMode.System;
            // This array fixes the display order, which differs from the creation order above:
            // post fee and expected arrival time follow the logistics number, ahead of the memo.
            this.cmsBatchEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsMenuEditLogisticsNo,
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

            this.tsMenuEditLogisticsNo.Name = "tsMenuEditLogisticsNo";
            this.tsMenuEditLogisticsNo.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditLogisticsNo.Text = "快递单号";
            // Hidden at start, but still a member of the menu, so setting Visible later shows it
            // in this position.
            this.tsMenuEditLogisticsNo.Visible = false;

            this.tsMenuEditLogisticsNo.Click += new System.EventHandler(tsMenuEditLogisticsNo_Click);

            this.tsMenuPostFee.Name = "tsMenuPostFee";
            this.tsMenuPostFee.Size = new System.Drawing.Size(160, 22);
            this.tsMenuPostFee.Text = "实际运费";
            this.tsMenuPostFee.Click += new System.EventHandler(tsMenuPostFee_Click);

            this.tsMenuExpectedArriveTime.Name = "tsMenuExpectedArriveTime";
            this.tsMenuExpectedArriveTime.Size = new System.Drawing.Size(160, 22);
            this.tsMenuExpectedArriveTime.Text = "预计到达时间";
            this.tsMenuExpectedArriveTime.Click += new System.EventHandler(tsMenuExpectedArriveTime_Click);

            this.tsMenuEditBuyerMemo.Name = "tsMenuEditBuyerMemo";
            this.tsMenuEditBuyerMemo.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditBuyerMemo.Text = "便签";
            this.tsMenuEditBuyerMemo.Click += new System.EventHandler(tsMenuEditBuyerMemo_Click);

            this.tsMenuEditSellerCompany.Name = "tsMenuEditSellerCompany";
            this.tsMenuEditSellerCompany.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditSellerCompany.Text = "单位名称";
            this.tsMenuEditSellerCompany.Click += new System.EventHandler(tsMenuEditSellerCompany_Click);
            // Hidden like the logistics number item, while its click wiring stays active.
            this.tsMenuEditSellerCompany.Visible = false;

            this.tsMenuEditBuyerCustom1.Name = "tsMenuEditBuyerCustom1";
            this.tsMenuEditBuyerCustom1.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditBuyerCustom1.Text = "买家自定义1";
            this.tsMenuEditBuyerCustom1.Click += new System.EventHandler(tsMenuEditBuyerCustom1_Click);

            this.tsMenuEditBuyerCustom2.Name = "tsMenuEditBuyerCustom2";
            this.tsMenuEditBuyerCustom2.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditBuyerCustom2.Text = "买家自定义2";
            this.tsMenuEditBuyerCustom2.Click += new System.EventHandler(tsMenuEditBuyerCustom2_Click);

            this.tsMenuEditBuyerCustom3.Name = "tsMenuEditBuyerCustom3";
            this.tsMenuEditBuyerCustom3.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditBuyerCustom3.Text = "买家自定义3";
            this.tsMenuEditBuyerCustom3.Click += new System.EventHandler(tsMenuEditBuyerCustom3_Click);

            this.tsMenuEditSalerCustom1.Name = "tsMenuEditSalerCustom1";
            this.tsMenuEditSalerCustom1.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditSalerCustom1.Text = "卖家自定义1";
            this.tsMenuEditSalerCustom1.Click += new System.EventHandler(tsMenuEditSalerCustom1_Click);
            // All three seller custom items start hidden; the buyer custom items above stay
            // visible.
            this.tsMenuEditSalerCustom1.Visible = false;

            this.tsMenuEditSalerCustom2.Name = "tsMenuEditSalerCustom2";
            this.tsMenuEditSalerCustom2.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditSalerCustom2.Text = "卖家自定义2";
            this.tsMenuEditSalerCustom2.Click += new System.EventHandler(tsMenuEditSalerCustom2_Click);
            this.tsMenuEditSalerCustom2.Visible = false;

            this.tsMenuEditSalerCustom3.Name = "tsMenuEditSalerCustom3";
            this.tsMenuEditSalerCustom3.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditSalerCustom3.Text = "卖家自定义3";
            this.tsMenuEditSalerCustom3.Click += new System.EventHandler(tsMenuEditSalerCustom3_Click);
            this.tsMenuEditSalerCustom3.Visible = false;

            // The four print-status items bypass the edit form and write a fixed value through
            // BatchEditDirect.
            this.tsMenuIsLogisticsPrint.Name = "tsMenuIsLogisticsPrint";
            this.tsMenuIsLogisticsPrint.Size = new System.Drawing.Size(160, 22);
            this.tsMenuIsLogisticsPrint.Text = "设置快递单已打印";
            this.tsMenuIsLogisticsPrint.Click += new System.EventHandler(tsMenuIsLogisticsPrint_Click);

            this.tsMenuIsLogisticsNoPrint.Name = "tsMenuIsLogisticsNoPrint";
            this.tsMenuIsLogisticsNoPrint.Size = new System.Drawing.Size(160, 22);
            this.tsMenuIsLogisticsNoPrint.Text = "设置快递单未打印";
            this.tsMenuIsLogisticsNoPrint.Click += new System.EventHandler(tsMenuIsLogisticsNoPrint_Click);

            this.tsMenuIsDeliveryPrint.Name = "tsMenuIsDeliveryPrint";
            this.tsMenuIsDeliveryPrint.Size = new System.Drawing.Size(160, 22);
            this.tsMenuIsDeliveryPrint.Text = "设置发货单已打印";
            this.tsMenuIsDeliveryPrint.Click += new System.EventHandler(tsMenuIsDeliveryPrint_Click);

            this.tsMenuisDeliveryNoPrint.Name = "tsMenuisDeliveryNoPrint";
            this.tsMenuisDeliveryNoPrint.Size = new System.Drawing.Size(160, 22);
            this.tsMenuisDeliveryNoPrint.Text = "设置发货单未打印";
            this.tsMenuisDeliveryNoPrint.Click += new System.EventHandler(tsMenuisDeliveryNoPrint_Click);

            this.cmsBatchEdit.ResumeLayout(false);
            this.cmsBatchEdit.PerformLayout();
        }



        #region 事件

        void tsMenuEditLogisticsNo_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.LogisticsNo);
        }

        void tsMenuPostFee_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.PostFee);
        }

        void tsMenuExpectedArriveTime_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.ExpectedArriveTime);
        }

        void tsMenuEditBuyerMemo_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.MARK);
        }

        void tsMenuEditSellerCompany_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.SellerCompany);
        }

        void tsMenuEditBuyerCustom1_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BuyerCustom1);
        }
        void tsMenuEditBuyerCustom2_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BuyerCustom2);
        }
        void tsMenuEditBuyerCustom3_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.BuyerCustom3);
        }

        void tsMenuEditSalerCustom1_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.SalerCustom1);
        }
        void tsMenuEditSalerCustom2_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.SalerCustom2);
        }
        void tsMenuEditSalerCustom3_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchBillEditTypeEnum.SalerCustom3);
        }



        /// <summary>
        /// Marks express slips as printed by putting the string "1", not an integer, into isPrinted
        /// for every selected bill.
        /// </summary>
        void tsMenuIsLogisticsPrint_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isPrinted", "1");
            BatchEditDirect(BatchBillEditTypeEnum.isLogisticsPrinted, dicFiledNameAndValue);
        }

        /// <summary>
        /// Same field with "0". The different enum value becomes a different ExcCode, so the save
        /// can tell the two operations apart.
        /// </summary>
        void tsMenuIsLogisticsNoPrint_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isPrinted", "0");
            BatchEditDirect(BatchBillEditTypeEnum.isLogisticsNoPrinted, dicFiledNameAndValue);
        }

        /// <summary>
        /// Delivery-note counterpart, using the isDeliveryPrinted field with "1" or "0".
        /// </summary>
        void tsMenuIsDeliveryPrint_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isDeliveryPrinted", "1");
            BatchEditDirect(BatchBillEditTypeEnum.isDeliveryPrinted, dicFiledNameAndValue);
        }

        void tsMenuisDeliveryNoPrint_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isDeliveryPrinted", "0");
            BatchEditDirect(BatchBillEditTypeEnum.isDeliveryNoPrinted, dicFiledNameAndValue);
        }
        #endregion

        /// <summary>
        /// Interactive path. If GetSelectedBillIds returns false, it leaves without loading data or
        /// showing a form.
        /// </summary>
        private void BatchEditCommon(BatchBillEditTypeEnum batchEditType) {
            List<int> lstBillIds = null;
            if (!batchBillEdit.GetSelectedBillIds(out lstBillIds))
            {
                return;
            }
            var batchEditInfo = GetBatchEditInfo(lstBillIds, batchEditType);
            // The form receives the loaded entities and the edit type. After OK, the edited list
            // is read from frm.Tag; a Tag that is not an IList<EntityCustom> gives handlers null.
            BatchEditBillForm frm = new BatchEditBillForm(batchEditInfo, batchEditType);
            if (frm.ShowDialog()==DialogResult.OK)
            {
                if (this.batchEditFinish != null)
                {
                    var lst = frm.Tag as IList<EntityCustom>;
                    this.batchEditFinish(batchEditType,lst);
                }
            }
        }

        /// <summary>
        /// Non-interactive path. Every key of dicFiledNameAndValue is written into every entity;
        /// for example, {"isPrinted": "1"} on three selected bills sets isPrinted on all three
        /// before the single save call.
        /// </summary>
        private void BatchEditDirect(BatchBillEditTypeEnum batchEditType, Dictionary<string, object> dicFiledNameAndValue) {
            List<int> lstBillIds = null;
            if (!batchBillEdit.GetSelectedBillIds(out lstBillIds))
            {
                return;
            }
            // This call sits before the try block, so an exception from loading is not turned into
            // the message box below.
            var batchEditInfo = GetBatchEditInfo(lstBillIds, batchEditType);
            foreach (var item in batchEditInfo) {
                foreach (var fileName in dicFiledNameAndValue.Keys) {
                    item[fileName] = dicFiledNameAndValue[fileName];
                }
            }

            WaitExcFinishForm frmWait = null;
            ExcResult result = null;
            try
            {
                // ExcCode is the integer value of batchEditType written as text, which identifies
                // the operation to the controller.
                batchEditController.ExcCode = ((int)batchEditType).ToString();
                batchEditController.ExcText = "保存批量修改结果";
                batchEditController.ExcName = "保存批量修改结果";
                batchEditController.CurOpereateInfo = "正在保存批量修改结果，请稍候";
                frmWait = new WaitExcFinishForm();
                // The entity list and false are passed to the controller. The outcome is read back
                // from frmWait.Tag as an ExcResult, and a null or other Tag skips both the error
                // branch and the event.
                frmWait.BeginExc(batchEditController, new object[] { batchEditInfo, false });
                result = frmWait.Tag as ExcResult;
                if (result != null)
                {
                    if (!result.ExcSuc)
                    {
                        // Rethrowing sends a failed save to the catch below, so it is reported the
                        // same way as any other exception.
                        throw result.Ex;
                    }
                    else if (this.batchEditFinish != null)
                    {
                        // The first element of ResultList holds the saved entities that are passed
                        // to listeners.
                        var lst = result.ResultList[0] as IList<EntityCustom>;
                        this.batchEditFinish(batchEditType,lst);
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures inside the try, including exceptions thrown by batchEditFinish
                // handlers, end here as a message box and are not rethrown.
                MessageBox.Show("保存批量修改失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Both edit paths load through this wrapper, so the entities always match the edit type
        /// that was clicked.
        /// </summary>
        private IList<EntityCustom> GetBatchEditInfo(List<int> lstBillIds, BatchBillEditTypeEnum batchEditType) {
            return this.batchEditController.GetBatchEditInfo(lstBillIds, batchEditType);
        }
    }

}
