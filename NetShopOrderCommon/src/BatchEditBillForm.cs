/*
 * Shows a batch-edit dialog for a list of orders. The edit type picks both the edit panel and the
 * field shown in the grid, and the grid lists each order with its current value. Preview and Save
 * both go through TrySave, which clones the orders and lets the panel write the new values into
 * the clones. The grid rows are then paired with the clones by position, so the original entities
 * are never changed. Save then sends only the clones that passed the checks to the controller
 * through WaitExcFinishForm. It puts the saved list in Tag and sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// 订单的批量修改窗口：列出选中订单的当前值，由对应的修改控件(Edit*UCL)给出新值，
    /// 预览后保存。保存成功后 Tag 为保存后的订单列表
    /// </summary>
    public class BatchEditBillForm : Form
    {
        /// <summary>
        /// Run by WaitExcFinishForm on save; its ExcCode, ExcText, ExcName and CurOpereateInfo are
        /// set just before each run.
        /// </summary>
        private BatchBillEditController batchEditController;
        /// <summary>
        /// Chosen in InitializeControls; TrySave and Reset are delegated to it, so it stays null if
        /// the edit type matches no case.
        /// </summary>
        private IBatchBillEditCommonUCL batchEditUCL;
        /// <summary>
        /// Holds the caller's entities, which are only read; every edit is made on clones.
        /// </summary>
        private IList<EntityCustom> lstBatchEditInfo;
        private BatchBillEditTypeEnum batchEditType;
        /// <summary>
        /// 各订单当前值所在的字段
        /// </summary>
        private string fieldName;

        private IContainer components;
        private Panel palBatchEdit;
        private DataGridView dgvBillList;
        private MyLabel lblError;
        private MyButton btnPreview;
        private MyButton btnReSet;
        private MyButton btnSave;
        private MyButton btnCancel;

        public BatchEditBillForm(IList<EntityCustom> lstBatchEditInfo, BatchBillEditTypeEnum batchEditType)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.batchEditController = new BatchBillEditController();
            // A null list becomes an empty one, so the grid shows a count of 0 and Save reports
            // that nothing can be saved.
            this.lstBatchEditInfo = lstBatchEditInfo ?? new List<EntityCustom>();
            this.batchEditType = batchEditType;
            // InitializeControls must run before BindGrid, because GetValue reads fieldName, which
            // is set there.
            InitializeControls();
            BindGrid();
        }

        /// <summary>
        /// 根据修改类型加载修改控件
        /// </summary>
        private void InitializeControls()
        {
            string name = string.Empty;
            switch (this.batchEditType)
            {
                case BatchBillEditTypeEnum.LogisticsNo:
                    name = "快递单号";
                    this.fieldName = "logisticsNo";
                    // Only this panel is given the order list; the others get only the clones
                    // passed to TrySave.
                    this.batchEditUCL = new EditLogisticsNoUCL(this.lstBatchEditInfo);
                    break;
                case BatchBillEditTypeEnum.RealPostFee:
                    name = "实际运费";
                    this.fieldName = "realPostFee";
                    this.batchEditUCL = new EditPostFeeUCL();
                    break;
                case BatchBillEditTypeEnum.DeliveryDays:
                    name = "预计到达时间";
                    this.fieldName = "deliveryDays";
                    this.batchEditUCL = new EditExpectedArriveTimeUCL();
                    break;
                case BatchBillEditTypeEnum.BuyerMemo:
                    name = "便签";
                    this.fieldName = "BuyerMemo";
                    this.batchEditUCL = new EditBuyerMemoUCL();
                    break;
                case BatchBillEditTypeEnum.SellerCompany:
                    name = "单位名称";
                    this.fieldName = "SellerCompany";
                    this.batchEditUCL = new EditSellerCompanyUCL();
                    break;
                case BatchBillEditTypeEnum.BuyerCustom1:
                    name = "买家自定义1";
                    this.fieldName = "BuyerCustom1";
                    this.batchEditUCL = new EditBuyerCustom1UCL();
                    break;
                case BatchBillEditTypeEnum.BuyerCustom2:
                    name = "买家自定义2";
                    this.fieldName = "BuyerCustom2";
                    this.batchEditUCL = new EditBuyerCustom2UCL();
                    break;
                case BatchBillEditTypeEnum.BuyerCustom3:
                    name = "买家自定义3";
                    this.fieldName = "BuyerCustom3";
                    this.batchEditUCL = new EditBuyerCustom3UCL();
                    break;
                case BatchBillEditTypeEnum.SalerCustom1:
                    name = "卖家自定义1";
                    this.fieldName = "SalerCustom1";
                    this.batchEditUCL = new EditSalerCustom1UCL();
                    break;
                case BatchBillEditTypeEnum.SalerCustom2:
                    name = "卖家自定义2";
                    this.fieldName = "SalerCustom2";
                    this.batchEditUCL = new EditSalerCustom2UCL();
                    break;
                case BatchBillEditTypeEnum.SalerCustom3:
                    name = "卖家自定义3";
                    this.fieldName = "SalerCustom3";
                    this.batchEditUCL = new EditSalerCustom3UCL();
                    break;
            }
            // If no case matched, name is still empty and the title is just the prefix.
            this.Text = "批量修改" + name;
            this.palBatchEdit.Controls.Add(this.batchEditUCL as UserControl);
        }

        /// <summary>
        /// 快递单号显示为 公司(单号)，其它为字段值
        /// </summary>
        private string GetValue(EntityCustom info)
        {
            // Logistics values combine two fields, e.g. company "A" and number "123" display as
            // "A(123)", so fieldName is not used on this path.
            if (this.batchEditType == BatchBillEditTypeEnum.LogisticsNo)
            {
                return info.GetString("logisticsCompany") + "(" + info.GetString("logisticsNo") + ")";
            }
            return info.GetString(this.fieldName);
        }

        /// <summary>
        /// 列出订单和当前值
        /// </summary>
        private void BindGrid()
        {
            this.dgvBillList.Rows.Clear();
            foreach (EntityCustom info in this.lstBatchEditInfo)
            {
                int rowIndex = this.dgvBillList.Rows.Add();
                DataGridViewRow row = this.dgvBillList.Rows[rowIndex];
                row.Cells["billCode"].Value = info.GetString("orderCode");
                row.Cells["billpro"].Value = info.GetString("productName");
                row.Cells["currentValue"].Value = GetValue(info);
                // The hidden id column holds the order id for each row.
                row.Cells["id"].Value = info.GetInt("id");
            }
            // This count is replaced by the panel's check result on the first preview or save.
            this.lblError.Text = "共" + this.lstBatchEditInfo.Count + "条订单记录";
        }

        /// <summary>
        /// 在订单副本上试存，失败的订单ID在 lstCheckFailIds 中
        /// </summary>
        private IList<EntityCustom> TrySave(out string checkResult, out List<int> lstCheckFailIds)
        {
            // Each call clones from the originals again, so repeated previews never build on an
            // earlier preview's values.
            IList<EntityCustom> lstCopy = new List<EntityCustom>();
            foreach (EntityCustom info in this.lstBatchEditInfo)
            {
                lstCopy.Add(info.Clone());
            }
            // The fail list is used with Contains below and in btnSave_Click, so the panel must
            // always return a list.
            this.batchEditUCL.TrySave(lstCopy, out checkResult, out lstCheckFailIds);
            // 修改后的值写入列表，失败的订单显示为蓝色
            for (int i = 0; i < lstCopy.Count && i < this.dgvBillList.Rows.Count; i++)
            {
                DataGridViewRow row = this.dgvBillList.Rows[i];
                row.Cells["editedValue"].Value = GetValue(lstCopy[i]);
                row.DefaultCellStyle.ForeColor = lstCheckFailIds.Contains(lstCopy[i].GetInt("id")) ? Color.Blue : Color.Black;
            }
            this.lblError.Text = checkResult;
            return lstCopy;
        }

        /// <summary>
        /// Preview only refreshes the grid and label; the edited copies are thrown away.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            string checkResult;
            List<int> lstCheckFailIds;
            TrySave(out checkResult, out lstCheckFailIds);
        }

        /// <summary>
        /// Clears only the edited column, the colours and the label, then clears the panel's input;
        /// the current values stay.
        /// </summary>
        private void btnReSet_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.dgvBillList.Rows)
            {
                row.Cells["editedValue"].Value = string.Empty;
                row.DefaultCellStyle.ForeColor = Color.Black;
            }
            this.lblError.Text = string.Empty;
            this.batchEditUCL.Reset();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string checkResult;
            List<int> lstCheckFailIds;
            // Save runs the check again from the panel's current input, so it does not depend on
            // an earlier preview.
            IList<EntityCustom> lstCopy = TrySave(out checkResult, out lstCheckFailIds);
            // 只保存通过检查的订单
            IList<EntityCustom> lstSave = new List<EntityCustom>();
            foreach (EntityCustom info in lstCopy)
            {
                // Filtering is by id: with 5 orders whose ids 2 and 4 failed, 3 clones are saved.
                if (!lstCheckFailIds.Contains(info.GetInt("id")))
                {
                    lstSave.Add(info);
                }
            }
            // When nothing passes, the form stays open and the panel's check result is appended to
            // the message.
            if (lstSave.Count == 0)
            {
                MessageBox.Show("没有可以保存的修改。" + checkResult, "批量修改提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                // ExcCode carries the edit type as its integer value in text form.
                this.batchEditController.ExcCode = ((int)batchEditType).ToString();
                this.batchEditController.ExcText = "保存批量修改结果";
                this.batchEditController.ExcName = "保存批量修改结果";
                this.batchEditController.CurOpereateInfo = "正在保存批量修改结果，请稍候";
                WaitExcFinishForm frm = new WaitExcFinishForm();
                // The orders to save are the only argument; the outcome comes back through frm.Tag
                // as an ExcResult.
                frm.BeginExc(this.batchEditController, new object[] { lstSave });
                ExcResult excRes = frm.Tag as ExcResult;
                // With no result, the method returns without a message and the dialog stays open.
                if (excRes == null)
                {
                    return;
                }
                if (!excRes.ExcSuc)
                {
                    // Rethrowing sends a failed run to the catch below, which shows its message
                    // and leaves the form open.
                    throw excRes.Ex;
                }
                // The first result entry is taken as the saved order list; setting DialogResult
                // closes the modal dialog.
                this.Tag = excRes.ResultList[0] as IList<EntityCustom>;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存批量修改失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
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
        /// Creates a button anchored bottom right at y 430, adds it to the form and wires its
        /// click; the four buttons sit 80 pixels apart, from x 280 to 520.
        /// </summary>
        private MyButton NewButton(string text, int x, EventHandler click)
        {
            MyButton btn = new MyButton();
            btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn.Location = new Point(x, 430);
            btn.Size = new Size(75, 23);
            btn.Text = text;
            btn.UseVisualStyleBackColor = true;
            btn.Click += click;
            this.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.palBatchEdit = new Panel();
            this.dgvBillList = new DataGridView();
            this.lblError = new MyLabel();
            this.SuspendLayout();
            // 
            // palBatchEdit
            // 
            this.palBatchEdit.Location = new Point(10, 10);
            this.palBatchEdit.Size = new Size(590, 210);
            // 
            // dgvBillList
            // 
            this.dgvBillList.AllowUserToAddRows = false;
            this.dgvBillList.AllowUserToDeleteRows = false;
            this.dgvBillList.ReadOnly = true;
            this.dgvBillList.RowHeadersVisible = false;
            this.dgvBillList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBillList.Location = new Point(10, 226);
            this.dgvBillList.Size = new Size(590, 176);
            this.dgvBillList.Columns.Add("billCode", "订单编号");
            this.dgvBillList.Columns.Add("billpro", "商品名称");
            this.dgvBillList.Columns.Add("currentValue", "修改前");
            this.dgvBillList.Columns.Add("editedValue", "修改后");
            this.dgvBillList.Columns.Add("id", "id");
            this.dgvBillList.Columns["id"].Visible = false;
            this.dgvBillList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = Color.Blue;
            this.lblError.Location = new Point(10, 408);
            this.btnPreview = NewButton("预览", 280, new EventHandler(this.btnPreview_Click));
            this.btnReSet = NewButton("重置", 360, new EventHandler(this.btnReSet_Click));
            this.btnSave = NewButton("确定", 440, new EventHandler(this.btnSave_Click));
            this.btnCancel = NewButton("取消", 520, new EventHandler(this.btnCancel_Click));
            // 
            // BatchEditBillForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(610, 464);
            this.Controls.Add(this.palBatchEdit);
            this.Controls.Add(this.dgvBillList);
            this.Controls.Add(this.lblError);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchEditBillForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
