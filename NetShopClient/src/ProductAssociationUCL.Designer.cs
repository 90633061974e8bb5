namespace NetShop.Client
{
    partial class ProductAssociationUCL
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dvAProductList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editPro = new System.Windows.Forms.DataGridViewLinkColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dvAProductList)).BeginInit();
            this.SuspendLayout();
            // 
            // dvAProductList
            // 
            this.dvAProductList.AllowUserToAddRows = false;
            this.dvAProductList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            this.dvAProductList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dvAProductList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dvAProductList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvAProductList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dvAProductList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dvAProductList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dvAProductList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dvAProductList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.editPro,
            this.code,
            this.sid,
            this.shop,
            this.productName,
            this.shopSort,
            this.price,
            this.nums});
            this.dvAProductList.Location = new System.Drawing.Point(3, 3);
            this.dvAProductList.Name = "dvAProductList";
            this.dvAProductList.ReadOnly = true;
            this.dvAProductList.RowHeadersWidth = 65;
            this.dvAProductList.RowTemplate.Height = 18;
            this.dvAProductList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dvAProductList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvAProductList.Size = new System.Drawing.Size(783, 291);
            this.dvAProductList.TabIndex = 1;
            this.dvAProductList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dvAProductList_CellMouseDown);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // editPro
            // 
            this.editPro.HeaderText = "编辑";
            this.editPro.Name = "editPro";
            this.editPro.ReadOnly = true;
            this.editPro.Width = 50;
            // 
            // code
            // 
            this.code.HeaderText = "code";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.Visible = false;
            // 
            // sid
            // 
            this.sid.HeaderText = "sid";
            this.sid.Name = "sid";
            this.sid.ReadOnly = true;
            this.sid.Visible = false;
            // 
            // shop
            // 
            this.shop.DataPropertyName = "shopName";
            this.shop.HeaderText = "网店";
            this.shop.Name = "shop";
            this.shop.ReadOnly = true;
            this.shop.Width = 150;
            // 
            // productName
            // 
            this.productName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.productName.DataPropertyName = "name";
            this.productName.HeaderText = "商品名称";
            this.productName.Name = "productName";
            this.productName.ReadOnly = true;
            this.productName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // shopSort
            // 
            this.shopSort.DataPropertyName = "shopSortNames";
            this.shopSort.HeaderText = "自定义分类";
            this.shopSort.MinimumWidth = 100;
            this.shopSort.Name = "shopSort";
            this.shopSort.ReadOnly = true;
            // 
            // price
            // 
            this.price.HeaderText = "价格";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            // 
            // nums
            // 
            this.nums.HeaderText = "数量";
            this.nums.Name = "nums";
            this.nums.ReadOnly = true;
            // 
            // ProductAssociationUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dvAProductList);
            this.Name = "ProductAssociationUCL";
            this.Size = new System.Drawing.Size(783, 297);
            ((System.ComponentModel.ISupportInitialize)(this.dvAProductList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyDataGridViewWithCheckBox dvAProductList;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewLinkColumn editPro;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn sid;
        private System.Windows.Forms.DataGridViewTextBoxColumn shop;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn nums;
    }
}
