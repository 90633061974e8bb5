namespace NetShop.Client
{
    partial class BatchEditCommonUCL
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvPrdList = new NetShop.Controls.MyDataGridView();
            this.prdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editedValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageEdit = new System.Windows.Forms.TabPage();
            this.lblError = new NetShop.Controls.MyLabel();
            this.tabEdit = new NetShop.Controls.MyTabControl();
            this.lblNumsMessage = new NetShop.Controls.MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrdList)).BeginInit();
            this.tabPageEdit.SuspendLayout();
            this.tabEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPrdList
            // 
            this.dgvPrdList.AllowUserToAddRows = false;
            this.dgvPrdList.AllowUserToDeleteRows = false;
            this.dgvPrdList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPrdList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPrdList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrdList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prdName,
            this.currentValue,
            this.editedValue,
            this.prdId});
            this.dgvPrdList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvPrdList.Location = new System.Drawing.Point(3, 3);
            this.dgvPrdList.Name = "dgvPrdList";
            this.dgvPrdList.ReadOnly = true;
            this.dgvPrdList.RowHeadersVisible = false;
            this.dgvPrdList.RowTemplate.Height = 18;
            this.dgvPrdList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrdList.Size = new System.Drawing.Size(595, 130);
            this.dgvPrdList.TabIndex = 4;
            // 
            // prdName
            // 
            this.prdName.DataPropertyName = "productName";
            this.prdName.HeaderText = "商品名称";
            this.prdName.Name = "prdName";
            this.prdName.ReadOnly = true;
            this.prdName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // currentValue
            // 
            this.currentValue.DataPropertyName = "currentValue";
            this.currentValue.HeaderText = "当前值";
            this.currentValue.Name = "currentValue";
            this.currentValue.ReadOnly = true;
            this.currentValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // editedValue
            // 
            this.editedValue.DataPropertyName = "editValue";
            this.editedValue.HeaderText = "修改后值";
            this.editedValue.Name = "editedValue";
            this.editedValue.ReadOnly = true;
            this.editedValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // prdId
            // 
            this.prdId.HeaderText = "商品编号";
            this.prdId.Name = "prdId";
            this.prdId.ReadOnly = true;
            this.prdId.Visible = false;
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
            // lblError
            // 
            this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(4, 184);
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
            this.tabEdit.Location = new System.Drawing.Point(3, 185);
            this.tabEdit.Name = "tabEdit";
            this.tabEdit.SelectedIndex = 0;
            this.tabEdit.Size = new System.Drawing.Size(595, 227);
            this.tabEdit.TabIndex = 5;
            // 
            // lblNumsMessage
            // 
            this.lblNumsMessage.AutoSize = true;
            this.lblNumsMessage.Location = new System.Drawing.Point(3, 159);
            this.lblNumsMessage.Name = "lblNumsMessage";
            this.lblNumsMessage.ShowSuffix = false;
            this.lblNumsMessage.Size = new System.Drawing.Size(0, 12);
            this.lblNumsMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblNumsMessage.SuffixText = "";
            this.lblNumsMessage.TabIndex = 6;
            // 
            // BatchEditCommonUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNumsMessage);
            this.Controls.Add(this.dgvPrdList);
            this.Controls.Add(this.tabEdit);
            this.Name = "BatchEditCommonUCL";
            this.Size = new System.Drawing.Size(601, 459);
            this.Load += new System.EventHandler(this.BatchEditCommonUCL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrdList)).EndInit();
            this.tabPageEdit.ResumeLayout(false);
            this.tabPageEdit.PerformLayout();
            this.tabEdit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyDataGridView dgvPrdList;
        private System.Windows.Forms.TabPage tabPageEdit;
        private NetShop.Controls.MyLabel lblError;
        private NetShop.Controls.MyTabControl tabEdit;
        private NetShop.Controls.MyLabel lblNumsMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn prdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn currentValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn editedValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn prdId;
    }
}
