namespace NetShop.Client
{
    partial class BatchCopyPrdStep1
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.btnRemoveSelectPrd = new NetShop.Controls.MyLinkLabel();
            this.btnRevertAll = new NetShop.Controls.MyLinkLabel();
            this.btnAntiSelect = new NetShop.Controls.MyLinkLabel();
            this.btnSelectAll = new NetShop.Controls.MyLinkLabel();
            this.dgvSourceShop = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.ProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopCategoryIds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopCategoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.btnRemoveRightPrd = new NetShop.Controls.MyLinkLabel();
            this.cmbTargetShopCategory = new NetShop.Controls.MyComboBox();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.lnkRevertSelect = new NetShop.Controls.MyLinkLabel();
            this.dgvTargetShop = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.MoveShopCategoryId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MoveProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MoveShopCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MoveProductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.lnkAntiSelect = new NetShop.Controls.MyLinkLabel();
            this.lnkSelectAll = new NetShop.Controls.MyLinkLabel();
            this.panelLeftRight = new NetShop.Controls.MyPanel();
            this.btnAuto = new NetShop.Controls.MyButton();
            this.btnAllMoveTarget = new NetShop.Controls.MyButton();
            this.btnGoTarget = new NetShop.Controls.MyButton();
            this.btnMoveTarget = new NetShop.Controls.MyButton();
            this.btnAllGoTarget = new NetShop.Controls.MyButton();
            this.toolTipBtnGoTarget = new NetShop.Controls.MyToolTip();
            this.toolTipBtnBackSource = new NetShop.Controls.MyToolTip();
            this.tableLayoutPanel1.SuspendLayout();
            this.myGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceShop)).BeginInit();
            this.myGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetShop)).BeginInit();
            this.panelLeftRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.myGroupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.myGroupBox2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelLeftRight, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 14);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(742, 389);
            this.tableLayoutPanel1.TabIndex = 27;
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myGroupBox1.Controls.Add(this.btnRemoveSelectPrd);
            this.myGroupBox1.Controls.Add(this.btnRevertAll);
            this.myGroupBox1.Controls.Add(this.btnAntiSelect);
            this.myGroupBox1.Controls.Add(this.btnSelectAll);
            this.myGroupBox1.Controls.Add(this.dgvSourceShop);
            this.myGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(335, 383);
            this.myGroupBox1.TabIndex = 23;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "待复制商品列表";
            // 
            // btnRemoveSelectPrd
            // 
            this.btnRemoveSelectPrd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveSelectPrd.AutoSize = true;
            this.btnRemoveSelectPrd.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnRemoveSelectPrd.Location = new System.Drawing.Point(248, 359);
            this.btnRemoveSelectPrd.Name = "btnRemoveSelectPrd";
            this.btnRemoveSelectPrd.Size = new System.Drawing.Size(77, 12);
            this.btnRemoveSelectPrd.TabIndex = 31;
            this.btnRemoveSelectPrd.TabStop = true;
            this.btnRemoveSelectPrd.Text = "移除所选商品";
            this.btnRemoveSelectPrd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnRemoveSelectPrd_LinkClicked);
            // 
            // btnRevertAll
            // 
            this.btnRevertAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRevertAll.AutoSize = true;
            this.btnRevertAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnRevertAll.Location = new System.Drawing.Point(104, 359);
            this.btnRevertAll.Name = "btnRevertAll";
            this.btnRevertAll.Size = new System.Drawing.Size(41, 12);
            this.btnRevertAll.TabIndex = 30;
            this.btnRevertAll.TabStop = true;
            this.btnRevertAll.Text = "全不选";
            this.btnRevertAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnRevertAll_LinkClicked);
            // 
            // btnAntiSelect
            // 
            this.btnAntiSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAntiSelect.AutoSize = true;
            this.btnAntiSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnAntiSelect.Location = new System.Drawing.Point(57, 359);
            this.btnAntiSelect.Name = "btnAntiSelect";
            this.btnAntiSelect.Size = new System.Drawing.Size(29, 12);
            this.btnAntiSelect.TabIndex = 29;
            this.btnAntiSelect.TabStop = true;
            this.btnAntiSelect.Text = "反选";
            this.btnAntiSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnAntiSelect_LinkClicked);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.AutoSize = true;
            this.btnSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnSelectAll.Location = new System.Drawing.Point(10, 359);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(29, 12);
            this.btnSelectAll.TabIndex = 28;
            this.btnSelectAll.TabStop = true;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnSelectAll_LinkClicked);
            // 
            // dgvSourceShop
            // 
            this.dgvSourceShop.AllowUserToAddRows = false;
            this.dgvSourceShop.AllowUserToDeleteRows = false;
            this.dgvSourceShop.AllowUserToResizeColumns = false;
            this.dgvSourceShop.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvSourceShop.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSourceShop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSourceShop.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSourceShop.BackgroundColor = System.Drawing.Color.White;
            this.dgvSourceShop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSourceShop.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSourceShop.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSourceShop.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSourceShop.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProductName,
            this.ProductId,
            this.ShopCategoryIds,
            this.ShopCategoryName});
            this.dgvSourceShop.Location = new System.Drawing.Point(6, 20);
            this.dgvSourceShop.Name = "dgvSourceShop";
            this.dgvSourceShop.ReadOnly = true;
            this.dgvSourceShop.RowHeadersWidth = 65;
            this.dgvSourceShop.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSourceShop.RowTemplate.Height = 18;
            this.dgvSourceShop.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSourceShop.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSourceShop.Size = new System.Drawing.Size(323, 331);
            this.dgvSourceShop.TabIndex = 27;
            // 
            // ProductName
            // 
            this.ProductName.DataPropertyName = "name";
            this.ProductName.FillWeight = 46.8382F;
            this.ProductName.HeaderText = "商品名称";
            this.ProductName.Name = "ProductName";
            this.ProductName.ReadOnly = true;
            this.ProductName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ProductId
            // 
            this.ProductId.DataPropertyName = "id";
            this.ProductId.HeaderText = "商品ID";
            this.ProductId.Name = "ProductId";
            this.ProductId.ReadOnly = true;
            this.ProductId.Visible = false;
            // 
            // ShopCategoryIds
            // 
            this.ShopCategoryIds.DataPropertyName = "ShopCategoryIds";
            this.ShopCategoryIds.HeaderText = "自定义分类ids";
            this.ShopCategoryIds.Name = "ShopCategoryIds";
            this.ShopCategoryIds.ReadOnly = true;
            this.ShopCategoryIds.Visible = false;
            // 
            // ShopCategoryName
            // 
            this.ShopCategoryName.DataPropertyName = "ShopCategoryName";
            this.ShopCategoryName.FillWeight = 25F;
            this.ShopCategoryName.HeaderText = "自定义分类";
            this.ShopCategoryName.Name = "ShopCategoryName";
            this.ShopCategoryName.ReadOnly = true;
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myGroupBox2.Controls.Add(this.btnRemoveRightPrd);
            this.myGroupBox2.Controls.Add(this.cmbTargetShopCategory);
            this.myGroupBox2.Controls.Add(this.myLabel3);
            this.myGroupBox2.Controls.Add(this.lnkRevertSelect);
            this.myGroupBox2.Controls.Add(this.dgvTargetShop);
            this.myGroupBox2.Controls.Add(this.lnkAntiSelect);
            this.myGroupBox2.Controls.Add(this.lnkSelectAll);
            this.myGroupBox2.Location = new System.Drawing.Point(404, 3);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(335, 383);
            this.myGroupBox2.TabIndex = 24;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "已选择的复制商品";
            // 
            // btnRemoveRightPrd
            // 
            this.btnRemoveRightPrd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveRightPrd.AutoSize = true;
            this.btnRemoveRightPrd.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnRemoveRightPrd.Location = new System.Drawing.Point(247, 359);
            this.btnRemoveRightPrd.Name = "btnRemoveRightPrd";
            this.btnRemoveRightPrd.Size = new System.Drawing.Size(77, 12);
            this.btnRemoveRightPrd.TabIndex = 32;
            this.btnRemoveRightPrd.TabStop = true;
            this.btnRemoveRightPrd.Text = "移除所选商品";
            this.btnRemoveRightPrd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnRemoveRightPrd_LinkClicked);
            // 
            // cmbTargetShopCategory
            // 
            this.cmbTargetShopCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTargetShopCategory.FormattingEnabled = true;
            this.cmbTargetShopCategory.Location = new System.Drawing.Point(127, 21);
            this.cmbTargetShopCategory.Name = "cmbTargetShopCategory";
            this.cmbTargetShopCategory.Size = new System.Drawing.Size(130, 20);
            this.cmbTargetShopCategory.TabIndex = 32;
            this.cmbTargetShopCategory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbTargetShopCategory_MouseClick);
            this.cmbTargetShopCategory.SelectedIndexChanged += new System.EventHandler(this.cmbTargetShopCategory_SelectedIndexChanged);
            this.cmbTargetShopCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTargetShopCategory_KeyDown);
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(11, 26);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(113, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 32;
            this.myLabel3.Text = "目标网店自定义分类";
            // 
            // lnkRevertSelect
            // 
            this.lnkRevertSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkRevertSelect.AutoSize = true;
            this.lnkRevertSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRevertSelect.Location = new System.Drawing.Point(106, 359);
            this.lnkRevertSelect.Name = "lnkRevertSelect";
            this.lnkRevertSelect.Size = new System.Drawing.Size(41, 12);
            this.lnkRevertSelect.TabIndex = 34;
            this.lnkRevertSelect.TabStop = true;
            this.lnkRevertSelect.Text = "全不选";
            this.lnkRevertSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRevertSelect_LinkClicked);
            // 
            // dgvTargetShop
            // 
            this.dgvTargetShop.AllowUserToAddRows = false;
            this.dgvTargetShop.AllowUserToDeleteRows = false;
            this.dgvTargetShop.AllowUserToResizeColumns = false;
            this.dgvTargetShop.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            this.dgvTargetShop.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTargetShop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTargetShop.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTargetShop.BackgroundColor = System.Drawing.Color.White;
            this.dgvTargetShop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTargetShop.CheckBoxColumnVisible = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTargetShop.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvTargetShop.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTargetShop.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MoveShopCategoryId,
            this.MoveProductName,
            this.MoveShopCategory,
            this.MoveProductId,
            this.edit});
            this.dgvTargetShop.Location = new System.Drawing.Point(6, 47);
            this.dgvTargetShop.Name = "dgvTargetShop";
            this.dgvTargetShop.ReadOnly = true;
            this.dgvTargetShop.RowHeadersWidth = 65;
            this.dgvTargetShop.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvTargetShop.RowTemplate.Height = 18;
            this.dgvTargetShop.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTargetShop.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTargetShop.Size = new System.Drawing.Size(323, 295);
            this.dgvTargetShop.TabIndex = 0;
            this.dgvTargetShop.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTargetShop_CellMouseDown);
            // 
            // MoveShopCategoryId
            // 
            this.MoveShopCategoryId.HeaderText = "自定义分类ID";
            this.MoveShopCategoryId.Name = "MoveShopCategoryId";
            this.MoveShopCategoryId.ReadOnly = true;
            this.MoveShopCategoryId.Visible = false;
            // 
            // MoveProductName
            // 
            this.MoveProductName.FillWeight = 50F;
            this.MoveProductName.HeaderText = "商品名称";
            this.MoveProductName.Name = "MoveProductName";
            this.MoveProductName.ReadOnly = true;
            this.MoveProductName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // MoveShopCategory
            // 
            this.MoveShopCategory.FillWeight = 35F;
            this.MoveShopCategory.HeaderText = "自定义分类";
            this.MoveShopCategory.Name = "MoveShopCategory";
            this.MoveShopCategory.ReadOnly = true;
            // 
            // MoveProductId
            // 
            this.MoveProductId.HeaderText = "商品ID";
            this.MoveProductId.Name = "MoveProductId";
            this.MoveProductId.ReadOnly = true;
            this.MoveProductId.Visible = false;
            // 
            // edit
            // 
            this.edit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.edit.HeaderText = "";
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.edit.Width = 40;
            // 
            // lnkAntiSelect
            // 
            this.lnkAntiSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkAntiSelect.AutoSize = true;
            this.lnkAntiSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkAntiSelect.Location = new System.Drawing.Point(59, 359);
            this.lnkAntiSelect.Name = "lnkAntiSelect";
            this.lnkAntiSelect.Size = new System.Drawing.Size(29, 12);
            this.lnkAntiSelect.TabIndex = 33;
            this.lnkAntiSelect.TabStop = true;
            this.lnkAntiSelect.Text = "反选";
            this.lnkAntiSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAntiSelect_LinkClicked);
            // 
            // lnkSelectAll
            // 
            this.lnkSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkSelectAll.AutoSize = true;
            this.lnkSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkSelectAll.Location = new System.Drawing.Point(12, 359);
            this.lnkSelectAll.Name = "lnkSelectAll";
            this.lnkSelectAll.Size = new System.Drawing.Size(29, 12);
            this.lnkSelectAll.TabIndex = 32;
            this.lnkSelectAll.TabStop = true;
            this.lnkSelectAll.Text = "全选";
            this.lnkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelectAll_LinkClicked);
            // 
            // panelLeftRight
            // 
            this.panelLeftRight.Controls.Add(this.btnAuto);
            this.panelLeftRight.Controls.Add(this.btnAllMoveTarget);
            this.panelLeftRight.Controls.Add(this.btnGoTarget);
            this.panelLeftRight.Controls.Add(this.btnMoveTarget);
            this.panelLeftRight.Controls.Add(this.btnAllGoTarget);
            this.panelLeftRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftRight.Location = new System.Drawing.Point(344, 3);
            this.panelLeftRight.Name = "panelLeftRight";
            this.panelLeftRight.Size = new System.Drawing.Size(54, 383);
            this.panelLeftRight.TabIndex = 25;
            // 
            // btnAuto
            // 
            this.btnAuto.Location = new System.Drawing.Point(0, 81);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(51, 21);
            this.btnAuto.TabIndex = 33;
            this.btnAuto.Text = "自动";
            this.toolTipBtnGoTarget.SetToolTip(this.btnAuto, "自动匹配选中商品自定义分类");
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // btnAllMoveTarget
            // 
            this.btnAllMoveTarget.Location = new System.Drawing.Point(0, 235);
            this.btnAllMoveTarget.Name = "btnAllMoveTarget";
            this.btnAllMoveTarget.Size = new System.Drawing.Size(51, 21);
            this.btnAllMoveTarget.TabIndex = 32;
            this.btnAllMoveTarget.Text = "<<";
            this.toolTipBtnGoTarget.SetToolTip(this.btnAllMoveTarget, "将所有商品从目标网店移除");
            this.btnAllMoveTarget.UseVisualStyleBackColor = true;
            this.btnAllMoveTarget.Click += new System.EventHandler(this.btnAllMoveTarget_Click);
            // 
            // btnGoTarget
            // 
            this.btnGoTarget.Location = new System.Drawing.Point(0, 127);
            this.btnGoTarget.Name = "btnGoTarget";
            this.btnGoTarget.Size = new System.Drawing.Size(51, 21);
            this.btnGoTarget.TabIndex = 29;
            this.btnGoTarget.Text = ">";
            this.toolTipBtnGoTarget.SetToolTip(this.btnGoTarget, "将选中商品搬到指定自定义分类下");
            this.btnGoTarget.UseVisualStyleBackColor = true;
            this.btnGoTarget.Click += new System.EventHandler(this.btnGoTarget_Click);
            // 
            // btnMoveTarget
            // 
            this.btnMoveTarget.Location = new System.Drawing.Point(0, 208);
            this.btnMoveTarget.Name = "btnMoveTarget";
            this.btnMoveTarget.Size = new System.Drawing.Size(51, 21);
            this.btnMoveTarget.TabIndex = 31;
            this.btnMoveTarget.Text = "<";
            this.toolTipBtnGoTarget.SetToolTip(this.btnMoveTarget, "将选中商品从目标网店移除");
            this.btnMoveTarget.UseVisualStyleBackColor = true;
            this.btnMoveTarget.Click += new System.EventHandler(this.btnMoveTarget_Click);
            // 
            // btnAllGoTarget
            // 
            this.btnAllGoTarget.Location = new System.Drawing.Point(0, 154);
            this.btnAllGoTarget.Name = "btnAllGoTarget";
            this.btnAllGoTarget.Size = new System.Drawing.Size(51, 21);
            this.btnAllGoTarget.TabIndex = 30;
            this.btnAllGoTarget.Text = ">>";
            this.toolTipBtnGoTarget.SetToolTip(this.btnAllGoTarget, "将所有商品搬到指定自定义");
            this.btnAllGoTarget.UseVisualStyleBackColor = true;
            this.btnAllGoTarget.Click += new System.EventHandler(this.btnAllGoTarget_Click);
            // 
            // BatchCopyPrdStep1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BatchCopyPrdStep1";
            this.Size = new System.Drawing.Size(767, 425);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceShop)).EndInit();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetShop)).EndInit();
            this.panelLeftRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyGroupBox myGroupBox2;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvTargetShop;
        private NetShop.Controls.MyLinkLabel btnRemoveSelectPrd;
        private NetShop.Controls.MyLinkLabel btnRevertAll;
        private NetShop.Controls.MyLinkLabel btnAntiSelect;
        private NetShop.Controls.MyLinkLabel btnSelectAll;
        private NetShop.Controls.MyLinkLabel lnkRevertSelect;
        private NetShop.Controls.MyLinkLabel lnkAntiSelect;
        private NetShop.Controls.MyLinkLabel lnkSelectAll;
        private NetShop.Controls.MyComboBox cmbTargetShopCategory;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvSourceShop;
        private NetShop.Controls.MyToolTip toolTipBtnGoTarget;
        private NetShop.Controls.MyToolTip toolTipBtnBackSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopCategoryIds;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopCategoryName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private NetShop.Controls.MyPanel panelLeftRight;
        private NetShop.Controls.MyLinkLabel btnRemoveRightPrd;
        private NetShop.Controls.MyButton btnAllMoveTarget;
        private NetShop.Controls.MyButton btnGoTarget;
        private NetShop.Controls.MyButton btnMoveTarget;
        private NetShop.Controls.MyButton btnAllGoTarget;
        private NetShop.Controls.MyButton btnAuto;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoveShopCategoryId;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoveProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoveShopCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoveProductId;
        private System.Windows.Forms.DataGridViewLinkColumn edit;

    }
}
