namespace NetShop.Client
{
    partial class ObdeVioProductListUCL
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tsMenuBatchEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.splPrd = new NetShop.Controls.MySplitContainer();
            this.tgvPrd = new AdvancedDataGridView.TreeGridView();
            this.img = new AdvancedDataGridView.TreeGridColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.view = new System.Windows.Forms.DataGridViewLinkColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skuSaleInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spuId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skuId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopSortInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifyDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operateTypes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parentId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.showUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.lblCloseNode = new NetShop.Controls.MyLinkLabel();
            this.lblOpenNode = new NetShop.Controls.MyLinkLabel();
            this.lblPrdName = new NetShop.Controls.MyLabel();
            this.myToolStrip1 = new NetShop.Controls.MyToolStrip();
            this.tsddbSelect = new System.Windows.Forms.ToolStripSplitButton();
            this.tsQuerySearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tssbNew = new System.Windows.Forms.ToolStripButton();
            this.tsDelete = new System.Windows.Forms.ToolStripButton();
            this.tsDownloadItem = new System.Windows.Forms.ToolStripButton();
            this.tsOnsell = new System.Windows.Forms.ToolStripButton();
            this.tssbBatch = new QQBatchEditToolStripDropDownButton();
            this.txtItemName = new NetShop.Controls.MyTextBox();
            this.obdeVioEditProductInfoUCL1 = new ObdeVioEditProductInfoUCL();
            this.tsUpdatePro = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPrdList = new NetShop.Controls.MyContextMenuStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuCheckItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.全选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.全不选ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.全不选ToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuRec = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuDisplay = new NetShop.Controls.MyContextMenuStrip();
            this.imageStrip = new System.Windows.Forms.ImageList(this.components);
            this.splPrd.Panel1.SuspendLayout();
            this.splPrd.Panel2.SuspendLayout();
            this.splPrd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgvPrd)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.myToolStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.cmsPrdList.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMenuBatchEdit
            // 
            this.tsMenuBatchEdit.Name = "tsMenuBatchEdit";
            this.tsMenuBatchEdit.Size = new System.Drawing.Size(160, 22);
            this.tsMenuBatchEdit.Text = "批量修改";
            // 
            // splPrd
            // 
            this.splPrd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splPrd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splPrd.Location = new System.Drawing.Point(3, 7);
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
            this.splPrd.Panel2.Controls.Add(this.obdeVioEditProductInfoUCL1);
            this.splPrd.Size = new System.Drawing.Size(756, 669);
            this.splPrd.SplitterDistance = 289;
            this.splPrd.TabIndex = 2;
            // 
            // tgvPrd
            // 
            this.tgvPrd.AllowUserToAddRows = false;
            this.tgvPrd.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.tgvPrd.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.tgvPrd.BackgroundColor = System.Drawing.SystemColors.Window;
            this.tgvPrd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tgvPrd.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tgvPrd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.tgvPrd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tgvPrd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.img,
            this.id,
            this.state,
            this.view,
            this.name,
            this.skuSaleInfo,
            this.spuId,
            this.skuId,
            this.code,
            this.ShopSortInfo,
            this.price,
            this.nums,
            this.modifyDate,
            this.operateTypes,
            this.parentId,
            this.showUrl});
            this.tgvPrd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tgvPrd.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tgvPrd.ImageList = null;
            this.tgvPrd.Location = new System.Drawing.Point(0, 30);
            this.tgvPrd.Name = "tgvPrd";
            this.tgvPrd.ReadOnly = true;
            this.tgvPrd.RowHeadersWidth = 65;
            this.tgvPrd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tgvPrd.Size = new System.Drawing.Size(754, 257);
            this.tgvPrd.TabIndex = 1;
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
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.id.Visible = false;
            // 
            // state
            // 
            this.state.HeaderText = "商品状态";
            this.state.Name = "state";
            this.state.ReadOnly = true;
            this.state.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.state.Visible = false;
            // 
            // view
            // 
            this.view.HeaderText = "";
            this.view.Name = "view";
            this.view.ReadOnly = true;
            this.view.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.view.Text = "详情";
            this.view.Width = 40;
            // 
            // name
            // 
            this.name.HeaderText = "商品名称";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // skuSaleInfo
            // 
            this.skuSaleInfo.HeaderText = "销售属性";
            this.skuSaleInfo.Name = "skuSaleInfo";
            this.skuSaleInfo.ReadOnly = true;
            this.skuSaleInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // spuId
            // 
            this.spuId.HeaderText = "SpuId";
            this.spuId.Name = "spuId";
            this.spuId.ReadOnly = true;
            this.spuId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // skuId
            // 
            this.skuId.HeaderText = "SkuId";
            this.skuId.Name = "skuId";
            this.skuId.ReadOnly = true;
            this.skuId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // code
            // 
            this.code.HeaderText = "商家编码";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ShopSortInfo
            // 
            this.ShopSortInfo.HeaderText = "自定义分类";
            this.ShopSortInfo.Name = "ShopSortInfo";
            this.ShopSortInfo.ReadOnly = true;
            this.ShopSortInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // price
            // 
            this.price.HeaderText = "市场价格（元）";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // nums
            // 
            this.nums.HeaderText = "限购数量";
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
            // operateTypes
            // 
            this.operateTypes.HeaderText = "operateTypes";
            this.operateTypes.Name = "operateTypes";
            this.operateTypes.ReadOnly = true;
            this.operateTypes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.operateTypes.Visible = false;
            // 
            // parentId
            // 
            this.parentId.HeaderText = "parentId";
            this.parentId.Name = "parentId";
            this.parentId.ReadOnly = true;
            this.parentId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.parentId.Visible = false;
            // 
            // showUrl
            // 
            this.showUrl.HeaderText = "showUrl";
            this.showUrl.Name = "showUrl";
            this.showUrl.ReadOnly = true;
            this.showUrl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.showUrl.Visible = false;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.lblCloseNode);
            this.myPanel1.Controls.Add(this.lblOpenNode);
            this.myPanel1.Controls.Add(this.lblPrdName);
            this.myPanel1.Controls.Add(this.myToolStrip1);
            this.myPanel1.Controls.Add(this.toolStrip1);
            this.myPanel1.Controls.Add(this.txtItemName);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(754, 30);
            this.myPanel1.TabIndex = 6;
            // 
            // lblCloseNode
            // 
            this.lblCloseNode.AutoSize = true;
            this.lblCloseNode.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblCloseNode.Location = new System.Drawing.Point(366, 9);
            this.lblCloseNode.Name = "lblCloseNode";
            this.lblCloseNode.Size = new System.Drawing.Size(53, 12);
            this.lblCloseNode.TabIndex = 7;
            this.lblCloseNode.TabStop = true;
            this.lblCloseNode.Text = "全部收缩";
            this.lblCloseNode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCloseNode_LinkClicked);
            // 
            // lblOpenNode
            // 
            this.lblOpenNode.AutoSize = true;
            this.lblOpenNode.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblOpenNode.Location = new System.Drawing.Point(306, 9);
            this.lblOpenNode.Name = "lblOpenNode";
            this.lblOpenNode.Size = new System.Drawing.Size(53, 12);
            this.lblOpenNode.TabIndex = 6;
            this.lblOpenNode.TabStop = true;
            this.lblOpenNode.Text = "全部展开";
            this.lblOpenNode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblOpenNode_LinkClicked);
            // 
            // lblPrdName
            // 
            this.lblPrdName.AutoSize = true;
            this.lblPrdName.Location = new System.Drawing.Point(430, 9);
            this.lblPrdName.Name = "lblPrdName";
            this.lblPrdName.ShowSuffix = false;
            this.lblPrdName.Size = new System.Drawing.Size(29, 12);
            this.lblPrdName.SuffixColor = System.Drawing.Color.Red;
            this.lblPrdName.SuffixText = "";
            this.lblPrdName.TabIndex = 3;
            this.lblPrdName.Text = "名称";
            // 
            // myToolStrip1
            // 
            this.myToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbSelect});
            this.myToolStrip1.Location = new System.Drawing.Point(656, 2);
            this.myToolStrip1.Name = "myToolStrip1";
            this.myToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.myToolStrip1.Size = new System.Drawing.Size(66, 25);
            this.myToolStrip1.TabIndex = 5;
            this.myToolStrip1.Text = "myToolStrip1";
            // 
            // tsddbSelect
            // 
            this.tsddbSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsQuerySearch});
            this.tsddbSelect.Image = Properties.Resources.工作区_查找;
            this.tsddbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbSelect.Name = "tsddbSelect";
            this.tsddbSelect.Size = new System.Drawing.Size(63, 22);
            this.tsddbSelect.Text = "查询";
            this.tsddbSelect.ButtonClick += new System.EventHandler(this.tsddbSelect_ButtonClick);
            // 
            // tsQuerySearch
            // 
            this.tsQuerySearch.Name = "tsQuerySearch";
            this.tsQuerySearch.Size = new System.Drawing.Size(122, 22);
            this.tsQuerySearch.Text = "高级查询";
            this.tsQuerySearch.Click += new System.EventHandler(this.tsQuerySearch_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsDownloadItem,
            this.tssbNew,
            this.tsDelete,
            this.tsOnsell,
            this.tssbBatch});
            this.toolStrip1.Location = new System.Drawing.Point(5, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(322, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tssbNew
            // 
            this.tssbNew.Image = Properties.Resources.工作区_新建;
            this.tssbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbNew.Name = "tssbNew";
            this.tssbNew.Size = new System.Drawing.Size(51, 22);
            this.tssbNew.Text = "新建";
            this.tssbNew.ToolTipText = "新建商品";
            this.tssbNew.Click += new System.EventHandler(this.tssbNew_Click);
            // 
            // tsDelete
            // 
            this.tsDelete.Enabled = false;
            this.tsDelete.Image = Properties.Resources.工作区_删除;
            this.tsDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDelete.Name = "tsDelete";
            this.tsDelete.Size = new System.Drawing.Size(51, 22);
            this.tsDelete.Text = "删除";
            this.tsDelete.ToolTipText = "删除商品";
            this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
            // 
            // tsDownloadItem
            // 
            this.tsDownloadItem.Image = Properties.Resources.树_下载;
            this.tsDownloadItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDownloadItem.Name = "tsDownloadItem";
            this.tsDownloadItem.Size = new System.Drawing.Size(51, 22);
            this.tsDownloadItem.Text = "下载";
            this.tsDownloadItem.Click += new System.EventHandler(this.tsDownloadItem_Click);
            // 
            // tsOnsell
            // 
            this.tsOnsell.Image = Properties.Resources.工作区_上架;
            this.tsOnsell.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOnsell.Name = "tsOnsell";
            this.tsOnsell.Size = new System.Drawing.Size(51, 22);
            this.tsOnsell.Text = "上架";
            this.tsOnsell.Click += new System.EventHandler(this.tsOnsell_Click);
            // 
            // tssbBatch
            // 
            this.tssbBatch.BatchEdit = null;
            this.tssbBatch.Enabled = false;
            this.tssbBatch.Image = Properties.Resources.工作区_批量;
            this.tssbBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbBatch.Name = "tsddbBatchEdit";
            this.tssbBatch.Size = new System.Drawing.Size(84, 22);
            this.tssbBatch.Text = "批量修改";
            this.tssbBatch.ToolTipText = "批量操作";
            // 
            // txtItemName
            // 
            this.txtItemName.Location = new System.Drawing.Point(465, 4);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.ShowWaterMark = false;
            this.txtItemName.Size = new System.Drawing.Size(188, 21);
            this.txtItemName.TabIndex = 4;
            this.txtItemName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtItemName.WaterMarkText = "";
            this.txtItemName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemName_KeyDown);
            // 
            // obdeVioEditProductInfoUCL1
            // 
            this.obdeVioEditProductInfoUCL1.AutoScroll = true;
            this.obdeVioEditProductInfoUCL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obdeVioEditProductInfoUCL1.Location = new System.Drawing.Point(0, 0);
            this.obdeVioEditProductInfoUCL1.Name = "obdeVioEditProductInfoUCL1";
            this.obdeVioEditProductInfoUCL1.ShowUploadBalloonAfterSave = false;
            this.obdeVioEditProductInfoUCL1.Size = new System.Drawing.Size(754, 374);
            this.obdeVioEditProductInfoUCL1.TabIndex = 0;
            // 
            // tsUpdatePro
            // 
            this.tsUpdatePro.Name = "tsUpdatePro";
            this.tsUpdatePro.Size = new System.Drawing.Size(160, 22);
            this.tsUpdatePro.Text = "上传到网店";
            this.tsUpdatePro.Click += new System.EventHandler(this.tsUpload_Click);
            // 
            // cmsPrdList
            // 
            this.cmsPrdList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuBatchEdit,
            this.tsUpdatePro,
            this.toolStripSeparator2,
            this.tsMenuCheckItem,
            this.toolStripSeparator1,
            this.全选ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.全不选ToolStripMenuItem1,
            this.全不选ToolStripMenuItem2,
            this.tsMenuDel,
            this.tsMenuRec});
            this.cmsPrdList.Name = "contextMenuStrip1";
            this.cmsPrdList.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsPrdList.Size = new System.Drawing.Size(161, 198);
            this.cmsPrdList.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPrdList_Opening);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // tsMenuCheckItem
            // 
            this.tsMenuCheckItem.Name = "tsMenuCheckItem";
            this.tsMenuCheckItem.Size = new System.Drawing.Size(160, 22);
            this.tsMenuCheckItem.Text = "用网店医生检测";
            this.tsMenuCheckItem.Click += new System.EventHandler(this.tsMenuCheckItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // 全选ToolStripMenuItem
            // 
            this.全选ToolStripMenuItem.Name = "全选ToolStripMenuItem";
            this.全选ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.全选ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.全选ToolStripMenuItem.Text = "全选";
            this.全选ToolStripMenuItem.Click += new System.EventHandler(this.tsMenuSelectAll_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem1.Text = "全不选";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.tsMenuClearSelect_Click);
            // 
            // 全不选ToolStripMenuItem1
            // 
            this.全不选ToolStripMenuItem1.Name = "全不选ToolStripMenuItem1";
            this.全不选ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.全不选ToolStripMenuItem1.Text = "反选";
            this.全不选ToolStripMenuItem1.Click += new System.EventHandler(this.tsMenuRevertSelect_Click);
            // 
            // 全不选ToolStripMenuItem2
            // 
            this.全不选ToolStripMenuItem2.Name = "全不选ToolStripMenuItem2";
            this.全不选ToolStripMenuItem2.Size = new System.Drawing.Size(157, 6);
            // 
            // tsMenuDel
            // 
            this.tsMenuDel.Name = "tsMenuDel";
            this.tsMenuDel.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.tsMenuDel.Size = new System.Drawing.Size(160, 22);
            this.tsMenuDel.Text = "删除商品";
            this.tsMenuDel.Click += new System.EventHandler(this.tsDelete_Click);
            // 
            // tsMenuRec
            // 
            this.tsMenuRec.Name = "tsMenuRec";
            this.tsMenuRec.Size = new System.Drawing.Size(160, 22);
            this.tsMenuRec.Text = "还原";
            this.tsMenuRec.Click += new System.EventHandler(this.tsMenuRec_Click);
            // 
            // ContextMenuDisplay
            // 
            this.ContextMenuDisplay.Name = "ContextMenuDisplay";
            this.ContextMenuDisplay.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ContextMenuDisplay.Size = new System.Drawing.Size(61, 4);
            // 
            // imageStrip
            // 
            this.imageStrip.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageStrip.ImageSize = new System.Drawing.Size(16, 16);
            this.imageStrip.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ObdeVioProductListUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splPrd);
            this.Name = "ObdeVioProductListUCL";
            this.Size = new System.Drawing.Size(762, 683);
            this.Load += new System.EventHandler(this.ObdeVioProductListUCL_Load);
            this.SizeChanged += new System.EventHandler(this.ProductListUCL_SizeChanged);
            this.splPrd.Panel1.ResumeLayout(false);
            this.splPrd.Panel2.ResumeLayout(false);
            this.splPrd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tgvPrd)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myToolStrip1.ResumeLayout(false);
            this.myToolStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmsPrdList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem tsMenuBatchEdit;
        private NetShop.Controls.MySplitContainer splPrd;
        private AdvancedDataGridView.TreeGridView tgvPrd;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyLabel lblPrdName;
        private NetShop.Controls.MyToolStrip myToolStrip1;
        private System.Windows.Forms.ToolStripSplitButton tsddbSelect;
        private System.Windows.Forms.ToolStripMenuItem tsQuerySearch;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tssbNew;
        private System.Windows.Forms.ToolStripButton tsDelete;
        private System.Windows.Forms.ToolStripButton tsDownloadItem;
        private QQBatchEditToolStripDropDownButton tssbBatch;
        private NetShop.Controls.MyTextBox txtItemName;
        private System.Windows.Forms.ToolStripMenuItem tsUpdatePro;
        private NetShop.Controls.MyContextMenuStrip cmsPrdList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsMenuCheckItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 全选ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全不选ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator 全不选ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsMenuDel;
        private System.Windows.Forms.ToolStripMenuItem tsMenuRec;
        private NetShop.Controls.MyContextMenuStrip ContextMenuDisplay;
        private System.Windows.Forms.ImageList imageStrip;
        private ObdeVioEditProductInfoUCL obdeVioEditProductInfoUCL1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private AdvancedDataGridView.TreeGridColumn img;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn state;
        private System.Windows.Forms.DataGridViewLinkColumn view;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn skuSaleInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn spuId;
        private System.Windows.Forms.DataGridViewTextBoxColumn skuId;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopSortInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn nums;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifyDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn operateTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn parentId;
        private System.Windows.Forms.DataGridViewTextBoxColumn showUrl;
        private NetShop.Controls.MyLinkLabel lblCloseNode;
        private NetShop.Controls.MyLinkLabel lblOpenNode;
        private System.Windows.Forms.ToolStripButton tsOnsell;
    }
}
