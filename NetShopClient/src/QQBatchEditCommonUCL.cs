/*
 * Lets the user change one field across a list of entities. The constructor picks an edit control
 * and field name from the edit type and fills the grid with the current values. Preview and Save
 * both clone the list and let the edit control write new values into the clones, so the originals
 * stay untouched. Save splits the clones by the control's failed keys and sends the passing ones
 * through the controller inside a wait form. It then merges in the keys that failed to save and
 * can shrink the list to just the failures for another round. The stock subclass changes only the
 * row key and the editable fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// QQ网购商品的批量修改（名称、市场价、限购数量、商家编码、自定义分类）：列出商品及其当前值，
    /// 由所选类型的编辑控件算出修改后的值（预览），保存经 QQBatchEditController，与 BatchEditCommonUCL 相同
    /// </summary>
    public class QQBatchEditCommonUCL : BaseUC, IBatchEditUCL
    {
        private QQBatchEditController batchEditController;
        private IBatchEditCommonUCL batchEditUCL;
        /// <summary>
        /// This is the caller's own list object, so entries that Save removes also disappear for
        /// the caller.
        /// </summary>
        private IList<EntityCustom> lstBatchEditInfo;
        /// <summary>
        /// Holds the clones that the edit control wrote into. Entry i matches grid row i, and it is
        /// null after Reset.
        /// </summary>
        private IList<EntityCustom> lstBatchEditInfo_Copy;
        /// <summary>
        /// Keys of the entities that the edit control rejected in the last TrySave.
        /// </summary>
        private List<int> lstCheckFailIds = new List<int>();
        /// <summary>
        /// The message from the last check, shown in lblError and repeated in Save's prompt.
        /// </summary>
        private string checkResult;
        private QQBatchEditTypeEnum batchEditType;
        protected int shopId;
        //所修改的字段
        private string fieldName;

        public QQBatchEditCommonUCL(IList<EntityCustom> lstBatchEditInfo, SysInfoEnum sysInfo, int shopId, QQBatchEditTypeEnum batchEditType)
        {
            InitializeComponent();
            batchEditController = new QQBatchEditController();
            this.lstBatchEditInfo = lstBatchEditInfo;
            this.shopId = shopId;
            this.batchEditType = batchEditType;
            lblError.Text = string.Empty;
            string title;
            // CreateEditUCL is virtual and called from this base constructor, so an override runs
            // before any subclass constructor body. When it returns null, no edit control is added
            // and the tab keeps its designer text.
            batchEditUCL = CreateEditUCL(batchEditType, out title, out fieldName);
            if (batchEditUCL != null)
            {
                tabPageEdit.Text = title;
                tabPageEdit.Controls.Add(batchEditUCL as UserControl);
            }
            // BindGrid reads the virtual KeyField, so subclass keys already apply to the first
            // fill.
            BindGrid();
        }

        /// <summary>
        /// 每行的键：商品为 id，库存为 itemStockId
        /// </summary>
        protected virtual string KeyField
        {
            get { return "id"; }
        }

        /// <summary>
        /// Maps each product edit type to a tab title, the entity field to display and the matching
        /// edit control.
        /// </summary>
        protected virtual IBatchEditCommonUCL CreateEditUCL(QQBatchEditTypeEnum batchEditType, out string title, out string fieldName)
        {
            switch (batchEditType)
            {
                case QQBatchEditTypeEnum.BatchEdit_ProductName:
                    title = "名称";
                    fieldName = "skutitle";
                    return new QQEditNameUCL();
                case QQBatchEditTypeEnum.BatchEdit_ProductPrice:
                    title = "市场价格";
                    fieldName = "marketPrice";
                    return new QQEditMarketPriceUCL();
                case QQBatchEditTypeEnum.BatchEdit_UserLimitNum:
                    title = "限购数量";
                    fieldName = "buyLimit";
                    return new QQEditBuyLimitUCL();
                case QQBatchEditTypeEnum.BatchEdit_OutID:
                    title = "商家编码";
                    fieldName = "skuLocalCode";
                    return new QQEditCodeUCL();
                case QQBatchEditTypeEnum.BatchEdit_ProductDefinedClass:
                    title = "自定义分类";
                    fieldName = "shopSortNames";
                    // shopId was stored by the constructor before this call, so the category
                    // control receives the real shop.
                    return new QQEditShopCategoryUCL(shopId);
            }
            // Any other type gives an empty title and field name and no control.
            title = string.Empty;
            fieldName = string.Empty;
            return null;
        }

        /// <summary>
        /// 价格以分保存，显示为元
        /// </summary>
        private string GetDisplayValue(EntityCustom entity)
        {
            // Prices are stored in cents. For example, a stored 1999 becomes 19.99 and is shown as
            // "19.99". "price" only occurs for the stock subclass.
            if (fieldName == "marketPrice" || fieldName == "price")
            {
                return string.Format("{0:f2}", DataConvert.ToDecimal(entity[fieldName]) / 100);
            }
            return entity.GetString(fieldName);
        }

        private void BindGrid()
        {
            // Clearing first lets Save rebuild the grid after removing entries.
            dgvPrdList.Rows.Clear();
            foreach (EntityCustom entity in lstBatchEditInfo)
            {
                int rowIndex = dgvPrdList.Rows.Add();
                DataGridViewRow row = dgvPrdList.Rows[rowIndex];
                // The hidden prdId column holds the row key, which is id for products and
                // itemStockId for stock rows.
                row.Cells["prdId"].Value = entity.GetInt(KeyField);
                // Stock rows append the storehouse name so that several rows of the same product
                // can be told apart.
                row.Cells["prdName"].Value = entity.GetString("skuTitle") + (KeyField == "id" ? string.Empty : " " + entity.GetString("storeHouseName"));
                row.Cells["currentValue"].Value = GetDisplayValue(entity);
            }
            lblNumsMessage.Text = string.Format("您当前批量修改{0}个商品", lstBatchEditInfo.Count);
        }

        private void TrySave()
        {
            // Fresh clones are made on every call, so a second Preview starts again from the
            // original values instead of from the last preview.
            lstBatchEditInfo_Copy = new List<EntityCustom>();
            foreach (EntityCustom entity in lstBatchEditInfo)
            {
                lstBatchEditInfo_Copy.Add(entity.Clone());
            }
            // The edit control writes the new values into the clones and reports a message and the
            // keys it rejected.
            batchEditUCL.TrySave(lstBatchEditInfo_Copy, out checkResult, out lstCheckFailIds);
        }

        private void BindEditedValue()
        {
            // This relies on the grid rows and the clones having the same order and count, which
            // holds because both are built from lstBatchEditInfo in order.
            for (int i = 0; i < dgvPrdList.Rows.Count; i++)
            {
                DataGridViewRow row = dgvPrdList.Rows[i];
                row.Cells["editedValue"].Value = GetDisplayValue(lstBatchEditInfo_Copy[i]);
                // Rejected rows are drawn in blue.
                row.DefaultCellStyle.ForeColor = IsCheckFail(lstBatchEditInfo_Copy[i]) ? Color.Blue : Color.Black;
            }
            lblError.Text = checkResult;
        }

        private bool IsCheckFail(EntityCustom entity)
        {
            // Checking both keys means a failure reported by product id marks every stock row of
            // that product. For products both keys are the same field.
            return lstCheckFailIds.Contains(entity.GetInt(KeyField)) || lstCheckFailIds.Contains(entity.GetInt("id"));
        }

        public void Preview()
        {
            // Preview only fills the edited column and never saves.
            TrySave();
            BindEditedValue();
        }

        public void Reset()
        {
            lstBatchEditInfo_Copy = null;
            foreach (DataGridViewRow row in dgvPrdList.Rows)
            {
                row.Cells["editedValue"].Value = string.Empty;
                row.DefaultCellStyle.ForeColor = Color.Black;
            }
            lblError.Text = string.Empty;
            // The edit control's own inputs are cleared as well as the grid.
            batchEditUCL.Reset();
        }

        /// <summary>
        /// 保存检查通过的商品；有失败时询问是否只留下失败的商品继续修改
        /// </summary>
        public void Save(out IList<EntityCustom> lstNewPrdInfo, out List<int> lstSaveFailIds, out bool isContinue)
        {
            // Save reruns the check, so values edited after the last Preview are used.
            TrySave();
            BindEditedValue();
            lstNewPrdInfo = new List<EntityCustom>();
            lstSaveFailIds = new List<int>();
            List<EntityCustom> lstToSave = new List<EntityCustom>();
            // Rejected entities are recorded as failed and never sent. Only the rest go to the
            // controller.
            foreach (EntityCustom entity in lstBatchEditInfo_Copy)
            {
                if (IsCheckFail(entity))
                {
                    lstSaveFailIds.Add(entity.GetInt(KeyField));
                }
                else
                {
                    lstToSave.Add(entity);
                }
            }
            try
            {
                // The numeric edit type is passed as ExcCode so the controller knows which field
                // is being saved.
                batchEditController.ExcCode = ((int)batchEditType).ToString();
                batchEditController.ExcText = "保存批量修改结果";
                batchEditController.ExcName = "保存批量修改结果";
                batchEditController.CurOpereateInfo = "正在保存批量修改结果，请稍候";
                WaitExcFinishForm frmWait = new WaitExcFinishForm();
                // The wait form runs the controller with lstToSave as its single argument and
                // returns the result through its Tag.
                frmWait.BeginExc(batchEditController, new object[] { lstToSave });
                ExcResult result = frmWait.Tag as ExcResult;
                // When no result comes back, lstNewPrdInfo stays empty and only the check failures
                // count as failed.
                if (result != null)
                {
                    if (!result.ExcSuc)
                    {
                        // The failure is rethrown so the catch below reports it and marks
                        // everything that was sent as failed.
                        throw result.Ex;
                    }
                    // ResultList[0] holds the saved entities and ResultList[1] holds the product
                    // ids that failed to save.
                    lstNewPrdInfo = result.ResultList[0] as IList<EntityCustom>;
                    // Each failed product id is matched against "id", and every matching row is
                    // recorded once under its own key.
                    foreach (int id in result.ResultList[1] as List<int>)
                    {
                        foreach (EntityCustom entity in lstToSave)
                        {
                            if (entity.GetInt("id") == id && !lstSaveFailIds.Contains(entity.GetInt(KeyField)))
                            {
                                lstSaveFailIds.Add(entity.GetInt(KeyField));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存批量修改失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After any exception, every entity that was sent counts as failed.
                foreach (EntityCustom entity in lstToSave)
                {
                    if (!lstSaveFailIds.Contains(entity.GetInt(KeyField)))
                    {
                        lstSaveFailIds.Add(entity.GetInt(KeyField));
                    }
                }
            }

            // With no failures, isContinue is false and the list is left as it is.
            if (lstSaveFailIds.Count <= 0)
            {
                isContinue = false;
                return;
            }
            string msg = string.Format("有{0}个商品批量修改失败，{1}，您是否需要重新修改这些商品?", lstSaveFailIds.Count, checkResult);
            isContinue = MessageBox.Show(msg, "批量修改提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes;
            if (isContinue)
            {
                // 只留下失败的商品
                for (int i = lstBatchEditInfo.Count - 1; i >= 0; i--)
                {
                    if (!lstSaveFailIds.Contains(lstBatchEditInfo[i].GetInt(KeyField)))
                    {
                        lstBatchEditInfo.RemoveAt(i);
                    }
                }
                // The grid is rebuilt from the reduced list, and the edited column starts empty.
                BindGrid();
                lblError.Text = checkResult;
            }
        }

        #region 设计器生成的代码

        private MyDataGridView dgvPrdList;
        private DataGridViewTextBoxColumn prdId;
        private DataGridViewTextBoxColumn prdName;
        private DataGridViewTextBoxColumn currentValue;
        private DataGridViewTextBoxColumn editedValue;
        private TabControl tabEdit;
        private TabPage tabPageEdit;
        private MyLabel lblNumsMessage;
        private MyLabel lblError;

        /// <summary>
        /// The column names set here are the cell keys that BindGrid and BindEditedValue use. The
        /// grid is read-only and prdId is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvPrdList = new MyDataGridView();
            this.prdId = new DataGridViewTextBoxColumn();
            this.prdName = new DataGridViewTextBoxColumn();
            this.currentValue = new DataGridViewTextBoxColumn();
            this.editedValue = new DataGridViewTextBoxColumn();
            this.tabEdit = new TabControl();
            this.tabPageEdit = new TabPage();
            this.lblNumsMessage = new MyLabel();
            this.lblError = new MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrdList)).BeginInit();
            this.tabEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPrdList
            // 
            this.dgvPrdList.AllowUserToAddRows = false;
            this.dgvPrdList.AllowUserToDeleteRows = false;
            this.dgvPrdList.BackgroundColor = Color.White;
            this.dgvPrdList.Columns.AddRange(new DataGridViewColumn[] { this.prdId, this.prdName, this.currentValue, this.editedValue });
            this.dgvPrdList.Location = new Point(3, 3);
            this.dgvPrdList.Name = "dgvPrdList";
            this.dgvPrdList.ReadOnly = true;
            this.dgvPrdList.RowHeadersVisible = false;
            this.dgvPrdList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrdList.Size = new Size(588, 200);
            this.dgvPrdList.TabIndex = 0;
            // 
            // prdId
            // 
            this.prdId.HeaderText = "prdId";
            this.prdId.Name = "prdId";
            this.prdId.Visible = false;
            // 
            // prdName
            // 
            this.prdName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.prdName.HeaderText = "商品名称";
            this.prdName.Name = "prdName";
            // 
            // currentValue
            // 
            this.currentValue.HeaderText = "当前值";
            this.currentValue.Name = "currentValue";
            this.currentValue.Width = 140;
            // 
            // editedValue
            // 
            this.editedValue.HeaderText = "修改后的值";
            this.editedValue.Name = "editedValue";
            this.editedValue.Width = 140;
            // 
            // lblNumsMessage
            // 
            this.lblNumsMessage.AutoSize = true;
            this.lblNumsMessage.ForeColor = Color.Blue;
            this.lblNumsMessage.Location = new Point(5, 208);
            this.lblNumsMessage.Name = "lblNumsMessage";
            // 
            // tabEdit
            // 
            this.tabEdit.Controls.Add(this.tabPageEdit);
            this.tabEdit.Location = new Point(3, 226);
            this.tabEdit.Name = "tabEdit";
            this.tabEdit.Size = new Size(595, 210);
            this.tabEdit.TabIndex = 1;
            // 
            // tabPageEdit
            // 
            this.tabPageEdit.Name = "tabPageEdit";
            this.tabPageEdit.Padding = new Padding(3);
            this.tabPageEdit.UseVisualStyleBackColor = true;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = Color.Red;
            this.lblError.Location = new Point(5, 442);
            this.lblError.Name = "lblError";
            // 
            // QQBatchEditCommonUCL
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.tabEdit);
            this.Controls.Add(this.lblNumsMessage);
            this.Controls.Add(this.dgvPrdList);
            this.Name = "QQBatchEditCommonUCL";
            this.Size = new Size(615, 467);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrdList)).EndInit();
            this.tabEdit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// QQ网购商品库存的批量修改（库存编码、发货时间、数量、价格、状态）：每个库存一行，键为 itemStockId
    /// </summary>
    public class QQBatchEditStockCommonUCL : QQBatchEditCommonUCL
    {
        public QQBatchEditStockCommonUCL(IList<EntityCustom> lstBatchEditInfo, SysInfoEnum sysInfo, int shopId, QQBatchEditTypeEnum batchEditType)
            : base(lstBatchEditInfo, sysInfo, shopId, batchEditType)
        {
        }

        /// <summary>
        /// Stock rows are keyed by itemStockId, so several rows may share one product id.
        /// </summary>
        protected override string KeyField
        {
            get { return "itemStockId"; }
        }

        /// <summary>
        /// Maps each stock edit type to its title, field and control. Choosing "price" triggers the
        /// cents-to-yuan display.
        /// </summary>
        protected override IBatchEditCommonUCL CreateEditUCL(QQBatchEditTypeEnum batchEditType, out string title, out string fieldName)
        {
            switch (batchEditType)
            {
                case QQBatchEditTypeEnum.BatchEdit_StockOutId:
                    title = "库存编码";
                    fieldName = "stockLocalcode";
                    return new QQEditStockCodeUCL();
                case QQBatchEditTypeEnum.BatchEdit_Stock_FahuoTime:
                    title = "发货时间";
                    fieldName = "stockestimatedispatch";
                    return new QQEditStockestimatedispatchUCL();
                case QQBatchEditTypeEnum.BatchEdit_Stock_Num:
                    title = "库存数量";
                    fieldName = "stockCount";
                    return new QQEditStockNumsUCL();
                case QQBatchEditTypeEnum.BatchEdit_Stock_Price:
                    title = "库存价格";
                    fieldName = "price";
                    return new QQEditStockPriceUCL();
                case QQBatchEditTypeEnum.BatchEdit_Stock_SoldOut:
                    title = "库存状态";
                    fieldName = "stockSaleState";
                    return new QQEditStockSaleStateUCL();
            }
            title = string.Empty;
            fieldName = string.Empty;
            return null;
        }
    }
}
