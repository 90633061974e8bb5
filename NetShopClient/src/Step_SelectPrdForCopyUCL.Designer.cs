namespace NetShop.Client
{
    partial class Step_SelectPrdForCopyUCL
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblNotSelect = new NetShop.Controls.MyLinkLabel();
            this.lblReverseSelect = new NetShop.Controls.MyLinkLabel();
            this.lblSelectAll = new NetShop.Controls.MyLinkLabel();
            this.dgvSelectPrd = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.cmbShopSort = new NetShop.Controls.MyComboBox();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.lblStepMessage = new NetShop.Controls.MyLabel();
            this.lblListCount = new NetShop.Controls.MyLabel();
            this.ProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopCategoryIds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopCategoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectPrd)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNotSelect
            // 
            this.lblNotSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNotSelect.AutoSize = true;
            this.lblNotSelect.Location = new System.Drawing.Point(87, 391);
            this.lblNotSelect.Name = "lblNotSelect";
            this.lblNotSelect.Size = new System.Drawing.Size(41, 12);
            this.lblNotSelect.TabIndex = 17;
            this.lblNotSelect.TabStop = true;
            this.lblNotSelect.Text = "全不选";
            this.lblNotSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblNotSelect_LinkClicked);
            // 
            // lblReverseSelect
            // 
            this.lblReverseSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblReverseSelect.AutoSize = true;
            this.lblReverseSelect.Location = new System.Drawing.Point(52, 391);
            this.lblReverseSelect.Name = "lblReverseSelect";
            this.lblReverseSelect.Size = new System.Drawing.Size(29, 12);
            this.lblReverseSelect.TabIndex = 16;
            this.lblReverseSelect.TabStop = true;
            this.lblReverseSelect.Text = "反选";
            this.lblReverseSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblReverseSelect_LinkClicked);
            // 
            // lblSelectAll
            // 
            this.lblSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectAll.AutoSize = true;
            this.lblSelectAll.Location = new System.Drawing.Point(17, 391);
            this.lblSelectAll.Name = "lblSelectAll";
            this.lblSelectAll.Size = new System.Drawing.Size(29, 12);
            this.lblSelectAll.TabIndex = 15;
            this.lblSelectAll.TabStop = true;
            this.lblSelectAll.Text = "全选";
            this.lblSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSelectAll_LinkClicked);
            // 
            // dgvSelectPrd
            // 
            this.dgvSelectPrd.AllowUserToAddRows = false;
            this.dgvSelectPrd.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvSelectPrd.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSelectPrd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSelectPrd.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSelectPrd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSelectPrd.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSelectPrd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSelectPrd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSelectPrd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProductName,
            this.ShopCategoryIds,
            this.ShopCategoryName,
            this.ProductId});
            this.dgvSelectPrd.Location = new System.Drawing.Point(19, 74);
            this.dgvSelectPrd.Name = "dgvSelectPrd";
            this.dgvSelectPrd.ReadOnly = true;
            this.dgvSelectPrd.RowHeadersWidth = 65;
            this.dgvSelectPrd.RowTemplate.Height = 18;
            this.dgvSelectPrd.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSelectPrd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSelectPrd.Size = new System.Drawing.Size(804, 301);
            this.dgvSelectPrd.TabIndex = 14;
            this.dgvSelectPrd.SelectionChanged += new System.EventHandler(this.dgvSelectPrd_SelectionChanged);
            // 
            // cmbShopSort
            // 
            this.cmbShopSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopSort.FormattingEnabled = true;
            this.cmbShopSort.Location = new System.Drawing.Point(319, 45);
            this.cmbShopSort.Name = "cmbShopSort";
            this.cmbShopSort.Size = new System.Drawing.Size(168, 20);
            this.cmbShopSort.TabIndex = 13;
            this.cmbShopSort.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbShopSort_MouseClick);
            this.cmbShopSort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbShopSort_KeyDown);
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(248, 48);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(65, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 12;
            this.myLabel3.Text = "自定义分类";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(17, 48);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(185, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 11;
            this.myLabel2.Text = "请在以下列表中选择待复制的商品";
            // 
            // lblStepMessage
            // 
            this.lblStepMessage.AutoSize = true;
            this.lblStepMessage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStepMessage.Location = new System.Drawing.Point(30, 12);
            this.lblStepMessage.Name = "lblStepMessage";
            this.lblStepMessage.ShowSuffix = false;
            this.lblStepMessage.Size = new System.Drawing.Size(227, 12);
            this.lblStepMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblStepMessage.SuffixText = "";
            this.lblStepMessage.TabIndex = 10;
            this.lblStepMessage.Text = "共8步，当前第3步：选择待复制的商品";
            // 
            // lblListCount
            // 
            this.lblListCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblListCount.AutoSize = true;
            this.lblListCount.Location = new System.Drawing.Point(17, 418);
            this.lblListCount.Name = "lblListCount";
            this.lblListCount.ShowSuffix = false;
            this.lblListCount.Size = new System.Drawing.Size(227, 12);
            this.lblListCount.SuffixColor = System.Drawing.Color.Red;
            this.lblListCount.SuffixText = "";
            this.lblListCount.TabIndex = 37;
            this.lblListCount.Text = "提示:共100条商品，您当前勾选了1条商品";
            // 
            // ProductName
            // 
            this.ProductName.HeaderText = "商品名称";
            this.ProductName.Name = "ProductName";
            this.ProductName.ReadOnly = true;
            this.ProductName.Width = 500;
            // 
            // ShopCategoryIds
            // 
            this.ShopCategoryIds.HeaderText = "ShopCategoryIds";
            this.ShopCategoryIds.Name = "ShopCategoryIds";
            this.ShopCategoryIds.ReadOnly = true;
            this.ShopCategoryIds.Visible = false;
            this.ShopCategoryIds.Width = 50;
            // 
            // ShopCategoryName
            // 
            this.ShopCategoryName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ShopCategoryName.HeaderText = "自定义分类";
            this.ShopCategoryName.MinimumWidth = 200;
            this.ShopCategoryName.Name = "ShopCategoryName";
            this.ShopCategoryName.ReadOnly = true;
            // 
            // ProductId
            // 
            this.ProductId.HeaderText = "ProductId";
            this.ProductId.Name = "ProductId";
            this.ProductId.ReadOnly = true;
            this.ProductId.Visible = false;
            this.ProductId.Width = 50;
            // 
            // Step_SelectPrdForCopyUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvSelectPrd);
            this.Controls.Add(this.lblListCount);
            this.Controls.Add(this.lblNotSelect);
            this.Controls.Add(this.lblReverseSelect);
            this.Controls.Add(this.lblSelectAll);
            this.Controls.Add(this.cmbShopSort);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.lblStepMessage);
            this.Name = "Step_SelectPrdForCopyUCL";
            this.Size = new System.Drawing.Size(846, 443);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectPrd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLinkLabel lblNotSelect;
        private NetShop.Controls.MyLinkLabel lblReverseSelect;
        private NetShop.Controls.MyLinkLabel lblSelectAll;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvSelectPrd;
        private NetShop.Controls.MyComboBox cmbShopSort;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel lblStepMessage;
        private NetShop.Controls.MyLabel lblListCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopCategoryIds;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopCategoryName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductId;
    }
}
