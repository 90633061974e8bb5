namespace NetShop.Client.ObdeVio.Trade.UCL
{
    partial class QQBatchEditBillUCL
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblError = new NetShop.Controls.MyLabel();
            this.tabEdit = new NetShop.Controls.MyTabControl();
            this.tabPageEdit = new System.Windows.Forms.TabPage();
            this.editedValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPrdList = new NetShop.Controls.MyDataGridView();
            this.billCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billPro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNumsMessage = new NetShop.Controls.MyLabel();
            this.tabEdit.SuspendLayout();
            this.tabPageEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrdList)).BeginInit();
            this.SuspendLayout();
            // 
            // id
            // 
            this.id.HeaderText = "billId";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // lblError
            // 
            this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(4, 182);
            this.lblError.Name = "lblError";
            this.lblError.ShowSuffix = false;
            this.lblError.Size = new System.Drawing.Size(89, 12);
            this.lblError.SuffixColor = System.Drawing.Color.Red;
            this.lblError.SuffixText = "";
            this.lblError.TabIndex = 8;
            this.lblError.Text = "错误信息提示区";
            // 
            // tabEdit
            // 
            this.tabEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabEdit.Controls.Add(this.tabPageEdit);
            this.tabEdit.Location = new System.Drawing.Point(2, 184);
            this.tabEdit.Name = "tabEdit";
            this.tabEdit.SelectedIndex = 0;
            this.tabEdit.Size = new System.Drawing.Size(595, 227);
            this.tabEdit.TabIndex = 11;
            // 
            // tabPageEdit
            // 
            this.tabPageEdit.Controls.Add(this.lblError);
            this.tabPageEdit.Location = new System.Drawing.Point(4, 21);
            this.tabPageEdit.Name = "tabPageEdit";
            this.tabPageEdit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEdit.Size = new System.Drawing.Size(587, 202);
            this.tabPageEdit.TabIndex = 0;
            this.tabPageEdit.UseVisualStyleBackColor = true;
            // 
            // editedValue
            // 
            this.editedValue.DataPropertyName = "editValue";
            this.editedValue.HeaderText = "修改后值";
            this.editedValue.Name = "editedValue";
            this.editedValue.ReadOnly = true;
            this.editedValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvPrdList
            // 
            this.dgvPrdList.AllowUserToAddRows = false;
            this.dgvPrdList.AllowUserToDeleteRows = false;
            this.dgvPrdList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPrdList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPrdList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrdList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.billCode,
            this.billPro,
            this.currentValue,
            this.editedValue,
            this.id});
            this.dgvPrdList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvPrdList.Location = new System.Drawing.Point(2, 2);
            this.dgvPrdList.Name = "dgvPrdList";
            this.dgvPrdList.ReadOnly = true;
            this.dgvPrdList.RowHeadersVisible = false;
            this.dgvPrdList.RowTemplate.Height = 18;
            this.dgvPrdList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrdList.ShowCellToolTips = false;
            this.dgvPrdList.Size = new System.Drawing.Size(595, 130);
            this.dgvPrdList.TabIndex = 10;
            // 
            // billCode
            // 
            this.billCode.HeaderText = "订单编号";
            this.billCode.Name = "billCode";
            this.billCode.ReadOnly = true;
            this.billCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // billPro
            // 
            this.billPro.HeaderText = "订单名称";
            this.billPro.Name = "billPro";
            this.billPro.ReadOnly = true;
            this.billPro.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // currentValue
            // 
            this.currentValue.DataPropertyName = "currentValue";
            this.currentValue.HeaderText = "修改前值";
            this.currentValue.Name = "currentValue";
            this.currentValue.ReadOnly = true;
            this.currentValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblNumsMessage
            // 
            this.lblNumsMessage.AutoSize = true;
            this.lblNumsMessage.Location = new System.Drawing.Point(2, 158);
            this.lblNumsMessage.Name = "lblNumsMessage";
            this.lblNumsMessage.ShowSuffix = false;
            this.lblNumsMessage.Size = new System.Drawing.Size(0, 12);
            this.lblNumsMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblNumsMessage.SuffixText = "";
            this.lblNumsMessage.TabIndex = 12;
            // 
            // QQBatchEditBillUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabEdit);
            this.Controls.Add(this.dgvPrdList);
            this.Controls.Add(this.lblNumsMessage);
            this.Name = "QQBatchEditBillUCL";
            this.Size = new System.Drawing.Size(609, 481);
            this.tabEdit.ResumeLayout(false);
            this.tabPageEdit.ResumeLayout(false);
            this.tabPageEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrdList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private NetShop.Controls.MyLabel lblError;
        private NetShop.Controls.MyTabControl tabEdit;
        private System.Windows.Forms.TabPage tabPageEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn editedValue;
        private NetShop.Controls.MyDataGridView dgvPrdList;
        private System.Windows.Forms.DataGridViewTextBoxColumn billCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn billPro;
        private System.Windows.Forms.DataGridViewTextBoxColumn currentValue;
        private NetShop.Controls.MyLabel lblNumsMessage;
    }
}
