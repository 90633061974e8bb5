using NetShop.Controls;
namespace NetShop.Client
{
    partial class ExportSecondStepUC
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.dgvSourceShop = new NetShop.Controls.MyDataGridView();
            this.CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SysSortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SysSortId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopCategoryIds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopCategoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRevertAll = new NetShop.Controls.MyLinkLabel();
            this.btnAntiSelect = new NetShop.Controls.MyLinkLabel();
            this.btnSelectAll = new NetShop.Controls.MyLinkLabel();
            this.txtSourceProductName = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.cmbSourceShopCategory = new NetShop.Controls.MyComboBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.btnRemoveRightPrd = new NetShop.Controls.MyLinkLabel();
            this.lnkRevertSelect = new NetShop.Controls.MyLinkLabel();
            this.dgvTargetShop = new NetShop.Controls.MyDataGridView();
            this.MoveCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MoveNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MoveProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MoveSysSortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MoveProductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MoveSysSortId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lnkAntiSelect = new NetShop.Controls.MyLinkLabel();
            this.lnkSelectAll = new NetShop.Controls.MyLinkLabel();
            this.panelLeftRight = new NetShop.Controls.MyPanel();
            this.btnGoTarget = new NetShop.Controls.MyButton();
            this.toolTipBtnGoTarget = new NetShop.Controls.MyToolTip();
            this.tipInfo = new NetShop.Controls.MyToolTip();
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
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.myGroupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.myGroupBox2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelLeftRight, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 14);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(745, 389);
            this.tableLayoutPanel1.TabIndex = 27;
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myGroupBox1.Controls.Add(this.dgvSourceShop);
            this.myGroupBox1.Controls.Add(this.btnRevertAll);
            this.myGroupBox1.Controls.Add(this.btnAntiSelect);
            this.myGroupBox1.Controls.Add(this.btnSelectAll);
            this.myGroupBox1.Controls.Add(this.txtSourceProductName);
            this.myGroupBox1.Controls.Add(this.myLabel2);
            this.myGroupBox1.Controls.Add(this.cmbSourceShopCategory);
            this.myGroupBox1.Controls.Add(this.myLabel1);
            this.myGroupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(344, 383);
            this.myGroupBox1.TabIndex = 100;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "可选择导出的商品";
            // 
            // dgvSourceShop
            // 
            this.dgvSourceShop.AllowUserToAddRows = false;
            this.dgvSourceShop.AllowUserToDeleteRows = false;
            this.dgvSourceShop.AllowUserToResizeColumns = false;
            this.dgvSourceShop.AllowUserToResizeRows = false;
            this.dgvSourceShop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSourceShop.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSourceShop.BackgroundColor = System.Drawing.Color.White;
            this.dgvSourceShop.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSourceShop.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckBox,
            this.Number,
            this.ProductName,
            this.SysSortName,
            this.ProductId,
            this.SysSortId,
            this.ShopCategoryIds,
            this.ShopCategoryName});
            this.dgvSourceShop.Location = new System.Drawing.Point(6, 57);
            this.dgvSourceShop.Name = "dgvSourceShop";
            this.dgvSourceShop.ReadOnly = true;
            this.dgvSourceShop.RowHeadersVisible = false;
            this.dgvSourceShop.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSourceShop.RowTemplate.Height = 18;
            this.dgvSourceShop.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSourceShop.Size = new System.Drawing.Size(330, 295);
            this.dgvSourceShop.TabIndex = 2;
            this.dgvSourceShop.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSourceShop_CellMouseDown);
            this.dgvSourceShop.SelectionChanged += new System.EventHandler(this.dgvSourceShop_SelectionChanged);
            // 
            // CheckBox
            // 
            this.CheckBox.FillWeight = 8.383821F;
            this.CheckBox.HeaderText = " ";
            this.CheckBox.Name = "CheckBox";
            this.CheckBox.ReadOnly = true;
            this.CheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Number
            // 
            this.Number.DataPropertyName = "Number";
            this.Number.FillWeight = 11.08927F;
            this.Number.HeaderText = "";
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            this.Number.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ProductName
            // 
            this.ProductName.DataPropertyName = "name";
            this.ProductName.FillWeight = 40.55689F;
            this.ProductName.HeaderText = "商品名称";
            this.ProductName.Name = "ProductName";
            this.ProductName.ReadOnly = true;
            this.ProductName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SysSortName
            // 
            this.SysSortName.DataPropertyName = "sysSortName";
            this.SysSortName.FillWeight = 25F;
            this.SysSortName.HeaderText = "商品类目";
            this.SysSortName.Name = "SysSortName";
            this.SysSortName.ReadOnly = true;
            this.SysSortName.Visible = false;
            // 
            // ProductId
            // 
            this.ProductId.DataPropertyName = "id";
            this.ProductId.HeaderText = "商品ID";
            this.ProductId.Name = "ProductId";
            this.ProductId.ReadOnly = true;
            this.ProductId.Visible = false;
            // 
            // SysSortId
            // 
            this.SysSortId.HeaderText = "商品类目Id";
            this.SysSortId.Name = "SysSortId";
            this.SysSortId.ReadOnly = true;
            this.SysSortId.Visible = false;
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
            this.ShopCategoryName.FillWeight = 28.74455F;
            this.ShopCategoryName.HeaderText = "自定义分类";
            this.ShopCategoryName.Name = "ShopCategoryName";
            this.ShopCategoryName.ReadOnly = true;
            // 
            // btnRevertAll
            // 
            this.btnRevertAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRevertAll.AutoSize = true;
            this.btnRevertAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnRevertAll.Location = new System.Drawing.Point(104, 359);
            this.btnRevertAll.Name = "btnRevertAll";
            this.btnRevertAll.Size = new System.Drawing.Size(41, 12);
            this.btnRevertAll.TabIndex = 5;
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
            this.btnAntiSelect.TabIndex = 4;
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
            this.btnSelectAll.TabIndex = 3;
            this.btnSelectAll.TabStop = true;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnSelectAll_LinkClicked);
            // 
            // txtSourceProductName
            // 
            this.txtSourceProductName.Location = new System.Drawing.Point(205, 22);
            this.txtSourceProductName.Name = "txtSourceProductName";
            this.txtSourceProductName.Size = new System.Drawing.Size(109, 21);
            this.txtSourceProductName.TabIndex = 1;
            this.txtSourceProductName.TextChanged += new System.EventHandler(this.txtSourceProductName_TextChanged);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(173, 26);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(29, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 25;
            this.myLabel2.Text = "名称";
            // 
            // cmbSourceShopCategory
            // 
            this.cmbSourceShopCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSourceShopCategory.DropDownWidth = 80;
            this.cmbSourceShopCategory.FormattingEnabled = true;
            this.cmbSourceShopCategory.Location = new System.Drawing.Point(71, 22);
            this.cmbSourceShopCategory.Name = "cmbSourceShopCategory";
            this.cmbSourceShopCategory.Size = new System.Drawing.Size(80, 20);
            this.cmbSourceShopCategory.TabIndex = 0;
            this.cmbSourceShopCategory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbSourceShopCategory_MouseClick);
            this.cmbSourceShopCategory.SelectedIndexChanged += new System.EventHandler(this.cmbSourceShopCategory_SelectedIndexChanged);
            this.cmbSourceShopCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSourceShopCategory_KeyDown);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(4, 26);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(65, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 22;
            this.myLabel1.Text = "自定义分类";
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myGroupBox2.Controls.Add(this.btnRemoveRightPrd);
            this.myGroupBox2.Controls.Add(this.lnkRevertSelect);
            this.myGroupBox2.Controls.Add(this.dgvTargetShop);
            this.myGroupBox2.Controls.Add(this.lnkAntiSelect);
            this.myGroupBox2.Controls.Add(this.lnkSelectAll);
            this.myGroupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myGroupBox2.Location = new System.Drawing.Point(398, 3);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(344, 383);
            this.myGroupBox2.TabIndex = 101;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "已选择导出的商品";
            // 
            // btnRemoveRightPrd
            // 
            this.btnRemoveRightPrd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveRightPrd.AutoSize = true;
            this.btnRemoveRightPrd.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnRemoveRightPrd.Location = new System.Drawing.Point(256, 359);
            this.btnRemoveRightPrd.Name = "btnRemoveRightPrd";
            this.btnRemoveRightPrd.Size = new System.Drawing.Size(77, 12);
            this.btnRemoveRightPrd.TabIndex = 11;
            this.btnRemoveRightPrd.TabStop = true;
            this.btnRemoveRightPrd.Text = "移除所选商品";
            this.btnRemoveRightPrd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnRemoveRightPrd_LinkClicked);
            // 
            // lnkRevertSelect
            // 
            this.lnkRevertSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkRevertSelect.AutoSize = true;
            this.lnkRevertSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRevertSelect.Location = new System.Drawing.Point(106, 359);
            this.lnkRevertSelect.Name = "lnkRevertSelect";
            this.lnkRevertSelect.Size = new System.Drawing.Size(41, 12);
            this.lnkRevertSelect.TabIndex = 10;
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
            this.dgvTargetShop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTargetShop.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTargetShop.BackgroundColor = System.Drawing.Color.White;
            this.dgvTargetShop.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTargetShop.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MoveCheckBox,
            this.MoveNumber,
            this.MoveProductName,
            this.MoveSysSortName,
            this.MoveProductId,
            this.MoveSysSortId});
            this.dgvTargetShop.Location = new System.Drawing.Point(9, 22);
            this.dgvTargetShop.Name = "dgvTargetShop";
            this.dgvTargetShop.ReadOnly = true;
            this.dgvTargetShop.RowHeadersVisible = false;
            this.dgvTargetShop.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvTargetShop.RowTemplate.Height = 18;
            this.dgvTargetShop.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTargetShop.Size = new System.Drawing.Size(330, 330);
            this.dgvTargetShop.TabIndex = 7;
            this.dgvTargetShop.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTargetShop_CellMouseDown);
            this.dgvTargetShop.SelectionChanged += new System.EventHandler(this.dgvTargetShop_SelectionChanged);
            // 
            // MoveCheckBox
            // 
            this.MoveCheckBox.FillWeight = 10F;
            this.MoveCheckBox.HeaderText = "";
            this.MoveCheckBox.Name = "MoveCheckBox";
            this.MoveCheckBox.ReadOnly = true;
            this.MoveCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // MoveNumber
            // 
            this.MoveNumber.FillWeight = 10F;
            this.MoveNumber.HeaderText = "";
            this.MoveNumber.Name = "MoveNumber";
            this.MoveNumber.ReadOnly = true;
            this.MoveNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // MoveProductName
            // 
            this.MoveProductName.FillWeight = 50F;
            this.MoveProductName.HeaderText = "商品名称";
            this.MoveProductName.Name = "MoveProductName";
            this.MoveProductName.ReadOnly = true;
            this.MoveProductName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // MoveSysSortName
            // 
            this.MoveSysSortName.HeaderText = "商品类目";
            this.MoveSysSortName.Name = "MoveSysSortName";
            this.MoveSysSortName.ReadOnly = true;
            this.MoveSysSortName.Visible = false;
            // 
            // MoveProductId
            // 
            this.MoveProductId.HeaderText = "商品ID";
            this.MoveProductId.Name = "MoveProductId";
            this.MoveProductId.ReadOnly = true;
            this.MoveProductId.Visible = false;
            // 
            // MoveSysSortId
            // 
            this.MoveSysSortId.HeaderText = "商品类目Id";
            this.MoveSysSortId.Name = "MoveSysSortId";
            this.MoveSysSortId.ReadOnly = true;
            this.MoveSysSortId.Visible = false;
            // 
            // lnkAntiSelect
            // 
            this.lnkAntiSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkAntiSelect.AutoSize = true;
            this.lnkAntiSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkAntiSelect.Location = new System.Drawing.Point(59, 359);
            this.lnkAntiSelect.Name = "lnkAntiSelect";
            this.lnkAntiSelect.Size = new System.Drawing.Size(29, 12);
            this.lnkAntiSelect.TabIndex = 9;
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
            this.lnkSelectAll.TabIndex = 8;
            this.lnkSelectAll.TabStop = true;
            this.lnkSelectAll.Text = "全选";
            this.lnkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelectAll_LinkClicked);
            // 
            // panelLeftRight
            // 
            this.panelLeftRight.Controls.Add(this.btnGoTarget);
            this.panelLeftRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftRight.Location = new System.Drawing.Point(353, 3);
            this.panelLeftRight.Name = "panelLeftRight";
            this.panelLeftRight.Size = new System.Drawing.Size(39, 383);
            this.panelLeftRight.TabIndex = 102;
            // 
            // btnGoTarget
            // 
            this.btnGoTarget.Location = new System.Drawing.Point(2, 161);
            this.btnGoTarget.Name = "btnGoTarget";
            this.btnGoTarget.Size = new System.Drawing.Size(35, 21);
            this.btnGoTarget.TabIndex = 6;
            this.btnGoTarget.Text = "->";
            this.toolTipBtnGoTarget.SetToolTip(this.btnGoTarget, "将选中商品导出");
            this.btnGoTarget.UseVisualStyleBackColor = true;
            this.btnGoTarget.Click += new System.EventHandler(this.btnGoTarget_Click);
            // 
            // toolTipBtnGoTarget
            // 
            this.toolTipBtnGoTarget.AutomaticDelay = 200;
            this.toolTipBtnGoTarget.AutoPopDelay = 5000;
            this.toolTipBtnGoTarget.InitialDelay = 0;
            this.toolTipBtnGoTarget.IsBalloon = true;
            this.toolTipBtnGoTarget.ReshowDelay = 40;
            // 
            // tipInfo
            // 
            this.tipInfo.AutomaticDelay = 200;
            this.tipInfo.AutoPopDelay = 2000;
            this.tipInfo.InitialDelay = 0;
            this.tipInfo.IsBalloon = true;
            this.tipInfo.ReshowDelay = 40;
            // 
            // ExportSecondStepUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ExportSecondStepUC";
            this.Size = new System.Drawing.Size(770, 425);
            this.VisibleChanged += new System.EventHandler(this.ExportSecondStepUC_VisibleChanged);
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

        private MyButton btnGoTarget;
        private MyGroupBox myGroupBox1;
        private MyGroupBox myGroupBox2;
        private MyComboBox cmbSourceShopCategory;
        private MyLabel myLabel1;
        private MyTextBox txtSourceProductName;
        private MyLabel myLabel2;
        private MyDataGridView dgvTargetShop;
        private MyLinkLabel btnRevertAll;
        private MyLinkLabel btnAntiSelect;
        private MyLinkLabel btnSelectAll;
        private MyLinkLabel lnkRevertSelect;
        private MyLinkLabel lnkAntiSelect;
        private MyLinkLabel lnkSelectAll;
        private MyDataGridView dgvSourceShop;
        private MyToolTip toolTipBtnGoTarget;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MyPanel panelLeftRight;
        private MyLinkLabel btnRemoveRightPrd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn MoveCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoveNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoveProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoveSysSortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoveProductId;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoveSysSortId;
        private MyToolTip tipInfo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SysSortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SysSortId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopCategoryIds;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopCategoryName;
    }
}
