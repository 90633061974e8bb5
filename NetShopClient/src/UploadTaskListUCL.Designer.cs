namespace NetShop.Client
{
    partial class UploadTaskListUCL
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuTaskList = new NetShop.Controls.MyContextMenuStrip();
            this.tsMenuNewTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuBeginTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuStopTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuDeleteTask = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsReSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsClearSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrUpload = new NetShop.Controls.MyTimer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvUploadTastList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.sysId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editOnline = new System.Windows.Forms.DataGridViewLinkColumn();
            this.forward = new System.Windows.Forms.DataGridViewLinkColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picUploadState = new System.Windows.Forms.DataGridViewImageColumn();
            this.picShop = new System.Windows.Forms.DataGridViewImageColumn();
            this.shopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentType_Hide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.completedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uploadState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uploadState_Hide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uploadFailMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new NetShop.Controls.MyPanel();
            this.lnkUploadFail = new NetShop.Controls.MyLinkLabel();
            this.myToolStrip1 = new NetShop.Controls.MyToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsDel = new System.Windows.Forms.ToolStripButton();
            this.tsBatchEdit = new NetShop.Client.MyBatchEditToolStripDropDownButton();
            this.tssBtnMovePhoto = new System.Windows.Forms.ToolStripButton();
            this.tsStar = new System.Windows.Forms.ToolStripButton();
            this.tsStop = new System.Windows.Forms.ToolStripButton();
            this.cmbUploadState = new NetShop.Controls.MyComboBox();
            this.cmbContentType = new System.Windows.Forms.ComboBox();
            this.cmbShopName = new NetShop.Controls.MyImageComboBox();
            this.lnklblWaitUploadDataTip = new NetShop.Controls.MyLinkLabel();
            this.lblDownloadState = new NetShop.Controls.MyLabel();
            this.lblContentType = new NetShop.Controls.MyLabel();
            this.tabCtlUpload = new NetShop.Controls.MyTabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.amazonUploadDetailUCL1 = new NetShop.Client.AmazonUploadDetailUCL();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtMsg = new NetShop.Controls.MyTextBox();
            this.contextMenuUploadMsg = new NetShop.Controls.MyContextMenuStrip();
            this.tsMenuItemRemoveAllMsg = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuTaskList.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUploadTastList)).BeginInit();
            this.panel1.SuspendLayout();
            this.myToolStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabCtlUpload.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenuUploadMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuTaskList
            // 
            this.contextMenuTaskList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuNewTask,
            this.tsMenuBeginTask,
            this.tsMenuStopTask,
            this.tsMenuDeleteTask,
            this.toolStripSeparator1,
            this.tsSelectAll,
            this.tsReSelect,
            this.tsClearSelect});
            this.contextMenuTaskList.Name = "contextMenuTaskList";
            this.contextMenuTaskList.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuTaskList.Size = new System.Drawing.Size(147, 164);
            // 
            // tsMenuNewTask
            // 
            this.tsMenuNewTask.Name = "tsMenuNewTask";
            this.tsMenuNewTask.Size = new System.Drawing.Size(146, 22);
            this.tsMenuNewTask.Text = "新建上传任务";
            this.tsMenuNewTask.Click += new System.EventHandler(this.tsMenuNewTask_Click);
            // 
            // tsMenuBeginTask
            // 
            this.tsMenuBeginTask.Name = "tsMenuBeginTask";
            this.tsMenuBeginTask.Size = new System.Drawing.Size(146, 22);
            this.tsMenuBeginTask.Text = "开始上传";
            this.tsMenuBeginTask.Click += new System.EventHandler(this.tsMenuBeginTask_Click);
            // 
            // tsMenuStopTask
            // 
            this.tsMenuStopTask.Name = "tsMenuStopTask";
            this.tsMenuStopTask.Size = new System.Drawing.Size(146, 22);
            this.tsMenuStopTask.Text = "暂停上传";
            this.tsMenuStopTask.Click += new System.EventHandler(this.tsMenuStopTask_Click);
            // 
            // tsMenuDeleteTask
            // 
            this.tsMenuDeleteTask.Name = "tsMenuDeleteTask";
            this.tsMenuDeleteTask.Size = new System.Drawing.Size(146, 22);
            this.tsMenuDeleteTask.Text = "删除上传任务";
            this.tsMenuDeleteTask.Click += new System.EventHandler(this.tsMenuDeleteTask_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(143, 6);
            // 
            // tsSelectAll
            // 
            this.tsSelectAll.Name = "tsSelectAll";
            this.tsSelectAll.Size = new System.Drawing.Size(146, 22);
            this.tsSelectAll.Text = "全选";
            this.tsSelectAll.Click += new System.EventHandler(this.tsSelectAll_Click);
            // 
            // tsReSelect
            // 
            this.tsReSelect.Name = "tsReSelect";
            this.tsReSelect.Size = new System.Drawing.Size(146, 22);
            this.tsReSelect.Text = "反选";
            this.tsReSelect.Click += new System.EventHandler(this.tsReSelect_Click);
            // 
            // tsClearSelect
            // 
            this.tsClearSelect.Name = "tsClearSelect";
            this.tsClearSelect.Size = new System.Drawing.Size(146, 22);
            this.tsClearSelect.Text = "全不选";
            this.tsClearSelect.Click += new System.EventHandler(this.tsClearSelect_Click);
            // 
            // tmrUpload
            // 
            this.tmrUpload.Enabled = true;
            this.tmrUpload.Interval = 1000;
            this.tmrUpload.Tick += new System.EventHandler(this.tmrUpload_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvUploadTastList);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabCtlUpload);
            this.splitContainer1.Size = new System.Drawing.Size(891, 575);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.TabIndex = 1;
            // 
            // dgvUploadTastList
            // 
            this.dgvUploadTastList.AllowUserToAddRows = false;
            this.dgvUploadTastList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Info;
            this.dgvUploadTastList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUploadTastList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvUploadTastList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvUploadTastList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvUploadTastList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUploadTastList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvUploadTastList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUploadTastList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.edit,
            this.sysId,
            this.editOnline,
            this.forward,
            this.id,
            this.picUploadState,
            this.picShop,
            this.shopName,
            this.shopId,
            this.contentType,
            this.contentType_Hide,
            this.dataName,
            this.operateName,
            this.createTime,
            this.completedTime,
            this.uploadState,
            this.uploadState_Hide,
            this.uploadFailMsg});
            this.dgvUploadTastList.ContextMenuStrip = this.contextMenuTaskList;
            this.dgvUploadTastList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvUploadTastList.Location = new System.Drawing.Point(3, 28);
            this.dgvUploadTastList.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.dgvUploadTastList.Name = "dgvUploadTastList";
            this.dgvUploadTastList.ReadOnly = true;
            this.dgvUploadTastList.RowHeadersWidth = 65;
            this.dgvUploadTastList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvUploadTastList.RowTemplate.Height = 18;
            this.dgvUploadTastList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUploadTastList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUploadTastList.Size = new System.Drawing.Size(879, 270);
            this.dgvUploadTastList.TabIndex = 7;
            this.dgvUploadTastList.TabStop = false;
            this.dgvUploadTastList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvUploadTastList_MouseDown);
            this.dgvUploadTastList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUploadTastList_CellMouseDown);
            this.dgvUploadTastList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvUploadTastList_MouseUp);
            this.dgvUploadTastList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUploadTastList_CellMouseDoubleClick);
            this.dgvUploadTastList.SelectionChanged += new System.EventHandler(this.dgvUploadTastList_SelectionChanged);
            // 
            // edit
            // 
            this.edit.Frozen = true;
            this.edit.HeaderText = "";
            this.edit.MinimumWidth = 35;
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Width = 35;
            // 
            // sysId
            // 
            this.sysId.HeaderText = "(sysId隐藏)";
            this.sysId.Name = "sysId";
            this.sysId.ReadOnly = true;
            this.sysId.Visible = false;
            // 
            // editOnline
            // 
            this.editOnline.HeaderText = "";
            this.editOnline.Name = "editOnline";
            this.editOnline.ReadOnly = true;
            this.editOnline.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.editOnline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.editOnline.Visible = false;
            this.editOnline.Width = 60;
            // 
            // forward
            // 
            this.forward.Frozen = true;
            this.forward.HeaderText = "";
            this.forward.MinimumWidth = 35;
            this.forward.Name = "forward";
            this.forward.ReadOnly = true;
            this.forward.Width = 35;
            // 
            // id
            // 
            this.id.HeaderText = "编号(隐藏)";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 90;
            // 
            // picUploadState
            // 
            this.picUploadState.Frozen = true;
            this.picUploadState.HeaderText = "";
            this.picUploadState.MinimumWidth = 30;
            this.picUploadState.Name = "picUploadState";
            this.picUploadState.ReadOnly = true;
            this.picUploadState.Width = 30;
            // 
            // picShop
            // 
            this.picShop.Frozen = true;
            this.picShop.HeaderText = "";
            this.picShop.MinimumWidth = 30;
            this.picShop.Name = "picShop";
            this.picShop.ReadOnly = true;
            this.picShop.Width = 30;
            // 
            // shopName
            // 
            this.shopName.DataPropertyName = "shopName";
            this.shopName.Frozen = true;
            this.shopName.HeaderText = "网店";
            this.shopName.Name = "shopName";
            this.shopName.ReadOnly = true;
            this.shopName.Width = 85;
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
            this.contentType.Name = "contentType";
            this.contentType.ReadOnly = true;
            this.contentType.Width = 78;
            // 
            // contentType_Hide
            // 
            this.contentType_Hide.HeaderText = "数据类型(隐藏)";
            this.contentType_Hide.Name = "contentType_Hide";
            this.contentType_Hide.ReadOnly = true;
            this.contentType_Hide.Visible = false;
            this.contentType_Hide.Width = 114;
            // 
            // dataName
            // 
            this.dataName.HeaderText = "名称";
            this.dataName.Name = "dataName";
            this.dataName.ReadOnly = true;
            this.dataName.Width = 185;
            // 
            // operateName
            // 
            this.operateName.HeaderText = "操作名称";
            this.operateName.Name = "operateName";
            this.operateName.ReadOnly = true;
            this.operateName.Width = 80;
            // 
            // createTime
            // 
            this.createTime.HeaderText = "创建时间";
            this.createTime.Name = "createTime";
            this.createTime.ReadOnly = true;
            this.createTime.Width = 85;
            // 
            // completedTime
            // 
            this.completedTime.HeaderText = "完成时间";
            this.completedTime.Name = "completedTime";
            this.completedTime.ReadOnly = true;
            this.completedTime.Width = 85;
            // 
            // uploadState
            // 
            this.uploadState.HeaderText = "状态";
            this.uploadState.MinimumWidth = 125;
            this.uploadState.Name = "uploadState";
            this.uploadState.ReadOnly = true;
            this.uploadState.Width = 125;
            // 
            // uploadState_Hide
            // 
            this.uploadState_Hide.HeaderText = "状态(隐藏)";
            this.uploadState_Hide.Name = "uploadState_Hide";
            this.uploadState_Hide.ReadOnly = true;
            this.uploadState_Hide.Visible = false;
            this.uploadState_Hide.Width = 90;
            // 
            // uploadFailMsg
            // 
            this.uploadFailMsg.HeaderText = "上传失败原因";
            this.uploadFailMsg.MinimumWidth = 185;
            this.uploadFailMsg.Name = "uploadFailMsg";
            this.uploadFailMsg.ReadOnly = true;
            this.uploadFailMsg.Width = 215;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.lnkUploadFail);
            this.panel1.Controls.Add(this.myToolStrip1);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.cmbUploadState);
            this.panel1.Controls.Add(this.cmbContentType);
            this.panel1.Controls.Add(this.cmbShopName);
            this.panel1.Controls.Add(this.lnklblWaitUploadDataTip);
            this.panel1.Controls.Add(this.lblDownloadState);
            this.panel1.Controls.Add(this.lblContentType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(889, 30);
            this.panel1.TabIndex = 18;
            // 
            // lnkUploadFail
            // 
            this.lnkUploadFail.AutoSize = true;
            this.lnkUploadFail.Location = new System.Drawing.Point(781, 7);
            this.lnkUploadFail.Name = "lnkUploadFail";
            this.lnkUploadFail.Size = new System.Drawing.Size(101, 12);
            this.lnkUploadFail.TabIndex = 25;
            this.lnkUploadFail.TabStop = true;
            this.lnkUploadFail.Text = "上传失败怎么办？";
            this.lnkUploadFail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUploadFail_LinkClicked);
            // 
            // myToolStrip1
            // 
            this.myToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch});
            this.myToolStrip1.Location = new System.Drawing.Point(731, 2);
            this.myToolStrip1.Name = "myToolStrip1";
            this.myToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.myToolStrip1.Size = new System.Drawing.Size(54, 25);
            this.myToolStrip1.TabIndex = 24;
            this.myToolStrip1.Text = "myToolStrip1";
            // 
            // tsbtnSearch
            // 
            this.tsbtnSearch.Image = global::NetShop.Client.Properties.Resources.工作区_查找;
            this.tsbtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Size = new System.Drawing.Size(51, 22);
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
            this.tsBatchEdit,
            this.tssBtnMovePhoto,
            this.tsStar,
            this.tsStop});
            this.toolStrip1.Location = new System.Drawing.Point(5, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(366, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNew
            // 
            this.tsbNew.Image = global::NetShop.Client.Properties.Resources.工作区_新建;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(51, 22);
            this.tsbNew.Text = "新建";
            this.tsbNew.ToolTipText = "新建上传任务";
            this.tsbNew.Click += new System.EventHandler(this.tsMenuNewTask_Click);
            // 
            // tsDel
            // 
            this.tsDel.Image = global::NetShop.Client.Properties.Resources.工作区_删除;
            this.tsDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDel.Name = "tsDel";
            this.tsDel.Size = new System.Drawing.Size(51, 22);
            this.tsDel.Text = "删除";
            this.tsDel.ToolTipText = "删除";
            this.tsDel.Click += new System.EventHandler(this.tsMenuDeleteTask_Click);
            // 
            // tsBatchEdit
            // 
            this.tsBatchEdit.BatchEdit = null;
            this.tsBatchEdit.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.tsBatchEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBatchEdit.Name = "tsddbBatchEdit";
            this.tsBatchEdit.Size = new System.Drawing.Size(84, 22);
            this.tsBatchEdit.Text = "批量修改";
            this.tsBatchEdit.ToolTipText = "批量修改上传失败的商品";
            // 
            // tssBtnMovePhoto
            // 
            this.tssBtnMovePhoto.Image = global::NetShop.Client.Properties.Resources.图片搬家;
            this.tssBtnMovePhoto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssBtnMovePhoto.Name = "tssBtnMovePhoto";
            this.tssBtnMovePhoto.Size = new System.Drawing.Size(75, 22);
            this.tssBtnMovePhoto.Text = "图片搬家";
            this.tssBtnMovePhoto.ToolTipText = "图片搬家可以解决图片盗链和不能使用他人图片空间图片的问题";
            this.tssBtnMovePhoto.Click += new System.EventHandler(this.tssBtnMovePhoto_Click);
            // 
            // tsStar
            // 
            this.tsStar.Image = global::NetShop.Client.Properties.Resources.工作区_继续;
            this.tsStar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsStar.Name = "tsStar";
            this.tsStar.Size = new System.Drawing.Size(51, 22);
            this.tsStar.Text = "上传";
            this.tsStar.ToolTipText = "开始上传";
            this.tsStar.Click += new System.EventHandler(this.tsMenuBeginTask_Click);
            // 
            // tsStop
            // 
            this.tsStop.Image = global::NetShop.Client.Properties.Resources.工作区_暂停;
            this.tsStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsStop.Name = "tsStop";
            this.tsStop.Size = new System.Drawing.Size(51, 22);
            this.tsStop.Text = "暂停";
            this.tsStop.ToolTipText = "暂停上传";
            this.tsStop.Click += new System.EventHandler(this.tsMenuStopTask_Click);
            // 
            // cmbUploadState
            // 
            this.cmbUploadState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUploadState.FormattingEnabled = true;
            this.cmbUploadState.Location = new System.Drawing.Point(644, 4);
            this.cmbUploadState.Name = "cmbUploadState";
            this.cmbUploadState.Size = new System.Drawing.Size(80, 20);
            this.cmbUploadState.TabIndex = 4;
            // 
            // cmbContentType
            // 
            this.cmbContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContentType.FormattingEnabled = true;
            this.cmbContentType.Location = new System.Drawing.Point(539, 4);
            this.cmbContentType.Name = "cmbContentType";
            this.cmbContentType.Size = new System.Drawing.Size(65, 20);
            this.cmbContentType.TabIndex = 3;
            // 
            // cmbShopName
            // 
            this.cmbShopName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShopName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopName.FormattingEnabled = true;
            this.cmbShopName.ImageList = null;
            this.cmbShopName.ItemHeight = 15;
            this.cmbShopName.Location = new System.Drawing.Point(374, 2);
            this.cmbShopName.MaximumSize = new System.Drawing.Size(125, 0);
            this.cmbShopName.MaxLength = 18;
            this.cmbShopName.Name = "cmbShopName";
            this.cmbShopName.Size = new System.Drawing.Size(125, 21);
            this.cmbShopName.TabIndex = 2;
            // 
            // lnklblWaitUploadDataTip
            // 
            this.lnklblWaitUploadDataTip.AutoSize = true;
            this.lnklblWaitUploadDataTip.Location = new System.Drawing.Point(753, 7);
            this.lnklblWaitUploadDataTip.Name = "lnklblWaitUploadDataTip";
            this.lnklblWaitUploadDataTip.Size = new System.Drawing.Size(41, 12);
            this.lnklblWaitUploadDataTip.TabIndex = 6;
            this.lnklblWaitUploadDataTip.TabStop = true;
            this.lnklblWaitUploadDataTip.Text = "待上传";
            this.lnklblWaitUploadDataTip.Visible = false;
            this.lnklblWaitUploadDataTip.Click += new System.EventHandler(this.lnklblWaitUploadDataTip_Click);
            // 
            // lblDownloadState
            // 
            this.lblDownloadState.AutoSize = true;
            this.lblDownloadState.Location = new System.Drawing.Point(609, 7);
            this.lblDownloadState.Name = "lblDownloadState";
            this.lblDownloadState.ShowSuffix = false;
            this.lblDownloadState.Size = new System.Drawing.Size(29, 12);
            this.lblDownloadState.SuffixColor = System.Drawing.Color.Red;
            this.lblDownloadState.SuffixText = "";
            this.lblDownloadState.TabIndex = 7;
            this.lblDownloadState.Text = "状态";
            //             
            // lblContentType
            // 
            this.lblContentType.AutoSize = true;
            this.lblContentType.Location = new System.Drawing.Point(504, 7);
            this.lblContentType.Name = "lblContentType";
            this.lblContentType.ShowSuffix = false;
            this.lblContentType.Size = new System.Drawing.Size(29, 12);
            this.lblContentType.SuffixColor = System.Drawing.Color.Red;
            this.lblContentType.SuffixText = "";
            this.lblContentType.TabIndex = 1;
            this.lblContentType.Text = "类型";
            // 
            // tabCtlUpload
            // 
            this.tabCtlUpload.Controls.Add(this.tabPage2);
            this.tabCtlUpload.Controls.Add(this.tabPage1);
            this.tabCtlUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtlUpload.Location = new System.Drawing.Point(0, 0);
            this.tabCtlUpload.Name = "tabCtlUpload";
            this.tabCtlUpload.SelectedIndex = 0;
            this.tabCtlUpload.Size = new System.Drawing.Size(889, 269);
            this.tabCtlUpload.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.amazonUploadDetailUCL1);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(881, 244);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "上传明细";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // amazonUploadDetailUCL1
            // 
            this.amazonUploadDetailUCL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amazonUploadDetailUCL1.Location = new System.Drawing.Point(0, 0);
            this.amazonUploadDetailUCL1.Name = "amazonUploadDetailUCL1";
            this.amazonUploadDetailUCL1.Size = new System.Drawing.Size(881, 244);
            this.amazonUploadDetailUCL1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtMsg);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(881, 244);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "上传消息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtMsg
            // 
            this.txtMsg.BackColor = System.Drawing.Color.White;
            this.txtMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMsg.ContextMenuStrip = this.contextMenuUploadMsg;
            this.txtMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg.Location = new System.Drawing.Point(3, 3);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ReadOnly = true;
            this.txtMsg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMsg.ShowWaterMark = false;
            this.txtMsg.Size = new System.Drawing.Size(875, 238);
            this.txtMsg.TabIndex = 8;
            this.txtMsg.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtMsg.WaterMarkText = "";
            // 
            // contextMenuUploadMsg
            // 
            this.contextMenuUploadMsg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemRemoveAllMsg});
            this.contextMenuUploadMsg.Name = "myContextMenuStrip1";
            this.contextMenuUploadMsg.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuUploadMsg.Size = new System.Drawing.Size(123, 26);
            // 
            // tsMenuItemRemoveAllMsg
            // 
            this.tsMenuItemRemoveAllMsg.Name = "tsMenuItemRemoveAllMsg";
            this.tsMenuItemRemoveAllMsg.Size = new System.Drawing.Size(122, 22);
            this.tsMenuItemRemoveAllMsg.Text = "全部清除";
            this.tsMenuItemRemoveAllMsg.Click += new System.EventHandler(this.tsMenuItemRemoveAllMsg_Click);
            // 
            // UploadTaskListUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UploadTaskListUCL";
            this.Size = new System.Drawing.Size(897, 589);
            this.contextMenuTaskList.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUploadTastList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.myToolStrip1.ResumeLayout(false);
            this.myToolStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabCtlUpload.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.contextMenuUploadMsg.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private NetShop.Controls.MyContextMenuStrip contextMenuTaskList;
        private System.Windows.Forms.ToolStripMenuItem tsMenuNewTask;
        private System.Windows.Forms.ToolStripMenuItem tsMenuBeginTask;
        private System.Windows.Forms.ToolStripMenuItem tsMenuStopTask;
        private System.Windows.Forms.ToolStripMenuItem tsMenuDeleteTask;
        private NetShop.Controls.MyTimer tmrUpload;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvUploadTastList;
        private NetShop.Controls.MyPanel panel1;
        private NetShop.Controls.MyLinkLabel lnklblWaitUploadDataTip;
        private NetShop.Controls.MyComboBox cmbUploadState;
        private NetShop.Controls.MyLabel lblDownloadState;
        private System.Windows.Forms.ComboBox cmbContentType;
        private NetShop.Controls.MyLabel lblContentType;
        private NetShop.Controls.MyTabControl tabCtlUpload;
        private System.Windows.Forms.TabPage tabPage1;
        private NetShop.Controls.MyContextMenuStrip contextMenuUploadMsg;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemRemoveAllMsg;
        private NetShop.Controls.MyImageComboBox cmbShopName;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsDel;
        private System.Windows.Forms.ToolStripButton tsStar;
        private System.Windows.Forms.ToolStripButton tsStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsReSelect;
        private System.Windows.Forms.ToolStripMenuItem tsClearSelect;
        private NetShop.Controls.MyTextBox txtMsg;
        private NetShop.Controls.MyToolStrip myToolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private MyBatchEditToolStripDropDownButton tsBatchEdit;
        private System.Windows.Forms.ToolStripButton tssBtnMovePhoto;
        private NetShop.Controls.MyLinkLabel lnkUploadFail;
        private System.Windows.Forms.TabPage tabPage2;
        private AmazonUploadDetailUCL amazonUploadDetailUCL1;
        private System.Windows.Forms.DataGridViewLinkColumn edit;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysId;
        private System.Windows.Forms.DataGridViewLinkColumn editOnline;
        private System.Windows.Forms.DataGridViewLinkColumn forward;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewImageColumn picUploadState;
        private System.Windows.Forms.DataGridViewImageColumn picShop;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopId;
        private System.Windows.Forms.DataGridViewTextBoxColumn contentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn contentType_Hide;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataName;
        private System.Windows.Forms.DataGridViewTextBoxColumn operateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn createTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn completedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn uploadState;
        private System.Windows.Forms.DataGridViewTextBoxColumn uploadState_Hide;
        private System.Windows.Forms.DataGridViewTextBoxColumn uploadFailMsg;
    }
}
