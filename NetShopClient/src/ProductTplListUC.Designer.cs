using System.Drawing;

namespace NetShop.Client
{
    partial class ProductTplListUC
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mySplitContainer1 = new NetShop.Controls.MySplitContainer();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.dgvTempletList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.contextMenuTpl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsNewTpl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCopyTpl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPasteTpl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDeleteTpl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsReverseSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsClearSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.myToolStrip2 = new NetShop.Controls.MyToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.myToolStrip1 = new NetShop.Controls.MyToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbDel = new System.Windows.Forms.ToolStripButton();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtTplName = new NetShop.Controls.MyTextBox();
            this.myPanel4 = new NetShop.Controls.MyPanel();
            this.mySplitContainer2 = new NetShop.Controls.MySplitContainer();
            this.productInfoUCL = new ProductInfoUCL();
            this.btnPhotoMove = new NetShop.Controls.MyButton();
            this.btnSave = new NetShop.Controls.MyButton();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopSortNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifyDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sellTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ticketName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.repairName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipWayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipSlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipFast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipEMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.provincename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cityname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mySplitContainer1)).BeginInit();
            this.mySplitContainer1.Panel1.SuspendLayout();
            this.mySplitContainer1.Panel2.SuspendLayout();
            this.mySplitContainer1.SuspendLayout();
            this.myPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTempletList)).BeginInit();
            this.contextMenuTpl.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.myToolStrip2.SuspendLayout();
            this.myToolStrip1.SuspendLayout();
            this.myPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mySplitContainer2)).BeginInit();
            this.mySplitContainer2.Panel1.SuspendLayout();
            this.mySplitContainer2.Panel2.SuspendLayout();
            this.mySplitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mySplitContainer1
            // 
            this.mySplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mySplitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mySplitContainer1.Location = new System.Drawing.Point(3, 3);
            this.mySplitContainer1.Name = "mySplitContainer1";
            this.mySplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mySplitContainer1.Panel1
            // 
            this.mySplitContainer1.Panel1.Controls.Add(this.myPanel3);
            this.mySplitContainer1.Panel1.Controls.Add(this.myPanel1);
            // 
            // mySplitContainer1.Panel2
            // 
            this.mySplitContainer1.Panel2.AutoScroll = true;
            this.mySplitContainer1.Panel2.Controls.Add(this.myPanel4);
            this.mySplitContainer1.Size = new System.Drawing.Size(750, 708);
            this.mySplitContainer1.SplitterDistance = 305;
            this.mySplitContainer1.TabIndex = 0;
            // 
            // myPanel3
            // 
            this.myPanel3.Controls.Add(this.dgvTempletList);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel3.Location = new System.Drawing.Point(0, 30);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(748, 273);
            this.myPanel3.TabIndex = 6;
            // 
            // dgvTempletList
            // 
            this.dgvTempletList.AllowUserToAddRows = false;
            this.dgvTempletList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvTempletList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTempletList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvTempletList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTempletList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTempletList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTempletList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTempletList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTempletList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.name,
            this.price,
            this.nums,
            this.shopSortNames,
            this.code,
            this.modifyDate,
            this.sellTypeName,
            this.ticketName,
            this.repairName,
            this.shipWayName,
            this.shipSlow,
            this.shipFast,
            this.shipEMS,
            this.provincename,
            this.cityname});
            this.dgvTempletList.ContextMenuStrip = this.contextMenuTpl;
            this.dgvTempletList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTempletList.Location = new System.Drawing.Point(0, 0);
            this.dgvTempletList.Name = "dgvTempletList";
            this.dgvTempletList.ReadOnly = true;
            this.dgvTempletList.RowHeadersWidth = 65;
            this.dgvTempletList.RowTemplate.Height = 18;
            this.dgvTempletList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTempletList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTempletList.Size = new System.Drawing.Size(748, 273);
            this.dgvTempletList.TabIndex = 0;
            this.dgvTempletList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvTempletList_MouseDown);
            this.dgvTempletList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTempletList_CellMouseDown);
            // 
            // contextMenuTpl
            // 
            this.contextMenuTpl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsNewTpl,
            this.tsCopyTpl,
            this.tsPasteTpl,
            this.tsDeleteTpl,
            this.toolStripSeparator2,
            this.tsSelectAll,
            this.tsReverseSelect,
            this.tsClearSelect});
            this.contextMenuTpl.Name = "contextMenuOrder";
            this.contextMenuTpl.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuTpl.Size = new System.Drawing.Size(163, 164);
            this.contextMenuTpl.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTpl_Opening);
            // 
            // tsNewTpl
            // 
            this.tsNewTpl.Name = "tsNewTpl";
            this.tsNewTpl.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T;
            this.tsNewTpl.ShowShortcutKeys = false;
            this.tsNewTpl.Size = new System.Drawing.Size(162, 22);
            this.tsNewTpl.Text = "新建模板(&Ctrl+T)";
            this.tsNewTpl.Click += new System.EventHandler(this.tsNewTpl_Click);
            // 
            // tsCopyTpl
            // 
            this.tsCopyTpl.Name = "tsCopyTpl";
            this.tsCopyTpl.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.tsCopyTpl.ShowShortcutKeys = false;
            this.tsCopyTpl.Size = new System.Drawing.Size(162, 22);
            this.tsCopyTpl.Text = "复制(&Ctrl+C)";
            this.tsCopyTpl.Click += new System.EventHandler(this.tsCopyTpl_Click);
            // 
            // tsPasteTpl
            // 
            this.tsPasteTpl.Name = "tsPasteTpl";
            this.tsPasteTpl.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
            this.tsPasteTpl.ShowShortcutKeys = false;
            this.tsPasteTpl.Size = new System.Drawing.Size(162, 22);
            this.tsPasteTpl.Text = "粘贴(&Ctrl+V)";
            this.tsPasteTpl.Click += new System.EventHandler(this.tsPasteTpl_Click);
            // 
            // tsDeleteTpl
            // 
            this.tsDeleteTpl.Name = "tsDeleteTpl";
            this.tsDeleteTpl.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D;
            this.tsDeleteTpl.ShowShortcutKeys = false;
            this.tsDeleteTpl.Size = new System.Drawing.Size(162, 22);
            this.tsDeleteTpl.Text = "删除模板(&Ctrl+D)";
            this.tsDeleteTpl.Click += new System.EventHandler(this.tsDeleteTpl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(159, 6);
            // 
            // tsSelectAll
            // 
            this.tsSelectAll.Name = "tsSelectAll";
            this.tsSelectAll.Size = new System.Drawing.Size(162, 22);
            this.tsSelectAll.Text = "全选(&Ctrl+A)";
            this.tsSelectAll.Click += new System.EventHandler(this.tsSelectAll_Click);
            // 
            // tsReverseSelect
            // 
            this.tsReverseSelect.Name = "tsReverseSelect";
            this.tsReverseSelect.Size = new System.Drawing.Size(162, 22);
            this.tsReverseSelect.Text = "反选";
            this.tsReverseSelect.Click += new System.EventHandler(this.tsReverseSelect_Click);
            // 
            // tsClearSelect
            // 
            this.tsClearSelect.Name = "tsClearSelect";
            this.tsClearSelect.Size = new System.Drawing.Size(162, 22);
            this.tsClearSelect.Text = "全不选";
            this.tsClearSelect.Click += new System.EventHandler(this.tsClearSelect_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.myToolStrip2);
            this.myPanel1.Controls.Add(this.myToolStrip1);
            this.myPanel1.Controls.Add(this.myLabel1);
            this.myPanel1.Controls.Add(this.txtTplName);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(748, 30);
            this.myPanel1.TabIndex = 0;
            // 
            // myToolStrip2
            // 
            this.myToolStrip2.AllowItemReorder = true;
            this.myToolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch});
            this.myToolStrip2.Location = new System.Drawing.Point(388, 5);
            this.myToolStrip2.Name = "myToolStrip2";
            this.myToolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.myToolStrip2.Size = new System.Drawing.Size(55, 25);
            this.myToolStrip2.TabIndex = 59;
            this.myToolStrip2.Text = "myToolStrip2";
            // 
            // tsbtnSearch
            // 
            this.tsbtnSearch.ForeColor = System.Drawing.Color.Black;
            this.tsbtnSearch.Image = global::NetShop.Client.Properties.Resources.工作区_查找;
            this.tsbtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Size = new System.Drawing.Size(52, 22);
            this.tsbtnSearch.Text = "查询";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // myToolStrip1
            // 
            this.myToolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.myToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbDel});
            this.myToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.myToolStrip1.Location = new System.Drawing.Point(3, 3);
            this.myToolStrip1.Name = "myToolStrip1";
            this.myToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.myToolStrip1.Size = new System.Drawing.Size(105, 24);
            this.myToolStrip1.TabIndex = 0;
            this.myToolStrip1.Text = "myToolStrip1";
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = global::NetShop.Client.Properties.Resources.工作区_新建;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(52, 21);
            this.tsbAdd.Text = "新建";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbDel
            // 
            this.tsbDel.Image = global::NetShop.Client.Properties.Resources.工作区_删除;
            this.tsbDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDel.Name = "tsbDel";
            this.tsbDel.Size = new System.Drawing.Size(52, 21);
            this.tsbDel.Text = "删除";
            this.tsbDel.Click += new System.EventHandler(this.tsbDel_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(115, 8);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(29, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "名称";
            // 
            // txtTplName
            // 
            this.txtTplName.Location = new System.Drawing.Point(150, 5);
            this.txtTplName.Name = "txtTplName";
            this.txtTplName.ShowWaterMark = false;
            this.txtTplName.Size = new System.Drawing.Size(235, 21);
            this.txtTplName.TabIndex = 1;
            this.txtTplName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTplName.WaterMarkText = "";
            this.txtTplName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTplName_KeyDown);
            // 
            // myPanel4
            // 
            this.myPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel4.Controls.Add(this.mySplitContainer2);
            this.myPanel4.Location = new System.Drawing.Point(3, 0);
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Size = new System.Drawing.Size(741, 394);
            this.myPanel4.TabIndex = 4;
            // 
            // mySplitContainer2
            // 
            this.mySplitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mySplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.mySplitContainer2.Name = "mySplitContainer2";
            this.mySplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mySplitContainer2.Panel1
            // 
            this.mySplitContainer2.Panel1.AutoScroll = true;
            this.mySplitContainer2.Panel1.AutoScrollMinSize = new System.Drawing.Size(741, 350);
            this.mySplitContainer2.Panel1.Controls.Add(this.productInfoUCL);
            // 
            // mySplitContainer2.Panel2
            // 
            this.mySplitContainer2.Panel2.Controls.Add(this.btnPhotoMove);
            this.mySplitContainer2.Panel2.Controls.Add(this.btnSave);
            this.mySplitContainer2.Panel2MinSize = 30;
            this.mySplitContainer2.Size = new System.Drawing.Size(741, 394);
            this.mySplitContainer2.SplitterDistance = 359;
            this.mySplitContainer2.TabIndex = 0;
            // 
            // productInfoUCL
            // 
            this.productInfoUCL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.productInfoUCL.AutoChangeProgerss = false;
            this.productInfoUCL.AutoScroll = true;
            this.productInfoUCL.CurOpereateInfo = null;
            this.productInfoUCL.CurProgress = 0;
            this.productInfoUCL.ExcCode = null;
            this.productInfoUCL.ExcName = null;
            this.productInfoUCL.ExcText = null;
            this.productInfoUCL.IsTmp = false;
            this.productInfoUCL.ItemId = 0;
            this.productInfoUCL.Location = new System.Drawing.Point(0, 0);
            this.productInfoUCL.MaxProgress = 0;
            this.productInfoUCL.Name = "productInfoUCL";
            this.productInfoUCL.ProductAndTmpType = NetShop.OperateUtil.ProductAndTmpTypeEnum.ProductForazon;
            this.productInfoUCL.ShopId = 0;
            this.productInfoUCL.Size = new System.Drawing.Size(741, 359);
            this.productInfoUCL.TabIndex = 3;
            this.productInfoUCL.TimerInterval = 0;
            // 
            // btnPhotoMove
            // 
            this.btnPhotoMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPhotoMove.Location = new System.Drawing.Point(643, 2);
            this.btnPhotoMove.Name = "btnPhotoMove";
            this.btnPhotoMove.Size = new System.Drawing.Size(94, 23);
            this.btnPhotoMove.TabIndex = 2;
            this.btnPhotoMove.Text = "搬本商品图片";
            this.btnPhotoMove.UseVisualStyleBackColor = true;
            this.btnPhotoMove.Click += new System.EventHandler(this.btnPhotoMove_Click_1);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(562, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.Frozen = true;
            this.id.HeaderText = "模板id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 66;
            // 
            // name
            // 
            this.name.DataPropertyName = "name";
            this.name.Frozen = true;
            this.name.HeaderText = "商品名";
            this.name.MinimumWidth = 285;
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 285;
            // 
            // price
            // 
            this.price.DataPropertyName = "price";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.price.DefaultCellStyle = dataGridViewCellStyle3;
            this.price.HeaderText = "价格(元)";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.Width = 78;
            // 
            // nums
            // 
            this.nums.DataPropertyName = "nums";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.nums.DefaultCellStyle = dataGridViewCellStyle4;
            this.nums.HeaderText = "数量(件)";
            this.nums.Name = "nums";
            this.nums.ReadOnly = true;
            this.nums.Width = 78;
            // 
            // shopSortNames
            // 
            this.shopSortNames.DataPropertyName = "shopSortNames";
            this.shopSortNames.HeaderText = "自定义分类";
            this.shopSortNames.Name = "shopSortNames";
            this.shopSortNames.ReadOnly = true;
            this.shopSortNames.Width = 90;
            // 
            // code
            // 
            this.code.DataPropertyName = "code";
            this.code.HeaderText = "商家编码";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.Width = 78;
            // 
            // modifyDate
            // 
            this.modifyDate.DataPropertyName = "modifyDate";
            dataGridViewCellStyle5.Format = "MM-dd HH:mm";
            dataGridViewCellStyle5.NullValue = null;
            this.modifyDate.DefaultCellStyle = dataGridViewCellStyle5;
            this.modifyDate.HeaderText = "修改时间";
            this.modifyDate.Name = "modifyDate";
            this.modifyDate.ReadOnly = true;
            this.modifyDate.Width = 78;
            // 
            // sellTypeName
            // 
            this.sellTypeName.DataPropertyName = "sellTypeName";
            this.sellTypeName.HeaderText = "出售方式";
            this.sellTypeName.Name = "sellTypeName";
            this.sellTypeName.ReadOnly = true;
            this.sellTypeName.Width = 78;
            // 
            // ticketName
            // 
            this.ticketName.DataPropertyName = "ticketName";
            this.ticketName.HeaderText = "发票";
            this.ticketName.Name = "ticketName";
            this.ticketName.ReadOnly = true;
            this.ticketName.Width = 54;
            // 
            // repairName
            // 
            this.repairName.DataPropertyName = "repairName";
            this.repairName.HeaderText = "保修";
            this.repairName.Name = "repairName";
            this.repairName.ReadOnly = true;
            this.repairName.Width = 54;
            // 
            // shipWayName
            // 
            this.shipWayName.DataPropertyName = "shipWayName";
            this.shipWayName.HeaderText = "运费";
            this.shipWayName.Name = "shipWayName";
            this.shipWayName.ReadOnly = true;
            this.shipWayName.Width = 54;
            // 
            // shipSlow
            // 
            this.shipSlow.DataPropertyName = "shipSlow";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C2";
            dataGridViewCellStyle6.NullValue = null;
            this.shipSlow.DefaultCellStyle = dataGridViewCellStyle6;
            this.shipSlow.HeaderText = "平邮(元)";
            this.shipSlow.Name = "shipSlow";
            this.shipSlow.ReadOnly = true;
            this.shipSlow.Width = 78;
            // 
            // shipFast
            // 
            this.shipFast.DataPropertyName = "shipFast";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C2";
            dataGridViewCellStyle7.NullValue = null;
            this.shipFast.DefaultCellStyle = dataGridViewCellStyle7;
            this.shipFast.HeaderText = "快递(元)";
            this.shipFast.Name = "shipFast";
            this.shipFast.ReadOnly = true;
            this.shipFast.Width = 78;
            // 
            // shipEMS
            // 
            this.shipEMS.DataPropertyName = "shipEMS";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "C2";
            dataGridViewCellStyle8.NullValue = null;
            this.shipEMS.DefaultCellStyle = dataGridViewCellStyle8;
            this.shipEMS.HeaderText = "EMS(元)";
            this.shipEMS.Name = "shipEMS";
            this.shipEMS.ReadOnly = true;
            this.shipEMS.Width = 72;
            // 
            // provincename
            // 
            this.provincename.DataPropertyName = "provincename";
            this.provincename.HeaderText = "省";
            this.provincename.Name = "provincename";
            this.provincename.ReadOnly = true;
            this.provincename.Width = 42;
            // 
            // cityname
            // 
            this.cityname.DataPropertyName = "cityname";
            this.cityname.HeaderText = "城市";
            this.cityname.Name = "cityname";
            this.cityname.ReadOnly = true;
            this.cityname.Width = 54;
            // 
            // ProductTplListUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mySplitContainer1);
            this.Name = "ProductTplListUC";
            this.Size = new System.Drawing.Size(756, 714);
            this.Load += new System.EventHandler(this.ProductTplListUC_Load);
            this.SizeChanged += new System.EventHandler(this.ProductTplListUC_SizeChanged);
            this.mySplitContainer1.Panel1.ResumeLayout(false);
            this.mySplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mySplitContainer1)).EndInit();
            this.mySplitContainer1.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTempletList)).EndInit();
            this.contextMenuTpl.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myToolStrip2.ResumeLayout(false);
            this.myToolStrip2.PerformLayout();
            this.myToolStrip1.ResumeLayout(false);
            this.myToolStrip1.PerformLayout();
            this.myPanel4.ResumeLayout(false);
            this.mySplitContainer2.Panel1.ResumeLayout(false);
            this.mySplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mySplitContainer2)).EndInit();
            this.mySplitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MySplitContainer mySplitContainer1;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtTplName;
        private NetShop.Controls.MyPanel myPanel3;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvTempletList;
        private System.Windows.Forms.ContextMenuStrip contextMenuTpl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsReverseSelect;
        private System.Windows.Forms.ToolStripMenuItem tsClearSelect;
        private System.Windows.Forms.ToolStripMenuItem tsNewTpl;
        private System.Windows.Forms.ToolStripMenuItem tsCopyTpl;
        private System.Windows.Forms.ToolStripMenuItem tsPasteTpl;
        private System.Windows.Forms.ToolStripMenuItem tsDeleteTpl;
        private NetShop.Controls.MyToolStrip myToolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbDel;
        private NetShop.Controls.MyButton btnSave;
        private NetShop.Controls.MyButton btnPhotoMove;
        private NetShop.Controls.MyToolStrip myToolStrip2;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private NetShop.Controls.MySplitContainer mySplitContainer2;
        private NetShop.Controls.MyPanel myPanel4;
        private ProductInfoUCL productInfoUCL;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn nums;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopSortNames;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifyDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn sellTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ticketName;
        private System.Windows.Forms.DataGridViewTextBoxColumn repairName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipWayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipSlow;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipFast;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipEMS;
        private System.Windows.Forms.DataGridViewTextBoxColumn provincename;
        private System.Windows.Forms.DataGridViewTextBoxColumn cityname;
    }
}
