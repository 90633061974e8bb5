namespace NetShop.Client
{
    partial class AmazonProductListUCL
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splPrd = new NetShop.Controls.MySplitContainer();
            this.tgvPrd = new AdvancedDataGridView.TreeGridView();
            this.img = new AdvancedDataGridView.TreeGridColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operateTypes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.integrity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.image = new System.Windows.Forms.DataGridViewImageColumn();
            this.state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kcItemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.view = new System.Windows.Forms.DataGridViewLinkColumn();
            this.SKUPrice = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ASINPrice = new System.Windows.Forms.DataGridViewLinkColumn();
            this.picDetection = new System.Windows.Forms.DataGridViewLinkColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.onlinekey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.standardProductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newOrOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fulfillment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysSortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.browseNodeName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.browseNodeName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifyDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parentId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.lblPrdName = new NetShop.Controls.MyLabel();
            this.myToolStrip1 = new NetShop.Controls.MyToolStrip();
            this.tsddbSelect = new System.Windows.Forms.ToolStripSplitButton();
            this.tsQuerySearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsDownloadItem = new System.Windows.Forms.ToolStripButton();
            this.tssbNew = new System.Windows.Forms.ToolStripButton();
            this.tsDelete = new System.Windows.Forms.ToolStripButton();
            this.tsUpload = new System.Windows.Forms.ToolStripButton();
            this.tsUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsCompetitivePricingForSku = new System.Windows.Forms.ToolStripButton();
            this.tsbPicDetection = new System.Windows.Forms.ToolStripButton();
            this.tsShopNames = new System.Windows.Forms.ToolStripDropDownButton();
            this.tssbBatch = new NetShop.Client.AmazonBatchEditToolStripDropDownButton();
            this.tsbSetting = new System.Windows.Forms.ToolStripButton();
            this.txtItemName = new NetShop.Controls.MyTextBox();
            this.amazonEditProductInfoUCL = new NetShop.Client.AmazonEditProductInfoUCL();
            this.cmsPrdList = new NetShop.Controls.MyContextMenuStrip();
            this.tsMenuBatchEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsUpdatePro = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuCheckItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.全选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全不选ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.全不选ToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExportRENRAFEN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuCopyToShops = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaveAsProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuPast = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuRec = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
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
            this.splPrd.Panel2.Controls.Add(this.amazonEditProductInfoUCL);
            this.splPrd.Size = new System.Drawing.Size(756, 669);
            this.splPrd.SplitterDistance = 289;
            this.splPrd.TabIndex = 1;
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
            this.operateTypes,
            this.integrity,
            this.image,
            this.state,
            this.kcItemId,
            this.view,
            this.SKUPrice,
            this.ASINPrice,
            this.picDetection,
            this.name,
            this.code,
            this.onlinekey,
            this.standardProductId,
            this.price,
            this.nums,
            this.newOrOld,
            this.fulfillment,
            this.sysSortName,
            this.browseNodeName1,
            this.browseNodeName2,
            this.modifyDate,
            this.parentId});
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
            // operateTypes
            // 
            this.operateTypes.HeaderText = "operateTypes";
            this.operateTypes.Name = "operateTypes";
            this.operateTypes.ReadOnly = true;
            this.operateTypes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.operateTypes.Visible = false;
            // 
            // integrity
            // 
            this.integrity.HeaderText = "integrity";
            this.integrity.Name = "integrity";
            this.integrity.ReadOnly = true;
            this.integrity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.integrity.Visible = false;
            // 
            // image
            // 
            this.image.HeaderText = "";
            this.image.Name = "image";
            this.image.ReadOnly = true;
            this.image.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.image.Visible = false;
            this.image.Width = 25;
            // 
            // state
            // 
            this.state.HeaderText = "state";
            this.state.Name = "state";
            this.state.ReadOnly = true;
            this.state.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.state.Visible = false;
            // 
            // kcItemId
            // 
            this.kcItemId.HeaderText = "kcItemId";
            this.kcItemId.Name = "kcItemId";
            this.kcItemId.ReadOnly = true;
            this.kcItemId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.kcItemId.Visible = false;
            // 
            // view
            // 
            this.view.HeaderText = "";
            this.view.Name = "view";
            this.view.ReadOnly = true;
            this.view.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.view.Width = 40;
            // 
            // SKUPrice
            // 
            this.SKUPrice.HeaderText = "";
            this.SKUPrice.Name = "SKUPrice";
            this.SKUPrice.ReadOnly = true;
            this.SKUPrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SKUPrice.Width = 40;
            // 
            // ASINPrice
            // 
            this.ASINPrice.HeaderText = "";
            this.ASINPrice.Name = "ASINPrice";
            this.ASINPrice.ReadOnly = true;
            this.ASINPrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ASINPrice.Visible = false;
            this.ASINPrice.Width = 40;
            // 
            // picDetection
            // 
            this.picDetection.HeaderText = "图片检测";
            this.picDetection.MinimumWidth = 70;
            this.picDetection.Name = "picDetection";
            this.picDetection.ReadOnly = true;
            this.picDetection.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.picDetection.Visible = false;
            this.picDetection.Width = 70;
            // 
            // name
            // 
            this.name.HeaderText = "商品名称";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // code
            // 
            this.code.HeaderText = "卖家SKU";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // onlinekey
            // 
            this.onlinekey.HeaderText = "ASIN";
            this.onlinekey.Name = "onlinekey";
            this.onlinekey.ReadOnly = true;
            this.onlinekey.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.price.HeaderText = "价格（元）";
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
            // newOrOld
            // 
            this.newOrOld.HeaderText = "新旧程度";
            this.newOrOld.Name = "newOrOld";
            this.newOrOld.ReadOnly = true;
            this.newOrOld.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // fulfillment
            // 
            this.fulfillment.HeaderText = "配送方式";
            this.fulfillment.Name = "fulfillment";
            this.fulfillment.ReadOnly = true;
            this.fulfillment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sysSortName
            // 
            this.sysSortName.HeaderText = "类目";
            this.sysSortName.Name = "sysSortName";
            this.sysSortName.ReadOnly = true;
            this.sysSortName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // browseNodeName1
            // 
            this.browseNodeName1.HeaderText = "推荐分类1";
            this.browseNodeName1.Name = "browseNodeName1";
            this.browseNodeName1.ReadOnly = true;
            this.browseNodeName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // browseNodeName2
            // 
            this.browseNodeName2.HeaderText = "推荐分类2";
            this.browseNodeName2.Name = "browseNodeName2";
            this.browseNodeName2.ReadOnly = true;
            this.browseNodeName2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // modifyDate
            // 
            this.modifyDate.HeaderText = "修改时间";
            this.modifyDate.Name = "modifyDate";
            this.modifyDate.ReadOnly = true;
            this.modifyDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // parentId
            // 
            this.parentId.HeaderText = "parentId";
            this.parentId.Name = "parentId";
            this.parentId.ReadOnly = true;
            this.parentId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.parentId.Visible = false;
            // 
            // myPanel1
            // 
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
            // lblPrdName
            // 
            this.lblPrdName.AutoSize = true;
            this.lblPrdName.Location = new System.Drawing.Point(557, 7);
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
            this.myToolStrip1.Location = new System.Drawing.Point(717, 2);
            this.myToolStrip1.Name = "myToolStrip1";
            this.myToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.myToolStrip1.Size = new System.Drawing.Size(64, 25);
            this.myToolStrip1.TabIndex = 5;
            this.myToolStrip1.Text = "myToolStrip1";
            // 
            // tsddbSelect
            // 
            this.tsddbSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsQuerySearch});
            this.tsddbSelect.Image = global::NetShop.Client.Properties.Resources.工作区_查找;
            this.tsddbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbSelect.Name = "tsddbSelect";
            this.tsddbSelect.Size = new System.Drawing.Size(61, 22);
            this.tsddbSelect.Text = "查询";
            this.tsddbSelect.ButtonClick += new System.EventHandler(this.tsddbSelect_Click);
            // 
            // tsQuerySearch
            // 
            this.tsQuerySearch.Name = "tsQuerySearch";
            this.tsQuerySearch.Size = new System.Drawing.Size(118, 22);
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
            this.tsUpload,
            this.tsUpdate,
            this.tsCompetitivePricingForSku,
            this.tsbPicDetection,
            this.tsShopNames,
            this.tssbBatch,
            this.tsbSetting});
            this.toolStrip1.Location = new System.Drawing.Point(5, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(626, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsDownloadItem
            // 
            this.tsDownloadItem.Image = global::NetShop.Client.Properties.Resources.树_下载;
            this.tsDownloadItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDownloadItem.Name = "tsDownloadItem";
            this.tsDownloadItem.Size = new System.Drawing.Size(49, 22);
            this.tsDownloadItem.Text = "下载";
            this.tsDownloadItem.Click += new System.EventHandler(this.tsDownloadItem_Click);
            // 
            // tssbNew
            // 
            this.tssbNew.Image = global::NetShop.Client.Properties.Resources.工作区_新建;
            this.tssbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbNew.Name = "tssbNew";
            this.tssbNew.Size = new System.Drawing.Size(49, 22);
            this.tssbNew.Text = "新建";
            this.tssbNew.ToolTipText = "新建商品";
            this.tssbNew.Click += new System.EventHandler(this.tssbNew_Click);
            // 
            // tsDelete
            // 
            this.tsDelete.Enabled = false;
            this.tsDelete.Image = global::NetShop.Client.Properties.Resources.工作区_删除;
            this.tsDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDelete.Name = "tsDelete";
            this.tsDelete.Size = new System.Drawing.Size(49, 22);
            this.tsDelete.Text = "删除";
            this.tsDelete.ToolTipText = "删除商品";
            this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
            // 
            // tsUpload
            // 
            this.tsUpload.Enabled = false;
            this.tsUpload.Image = global::NetShop.Client.Properties.Resources.树_上传;
            this.tsUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsUpload.Name = "tsUpload";
            this.tsUpload.Size = new System.Drawing.Size(49, 22);
            this.tsUpload.Text = "上传";
            this.tsUpload.ToolTipText = "上传";
            this.tsUpload.Visible = false;
            this.tsUpload.Click += new System.EventHandler(this.tsUpload_Click);
            // 
            // tsUpdate
            // 
            this.tsUpdate.Image = global::NetShop.Client.Properties.Resources.树_同步;
            this.tsUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsUpdate.Name = "tsUpdate";
            this.tsUpdate.Size = new System.Drawing.Size(73, 22);
            this.tsUpdate.Text = "同步ASIN";
            this.tsUpdate.ToolTipText = "同步上传成功的还没有ASIN的商品";
            this.tsUpdate.Click += new System.EventHandler(this.tsUpdate_Click);
            // 
            // tsCompetitivePricingForSku
            // 
            this.tsCompetitivePricingForSku.Image = global::NetShop.Client.Properties.Resources.树_交易;
            this.tsCompetitivePricingForSku.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCompetitivePricingForSku.Name = "tsCompetitivePricingForSku";
            this.tsCompetitivePricingForSku.Size = new System.Drawing.Size(49, 22);
            this.tsCompetitivePricingForSku.Text = "比价";
            this.tsCompetitivePricingForSku.Click += new System.EventHandler(this.tsCompetitivePricingForSku_Click);
            // 
            // tsbPicDetection
            // 
            this.tsbPicDetection.Image = global::NetShop.Client.Properties.Resources.工作区_处理;
            this.tsbPicDetection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPicDetection.Name = "tsbPicDetection";
            this.tsbPicDetection.Size = new System.Drawing.Size(73, 22);
            this.tsbPicDetection.Text = "图片检测";
            this.tsbPicDetection.ToolTipText = "检测当前商品是否在亚马逊平台已复核成功";
            this.tsbPicDetection.Click += new System.EventHandler(this.tsbPicDetection_Click);
            // 
            // tsShopNames
            // 
            this.tsShopNames.Enabled = false;
            this.tsShopNames.Image = global::NetShop.Client.Properties.Resources.复制到;
            this.tsShopNames.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsShopNames.Name = "tsShopNames";
            this.tsShopNames.Size = new System.Drawing.Size(70, 22);
            this.tsShopNames.Text = "复制到";
            // 
            // tssbBatch
            // 
            this.tssbBatch.BatchEdit = null;
            this.tssbBatch.Enabled = false;
            this.tssbBatch.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.tssbBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbBatch.Name = "tsddbBatchEdit";
            this.tssbBatch.Size = new System.Drawing.Size(82, 22);
            this.tssbBatch.Text = "批量修改";
            this.tssbBatch.ToolTipText = "批量操作";
            // 
            // tsbSetting
            // 
            this.tsbSetting.Image = global::NetShop.Client.Properties.Resources.工作区_排序;
            this.tsbSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetting.Name = "tsbSetting";
            this.tsbSetting.Size = new System.Drawing.Size(49, 22);
            this.tsbSetting.Text = "排序";
            this.tsbSetting.ToolTipText = "排序设置";
            this.tsbSetting.Click += new System.EventHandler(this.tsbSetting_Click);
            // 
            // txtItemName
            // 
            this.txtItemName.Location = new System.Drawing.Point(592, 4);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.ShowWaterMark = false;
            this.txtItemName.Size = new System.Drawing.Size(120, 21);
            this.txtItemName.TabIndex = 4;
            this.txtItemName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtItemName.WaterMarkText = "";
            this.txtItemName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemName_KeyDown);
            this.txtItemName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtItemName_MouseUp);
            // 
            // amazonEditProductInfoUCL
            // 
            this.amazonEditProductInfoUCL.CurrentKcItemList = null;
            this.amazonEditProductInfoUCL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amazonEditProductInfoUCL.Location = new System.Drawing.Point(0, 0);
            this.amazonEditProductInfoUCL.Name = "amazonEditProductInfoUCL";
            this.amazonEditProductInfoUCL.ShowUploadBalloonAfterSave = false;
            this.amazonEditProductInfoUCL.Size = new System.Drawing.Size(754, 374);
            this.amazonEditProductInfoUCL.TabIndex = 0;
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
            this.全不选ToolStripMenuItem1,
            this.全不选ToolStripMenuItem2,
            this.tsmExport,
            this.toolStripMenuItem1,
            this.tsMenuCopyToShops,
            this.tsmSaveAsProduct,
            this.tsMenuCopy,
            this.tsMenuPast,
            this.tsMenuDel,
            this.toolStripSeparator3,
            this.tsMenuRec});
            this.cmsPrdList.Name = "contextMenuStrip1";
            this.cmsPrdList.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsPrdList.Size = new System.Drawing.Size(160, 298);
            this.cmsPrdList.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPrdList_Opening);
            // 
            // tsMenuBatchEdit
            // 
            this.tsMenuBatchEdit.Name = "tsMenuBatchEdit";
            this.tsMenuBatchEdit.Size = new System.Drawing.Size(159, 22);
            this.tsMenuBatchEdit.Text = "批量修改";
            // 
            // tsUpdatePro
            // 
            this.tsUpdatePro.Name = "tsUpdatePro";
            this.tsUpdatePro.Size = new System.Drawing.Size(159, 22);
            this.tsUpdatePro.Text = "上传到网店";
            this.tsUpdatePro.Click += new System.EventHandler(this.tsUpdatePro_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(156, 6);
            // 
            // tsMenuCheckItem
            // 
            this.tsMenuCheckItem.Name = "tsMenuCheckItem";
            this.tsMenuCheckItem.Size = new System.Drawing.Size(159, 22);
            this.tsMenuCheckItem.Text = "用网店医生检测";
            this.tsMenuCheckItem.Click += new System.EventHandler(this.tsMenuCheckItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(156, 6);
            // 
            // 全选ToolStripMenuItem
            // 
            this.全选ToolStripMenuItem.Name = "全选ToolStripMenuItem";
            this.全选ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.全选ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.全选ToolStripMenuItem.Text = "全选";
            this.全选ToolStripMenuItem.Click += new System.EventHandler(this.tsMenuSelectAll_Click);
            // 
            // 全不选ToolStripMenuItem1
            // 
            this.全不选ToolStripMenuItem1.Name = "全不选ToolStripMenuItem1";
            this.全不选ToolStripMenuItem1.Size = new System.Drawing.Size(159, 22);
            this.全不选ToolStripMenuItem1.Text = "反选";
            this.全不选ToolStripMenuItem1.Click += new System.EventHandler(this.tsMenuRevertSelect_Click);
            // 
            // 全不选ToolStripMenuItem2
            // 
            this.全不选ToolStripMenuItem2.Name = "全不选ToolStripMenuItem2";
            this.全不选ToolStripMenuItem2.Size = new System.Drawing.Size(156, 6);
            this.全不选ToolStripMenuItem2.Click += new System.EventHandler(this.tsMenuClearSelect_Click);
            // 
            // tsmExport
            // 
            this.tsmExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmExportRENRAFEN});
            this.tsmExport.Name = "tsmExport";
            this.tsmExport.Size = new System.Drawing.Size(159, 22);
            this.tsmExport.Text = "导出";
            // 
            // tsmExportRENRAFEN
            // 
            this.tsmExportRENRAFEN.Name = "tsmExportRENRAFEN";
            this.tsmExportRENRAFEN.Size = new System.Drawing.Size(166, 22);
            this.tsmExportRENRAFEN.Text = "导出甩手掌柜数据";
            this.tsmExportRENRAFEN.Click += new System.EventHandler(this.tsmExportRENRAFEN_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(156, 6);
            // 
            // tsMenuCopyToShops
            // 
            this.tsMenuCopyToShops.Name = "tsMenuCopyToShops";
            this.tsMenuCopyToShops.Size = new System.Drawing.Size(159, 22);
            this.tsMenuCopyToShops.Text = "复制到";
            // 
            // tsmSaveAsProduct
            // 
            this.tsmSaveAsProduct.Name = "tsmSaveAsProduct";
            this.tsmSaveAsProduct.Size = new System.Drawing.Size(159, 22);
            this.tsmSaveAsProduct.Text = "另存为模板";
            this.tsmSaveAsProduct.Click += new System.EventHandler(this.tsmSaveAsProduct_Click);
            // 
            // tsMenuCopy
            // 
            this.tsMenuCopy.Name = "tsMenuCopy";
            this.tsMenuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsMenuCopy.Size = new System.Drawing.Size(159, 22);
            this.tsMenuCopy.Text = "复制商品";
            this.tsMenuCopy.Visible = false;
            this.tsMenuCopy.Click += new System.EventHandler(this.tsMenuCopy_Click);
            // 
            // tsMenuPast
            // 
            this.tsMenuPast.Name = "tsMenuPast";
            this.tsMenuPast.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tsMenuPast.Size = new System.Drawing.Size(159, 22);
            this.tsMenuPast.Text = "粘贴商品";
            this.tsMenuPast.Visible = false;
            this.tsMenuPast.Click += new System.EventHandler(this.tsMenuPast_Click);
            // 
            // tsMenuDel
            // 
            this.tsMenuDel.Name = "tsMenuDel";
            this.tsMenuDel.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.tsMenuDel.Size = new System.Drawing.Size(159, 22);
            this.tsMenuDel.Text = "删除商品";
            this.tsMenuDel.Click += new System.EventHandler(this.tsMenuDel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(156, 6);
            // 
            // tsMenuRec
            // 
            this.tsMenuRec.Name = "tsMenuRec";
            this.tsMenuRec.Size = new System.Drawing.Size(159, 22);
            this.tsMenuRec.Text = "还原";
            this.tsMenuRec.Click += new System.EventHandler(this.tsMenuRec_Click);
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
            // AmazonProductListUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splPrd);
            this.Name = "AmazonProductListUCL";
            this.Size = new System.Drawing.Size(762, 683);
            this.Load += new System.EventHandler(this.ProductListUCL_Load);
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

        private NetShop.Controls.MySplitContainer splPrd;
        private NetShop.Controls.MyContextMenuStrip cmsPrdList;
        private System.Windows.Forms.ToolStripMenuItem tsMenuBatchEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 全选ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全不选ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsMenuCopyToShops;
        private System.Windows.Forms.ToolStripMenuItem tsmSaveAsProduct;
        private System.Windows.Forms.ToolStripMenuItem tsMenuCopy;
        private System.Windows.Forms.ToolStripMenuItem tsMenuPast;
        private System.Windows.Forms.ToolStripMenuItem tsMenuDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsMenuRec;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsDelete;
        private System.Windows.Forms.ToolStripButton tsUpload;
        private System.Windows.Forms.ToolStripButton tsbSetting;
        private NetShop.Controls.MyTextBox txtItemName;
        private NetShop.Controls.MyLabel lblPrdName;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private NetShop.Controls.MyToolStrip myToolStrip1;
        private AmazonBatchEditToolStripDropDownButton tssbBatch;
        private NetShop.Controls.MyContextMenuStrip ContextMenuDisplay;
        private System.Windows.Forms.ToolStripSplitButton tsddbSelect;
        private System.Windows.Forms.ToolStripMenuItem tsQuerySearch;
        private NetShop.Controls.MyPanel myPanel1;
        private System.Windows.Forms.ToolStripButton tsDownloadItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenuCheckItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsUpdatePro;
        private AmazonEditProductInfoUCL amazonEditProductInfoUCL;
        private System.Windows.Forms.ToolStripButton tssbNew;
        private System.Windows.Forms.ToolStripButton tsCompetitivePricingForSku;
        private System.Windows.Forms.ToolStripSeparator 全不选ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmExport;
        private System.Windows.Forms.ToolStripMenuItem tsmExportRENRAFEN;
        private AdvancedDataGridView.TreeGridView tgvPrd;
        private System.Windows.Forms.ImageList imageStrip;
        private System.Windows.Forms.ToolStripButton tsbPicDetection;
        private System.Windows.Forms.ToolStripButton tsUpdate;
        private System.Windows.Forms.ToolStripDropDownButton tsShopNames;
        private AdvancedDataGridView.TreeGridColumn img;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn operateTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn integrity;
        private System.Windows.Forms.DataGridViewImageColumn image;
        private System.Windows.Forms.DataGridViewTextBoxColumn state;
        private System.Windows.Forms.DataGridViewTextBoxColumn kcItemId;
        private System.Windows.Forms.DataGridViewLinkColumn view;
        private System.Windows.Forms.DataGridViewLinkColumn SKUPrice;
        private System.Windows.Forms.DataGridViewLinkColumn ASINPrice;
        private System.Windows.Forms.DataGridViewLinkColumn picDetection;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn onlinekey;
        private System.Windows.Forms.DataGridViewTextBoxColumn standardProductId;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn nums;
        private System.Windows.Forms.DataGridViewTextBoxColumn newOrOld;
        private System.Windows.Forms.DataGridViewTextBoxColumn fulfillment;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysSortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn browseNodeName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn browseNodeName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifyDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn parentId;
    }
}
