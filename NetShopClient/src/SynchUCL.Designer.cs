namespace NetShop.Client
{
    partial class SynchUCL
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mySplitContainer1 = new NetShop.Controls.MySplitContainer();
            this.dgvSynchData = new NetShop.Controls.MyDataGridView();
            this.Operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.LookDownload = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ShopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SynchName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastSynchTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DownloadTaskIds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlToolBox = new NetShop.Controls.MyPanel();
            this.linkBtnSycn = new NetShop.Controls.MyLinkLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.cmbShopSelector = new NetShop.Controls.MyImageComboBox();
            this.myToolStrip1 = new NetShop.Controls.MyToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.dgvDeleteData = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.del = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ContentTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuDel = new NetShop.Controls.MyContextMenuStrip();
            this.tsMenuItemRemoveAllMsg = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlInfo = new NetShop.Controls.MyPanel();
            this.btnDelete = new NetShop.Controls.MyButton();
            this.lblInfo = new NetShop.Controls.MyLabel();
            this.pnlOperation = new NetShop.Controls.MyPanel();
            this.lnkClearSelect = new NetShop.Controls.MyLinkLabel();
            this.lnkRevert = new NetShop.Controls.MyLinkLabel();
            this.lnkSelectAll = new NetShop.Controls.MyLinkLabel();
            this.tmrSynch = new System.Windows.Forms.Timer(this.components);
            this.mySplitContainer1.Panel1.SuspendLayout();
            this.mySplitContainer1.Panel2.SuspendLayout();
            this.mySplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSynchData)).BeginInit();
            this.pnlToolBox.SuspendLayout();
            this.myToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeleteData)).BeginInit();
            this.contextMenuDel.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlOperation.SuspendLayout();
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
            this.mySplitContainer1.Panel1.Controls.Add(this.dgvSynchData);
            this.mySplitContainer1.Panel1.Controls.Add(this.pnlToolBox);
            // 
            // mySplitContainer1.Panel2
            // 
            this.mySplitContainer1.Panel2.Controls.Add(this.dgvDeleteData);
            this.mySplitContainer1.Panel2.Controls.Add(this.pnlInfo);
            this.mySplitContainer1.Panel2.Controls.Add(this.pnlOperation);
            this.mySplitContainer1.Size = new System.Drawing.Size(794, 539);
            this.mySplitContainer1.SplitterDistance = 235;
            this.mySplitContainer1.TabIndex = 0;
            this.mySplitContainer1.TabStop = false;
            // 
            // dgvSynchData
            // 
            this.dgvSynchData.AllowUserToAddRows = false;
            this.dgvSynchData.AllowUserToDeleteRows = false;
            this.dgvSynchData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvSynchData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSynchData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSynchData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSynchData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSynchData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSynchData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSynchData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Operation,
            this.LookDownload,
            this.ShopName,
            this.SynchName,
            this.StateName,
            this.LastSynchTime,
            this.Remark,
            this.State,
            this.DataId,
            this.DownloadTaskIds});
            this.dgvSynchData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSynchData.Location = new System.Drawing.Point(5, 29);
            this.dgvSynchData.Name = "dgvSynchData";
            this.dgvSynchData.ReadOnly = true;
            this.dgvSynchData.RowHeadersWidth = 30;
            this.dgvSynchData.RowTemplate.Height = 23;
            this.dgvSynchData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSynchData.Size = new System.Drawing.Size(784, 194);
            this.dgvSynchData.TabIndex = 5;
            this.dgvSynchData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSynchData_CellMouseDown);
            // 
            // Operation
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Operation.DefaultCellStyle = dataGridViewCellStyle3;
            this.Operation.FillWeight = 80F;
            this.Operation.HeaderText = "操作";
            this.Operation.Name = "Operation";
            this.Operation.ReadOnly = true;
            this.Operation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Operation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Operation.Width = 80;
            // 
            // LookDownload
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LookDownload.DefaultCellStyle = dataGridViewCellStyle4;
            this.LookDownload.FillWeight = 80F;
            this.LookDownload.HeaderText = "查看下载";
            this.LookDownload.Name = "LookDownload";
            this.LookDownload.ReadOnly = true;
            this.LookDownload.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LookDownload.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.LookDownload.Width = 80;
            // 
            // ShopName
            // 
            this.ShopName.HeaderText = "网店";
            this.ShopName.Name = "ShopName";
            this.ShopName.ReadOnly = true;
            this.ShopName.Width = 150;
            // 
            // SynchName
            // 
            this.SynchName.HeaderText = "同步名称";
            this.SynchName.Name = "SynchName";
            this.SynchName.ReadOnly = true;
            this.SynchName.Width = 180;
            // 
            // StateName
            // 
            this.StateName.HeaderText = "状态";
            this.StateName.Name = "StateName";
            this.StateName.ReadOnly = true;
            this.StateName.Width = 170;
            // 
            // LastSynchTime
            // 
            this.LastSynchTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LastSynchTime.HeaderText = "与上次同步时间";
            this.LastSynchTime.Name = "LastSynchTime";
            this.LastSynchTime.ReadOnly = true;
            this.LastSynchTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Remark
            // 
            this.Remark.HeaderText = "Remark";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Visible = false;
            // 
            // State
            // 
            this.State.HeaderText = "State";
            this.State.Name = "State";
            this.State.ReadOnly = true;
            this.State.Visible = false;
            // 
            // DataId
            // 
            this.DataId.HeaderText = "DataId";
            this.DataId.Name = "DataId";
            this.DataId.ReadOnly = true;
            this.DataId.Visible = false;
            // 
            // DownloadTaskIds
            // 
            this.DownloadTaskIds.HeaderText = "DownloadTaskIds";
            this.DownloadTaskIds.Name = "DownloadTaskIds";
            this.DownloadTaskIds.ReadOnly = true;
            this.DownloadTaskIds.Visible = false;
            // 
            // pnlToolBox
            // 
            this.pnlToolBox.Controls.Add(this.linkBtnSycn);
            this.pnlToolBox.Controls.Add(this.myLabel2);
            this.pnlToolBox.Controls.Add(this.cmbShopSelector);
            this.pnlToolBox.Controls.Add(this.myToolStrip1);
            this.pnlToolBox.Controls.Add(this.myLabel1);
            this.pnlToolBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolBox.Location = new System.Drawing.Point(0, 0);
            this.pnlToolBox.Name = "pnlToolBox";
            this.pnlToolBox.Size = new System.Drawing.Size(792, 30);
            this.pnlToolBox.TabIndex = 0;
            // 
            // linkBtnSycn
            // 
            this.linkBtnSycn.AutoSize = true;
            this.linkBtnSycn.Location = new System.Drawing.Point(712, 7);
            this.linkBtnSycn.Name = "linkBtnSycn";
            this.linkBtnSycn.Size = new System.Drawing.Size(65, 12);
            this.linkBtnSycn.TabIndex = 26;
            this.linkBtnSycn.TabStop = true;
            this.linkBtnSycn.Text = "如何同步？";
            this.linkBtnSycn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBtnSycn_LinkClicked);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.ForeColor = System.Drawing.Color.Black;
            this.myLabel2.Location = new System.Drawing.Point(261, 7);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(449, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 25;
            this.myLabel2.Text = "“同步”可以帮您把网店中的商品等下载到系统中，并提示您删除系统中多余的商品";
            // 
            // cmbShopSelector
            // 
            this.cmbShopSelector.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShopSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopSelector.FormattingEnabled = true;
            this.cmbShopSelector.ImageList = null;
            this.cmbShopSelector.ItemHeight = 15;
            this.cmbShopSelector.Location = new System.Drawing.Point(44, 4);
            this.cmbShopSelector.Name = "cmbShopSelector";
            this.cmbShopSelector.Size = new System.Drawing.Size(150, 21);
            this.cmbShopSelector.TabIndex = 24;
            // 
            // myToolStrip1
            // 
            this.myToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch});
            this.myToolStrip1.Location = new System.Drawing.Point(197, 0);
            this.myToolStrip1.Name = "myToolStrip1";
            this.myToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.myToolStrip1.Size = new System.Drawing.Size(55, 25);
            this.myToolStrip1.TabIndex = 23;
            this.myToolStrip1.Text = "myToolStrip1";
            // 
            // tsbtnSearch
            // 
            this.tsbtnSearch.Image = global::NetShop.Client.Properties.Resources.工作区_查找;
            this.tsbtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Size = new System.Drawing.Size(52, 22);
            this.tsbtnSearch.Text = "查询";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(9, 7);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(29, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 19;
            this.myLabel1.Text = "网店";
            // 
            // dgvDeleteData
            // 
            this.dgvDeleteData.AllowUserToAddRows = false;
            this.dgvDeleteData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Info;
            this.dgvDeleteData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDeleteData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDeleteData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvDeleteData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDeleteData.CheckBoxColumnVisible = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDeleteData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvDeleteData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDeleteData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.edit,
            this.del,
            this.ContentTypeName,
            this.Content,
            this.ContentType,
            this.ShopId,
            this.Id});
            this.dgvDeleteData.ContextMenuStrip = this.contextMenuDel;
            this.dgvDeleteData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvDeleteData.Location = new System.Drawing.Point(6, 36);
            this.dgvDeleteData.Name = "dgvDeleteData";
            this.dgvDeleteData.ReadOnly = true;
            this.dgvDeleteData.RowHeadersWidth = 65;
            this.dgvDeleteData.RowTemplate.Height = 18;
            this.dgvDeleteData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDeleteData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeleteData.Size = new System.Drawing.Size(781, 263);
            this.dgvDeleteData.TabIndex = 4;
            this.dgvDeleteData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeleteData_CellMouseDown);
            // 
            // edit
            // 
            this.edit.HeaderText = "";
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Width = 55;
            // 
            // del
            // 
            this.del.HeaderText = "";
            this.del.Name = "del";
            this.del.ReadOnly = true;
            this.del.Width = 55;
            // 
            // ContentTypeName
            // 
            this.ContentTypeName.HeaderText = "类型";
            this.ContentTypeName.Name = "ContentTypeName";
            this.ContentTypeName.ReadOnly = true;
            this.ContentTypeName.Width = 145;
            // 
            // Content
            // 
            this.Content.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Content.HeaderText = "名称";
            this.Content.Name = "Content";
            this.Content.ReadOnly = true;
            // 
            // ContentType
            // 
            this.ContentType.HeaderText = "ContentType";
            this.ContentType.Name = "ContentType";
            this.ContentType.ReadOnly = true;
            this.ContentType.Visible = false;
            // 
            // ShopId
            // 
            this.ShopId.HeaderText = "ShopId";
            this.ShopId.Name = "ShopId";
            this.ShopId.ReadOnly = true;
            this.ShopId.Visible = false;
            // 
            // Id
            // 
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Visible = false;
            // 
            // contextMenuDel
            // 
            this.contextMenuDel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemRemoveAllMsg});
            this.contextMenuDel.Name = "myContextMenuStrip1";
            this.contextMenuDel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuDel.Size = new System.Drawing.Size(125, 26);
            this.contextMenuDel.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuDel_Opening);
            // 
            // tsMenuItemRemoveAllMsg
            // 
            this.tsMenuItemRemoveAllMsg.Name = "tsMenuItemRemoveAllMsg";
            this.tsMenuItemRemoveAllMsg.Size = new System.Drawing.Size(124, 22);
            this.tsMenuItemRemoveAllMsg.Text = "批量删除";
            this.tsMenuItemRemoveAllMsg.Click += new System.EventHandler(this.tsMenuItemRemoveAllMsg_Click);
            // 
            // pnlInfo
            // 
            this.pnlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInfo.Controls.Add(this.btnDelete);
            this.pnlInfo.Controls.Add(this.lblInfo);
            this.pnlInfo.Location = new System.Drawing.Point(6, 3);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(784, 27);
            this.pnlInfo.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(705, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 21);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "批量删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblInfo.Location = new System.Drawing.Point(0, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.ShowSuffix = false;
            this.lblInfo.Size = new System.Drawing.Size(353, 12);
            this.lblInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblInfo.SuffixText = "";
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "以下数据在网店中已经不存在了（删除了），请你手动在本地删除";
            // 
            // pnlOperation
            // 
            this.pnlOperation.Controls.Add(this.lnkClearSelect);
            this.pnlOperation.Controls.Add(this.lnkRevert);
            this.pnlOperation.Controls.Add(this.lnkSelectAll);
            this.pnlOperation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOperation.Location = new System.Drawing.Point(0, 262);
            this.pnlOperation.Name = "pnlOperation";
            this.pnlOperation.Size = new System.Drawing.Size(792, 36);
            this.pnlOperation.TabIndex = 2;
            // 
            // lnkClearSelect
            // 
            this.lnkClearSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkClearSelect.AutoSize = true;
            this.lnkClearSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkClearSelect.Location = new System.Drawing.Point(102, 16);
            this.lnkClearSelect.Name = "lnkClearSelect";
            this.lnkClearSelect.Size = new System.Drawing.Size(41, 12);
            this.lnkClearSelect.TabIndex = 7;
            this.lnkClearSelect.TabStop = true;
            this.lnkClearSelect.Text = "全不选";
            this.lnkClearSelect.Visible = false;
            this.lnkClearSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkClearSelect_LinkClicked);
            // 
            // lnkRevert
            // 
            this.lnkRevert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkRevert.AutoSize = true;
            this.lnkRevert.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRevert.Location = new System.Drawing.Point(56, 16);
            this.lnkRevert.Name = "lnkRevert";
            this.lnkRevert.Size = new System.Drawing.Size(29, 12);
            this.lnkRevert.TabIndex = 6;
            this.lnkRevert.TabStop = true;
            this.lnkRevert.Text = "反选";
            this.lnkRevert.Visible = false;
            this.lnkRevert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRevert_LinkClicked);
            // 
            // lnkSelectAll
            // 
            this.lnkSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkSelectAll.AutoSize = true;
            this.lnkSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkSelectAll.Location = new System.Drawing.Point(9, 16);
            this.lnkSelectAll.Name = "lnkSelectAll";
            this.lnkSelectAll.Size = new System.Drawing.Size(29, 12);
            this.lnkSelectAll.TabIndex = 5;
            this.lnkSelectAll.TabStop = true;
            this.lnkSelectAll.Text = "全选";
            this.lnkSelectAll.Visible = false;
            this.lnkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelectAll_LinkClicked);
            // 
            // tmrSynch
            // 
            this.tmrSynch.Enabled = true;
            this.tmrSynch.Interval = 500;
            this.tmrSynch.Tick += new System.EventHandler(this.tmrSynch_Tick);
            // 
            // SynchUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mySplitContainer1);
            this.Name = "SynchUCL";
            this.Size = new System.Drawing.Size(800, 554);
            this.mySplitContainer1.Panel1.ResumeLayout(false);
            this.mySplitContainer1.Panel2.ResumeLayout(false);
            this.mySplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSynchData)).EndInit();
            this.pnlToolBox.ResumeLayout(false);
            this.pnlToolBox.PerformLayout();
            this.myToolStrip1.ResumeLayout(false);
            this.myToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeleteData)).EndInit();
            this.contextMenuDel.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlOperation.ResumeLayout(false);
            this.pnlOperation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MySplitContainer mySplitContainer1;
        private NetShop.Controls.MyPanel pnlToolBox;
        private NetShop.Controls.MyPanel pnlInfo;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyPanel pnlOperation;
        private NetShop.Controls.MyLabel lblInfo;
        private System.Windows.Forms.Timer tmrSynch;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvDeleteData;
        private NetShop.Controls.MyLinkLabel lnkClearSelect;
        private NetShop.Controls.MyLinkLabel lnkRevert;
        private NetShop.Controls.MyLinkLabel lnkSelectAll;
        private System.Windows.Forms.DataGridViewLinkColumn edit;
        private System.Windows.Forms.DataGridViewLinkColumn del;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContentTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Content;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private NetShop.Controls.MyToolStrip myToolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private NetShop.Controls.MyImageComboBox cmbShopSelector;
        private NetShop.Controls.MyDataGridView dgvSynchData;
        private System.Windows.Forms.DataGridViewLinkColumn Operation;
        private System.Windows.Forms.DataGridViewLinkColumn LookDownload;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SynchName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastSynchTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataId;
        private System.Windows.Forms.DataGridViewTextBoxColumn DownloadTaskIds;
        private NetShop.Controls.MyButton btnDelete;
        private NetShop.Controls.MyContextMenuStrip contextMenuDel;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemRemoveAllMsg;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLinkLabel linkBtnSycn;
    }
}
