namespace NetShop.Client {
    using System.Drawing;
    using System.Windows.Forms;

    partial class AmazonProductTmpListUCL {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 在ucl中添加带图片的表头
        /// </summary>
        internal class AttachmentColumnHeader : DataGridViewColumnHeaderCell {

            /// <summary>
            /// The _image.
            /// </summary>
            public Image _image;

            /// <summary>
            /// Initializes a new instance of the <see cref="AttachmentColumnHeader"/> class.
            /// </summary>
            /// <param name="img">
            /// The img.
            /// </param>
            public AttachmentColumnHeader(Image img) {
                this._image = img;
            }

            /// <summary>
            /// The paint.
            /// </summary>
            /// <param name="graphics">
            /// The graphics.
            /// </param>
            /// <param name="clipBounds">
            /// The clip bounds.
            /// </param>
            /// <param name="cellBounds">
            /// The cell bounds.
            /// </param>
            /// <param name="rowIndex">
            /// The row index.
            /// </param>
            /// <param name="dataGridViewElementState">
            /// The data grid view element state.
            /// </param>
            /// <param name="value">
            /// The value.
            /// </param>
            /// <param name="formattedValue">
            /// The formatted value.
            /// </param>
            /// <param name="errorText">
            /// The error text.
            /// </param>
            /// <param name="cellStyle">
            /// The cell style.
            /// </param>
            /// <param name="advancedBorderStyle">
            /// The advanced border style.
            /// </param>
            /// <param name="paintParts">
            /// The paint parts.
            /// </param>
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                graphics.DrawImage(this._image, cellBounds.X + 4, cellBounds.Y + 2);
            }

            /// <summary>
            /// The get value.
            /// </summary>
            /// <param name="rowIndex">
            /// The row index.
            /// </param>
            /// <returns>
            /// The System.Object.
            /// </returns>
            protected override object GetValue(int rowIndex) {
                return null;
            }
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splPrd = new NetShop.Controls.MySplitContainer();
            this.tgvPrd = new AdvancedDataGridView.TreeGridView();
            this.img = new AdvancedDataGridView.TreeGridColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.standardProductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifyDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parentid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.myToolStrip1 = new NetShop.Controls.MyToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.myToolStrip2 = new NetShop.Controls.MyToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbDel = new System.Windows.Forms.ToolStripButton();
            this.lblPrdName = new NetShop.Controls.MyLabel();
            this.txtItemTmpName = new NetShop.Controls.MyTextBox();
            this.mySplitContainer1 = new NetShop.Controls.MySplitContainer();
            this.amazonProductInfoUCL1 = new NetShop.Client.AmazonProductInfoUCL();
            this.btnSave = new NetShop.Controls.MyButton();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.btnPhotoMove = new NetShop.Controls.MyButton();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuTpl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsNewTpl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCopyTpl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPasteTpl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDeleteTpl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsReverseSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsClearSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.imageStrip = new System.Windows.Forms.ImageList(this.components);
            this.splPrd.Panel1.SuspendLayout();
            this.splPrd.Panel2.SuspendLayout();
            this.splPrd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgvPrd)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.myToolStrip1.SuspendLayout();
            this.myToolStrip2.SuspendLayout();
            this.mySplitContainer1.Panel1.SuspendLayout();
            this.mySplitContainer1.Panel2.SuspendLayout();
            this.mySplitContainer1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.contextMenuTpl.SuspendLayout();
            this.SuspendLayout();
            // 
            // splPrd
            // 
            this.splPrd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splPrd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splPrd.Location = new System.Drawing.Point(3, 3);
            this.splPrd.Name = "splPrd";
            this.splPrd.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splPrd.Panel1
            // 
            this.splPrd.Panel1.Controls.Add(this.tgvPrd);
            this.splPrd.Panel1.Controls.Add(this.myPanel1);
            // 
            // splPrd.Panel2
            // 
            this.splPrd.Panel2.Controls.Add(this.mySplitContainer1);
            this.splPrd.Size = new System.Drawing.Size(756, 677);
            this.splPrd.SplitterDistance = 280;
            this.splPrd.TabIndex = 1;
            // 
            // tgvPrd
            // 
            this.tgvPrd.AllowUserToAddRows = false;
            this.tgvPrd.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            this.tgvPrd.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.tgvPrd.BackgroundColor = System.Drawing.SystemColors.Window;
            this.tgvPrd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tgvPrd.CheckBoxColumnVisible = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
	this.tgvPrd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.tgvPrd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tgvPrd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.img,
            this.id,
            this.name,
            this.standardProductId,
            this.price,
            this.nums,
            this.modifyDate,
            this.parentid});
            this.tgvPrd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tgvPrd.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tgvPrd.ImageList = null;
            this.tgvPrd.Location = new System.Drawing.Point(0, 30);
            this.tgvPrd.Name = "tgvPrd";
            this.tgvPrd.ReadOnly = true;
            this.tgvPrd.RowHeadersWidth = 65;
            this.tgvPrd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tgvPrd.Size = new System.Drawing.Size(754, 248);
            this.tgvPrd.TabIndex = 7;
            this.tgvPrd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tgvPrd_MouseDown);
            this.tgvPrd.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.tgvPrd_CellMouseDown);
            // 
            // img
            // 
            this.img.DefaultNodeImage = null;
            this.img.HeaderText = "";
            this.img.MinimumWidth = 70;
            this.img.Name = "img";
            this.img.ReadOnly = true;
            this.img.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.img.Width = 70;
            // 
            // id
            // 
            this.id.HeaderText = "编号";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.id.Visible = false;
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.name.HeaderText = "商品名称";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // standardProductId
            // 
            this.standardProductId.HeaderText = "标准编码";
            this.standardProductId.Name = "standardProductId";
            this.standardProductId.ReadOnly = true;
            this.standardProductId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // price
            // 
            this.price.HeaderText = "价格(元)";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // nums
            // 
            this.nums.HeaderText = "数量";
            this.nums.Name = "nums";
            this.nums.ReadOnly = true;
            this.nums.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // modifyDate
            // 
            this.modifyDate.HeaderText = "修改时间";
            this.modifyDate.Name = "modifyDate";
            this.modifyDate.ReadOnly = true;
            this.modifyDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // parentid
            // 
            this.parentid.HeaderText = "parentid";
            this.parentid.Name = "parentid";
            this.parentid.ReadOnly = true;
            this.parentid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.parentid.Visible = false;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.myToolStrip1);
            this.myPanel1.Controls.Add(this.myToolStrip2);
            this.myPanel1.Controls.Add(this.lblPrdName);
            this.myPanel1.Controls.Add(this.txtItemTmpName);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(754, 30);
            this.myPanel1.TabIndex = 6;
            // 
            // myToolStrip1
            // 
            this.myToolStrip1.AllowItemReorder = true;
            this.myToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch});
            this.myToolStrip1.Location = new System.Drawing.Point(391, 3);
            this.myToolStrip1.Name = "myToolStrip1";
            this.myToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.myToolStrip1.Size = new System.Drawing.Size(52, 25);
            this.myToolStrip1.TabIndex = 60;
            this.myToolStrip1.Text = "myToolStrip1";
            // 
            // tsbtnSearch
            // 
            this.tsbtnSearch.ForeColor = System.Drawing.Color.Black;
            this.tsbtnSearch.Image = global::NetShop.Client.Properties.Resources.工作区_查找;
            this.tsbtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Size = new System.Drawing.Size(49, 22);
            this.tsbtnSearch.Text = "查询";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // myToolStrip2
            // 
            this.myToolStrip2.BackColor = System.Drawing.SystemColors.Control;
            this.myToolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbDel});
            this.myToolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.myToolStrip2.Location = new System.Drawing.Point(5, 3);
            this.myToolStrip2.Name = "myToolStrip2";
            this.myToolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.myToolStrip2.Size = new System.Drawing.Size(99, 23);
            this.myToolStrip2.TabIndex = 3;
            this.myToolStrip2.Text = "myToolStrip2";
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = global::NetShop.Client.Properties.Resources.工作区_新建;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(49, 20);
            this.tsbAdd.Text = "新建";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbDel
            // 
            this.tsbDel.Image = global::NetShop.Client.Properties.Resources.工作区_删除;
            this.tsbDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDel.Name = "tsbDel";
            this.tsbDel.Size = new System.Drawing.Size(49, 20);
            this.tsbDel.Text = "删除";
            this.tsbDel.Click += new System.EventHandler(this.tsbDel_Click);
            // 
            // lblPrdName
            // 
            this.lblPrdName.AutoSize = true;
            this.lblPrdName.Location = new System.Drawing.Point(117, 9);
            this.lblPrdName.Name = "lblPrdName";
            this.lblPrdName.ShowSuffix = false;
            this.lblPrdName.Size = new System.Drawing.Size(29, 12);
            this.lblPrdName.SuffixColor = System.Drawing.Color.Red;
            this.lblPrdName.SuffixText = "";
            this.lblPrdName.TabIndex = 3;
            this.lblPrdName.Text = "名称";
            // 
            // txtItemTmpName
            // 
            this.txtItemTmpName.Location = new System.Drawing.Point(150, 5);
            this.txtItemTmpName.Name = "txtItemTmpName";
            this.txtItemTmpName.ShowWaterMark = false;
            this.txtItemTmpName.Size = new System.Drawing.Size(235, 21);
            this.txtItemTmpName.TabIndex = 4;
            this.txtItemTmpName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtItemTmpName.WaterMarkText = "";
            // 
            // mySplitContainer1
            // 
            this.mySplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mySplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.mySplitContainer1.Name = "mySplitContainer1";
            this.mySplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mySplitContainer1.Panel1
            // 
            this.mySplitContainer1.Panel1.Controls.Add(this.amazonProductInfoUCL1);
            // 
            // mySplitContainer1.Panel2
            // 
            this.mySplitContainer1.Panel2.Controls.Add(this.btnSave);
            this.mySplitContainer1.Panel2.Controls.Add(this.myPanel2);
            this.mySplitContainer1.Size = new System.Drawing.Size(754, 391);
            this.mySplitContainer1.SplitterDistance = 358;
            this.mySplitContainer1.SplitterWidth = 2;
            this.mySplitContainer1.TabIndex = 5;
            // 
            // amazonProductInfoUCL1
            // 
            this.amazonProductInfoUCL1.AutoChangeProgerss = false;
            this.amazonProductInfoUCL1.CurOpereateInfo = null;
            this.amazonProductInfoUCL1.CurProgress = 0;
            this.amazonProductInfoUCL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amazonProductInfoUCL1.ExcCode = null;
            this.amazonProductInfoUCL1.ExcName = null;
            this.amazonProductInfoUCL1.ExcText = null;
            this.amazonProductInfoUCL1.IsTmp = false;
            this.amazonProductInfoUCL1.Location = new System.Drawing.Point(0, 0);
            this.amazonProductInfoUCL1.MaxProgress = 0;
            this.amazonProductInfoUCL1.Name = "amazonProductInfoUCL1";
            this.amazonProductInfoUCL1.ProductAndTmpType = NetShop.OperateUtil.ProductAndTmpTypeEnum.ProductTmp;
            this.amazonProductInfoUCL1.ShopId = 0;
            this.amazonProductInfoUCL1.Size = new System.Drawing.Size(754, 358);
            this.amazonProductInfoUCL1.TabIndex = 5;
            this.amazonProductInfoUCL1.TimerInterval = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(674, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.btnPhotoMove);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel2.Location = new System.Drawing.Point(0, 0);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(754, 31);
            this.myPanel2.TabIndex = 3;
            // 
            // btnPhotoMove
            // 
            this.btnPhotoMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPhotoMove.Location = new System.Drawing.Point(577, 3);
            this.btnPhotoMove.Name = "btnPhotoMove";
            this.btnPhotoMove.Size = new System.Drawing.Size(94, 23);
            this.btnPhotoMove.TabIndex = 2;
            this.btnPhotoMove.Text = "搬本商品图片";
            this.btnPhotoMove.UseVisualStyleBackColor = true;
            this.btnPhotoMove.Visible = false;
            this.btnPhotoMove.Click += new System.EventHandler(this.btnPhotoMove_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem10.Text = "高级查询";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem4.Text = "高级查询";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem5.Text = "高级查询";
            // 
            // contextMenuTpl
            // 
            this.contextMenuTpl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsNewTpl,
            this.tsCopyTpl,
            this.tsPasteTpl,
            this.tsDeleteTpl,
            this.toolStripSeparator4,
            this.tsSelectAll,
            this.tsReverseSelect,
            this.tsClearSelect});
            this.contextMenuTpl.Name = "contextMenuOrder";
            this.contextMenuTpl.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuTpl.Size = new System.Drawing.Size(162, 164);
            this.contextMenuTpl.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTpl_Opening);
            // 
            // tsNewTpl
            // 
            this.tsNewTpl.Name = "tsNewTpl";
            this.tsNewTpl.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.tsNewTpl.ShowShortcutKeys = false;
            this.tsNewTpl.Size = new System.Drawing.Size(161, 22);
            this.tsNewTpl.Text = "新建模板(&Ctrl+T)";
            this.tsNewTpl.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsCopyTpl
            // 
            this.tsCopyTpl.Name = "tsCopyTpl";
            this.tsCopyTpl.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsCopyTpl.ShowShortcutKeys = false;
            this.tsCopyTpl.Size = new System.Drawing.Size(161, 22);
            this.tsCopyTpl.Text = "复制(&Ctrl+C)";
            this.tsCopyTpl.Click += new System.EventHandler(this.tsCopyTpl_Click);
            // 
            // tsPasteTpl
            // 
            this.tsPasteTpl.Name = "tsPasteTpl";
            this.tsPasteTpl.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tsPasteTpl.ShowShortcutKeys = false;
            this.tsPasteTpl.Size = new System.Drawing.Size(161, 22);
            this.tsPasteTpl.Text = "粘贴(&Ctrl+V)";
            this.tsPasteTpl.Click += new System.EventHandler(this.tsPasteTpl_Click);
            // 
            // tsDeleteTpl
            // 
            this.tsDeleteTpl.Name = "tsDeleteTpl";
            this.tsDeleteTpl.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.tsDeleteTpl.ShowShortcutKeys = false;
            this.tsDeleteTpl.Size = new System.Drawing.Size(161, 22);
            this.tsDeleteTpl.Text = "删除模板(&Ctrl+D)";
            this.tsDeleteTpl.Click += new System.EventHandler(this.tsbDel_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(158, 6);
            // 
            // tsSelectAll
            // 
            this.tsSelectAll.Name = "tsSelectAll";
            this.tsSelectAll.Size = new System.Drawing.Size(161, 22);
            this.tsSelectAll.Text = "全选(&Ctrl+A)";
            this.tsSelectAll.Click += new System.EventHandler(this.tsSelectAll_Click);
            // 
            // tsReverseSelect
            // 
            this.tsReverseSelect.Name = "tsReverseSelect";
            this.tsReverseSelect.Size = new System.Drawing.Size(161, 22);
            this.tsReverseSelect.Text = "反选";
            this.tsReverseSelect.Click += new System.EventHandler(this.tsReverseSelect_Click);
            // 
            // tsClearSelect
            // 
            this.tsClearSelect.Name = "tsClearSelect";
            this.tsClearSelect.Size = new System.Drawing.Size(161, 22);
            this.tsClearSelect.Text = "全不选";
            this.tsClearSelect.Click += new System.EventHandler(this.tsClearSelect_Click);
            // 
            // imageStrip
            // 
            this.imageStrip.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageStrip.ImageSize = new System.Drawing.Size(16, 16);
            this.imageStrip.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // AmazonProductTmpListUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splPrd);
            this.Name = "AmazonProductTmpListUCL";
            this.Size = new System.Drawing.Size(762, 683);
            this.Load += new System.EventHandler(this.ProductTplListUC_Load);
            this.SizeChanged += new System.EventHandler(this.ProductTplListUC_SizeChanged);
            this.splPrd.Panel1.ResumeLayout(false);
            this.splPrd.Panel2.ResumeLayout(false);
            this.splPrd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tgvPrd)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myToolStrip1.ResumeLayout(false);
            this.myToolStrip1.PerformLayout();
            this.myToolStrip2.ResumeLayout(false);
            this.myToolStrip2.PerformLayout();
            this.mySplitContainer1.Panel1.ResumeLayout(false);
            this.mySplitContainer1.Panel2.ResumeLayout(false);
            this.mySplitContainer1.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.contextMenuTpl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private NetShop.Controls.MySplitContainer splPrd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private NetShop.Controls.MyTextBox txtItemTmpName;
        private NetShop.Controls.MyLabel lblPrdName;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private NetShop.Controls.MyPanel myPanel1;
        private AmazonProductInfoUCL amazonProductInfoUCL1;
        private System.Windows.Forms.ContextMenuStrip contextMenuTpl;
        private System.Windows.Forms.ToolStripMenuItem tsNewTpl;
        private System.Windows.Forms.ToolStripMenuItem tsCopyTpl;
        private System.Windows.Forms.ToolStripMenuItem tsPasteTpl;
        private System.Windows.Forms.ToolStripMenuItem tsDeleteTpl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsReverseSelect;
        private System.Windows.Forms.ToolStripMenuItem tsClearSelect;
        private NetShop.Controls.MyToolStrip myToolStrip2;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbDel;
        private NetShop.Controls.MyToolStrip myToolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private NetShop.Controls.MyButton btnSave;
        private NetShop.Controls.MyButton btnPhotoMove;
        private NetShop.Controls.MySplitContainer mySplitContainer1;
        private NetShop.Controls.MyPanel myPanel2;
        private AdvancedDataGridView.TreeGridView tgvPrd;
        private System.Windows.Forms.ImageList imageStrip;
        private AdvancedDataGridView.TreeGridColumn img;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn standardProductId;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn nums;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifyDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn parentid;
    }
}
