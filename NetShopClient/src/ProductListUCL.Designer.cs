namespace NetShop.Client
{
    partial class ProductListUCL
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
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splPrd = new NetShop.Controls.MySplitContainer();
            this.dgvPrd = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kcItemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.view = new System.Windows.Forms.DataGridViewLinkColumn();
            this.showUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopSortNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifyDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sellTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rmdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ticketName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.repairName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipWayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipSlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipFast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipEMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysSortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.provinceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delistTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operateTypes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.lblPrdName = new NetShop.Controls.MyLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tssbNew = new System.Windows.Forms.ToolStripButton();
            this.tsDelete = new System.Windows.Forms.ToolStripButton();
            this.tsDownloadItem = new System.Windows.Forms.ToolStripButton();
            this.tsOnSell = new System.Windows.Forms.ToolStripButton();
            this.tsShopNames = new System.Windows.Forms.ToolStripDropDownButton();
            this.tssbBatch = new NetShop.Client.MyBatchEditToolStripDropDownButton();
            this.tssBtnMovePhoto = new System.Windows.Forms.ToolStripButton();
            this.tsShopSort = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsShopSortAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsShopSortMove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbSetting = new System.Windows.Forms.ToolStripButton();
            this.txtItemName = new NetShop.Controls.MyTextBox();
            this.myToolStrip1 = new NetShop.Controls.MyToolStrip();
            this.tsddbSelect = new System.Windows.Forms.ToolStripSplitButton();
            this.tsQuerySearch = new System.Windows.Forms.ToolStripMenuItem();
            this.editProductInfoUCL = new NetShop.Client.EditProductInfoUCL();
            this.cmsPrdList = new NetShop.Controls.MyContextMenuStrip();
            this.tsMenuBatchEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuMovePhoto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsUpdatePro = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuCheckItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.全选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全不选ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.全不选ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorOpe = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuExportRenrafen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuExportTaobao = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuExportTaobao5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuExportRalsavel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuCopyToShops = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaveAsProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuPast = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuCopyUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparatorRec = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuRec = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuDisplay = new NetShop.Controls.MyContextMenuStrip();
            this.splPrd.Panel1.SuspendLayout();
            this.splPrd.Panel2.SuspendLayout();
            this.splPrd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrd)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.myToolStrip1.SuspendLayout();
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
            this.splPrd.Panel1.Controls.Add(this.dgvPrd);
            this.splPrd.Panel1.Controls.Add(this.myPanel1);
            // 
            // splPrd.Panel2
            // 
            this.splPrd.Panel2.Controls.Add(this.editProductInfoUCL);
            this.splPrd.Size = new System.Drawing.Size(785, 669);
            this.splPrd.SplitterDistance = 289;
            this.splPrd.TabIndex = 1;
            // 
            // dgvPrd
            // 
            this.dgvPrd.AllowUserToAddRows = false;
            this.dgvPrd.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvPrd.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPrd.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPrd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvPrd.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPrd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPrd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPrd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.state,
            this.kcItemId,
            this.view,
            this.showUrl,
            this.detailUrl,
            this.name,
            this.price,
            this.nums,
            this.shopSortNames,
            this.code,
            this.modifyDate,
            this.sellTypeName,
            this.rmdName,
            this.ticketName,
            this.repairName,
            this.shipWayName,
            this.shipSlow,
            this.shipFast,
            this.shipEMS,
            this.sysSortName,
            this.provinceName,
            this.cityName,
            this.listTime,
            this.delistTime,
            this.operateTypes});
            this.dgvPrd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPrd.Location = new System.Drawing.Point(0, 30);
            this.dgvPrd.Name = "dgvPrd";
            this.dgvPrd.ReadOnly = true;
            this.dgvPrd.RowHeadersWidth = 65;
            this.dgvPrd.RowTemplate.Height = 18;
            this.dgvPrd.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPrd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrd.Size = new System.Drawing.Size(783, 257);
            this.dgvPrd.TabIndex = 1;
            this.dgvPrd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvPrd_MouseDown);
            this.dgvPrd.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPrd_CellMouseDown);
            // 
            // id
            // 
            this.id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.id.DataPropertyName = "id";
            this.id.Frozen = true;
            this.id.HeaderText = "编号";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 54;
            // 
            // state
            // 
            this.state.DataPropertyName = "state";
            this.state.Frozen = true;
            this.state.HeaderText = "state(隐藏)";
            this.state.Name = "state";
            this.state.ReadOnly = true;
            this.state.Visible = false;
            this.state.Width = 96;
            // 
            // kcItemId
            // 
            this.kcItemId.DataPropertyName = "kcItemId";
            this.kcItemId.Frozen = true;
            this.kcItemId.HeaderText = "库存编号";
            this.kcItemId.Name = "kcItemId";
            this.kcItemId.ReadOnly = true;
            this.kcItemId.Visible = false;
            this.kcItemId.Width = 78;
            // 
            // view
            // 
            this.view.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.view.DataPropertyName = "view";
            this.view.Frozen = true;
            this.view.HeaderText = "";
            this.view.Name = "view";
            this.view.ReadOnly = true;
            this.view.Width = 40;
            // 
            // showUrl
            // 
            this.showUrl.DataPropertyName = "showUrl";
            this.showUrl.Frozen = true;
            this.showUrl.HeaderText = "地址";
            this.showUrl.Name = "showUrl";
            this.showUrl.ReadOnly = true;
            this.showUrl.Visible = false;
            this.showUrl.Width = 54;
            // 
            // detailUrl
            // 
            this.detailUrl.DataPropertyName = "detailUrl";
            this.detailUrl.Frozen = true;
            this.detailUrl.HeaderText = "编辑地址";
            this.detailUrl.Name = "detailUrl";
            this.detailUrl.ReadOnly = true;
            this.detailUrl.Visible = false;
            this.detailUrl.Width = 78;
            // 
            // name
            // 
            this.name.DataPropertyName = "name";
            this.name.Frozen = true;
            this.name.HeaderText = "商品名";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 250;
            // 
            // price
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.price.DefaultCellStyle = dataGridViewCellStyle3;
            this.price.DataPropertyName = "price";
            this.price.HeaderText = "价格(元)";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.Width = 78;
            // 
            // nums
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.nums.DefaultCellStyle = dataGridViewCellStyle4;
            this.nums.DataPropertyName = "nums";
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
            this.modifyDate.HeaderText = "修改时间";
            this.modifyDate.Name = "modifyDate";
            this.modifyDate.ReadOnly = true;
            this.modifyDate.Width = 120;
            // 
            // sellTypeName
            // 
            this.sellTypeName.DataPropertyName = "sellTypeName";
            this.sellTypeName.HeaderText = "出售方式";
            this.sellTypeName.Name = "sellTypeName";
            this.sellTypeName.ReadOnly = true;
            this.sellTypeName.Width = 78;
            // 
            // rmdName
            // 
            this.rmdName.DataPropertyName = "rmdName";
            this.rmdName.HeaderText = "橱窗推荐";
            this.rmdName.Name = "rmdName";
            this.rmdName.ReadOnly = true;
            this.rmdName.Width = 78;
            // 
            // ticketName
            // 
            this.ticketName.DataPropertyName = "ticketName";
            this.ticketName.HeaderText = "发票";
            this.ticketName.Name = "ticketName";
            this.ticketName.ReadOnly = true;
            this.ticketName.Width = 40;
            // 
            // repairName
            // 
            this.repairName.DataPropertyName = "repairName";
            this.repairName.HeaderText = "保修";
            this.repairName.Name = "repairName";
            this.repairName.ReadOnly = true;
            this.repairName.Width = 40;
            // 
            // shipWayName
            // 
            this.shipWayName.DataPropertyName = "shipWayName";
            this.shipWayName.HeaderText = "运费";
            this.shipWayName.Name = "shipWayName";
            this.shipWayName.ReadOnly = true;
            this.shipWayName.Width = 70;
            // 
            // shipSlow
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.shipSlow.DefaultCellStyle = dataGridViewCellStyle5;
            this.shipSlow.DataPropertyName = "shipSlow";
            this.shipSlow.HeaderText = "平邮(元)";
            this.shipSlow.Name = "shipSlow";
            this.shipSlow.ReadOnly = true;
            this.shipSlow.Width = 70;
            // 
            // shipFast
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.shipFast.DefaultCellStyle = dataGridViewCellStyle6;
            this.shipFast.HeaderText = "快递(元)";
            this.shipFast.DataPropertyName = "shipFast";
            this.shipFast.Name = "shipFast";
            this.shipFast.ReadOnly = true;
            this.shipFast.Width = 70;
            // 
            // shipEMS
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.shipEMS.DefaultCellStyle = dataGridViewCellStyle7;
            this.shipEMS.DataPropertyName = "shipEMS";
            this.shipEMS.HeaderText = "EMS(元)";
            this.shipEMS.Name = "shipEMS";
            this.shipEMS.ReadOnly = true;
            this.shipEMS.Width = 70;
            // 
            // sysSortName
            // 
            this.sysSortName.HeaderText = "类目";
            this.sysSortName.Name = "sysSortName";
            this.sysSortName.ReadOnly = true;
            // 
            // provinceName
            // 
            this.provinceName.HeaderText = "省";
            this.provinceName.Name = "provinceName";
            this.provinceName.ReadOnly = true;
            this.provinceName.DataPropertyName = "provinceName";
            this.provinceName.Width = 50;
            // 
            // cityName
            // 
            this.cityName.DataPropertyName = "cityName";
            this.cityName.HeaderText = "城市";
            this.cityName.Name = "cityName";
            this.cityName.ReadOnly = true;
            this.cityName.Width = 50;
            // 
            // listTime
            // 
            this.listTime.HeaderText = "上架时间";
            this.listTime.Name = "listTime";
            this.listTime.ReadOnly = true;
            this.listTime.DataPropertyName = "listTime";
            this.listTime.Width = 120;
            // 
            // delistTime
            // 
            this.delistTime.DataPropertyName = "delistTime";
            this.delistTime.HeaderText = "下架时间";
            this.delistTime.Name = "delistTime";
            this.delistTime.ReadOnly = true;
            this.delistTime.Width = 120;
            // 
            // operateTypes
            // 
            this.operateTypes.DataPropertyName = "operateTypes";
            this.operateTypes.HeaderText = "操作类型";
            this.operateTypes.Name = "operateTypes";
            this.operateTypes.ReadOnly = true;
            this.operateTypes.Visible = false;
            this.operateTypes.Width = 78;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.lblPrdName);
            this.myPanel1.Controls.Add(this.toolStrip1);
            this.myPanel1.Controls.Add(this.txtItemName);
            this.myPanel1.Controls.Add(this.myToolStrip1);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(783, 30);
            this.myPanel1.TabIndex = 6;
            // 
            // lblPrdName
            // 
            this.lblPrdName.AutoSize = true;
            this.lblPrdName.Location = new System.Drawing.Point(585, 9);
            this.lblPrdName.Name = "lblPrdName";
            this.lblPrdName.ShowSuffix = false;
            this.lblPrdName.Size = new System.Drawing.Size(29, 12);
            this.lblPrdName.SuffixColor = System.Drawing.Color.Red;
            this.lblPrdName.SuffixText = "";
            this.lblPrdName.TabIndex = 3;
            this.lblPrdName.Text = "名称";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbUpdate,
            this.tssbNew,
            this.tsDelete,
            this.tsDownloadItem,
            this.tsOnSell,
            this.tsShopNames,
            this.tssbBatch,
            this.tssBtnMovePhoto,
            this.tsShopSort,
            this.tsbSetting});
            this.toolStrip1.Location = new System.Drawing.Point(5, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(585, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Image = global::NetShop.Client.Properties.Resources.树_下载;
            this.tsbUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Size = new System.Drawing.Size(51, 22);
            this.tsbUpdate.Text = "更新";
            this.tsbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // tssbNew
            // 
            this.tssbNew.Image = global::NetShop.Client.Properties.Resources.工作区_新建;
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
            this.tsDelete.Image = global::NetShop.Client.Properties.Resources.工作区_删除;
            this.tsDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDelete.Name = "tsDelete";
            this.tsDelete.Size = new System.Drawing.Size(51, 22);
            this.tsDelete.Text = "删除";
            this.tsDelete.ToolTipText = "删除商品";
            this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
            // 
            // tsDownloadItem
            // 
            this.tsDownloadItem.Image = global::NetShop.Client.Properties.Resources.树_下载;
            this.tsDownloadItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDownloadItem.Name = "tsDownloadItem";
            this.tsDownloadItem.Size = new System.Drawing.Size(51, 22);
            this.tsDownloadItem.Text = "下载";
            this.tsDownloadItem.Visible = false;
            this.tsDownloadItem.Click += new System.EventHandler(this.tsDownloadItem_Click);
            // 
            // tsOnSell
            // 
            this.tsOnSell.Enabled = false;
            this.tsOnSell.Image = global::NetShop.Client.Properties.Resources.工作区_上架;
            this.tsOnSell.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOnSell.Name = "tsOnSell";
            this.tsOnSell.Size = new System.Drawing.Size(51, 22);
            this.tsOnSell.Text = "上架";
            this.tsOnSell.ToolTipText = "上架";
            this.tsOnSell.Click += new System.EventHandler(this.tsOnSell_Click);
            // 
            // tsShopNames
            // 
            this.tsShopNames.Enabled = false;
            this.tsShopNames.Image = global::NetShop.Client.Properties.Resources.复制到;
            this.tsShopNames.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsShopNames.Name = "tsShopNames";
            this.tsShopNames.Size = new System.Drawing.Size(72, 22);
            this.tsShopNames.Text = "复制到";
            // 
            // tssbBatch
            // 
            this.tssbBatch.BatchEdit = null;
            this.tssbBatch.Enabled = false;
            this.tssbBatch.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.tssbBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbBatch.Name = "tsddbBatchEdit";
            this.tssbBatch.Size = new System.Drawing.Size(84, 22);
            this.tssbBatch.Text = "批量修改";
            this.tssbBatch.ToolTipText = "批量操作";
            // 
            // tssBtnMovePhoto
            // 
            this.tssBtnMovePhoto.Enabled = false;
            this.tssBtnMovePhoto.Image = global::NetShop.Client.Properties.Resources.图片搬家;
            this.tssBtnMovePhoto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssBtnMovePhoto.Name = "tssBtnMovePhoto";
            this.tssBtnMovePhoto.Size = new System.Drawing.Size(75, 22);
            this.tssBtnMovePhoto.Text = "图片搬家";
            this.tssBtnMovePhoto.ToolTipText = "将所有选中商品的描述图片搬到对应平台的图片空间";
            this.tssBtnMovePhoto.Click += new System.EventHandler(this.tssBtnMovePhoto_Click);
            // 
            // tsShopSort
            // 
            this.tsShopSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsShopSortAdd,
            this.tsShopSortMove});
            this.tsShopSort.Enabled = false;
            this.tsShopSort.Image = global::NetShop.Client.Properties.Resources.工作区_自定义类目;
            this.tsShopSort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsShopSort.Name = "tsShopSort";
            this.tsShopSort.Size = new System.Drawing.Size(96, 22);
            this.tsShopSort.Text = "自定义分类";
            // 
            // tsShopSortAdd
            // 
            this.tsShopSortAdd.Name = "tsShopSortAdd";
            this.tsShopSortAdd.Size = new System.Drawing.Size(134, 22);
            this.tsShopSortAdd.Text = "添加到分类";
            this.tsShopSortAdd.Click += new System.EventHandler(this.tsShopSortAdd_Click);
            // 
            // tsShopSortMove
            // 
            this.tsShopSortMove.Name = "tsShopSortMove";
            this.tsShopSortMove.Size = new System.Drawing.Size(134, 22);
            this.tsShopSortMove.Text = "移动到分类";
            this.tsShopSortMove.Click += new System.EventHandler(this.tsShopSortMove_Click);
            // 
            // tsbSetting
            // 
            this.tsbSetting.Image = global::NetShop.Client.Properties.Resources.工作区_排序;
            this.tsbSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetting.Name = "tsbSetting";
            this.tsbSetting.Size = new System.Drawing.Size(51, 22);
            this.tsbSetting.Text = "排序";
            this.tsbSetting.ToolTipText = "排序设置";
            this.tsbSetting.Click += new System.EventHandler(this.tsbSetting_Click);
            // 
            // txtItemName
            // 
            this.txtItemName.Location = new System.Drawing.Point(615, 5);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.ShowWaterMark = false;
            this.txtItemName.Size = new System.Drawing.Size(103, 21);
            this.txtItemName.TabIndex = 4;
            this.txtItemName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtItemName.WaterMarkText = "";
            this.txtItemName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemName_KeyDown);
            this.txtItemName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtItemName_MouseUp);
            // 
            // myToolStrip1
            // 
            this.myToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbSelect});
            this.myToolStrip1.Location = new System.Drawing.Point(722, 2);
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
            this.tsddbSelect.Image = global::NetShop.Client.Properties.Resources.工作区_查找;
            this.tsddbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbSelect.Name = "tsddbSelect";
            this.tsddbSelect.Size = new System.Drawing.Size(63, 22);
            this.tsddbSelect.Text = "查询";
            this.tsddbSelect.ButtonClick += new System.EventHandler(this.tsddbSelect_Click);
            // 
            // tsQuerySearch
            // 
            this.tsQuerySearch.Name = "tsQuerySearch";
            this.tsQuerySearch.Size = new System.Drawing.Size(122, 22);
            this.tsQuerySearch.Text = "高级查询";
            this.tsQuerySearch.Click += new System.EventHandler(this.tsQuerySearch_Click);
            // 
            // editProductInfoUCL
            // 
            this.editProductInfoUCL.CurrentKcItemList = null;
            this.editProductInfoUCL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editProductInfoUCL.Location = new System.Drawing.Point(0, 0);
            this.editProductInfoUCL.Name = "editProductInfoUCL";
            this.editProductInfoUCL.ShowUploadBalloonAfterSave = false;
            this.editProductInfoUCL.Size = new System.Drawing.Size(783, 374);
            this.editProductInfoUCL.TabIndex = 52;
            // 
            // cmsPrdList
            // 
            this.cmsPrdList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuBatchEdit,
            this.tsMenuMovePhoto,
            this.tsUpdatePro,
            this.toolStripSeparator2,
            this.tsMenuCheckItem,
            this.toolStripSeparator1,
            this.全选ToolStripMenuItem,
            this.全不选ToolStripMenuItem1,
            this.全不选ToolStripMenuItem2,
            this.tsSeparatorOpe,
            this.tsMenuExport,
            this.toolStripMenuItem1,
            this.tsMenuCopyToShops,
            this.tsmSaveAsProduct,
            this.tsMenuCopy,
            this.tsMenuPast,
            this.tsMenuDel,
            this.toolStripSeparator3,
            this.tsMenuDownload,
            this.tsMenuView,
            this.tsMenuCopyUrl,
            this.tsSeparatorRec,
            this.tsMenuRec});
            this.cmsPrdList.Name = "contextMenuStrip1";
            this.cmsPrdList.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsPrdList.Size = new System.Drawing.Size(162, 414);
            this.cmsPrdList.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPrdList_Opening);
            // 
            // tsMenuBatchEdit
            // 
            this.tsMenuBatchEdit.Name = "tsMenuBatchEdit";
            this.tsMenuBatchEdit.Size = new System.Drawing.Size(161, 22);
            this.tsMenuBatchEdit.Text = "批量修改";
            this.tsMenuBatchEdit.Click += new System.EventHandler(this.tsMenuBatchEdit_Click);
            // 
            // tsMenuMovePhoto
            // 
            this.tsMenuMovePhoto.Name = "tsMenuMovePhoto";
            this.tsMenuMovePhoto.Size = new System.Drawing.Size(161, 22);
            this.tsMenuMovePhoto.Text = "图片搬家";
            this.tsMenuMovePhoto.Click += new System.EventHandler(this.tsMenuMovePhoto_Click);
            // 
            // tsUpdatePro
            // 
            this.tsUpdatePro.Name = "tsUpdatePro";
            this.tsUpdatePro.Size = new System.Drawing.Size(161, 22);
            this.tsUpdatePro.Text = "上传到网店";
            this.tsUpdatePro.Click += new System.EventHandler(this.tsUpdatePro_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(158, 6);
            // 
            // tsMenuCheckItem
            // 
            this.tsMenuCheckItem.Name = "tsMenuCheckItem";
            this.tsMenuCheckItem.Size = new System.Drawing.Size(161, 22);
            this.tsMenuCheckItem.Text = "用网店医生检测";
            this.tsMenuCheckItem.Click += new System.EventHandler(this.tsMenuCheckItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(158, 6);
            // 
            // 全选ToolStripMenuItem
            // 
            this.全选ToolStripMenuItem.Name = "全选ToolStripMenuItem";
            this.全选ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.全选ToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.全选ToolStripMenuItem.Text = "全选";
            this.全选ToolStripMenuItem.Click += new System.EventHandler(this.tsMenuSelectAll_Click);
            // 
            // 全不选ToolStripMenuItem1
            // 
            this.全不选ToolStripMenuItem1.Name = "全不选ToolStripMenuItem1";
            this.全不选ToolStripMenuItem1.Size = new System.Drawing.Size(161, 22);
            this.全不选ToolStripMenuItem1.Text = "反选";
            this.全不选ToolStripMenuItem1.Click += new System.EventHandler(this.tsMenuRevertSelect_Click);
            // 
            // 全不选ToolStripMenuItem2
            // 
            this.全不选ToolStripMenuItem2.Name = "全不选ToolStripMenuItem2";
            this.全不选ToolStripMenuItem2.Size = new System.Drawing.Size(161, 22);
            this.全不选ToolStripMenuItem2.Text = "全不选";
            this.全不选ToolStripMenuItem2.Click += new System.EventHandler(this.tsMenuClearSelect_Click);
            // 
            // tsSeparatorOpe
            // 
            this.tsSeparatorOpe.Name = "tsSeparatorOpe";
            this.tsSeparatorOpe.Size = new System.Drawing.Size(158, 6);
            // 
            // tsMenuExport
            // 
            this.tsMenuExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuExportRenrafen,
            this.tsMenuExportTaobao,
            this.tsMenuExportTaobao5,
            this.tsMenuExportRalsavel});
            this.tsMenuExport.Name = "tsMenuExport";
            this.tsMenuExport.Size = new System.Drawing.Size(161, 22);
            this.tsMenuExport.Text = "导出商品";
            // 
            // tsMenuExportRenrafen
            // 
            this.tsMenuExportRenrafen.Name = "tsMenuExportRenrafen";
            this.tsMenuExportRenrafen.Size = new System.Drawing.Size(184, 22);
            this.tsMenuExportRenrafen.Text = "导出甩手掌柜数据(&S)";
            this.tsMenuExportRenrafen.Click += new System.EventHandler(this.tsMenuExportRenrafen_Click);
            // 
            // tsMenuExportTaobao
            // 
            this.tsMenuExportTaobao.Name = "tsMenuExportTaobao";
            this.tsMenuExportTaobao.Size = new System.Drawing.Size(184, 22);
            this.tsMenuExportTaobao.Text = "导出淘宝助理数据(&T)";
            this.tsMenuExportTaobao.Click += new System.EventHandler(this.tsMenuExportTaobao_Click);
            // 
            // tsMenuExportTaobao5
            // 
            this.tsMenuExportTaobao5.Name = "tsMenuExportTaobao5";
            this.tsMenuExportTaobao5.Size = new System.Drawing.Size(184, 22);
            this.tsMenuExportTaobao5.Text = "导出淘宝助理5数据";
            this.tsMenuExportTaobao5.Click += new System.EventHandler(this.tsMenuExportTaobao5_Click);
            // 
            // tsMenuExportRalsavel
            // 
            this.tsMenuExportRalsavel.Enabled = false;
            this.tsMenuExportRalsavel.Name = "tsMenuExportRalsavel";
            this.tsMenuExportRalsavel.Size = new System.Drawing.Size(184, 22);
            this.tsMenuExportRalsavel.Text = "导出拍拍助理数据(&P)";
            this.tsMenuExportRalsavel.Click += new System.EventHandler(this.tsMenuExportRalsavel_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(158, 6);
            // 
            // tsMenuCopyToShops
            // 
            this.tsMenuCopyToShops.Name = "tsMenuCopyToShops";
            this.tsMenuCopyToShops.Size = new System.Drawing.Size(161, 22);
            this.tsMenuCopyToShops.Text = "复制到";
            // 
            // tsmSaveAsProduct
            // 
            this.tsmSaveAsProduct.Name = "tsmSaveAsProduct";
            this.tsmSaveAsProduct.Size = new System.Drawing.Size(161, 22);
            this.tsmSaveAsProduct.Text = "另存为模板";
            this.tsmSaveAsProduct.Click += new System.EventHandler(this.tsmSaveAsProduct_Click);
            // 
            // tsMenuCopy
            // 
            this.tsMenuCopy.Name = "tsMenuCopy";
            this.tsMenuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsMenuCopy.Size = new System.Drawing.Size(161, 22);
            this.tsMenuCopy.Text = "复制商品";
            this.tsMenuCopy.Click += new System.EventHandler(this.tsMenuCopy_Click);
            // 
            // tsMenuPast
            // 
            this.tsMenuPast.Name = "tsMenuPast";
            this.tsMenuPast.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tsMenuPast.Size = new System.Drawing.Size(161, 22);
            this.tsMenuPast.Text = "粘贴商品";
            this.tsMenuPast.Click += new System.EventHandler(this.tsMenuPast_Click);
            // 
            // tsMenuDel
            // 
            this.tsMenuDel.Name = "tsMenuDel";
            this.tsMenuDel.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.tsMenuDel.Size = new System.Drawing.Size(161, 22);
            this.tsMenuDel.Text = "删除商品";
            this.tsMenuDel.Click += new System.EventHandler(this.tsMenuDel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(158, 6);
            // 
            // tsMenuDownload
            // 
            this.tsMenuDownload.Name = "tsMenuDownload";
            this.tsMenuDownload.Size = new System.Drawing.Size(161, 22);
            this.tsMenuDownload.Text = "重新下载";
            this.tsMenuDownload.Click += new System.EventHandler(this.tsMenuDownload_Click);
            // 
            // tsMenuView
            // 
            this.tsMenuView.Name = "tsMenuView";
            this.tsMenuView.Size = new System.Drawing.Size(161, 22);
            this.tsMenuView.Text = "打开商品页面";
            this.tsMenuView.Click += new System.EventHandler(this.tsMenuView_Click);
            // 
            // tsMenuCopyUrl
            // 
            this.tsMenuCopyUrl.Name = "tsMenuCopyUrl";
            this.tsMenuCopyUrl.Size = new System.Drawing.Size(161, 22);
            this.tsMenuCopyUrl.Text = "复制商品地址";
            this.tsMenuCopyUrl.Click += new System.EventHandler(this.tsMenuCopyUrl_Click);
            // 
            // tsSeparatorRec
            // 
            this.tsSeparatorRec.Name = "tsSeparatorRec";
            this.tsSeparatorRec.Size = new System.Drawing.Size(158, 6);
            // 
            // tsMenuRec
            // 
            this.tsMenuRec.Name = "tsMenuRec";
            this.tsMenuRec.Size = new System.Drawing.Size(161, 22);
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
            this.ContextMenuDisplay.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ContextMenuDisplay_Closed);
            // 
            // ProductListUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splPrd);
            this.Name = "ProductListUCL";
            this.Size = new System.Drawing.Size(791, 683);
            this.Load += new System.EventHandler(this.ProductListUCL_Load);
            this.SizeChanged += new System.EventHandler(this.ProductListUCL_SizeChanged);
            this.splPrd.Panel1.ResumeLayout(false);
            this.splPrd.Panel2.ResumeLayout(false);
            this.splPrd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrd)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.myToolStrip1.ResumeLayout(false);
            this.myToolStrip1.PerformLayout();
            this.cmsPrdList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MySplitContainer splPrd;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvPrd;
        private NetShop.Controls.MyContextMenuStrip cmsPrdList;
        private System.Windows.Forms.ToolStripMenuItem tsMenuBatchEdit;
        private System.Windows.Forms.ToolStripMenuItem tsMenuMovePhoto;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 全选ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全不选ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 全不选ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorOpe;
        private System.Windows.Forms.ToolStripMenuItem tsMenuExport;
        private System.Windows.Forms.ToolStripMenuItem tsMenuExportRenrafen;
        private System.Windows.Forms.ToolStripMenuItem tsMenuExportTaobao;
        private System.Windows.Forms.ToolStripMenuItem tsMenuExportRalsavel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsMenuCopyToShops;
        private System.Windows.Forms.ToolStripMenuItem tsmSaveAsProduct;
        private System.Windows.Forms.ToolStripMenuItem tsMenuCopy;
        private System.Windows.Forms.ToolStripMenuItem tsMenuPast;
        private System.Windows.Forms.ToolStripMenuItem tsMenuDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsMenuDownload;
        private System.Windows.Forms.ToolStripMenuItem tsMenuView;
        private System.Windows.Forms.ToolStripMenuItem tsMenuCopyUrl;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorRec;
        private System.Windows.Forms.ToolStripMenuItem tsMenuRec;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsDelete;
        private System.Windows.Forms.ToolStripButton tsOnSell;
        private System.Windows.Forms.ToolStripDropDownButton tsShopSort;
        private System.Windows.Forms.ToolStripMenuItem tsShopSortAdd;
        private System.Windows.Forms.ToolStripMenuItem tsShopSortMove;
        private System.Windows.Forms.ToolStripButton tsbSetting;
        private Controls.MyTextBox txtItemName;
        private Controls.MyLabel lblPrdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn state;
        private System.Windows.Forms.DataGridViewTextBoxColumn kcItemId;
        private System.Windows.Forms.DataGridViewLinkColumn view;
        private System.Windows.Forms.DataGridViewTextBoxColumn showUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn nums;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopSortNames;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifyDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn sellTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn rmdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ticketName;
        private System.Windows.Forms.DataGridViewTextBoxColumn repairName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipWayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipSlow;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipFast;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipEMS;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysSortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn provinceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn listTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn delistTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn operateTypes;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private Controls.MyToolStrip myToolStrip1;
        private MyBatchEditToolStripDropDownButton tssbBatch;
        private Controls.MyContextMenuStrip ContextMenuDisplay;
        private System.Windows.Forms.ToolStripSplitButton tsddbSelect;
        private System.Windows.Forms.ToolStripMenuItem tsQuerySearch;
        private Controls.MyPanel myPanel1;
        private System.Windows.Forms.ToolStripButton tsDownloadItem;
        private NetShop.Client.EditProductInfoUCL editProductInfoUCL;
        private System.Windows.Forms.ToolStripButton tssBtnMovePhoto;
        private System.Windows.Forms.ToolStripMenuItem tsMenuCheckItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsUpdatePro;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.ToolStripButton tssbNew;
        private System.Windows.Forms.ToolStripMenuItem tsMenuExportTaobao5;
        private System.Windows.Forms.ToolStripDropDownButton tsShopNames;
    }
}
