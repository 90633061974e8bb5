using NetShop.Controls;

namespace NetShop.Client
{
    partial class BatchCopyPrdStep2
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.dgvMoveProductView = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.ProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SortId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChangeSort = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ShopCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopCategoryIds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoveProductView)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(11, 16);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(341, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "以下是您需要复制的数据，请核对后继续，或返回上一步修改。";
            // 
            // dgvMoveProductView
            // 
            this.dgvMoveProductView.AllowUserToAddRows = false;
            this.dgvMoveProductView.AllowUserToDeleteRows = false;
            this.dgvMoveProductView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvMoveProductView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMoveProductView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMoveProductView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMoveProductView.BackgroundColor = System.Drawing.Color.White;
            this.dgvMoveProductView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMoveProductView.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMoveProductView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMoveProductView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMoveProductView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProductName,
            this.SortName,
            this.SortId,
            this.ChangeSort,
            this.ShopCategory,
            this.ProductId,
            this.ShopCategoryIds,
            this.edit});
            this.dgvMoveProductView.Location = new System.Drawing.Point(14, 45);
            this.dgvMoveProductView.Name = "dgvMoveProductView";
            this.dgvMoveProductView.ReadOnly = true;
            this.dgvMoveProductView.RowHeadersWidth = 65;
            this.dgvMoveProductView.RowTemplate.Height = 18;
            this.dgvMoveProductView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMoveProductView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMoveProductView.Size = new System.Drawing.Size(460, 237);
            this.dgvMoveProductView.TabIndex = 2;
            this.dgvMoveProductView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMoveProductView_CellMouseDown);
            // 
            // ProductName
            // 
            this.ProductName.DataPropertyName = "name";
            this.ProductName.FillWeight = 81.72454F;
            this.ProductName.HeaderText = "商品名称";
            this.ProductName.Name = "ProductName";
            this.ProductName.ReadOnly = true;
            // 
            // SortName
            // 
            this.SortName.FillWeight = 80.9073F;
            this.SortName.HeaderText = "所属类目";
            this.SortName.Name = "SortName";
            this.SortName.ReadOnly = true;
            // 
            // SortId
            // 
            this.SortId.HeaderText = "类目Id";
            this.SortId.Name = "SortId";
            this.SortId.ReadOnly = true;
            this.SortId.Visible = false;
            // 
            // ChangeSort
            // 
            this.ChangeSort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ChangeSort.DefaultCellStyle = dataGridViewCellStyle3;
            this.ChangeSort.FillWeight = 51.29032F;
            this.ChangeSort.HeaderText = "更改类目";
            this.ChangeSort.Name = "ChangeSort";
            this.ChangeSort.ReadOnly = true;
            this.ChangeSort.Width = 60;
            // 
            // ShopCategory
            // 
            this.ShopCategory.FillWeight = 51.07784F;
            this.ShopCategory.HeaderText = "自定义分类";
            this.ShopCategory.Name = "ShopCategory";
            this.ShopCategory.ReadOnly = true;
            // 
            // ProductId
            // 
            this.ProductId.HeaderText = "商品id";
            this.ProductId.Name = "ProductId";
            this.ProductId.ReadOnly = true;
            this.ProductId.Visible = false;
            // 
            // ShopCategoryIds
            // 
            this.ShopCategoryIds.HeaderText = "自定义分类ids";
            this.ShopCategoryIds.Name = "ShopCategoryIds";
            this.ShopCategoryIds.ReadOnly = true;
            this.ShopCategoryIds.Visible = false;
            // 
            // edit
            // 
            this.edit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.edit.DefaultCellStyle = dataGridViewCellStyle4;
            this.edit.FillWeight = 10F;
            this.edit.HeaderText = "更改分类";
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.edit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.edit.Width = 60;
            // 
            // BatchCopyPrdStep2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvMoveProductView);
            this.Controls.Add(this.myLabel1);
            this.Name = "BatchCopyPrdStep2";
            this.Size = new System.Drawing.Size(490, 299);
            this.VisibleChanged += new System.EventHandler(this.BatchCopyPrdStep2_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoveProductView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyLabel myLabel1;
        private MyDataGridViewWithCheckBox dgvMoveProductView;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortId;
        private System.Windows.Forms.DataGridViewLinkColumn ChangeSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopCategoryIds;
        private System.Windows.Forms.DataGridViewLinkColumn edit;
    }
}
