namespace NetShop.Client
{
    partial class DownloadTaskListUCL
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
            this.splitContainer3 = new NetShop.Controls.MySplitContainer();
            this.dgvDownloadTastList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picDownloadState = new System.Windows.Forms.DataGridViewImageColumn();
            this.picShop = new System.Windows.Forms.DataGridViewImageColumn();
            this.shopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentType_Hide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.elapsedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.downloadState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.downloadState_Hide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.completedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.downloadFailMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuTaskList = new NetShop.Controls.MyContextMenuStrip();
            this.tsMenuNewTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuBeginTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuStopTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuDeleteTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuClearAllTasks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuRevertTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuRestartTask = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsReverseSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsClearSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuDisplayTaskConditions = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new NetShop.Controls.MyPanel();
            this.lnkDownloadFail = new NetShop.Controls.MyLinkLabel();
            this.myToolStrip1 = new NetShop.Controls.MyToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsDel = new System.Windows.Forms.ToolStripButton();
            this.tsStar = new System.Windows.Forms.ToolStripButton();
            this.tsStop = new System.Windows.Forms.ToolStripButton();
            this.cmbDownloadState = new NetShop.Controls.MyComboBox();
            this.lblDownloadState = new NetShop.Controls.MyLabel();
            this.cmbShopName = new NetShop.Controls.MyImageComboBox();
            this.cmbContentType = new System.Windows.Forms.ComboBox();
            this.lblContentType = new NetShop.Controls.MyLabel();
            this.lblShopName = new NetShop.Controls.MyLabel();
            this.tabCtlDownload = new NetShop.Controls.MyTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.downloadDetailUCL1 = new NetShop.Client.DownloadDetailUCL();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txbDownloadMsg = new NetShop.Controls.MyTextBox();
            this.contextMenuDownloadMsg = new NetShop.Controls.MyContextMenuStrip();
            this.tsMenuItemRemoveAllMsg = new System.Windows.Forms.ToolStripMenuItem();
            this.tabCtlMsg = new System.Windows.Forms.TabControl();
            this.tmrDownload = new NetShop.Controls.MyTimer();
            this.tsQuerySearch = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadTastList)).BeginInit();
            this.contextMenuTaskList.SuspendLayout();
            this.panel1.SuspendLayout();
            this.myToolStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabCtlDownload.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.contextMenuDownloadMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer3
            // 
            this.splitContainer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.AutoScroll = true;
            this.splitContainer3.Panel1.Controls.Add(this.dgvDownloadTastList);
            this.splitContainer3.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer3.Panel2.Controls.Add(this.tabCtlDownload);
            this.splitContainer3.Size = new System.Drawing.Size(831, 574);
            this.splitContainer3.SplitterDistance = 264;
            this.splitContainer3.TabIndex = 1;
            this.splitContainer3.TabStop = false;
            // 
            // dgvDownloadTastList
            // 
            this.dgvDownloadTastList.AllowUserToAddRows = false;
            this.dgvDownloadTastList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvDownloadTastList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDownloadTastList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDownloadTastList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvDownloadTastList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDownloadTastList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDownloadTastList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDownloadTastList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDownloadTastList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.picDownloadState,
            this.picShop,
            this.shopName,
            this.shopId,
            this.contentType,
            this.contentType_Hide,
            this.taskName,
            this.elapsedTime,
            this.downloadState,
            this.downloadState_Hide,
            this.createTime,
            this.completedTime,
            this.remark,
            this.downloadFailMsg,
            this.detailCreated});
            this.dgvDownloadTastList.ContextMenuStrip = this.contextMenuTaskList;
            this.dgvDownloadTastList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvDownloadTastList.Location = new System.Drawing.Point(5, 30);
            this.dgvDownloadTastList.Name = "dgvDownloadTastList";
            this.dgvDownloadTastList.ReadOnly = true;
            this.dgvDownloadTastList.RowHeadersWidth = 65;
            this.dgvDownloadTastList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvDownloadTastList.RowTemplate.Height = 18;
            this.dgvDownloadTastList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDownloadTastList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDownloadTastList.Size = new System.Drawing.Size(817, 229);
            this.dgvDownloadTastList.TabIndex = 6;
            this.dgvDownloadTastList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvDownloadTastList_MouseDown);
            this.dgvDownloadTastList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDownloadTastList_CellMouseDown);
            this.dgvDownloadTastList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvDownloadTastList_MouseUp);
            this.dgvDownloadTastList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDownloadTastList_CellMouseDoubleClick);
            this.dgvDownloadTastList.SelectionChanged += new System.EventHandler(this.dgvDownloadTastList_SelectionChanged);
            // 
            // id
            // 
            this.id.HeaderText = "编号(隐藏)";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 90;
            // 
            // picDownloadState
            // 
            this.picDownloadState.HeaderText = "";
            this.picDownloadState.MinimumWidth = 30;
            this.picDownloadState.Name = "picDownloadState";
            this.picDownloadState.ReadOnly = true;
            this.picDownloadState.Width = 30;
            // 
            // picShop
            // 
            this.picShop.HeaderText = "";
            this.picShop.MinimumWidth = 30;
            this.picShop.Name = "picShop";
            this.picShop.ReadOnly = true;
            this.picShop.Width = 30;
            // 
            // shopName
            // 
            this.shopName.HeaderText = "网店";
            this.shopName.MinimumWidth = 86;
            this.shopName.Name = "shopName";
            this.shopName.ReadOnly = true;
            this.shopName.Width = 86;
            // 
            // shopId
            // 
            this.shopId.HeaderText = "网店编号(隐藏)";
            this.shopId.Name = "shopId";
            this.shopId.ReadOnly = true;
            this.shopId.Visible = false;
            this.shopId.Width = 114;
            // 
            // contentType
            // 
            this.contentType.HeaderText = "数据类型";
            this.contentType.MinimumWidth = 86;
            this.contentType.Name = "contentType";
            this.contentType.ReadOnly = true;
            this.contentType.Width = 86;
            // 
            // contentType_Hide
            // 
            this.contentType_Hide.HeaderText = "数据类型(隐藏)";
            this.contentType_Hide.Name = "contentType_Hide";
            this.contentType_Hide.ReadOnly = true;
            this.contentType_Hide.Visible = false;
            this.contentType_Hide.Width = 114;
            // 
            // taskName
            // 
            this.taskName.HeaderText = "下载条件";
            this.taskName.Name = "taskName";
            this.taskName.ReadOnly = true;
            this.taskName.Width = 285;
            // 
            // elapsedTime
            // 
            this.elapsedTime.HeaderText = "已经用时";
            this.elapsedTime.MinimumWidth = 86;
            this.elapsedTime.Name = "elapsedTime";
            this.elapsedTime.ReadOnly = true;
            this.elapsedTime.Width = 86;
            // 
            // downloadState
            // 
            this.downloadState.HeaderText = "状态";
            this.downloadState.MinimumWidth = 86;
            this.downloadState.Name = "downloadState";
            this.downloadState.ReadOnly = true;
            this.downloadState.Width = 86;
            // 
            // downloadState_Hide
            // 
            this.downloadState_Hide.HeaderText = "状态(隐藏)";
            this.downloadState_Hide.Name = "downloadState_Hide";
            this.downloadState_Hide.ReadOnly = true;
            this.downloadState_Hide.Visible = false;
            this.downloadState_Hide.Width = 90;
            // 
            // createTime
            // 
            this.createTime.HeaderText = "创建时间";
            this.createTime.MinimumWidth = 86;
            this.createTime.Name = "createTime";
            this.createTime.ReadOnly = true;
            this.createTime.Width = 96;
            // 
            // completedTime
            // 
            this.completedTime.HeaderText = "完成时间";
            this.completedTime.MinimumWidth = 86;
            this.completedTime.Name = "completedTime";
            this.completedTime.ReadOnly = true;
            this.completedTime.Width = 86;
            // 
            // remark
            // 
            this.remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.remark.HeaderText = "已下载";
            this.remark.MinimumWidth = 86;
            this.remark.Name = "remark";
            this.remark.ReadOnly = true;
            this.remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // downloadFailMsg
            // 
            this.downloadFailMsg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.downloadFailMsg.HeaderText = "任务失败原因";
            this.downloadFailMsg.MinimumWidth = 86;
            this.downloadFailMsg.Name = "downloadFailMsg";
            this.downloadFailMsg.ReadOnly = true;
            // 
            // detailCreated
            // 
            this.detailCreated.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.detailCreated.HeaderText = "是否初始化(隐藏)";
            this.detailCreated.Name = "detailCreated";
            this.detailCreated.ReadOnly = true;
            this.detailCreated.Visible = false;
            // 
            // contextMenuTaskList
            // 
            this.contextMenuTaskList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuNewTask,
            this.tsMenuBeginTask,
            this.tsMenuStopTask,
            this.tsMenuDeleteTask,
            this.tsMenuClearAllTasks,
            this.tsMenuRevertTask,
            this.tsMenuRestartTask,
            this.toolStripSeparator1,
            this.tsSelectAll,
            this.tsReverseSelect,
            this.tsClearSelect,
            this.toolStripSeparator2,
            this.tsMenuDisplayTaskConditions});
            this.contextMenuTaskList.Name = "contextMenuTaskList";
            this.contextMenuTaskList.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuTaskList.Size = new System.Drawing.Size(143, 258);
            // 
            // tsMenuNewTask
            // 
            this.tsMenuNewTask.Name = "tsMenuNewTask";
            this.tsMenuNewTask.Size = new System.Drawing.Size(142, 22);
            this.tsMenuNewTask.Text = "新建下载任务";
            this.tsMenuNewTask.Click += new System.EventHandler(this.tsMenuNewTask_Click);
            // 
            // tsMenuBeginTask
            // 
            this.tsMenuBeginTask.Name = "tsMenuBeginTask";
            this.tsMenuBeginTask.Size = new System.Drawing.Size(142, 22);
            this.tsMenuBeginTask.Text = "开始下载";
            this.tsMenuBeginTask.Click += new System.EventHandler(this.tsMenuBeginTask_Click);
            // 
            // tsMenuStopTask
            // 
            this.tsMenuStopTask.Name = "tsMenuStopTask";
            this.tsMenuStopTask.Size = new System.Drawing.Size(142, 22);
            this.tsMenuStopTask.Text = "暂停下载";
            this.tsMenuStopTask.Click += new System.EventHandler(this.tsMenuStopTask_Click);
            // 
            // tsMenuDeleteTask
            // 
            this.tsMenuDeleteTask.Name = "tsMenuDeleteTask";
            this.tsMenuDeleteTask.Size = new System.Drawing.Size(142, 22);
            this.tsMenuDeleteTask.Text = "删除下载任务";
            this.tsMenuDeleteTask.Click += new System.EventHandler(this.tsMenuDeleteTask_Click);
            // 
            // tsMenuClearAllTasks
            // 
            this.tsMenuClearAllTasks.Name = "tsMenuClearAllTasks";
            this.tsMenuClearAllTasks.Size = new System.Drawing.Size(142, 22);
            this.tsMenuClearAllTasks.Text = "清空下载任务";
            this.tsMenuClearAllTasks.Click += new System.EventHandler(this.tsMenuClearAllTasks_Click);
            // 
            // tsMenuRevertTask
            // 
            this.tsMenuRevertTask.Name = "tsMenuRevertTask";
            this.tsMenuRevertTask.Size = new System.Drawing.Size(142, 22);
            this.tsMenuRevertTask.Text = "还原下载任务";
            this.tsMenuRevertTask.Click += new System.EventHandler(this.tsMenuRevertTask_Click);
            // 
            // tsMenuRestartTask
            // 
            this.tsMenuRestartTask.Name = "tsMenuRestartTask";
            this.tsMenuRestartTask.Size = new System.Drawing.Size(142, 22);
            this.tsMenuRestartTask.Text = "重新下载";
            this.tsMenuRestartTask.Click += new System.EventHandler(this.tsMenuRestartTask_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // tsSelectAll
            // 
            this.tsSelectAll.Name = "tsSelectAll";
            this.tsSelectAll.Size = new System.Drawing.Size(142, 22);
            this.tsSelectAll.Text = "全选";
            this.tsSelectAll.Click += new System.EventHandler(this.tsSelectAll_Click);
            // 
            // tsReverseSelect
            // 
            this.tsReverseSelect.Name = "tsReverseSelect";
            this.tsReverseSelect.Size = new System.Drawing.Size(142, 22);
            this.tsReverseSelect.Text = "反选";
            this.tsReverseSelect.Click += new System.EventHandler(this.tsReverseSelect_Click);
            // 
            // tsClearSelect
            // 
            this.tsClearSelect.Name = "tsClearSelect";
            this.tsClearSelect.Size = new System.Drawing.Size(142, 22);
            this.tsClearSelect.Text = "全不选";
            this.tsClearSelect.Click += new System.EventHandler(this.tsClearSelect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // tsMenuDisplayTaskConditions
            // 
            this.tsMenuDisplayTaskConditions.Name = "tsMenuDisplayTaskConditions";
            this.tsMenuDisplayTaskConditions.Size = new System.Drawing.Size(142, 22);
            this.tsMenuDisplayTaskConditions.Text = "属性";
            this.tsMenuDisplayTaskConditions.Click += new System.EventHandler(this.tsMenuDisplayTaskConditions_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.lnkDownloadFail);
            this.panel1.Controls.Add(this.myToolStrip1);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.cmbDownloadState);
            this.panel1.Controls.Add(this.lblDownloadState);
            this.panel1.Controls.Add(this.cmbShopName);
            this.panel1.Controls.Add(this.cmbContentType);
            this.panel1.Controls.Add(this.lblContentType);
            this.panel1.Controls.Add(this.lblShopName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(829, 30);
            this.panel1.TabIndex = 15;
            // 
            // lnkDownloadFail
            // 
            this.lnkDownloadFail.AutoSize = true;
            this.lnkDownloadFail.Location = new System.Drawing.Point(698, 8);
            this.lnkDownloadFail.Name = "lnkDownloadFail";
            this.lnkDownloadFail.Size = new System.Drawing.Size(101, 12);
            this.lnkDownloadFail.TabIndex = 26;
            this.lnkDownloadFail.TabStop = true;
            this.lnkDownloadFail.Text = "下载失败怎么办？";
            this.lnkDownloadFail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDownloadFail_LinkClicked);
            // 
            // myToolStrip1
            // 
            this.myToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch});
            this.myToolStrip1.Location = new System.Drawing.Point(643, 3);
            this.myToolStrip1.Name = "myToolStrip1";
            this.myToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.myToolStrip1.Size = new System.Drawing.Size(52, 25);
            this.myToolStrip1.TabIndex = 22;
            this.myToolStrip1.Text = "myToolStrip1";
            // 
            // tsbtnSearch
            // 
            this.tsbtnSearch.Image = global::NetShop.Client.Properties.Resources.工作区_查找;
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Size = new System.Drawing.Size(49, 22);
            this.tsbtnSearch.Text = "查询";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsDel,
            this.tsStar,
            this.tsStop});
            this.toolStrip1.Location = new System.Drawing.Point(5, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(230, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNew
            // 
            this.tsbNew.Image = global::NetShop.Client.Properties.Resources.工作区_新建;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(49, 22);
            this.tsbNew.Text = "新建";
            this.tsbNew.ToolTipText = "新建下载任务";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // tsDel
            // 
            this.tsDel.Image = global::NetShop.Client.Properties.Resources.工作区_删除;
            this.tsDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDel.Name = "tsDel";
            this.tsDel.Size = new System.Drawing.Size(49, 22);
            this.tsDel.Text = "删除";
            this.tsDel.ToolTipText = "删除";
            this.tsDel.Click += new System.EventHandler(this.tsDel_Click);
            // 
            // tsStar
            // 
            this.tsStar.Image = global::NetShop.Client.Properties.Resources.工作区_继续;
            this.tsStar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsStar.Name = "tsStar";
            this.tsStar.Size = new System.Drawing.Size(49, 22);
            this.tsStar.Text = "下载";
            this.tsStar.ToolTipText = "开始下载";
            this.tsStar.Click += new System.EventHandler(this.tsStar_Click);
            // 
            // tsStop
            // 
            this.tsStop.Image = global::NetShop.Client.Properties.Resources.工作区_暂停;
            this.tsStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsStop.Name = "tsStop";
            this.tsStop.Size = new System.Drawing.Size(49, 22);
            this.tsStop.Text = "暂停";
            this.tsStop.ToolTipText = "暂停下载";
            this.tsStop.Click += new System.EventHandler(this.tsStop_Click);
            // 
            // cmbDownloadState
            // 
            this.cmbDownloadState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDownloadState.FormattingEnabled = true;
            this.cmbDownloadState.Location = new System.Drawing.Point(550, 5);
            this.cmbDownloadState.Name = "cmbDownloadState";
            this.cmbDownloadState.Size = new System.Drawing.Size(85, 20);
            this.cmbDownloadState.TabIndex = 4;
            // 
            // lblDownloadState
            // 
            this.lblDownloadState.AutoSize = true;
            this.lblDownloadState.Location = new System.Drawing.Point(517, 8);
            this.lblDownloadState.Name = "lblDownloadState";
            this.lblDownloadState.ShowSuffix = false;
            this.lblDownloadState.Size = new System.Drawing.Size(29, 12);
            this.lblDownloadState.SuffixColor = System.Drawing.Color.Red;
            this.lblDownloadState.SuffixText = "";
            this.lblDownloadState.TabIndex = 21;
            this.lblDownloadState.Text = "状态";
            // 
            // cmbShopName
            // 
            this.cmbShopName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShopName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopName.FormattingEnabled = true;
            this.cmbShopName.ImageList = null;
            this.cmbShopName.ItemHeight = 15;
            this.cmbShopName.Location = new System.Drawing.Point(254, 5);
            this.cmbShopName.Name = "cmbShopName";
            this.cmbShopName.Size = new System.Drawing.Size(124, 21);
            this.cmbShopName.TabIndex = 2;
            // 
            // cmbContentType
            // 
            this.cmbContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContentType.FormattingEnabled = true;
            this.cmbContentType.Location = new System.Drawing.Point(442, 5);
            this.cmbContentType.Name = "cmbContentType";
            this.cmbContentType.Size = new System.Drawing.Size(71, 20);
            this.cmbContentType.TabIndex = 3;
            // 
            // lblContentType
            // 
            this.lblContentType.AutoSize = true;
            this.lblContentType.Location = new System.Drawing.Point(383, 8);
            this.lblContentType.Name = "lblContentType";
            this.lblContentType.ShowSuffix = false;
            this.lblContentType.Size = new System.Drawing.Size(53, 12);
            this.lblContentType.SuffixColor = System.Drawing.Color.Red;
            this.lblContentType.SuffixText = "";
            this.lblContentType.TabIndex = 1;
            this.lblContentType.Text = "数据类型";
            // 
            // lblShopName
            // 
            this.lblShopName.AutoSize = true;
            this.lblShopName.Location = new System.Drawing.Point(222, 9);
            this.lblShopName.Name = "lblShopName";
            this.lblShopName.ShowSuffix = false;
            this.lblShopName.Size = new System.Drawing.Size(29, 12);
            this.lblShopName.SuffixColor = System.Drawing.Color.Red;
            this.lblShopName.SuffixText = "";
            this.lblShopName.TabIndex = 1;
            this.lblShopName.Text = "网店";
            // 
            // tabCtlDownload
            // 
            this.tabCtlDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtlDownload.Controls.Add(this.tabPage1);
            this.tabCtlDownload.Controls.Add(this.tabPage2);
            this.tabCtlDownload.Location = new System.Drawing.Point(5, 3);
            this.tabCtlDownload.Name = "tabCtlDownload";
            this.tabCtlDownload.SelectedIndex = 0;
            this.tabCtlDownload.Size = new System.Drawing.Size(820, 299);
            this.tabCtlDownload.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.downloadDetailUCL1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(812, 274);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "下载明细";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // downloadDetailUCL1
            // 
            this.downloadDetailUCL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.downloadDetailUCL1.Location = new System.Drawing.Point(3, 3);
            this.downloadDetailUCL1.Name = "downloadDetailUCL1";
            this.downloadDetailUCL1.Size = new System.Drawing.Size(806, 268);
            this.downloadDetailUCL1.TabIndex = 7;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txbDownloadMsg);
            this.tabPage2.Controls.Add(this.tabCtlMsg);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(812, 274);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "下载消息";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txbDownloadMsg
            // 
            this.txbDownloadMsg.BackColor = System.Drawing.SystemColors.Window;
            this.txbDownloadMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbDownloadMsg.ContextMenuStrip = this.contextMenuDownloadMsg;
            this.txbDownloadMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbDownloadMsg.Location = new System.Drawing.Point(3, 3);
            this.txbDownloadMsg.Multiline = true;
            this.txbDownloadMsg.Name = "txbDownloadMsg";
            this.txbDownloadMsg.ReadOnly = true;
            this.txbDownloadMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbDownloadMsg.ShowWaterMark = false;
            this.txbDownloadMsg.Size = new System.Drawing.Size(806, 268);
            this.txbDownloadMsg.TabIndex = 8;
            this.txbDownloadMsg.WaterMarkColor = System.Drawing.Color.Gray;
            this.txbDownloadMsg.WaterMarkText = "";
            // 
            // contextMenuDownloadMsg
            // 
            this.contextMenuDownloadMsg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemRemoveAllMsg});
            this.contextMenuDownloadMsg.Name = "myContextMenuStrip1";
            this.contextMenuDownloadMsg.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuDownloadMsg.Size = new System.Drawing.Size(119, 26);
            // 
            // tsMenuItemRemoveAllMsg
            // 
            this.tsMenuItemRemoveAllMsg.Name = "tsMenuItemRemoveAllMsg";
            this.tsMenuItemRemoveAllMsg.Size = new System.Drawing.Size(118, 22);
            this.tsMenuItemRemoveAllMsg.Text = "全部清除";
            this.tsMenuItemRemoveAllMsg.Click += new System.EventHandler(this.tsMenuItemRemoveAllMsg_Click);
            // 
            // tabCtlMsg
            // 
            this.tabCtlMsg.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabCtlMsg.ContextMenuStrip = this.contextMenuDownloadMsg;
            this.tabCtlMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtlMsg.Location = new System.Drawing.Point(3, 3);
            this.tabCtlMsg.Name = "tabCtlMsg";
            this.tabCtlMsg.SelectedIndex = 0;
            this.tabCtlMsg.Size = new System.Drawing.Size(806, 268);
            this.tabCtlMsg.TabIndex = 0;
            // 
            // tmrDownload
            // 
            this.tmrDownload.Enabled = true;
            this.tmrDownload.Interval = 500;
            this.tmrDownload.Tick += new System.EventHandler(this.tmrDownload_Tick);
            // 
            // tsQuerySearch
            // 
            this.tsQuerySearch.Name = "tsQuerySearch";
            this.tsQuerySearch.Size = new System.Drawing.Size(124, 22);
            this.tsQuerySearch.Text = "高级查询";
            // 
            // DownloadTaskListUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer3);
            this.Name = "DownloadTaskListUCL";
            this.Size = new System.Drawing.Size(837, 589);
            this.VisibleChanged += new System.EventHandler(this.DownloadTaskListUCL_VisibleChanged);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadTastList)).EndInit();
            this.contextMenuTaskList.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.myToolStrip1.ResumeLayout(false);
            this.myToolStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabCtlDownload.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.contextMenuDownloadMsg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MySplitContainer splitContainer3;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvDownloadTastList;
        private NetShop.Controls.MyPanel panel1;
        private System.Windows.Forms.ComboBox cmbContentType;
        private NetShop.Controls.MyLabel lblContentType;
        private NetShop.Controls.MyContextMenuStrip contextMenuTaskList;
        private System.Windows.Forms.ToolStripMenuItem tsMenuNewTask;
        private System.Windows.Forms.ToolStripMenuItem tsMenuBeginTask;
        private System.Windows.Forms.ToolStripMenuItem tsMenuStopTask;
        private System.Windows.Forms.ToolStripMenuItem tsMenuDeleteTask;
        private System.Windows.Forms.ToolStripMenuItem tsMenuClearAllTasks;
        private System.Windows.Forms.ToolStripMenuItem tsMenuRevertTask;
        private System.Windows.Forms.ToolStripMenuItem tsMenuRestartTask;
        private System.Windows.Forms.ToolStripMenuItem tsMenuDisplayTaskConditions;
        private NetShop.Controls.MyTimer tmrDownload;
        private NetShop.Controls.MyTabControl tabCtlDownload;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private NetShop.Controls.MyTextBox txbDownloadMsg;
        private NetShop.Controls.MyContextMenuStrip contextMenuDownloadMsg;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemRemoveAllMsg;
        private System.Windows.Forms.TabControl tabCtlMsg;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsDel;
        private System.Windows.Forms.ToolStripButton tsStar;
        private System.Windows.Forms.ToolStripButton tsStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsReverseSelect;
        private System.Windows.Forms.ToolStripMenuItem tsClearSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private NetShop.Controls.MyImageComboBox cmbShopName;
        private DownloadDetailUCL downloadDetailUCL1;
        private NetShop.Controls.MyComboBox cmbDownloadState;
        private NetShop.Controls.MyLabel lblDownloadState;
        private System.Windows.Forms.ToolStripMenuItem tsQuerySearch;
        private NetShop.Controls.MyToolStrip myToolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewImageColumn picDownloadState;
        private System.Windows.Forms.DataGridViewImageColumn picShop;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopId;
        private System.Windows.Forms.DataGridViewTextBoxColumn contentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn contentType_Hide;
        private System.Windows.Forms.DataGridViewTextBoxColumn taskName;
        private System.Windows.Forms.DataGridViewTextBoxColumn elapsedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn downloadState;
        private System.Windows.Forms.DataGridViewTextBoxColumn downloadState_Hide;
        private System.Windows.Forms.DataGridViewTextBoxColumn createTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn completedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn downloadFailMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailCreated;
        private NetShop.Controls.MyLinkLabel lnkDownloadFail;
        private NetShop.Controls.MyLabel lblShopName;
    }
}
