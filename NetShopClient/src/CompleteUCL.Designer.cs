namespace NetShop.Client
{
    partial class CompleteUCL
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.lbl_clearSelect = new System.Windows.Forms.LinkLabel();
            this.lbl_reverseSelect = new System.Windows.Forms.LinkLabel();
            this.lbl_selectAll = new System.Windows.Forms.LinkLabel();
            this.myTimer1 = new NetShop.Controls.MyTimer();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.btn_close = new System.Windows.Forms.Button();
            this.dgv_itemComplete = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tssbBatch = new MyBatchEditToolStripDropDownButton();
            this.cmbShopSelector = new NetShop.Controls.MyImageComboBox();
            this.lb_sortTitle = new NetShop.Controls.MyLabel();
            this.cmb_sort = new NetShop.Controls.MyComboBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.tssbAmazonBatch = new AmazonBatchEditToolStripDropDownButton();
            this.myToolTip1 = new NetShop.Controls.MyToolTip();
            this.ProgressBarUCL1 = new ProgressBarUCL();
            this.productId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invalidReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.data_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Viewer = new System.Windows.Forms.DataGridViewLinkColumn();
            this.showUrl = new System.Windows.Forms.DataGridViewLinkColumn();
            this.myPanel1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_itemComplete)).BeginInit();
            this.myPanel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.myPanel1.Controls.Add(this.lbl_clearSelect);
            this.myPanel1.Controls.Add(this.lbl_reverseSelect);
            this.myPanel1.Controls.Add(this.lbl_selectAll);
            this.myPanel1.Location = new System.Drawing.Point(8, 405);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(279, 28);
            this.myPanel1.TabIndex = 51;
            // 
            // lbl_clearSelect
            // 
            this.lbl_clearSelect.AutoSize = true;
            this.lbl_clearSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_clearSelect.Location = new System.Drawing.Point(103, 7);
            this.lbl_clearSelect.Name = "lbl_clearSelect";
            this.lbl_clearSelect.Size = new System.Drawing.Size(41, 12);
            this.lbl_clearSelect.TabIndex = 8;
            this.lbl_clearSelect.TabStop = true;
            this.lbl_clearSelect.Text = "全不选";
            this.lbl_clearSelect.Click += new System.EventHandler(this.lbl_clearSelect_Click);
            // 
            // lbl_reverseSelect
            // 
            this.lbl_reverseSelect.AutoSize = true;
            this.lbl_reverseSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_reverseSelect.Location = new System.Drawing.Point(51, 7);
            this.lbl_reverseSelect.Name = "lbl_reverseSelect";
            this.lbl_reverseSelect.Size = new System.Drawing.Size(29, 12);
            this.lbl_reverseSelect.TabIndex = 7;
            this.lbl_reverseSelect.TabStop = true;
            this.lbl_reverseSelect.Text = "反选";
            this.lbl_reverseSelect.Click += new System.EventHandler(this.lbl_reverseSelect_Click);
            // 
            // lbl_selectAll
            // 
            this.lbl_selectAll.AutoSize = true;
            this.lbl_selectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_selectAll.Location = new System.Drawing.Point(4, 7);
            this.lbl_selectAll.Name = "lbl_selectAll";
            this.lbl_selectAll.Size = new System.Drawing.Size(29, 12);
            this.lbl_selectAll.TabIndex = 6;
            this.lbl_selectAll.TabStop = true;
            this.lbl_selectAll.Text = "全选";
            this.lbl_selectAll.Click += new System.EventHandler(this.lbl_selectAll_Click);
            // 
            // myPanel2
            // 
            this.myPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.myPanel2.Controls.Add(this.btn_close);
            this.myPanel2.Controls.Add(this.dgv_itemComplete);
            this.myPanel2.Controls.Add(this.myPanel1);
            this.myPanel2.Controls.Add(this.myPanel3);
            this.myPanel2.Location = new System.Drawing.Point(0, 70);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(794, 440);
            this.myPanel2.TabIndex = 53;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(709, 408);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 56;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // dgv_itemComplete
            // 
            this.dgv_itemComplete.AllowUserToAddRows = false;
            this.dgv_itemComplete.AllowUserToDeleteRows = false;
            this.dgv_itemComplete.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgv_itemComplete.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_itemComplete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgv_itemComplete.BackgroundColor = System.Drawing.Color.White;
            this.dgv_itemComplete.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv_itemComplete.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_itemComplete.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_itemComplete.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_itemComplete.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.productId,
            this.shopName,
            this.shopId,
            this.sysId,
            this.name,
            this.invalidReason,
            this.edit,
            this.data_id,
            this.Viewer,
            this.showUrl});
            this.dgv_itemComplete.Location = new System.Drawing.Point(8, 30);
            this.dgv_itemComplete.Name = "dgv_itemComplete";
            this.dgv_itemComplete.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_itemComplete.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_itemComplete.RowHeadersWidth = 60;
            this.dgv_itemComplete.RowTemplate.Height = 18;
            this.dgv_itemComplete.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_itemComplete.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_itemComplete.Size = new System.Drawing.Size(776, 372);
            this.dgv_itemComplete.TabIndex = 5;
            this.dgv_itemComplete.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_itemComplete_CellMouseDown);
            // 
            // myPanel3
            // 
            this.myPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.myPanel3.Controls.Add(this.label1);
            this.myPanel3.Controls.Add(this.toolStrip1);
            this.myPanel3.Controls.Add(this.cmbShopSelector);
            this.myPanel3.Controls.Add(this.lb_sortTitle);
            this.myPanel3.Controls.Add(this.cmb_sort);
            this.myPanel3.Controls.Add(this.myLabel1);
            this.myPanel3.Location = new System.Drawing.Point(8, 1);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(776, 28);
            this.myPanel3.TabIndex = 55;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(502, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 12);
            this.label1.TabIndex = 60;
            this.label1.Text = "同一网店的商品才可以批量编辑";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssbBatch});
            this.toolStrip1.Location = new System.Drawing.Point(396, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(85, 25);
            this.toolStrip1.TabIndex = 59;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tssbBatch
            // 
            this.tssbBatch.BackColor = System.Drawing.SystemColors.Control;
            this.tssbBatch.BatchEdit = null;
            this.tssbBatch.Image = NetShop.Client.Properties.Resources.工作区_批量;
            this.tssbBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbBatch.Name = "tsddbBatchEdit";
            this.tssbBatch.Size = new System.Drawing.Size(82, 22);
            this.tssbBatch.Text = "批量修改";
            this.tssbBatch.ToolTipText = "批量操作";
            // 
            // cmbShopSelector
            // 
            this.cmbShopSelector.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShopSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopSelector.FormattingEnabled = true;
            this.cmbShopSelector.ImageList = null;
            this.cmbShopSelector.ItemHeight = 15;
            this.cmbShopSelector.Location = new System.Drawing.Point(36, 2);
            this.cmbShopSelector.Name = "cmbShopSelector";
            this.cmbShopSelector.Size = new System.Drawing.Size(180, 21);
            this.cmbShopSelector.TabIndex = 2;
            this.cmbShopSelector.SelectedIndexChanged += new System.EventHandler(this.cmbShopSelector_SelectedIndexChanged);
            // 
            // lb_sortTitle
            // 
            this.lb_sortTitle.AutoSize = true;
            this.lb_sortTitle.Location = new System.Drawing.Point(223, 6);
            this.lb_sortTitle.Name = "lb_sortTitle";
            this.lb_sortTitle.ShowSuffix = false;
            this.lb_sortTitle.Size = new System.Drawing.Size(65, 12);
            this.lb_sortTitle.SuffixColor = System.Drawing.Color.Red;
            this.lb_sortTitle.SuffixText = "";
            this.lb_sortTitle.TabIndex = 56;
            this.lb_sortTitle.Text = "自定义分类";
            // 
            // cmb_sort
            // 
            this.cmb_sort.DropDownHeight = 128;
            this.cmb_sort.IntegralHeight = false;
            this.cmb_sort.ItemHeight = 12;
            this.cmb_sort.Location = new System.Drawing.Point(294, 2);
            this.cmb_sort.Name = "cmb_sort";
            this.cmb_sort.Size = new System.Drawing.Size(96, 20);
            this.cmb_sort.TabIndex = 3;
            this.cmb_sort.SelectedIndexChanged += new System.EventHandler(this.cmb_sort_SelectedIndexChanged);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(4, 6);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(29, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 54;
            this.myLabel1.Text = "网店";
            // 
            // tssbAmazonBatch
            // 
            this.tssbAmazonBatch.BackColor = System.Drawing.SystemColors.Control;
            this.tssbAmazonBatch.BatchEdit = null;
            this.tssbAmazonBatch.Image = NetShop.Client.Properties.Resources.工作区_批量;
            this.tssbAmazonBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbAmazonBatch.Name = "tsddbBatchEdit";
            this.tssbAmazonBatch.Size = new System.Drawing.Size(85, 22);
            this.tssbAmazonBatch.Text = "批量修改";
            this.tssbAmazonBatch.ToolTipText = "批量操作";
            // 
            // ProgressBarUCL1
            // 
            this.ProgressBarUCL1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ProgressBarUCL1.Font = new System.Drawing.Font("宋体", 9F);
            this.ProgressBarUCL1.ForeColor = System.Drawing.Color.Black;
            this.ProgressBarUCL1.Location = new System.Drawing.Point(0, 0);
            this.ProgressBarUCL1.Name = "ProgressBarUCL1";
            this.ProgressBarUCL1.Size = new System.Drawing.Size(794, 70);
            this.ProgressBarUCL1.TabIndex = 52;
            this.ProgressBarUCL1.Tag = "1";
            // 
            // productId
            // 
            this.productId.HeaderText = "productId";
            this.productId.Name = "productId";
            this.productId.ReadOnly = true;
            this.productId.Visible = false;
            // 
            // shopName
            // 
            this.shopName.HeaderText = "网店";
            this.shopName.Name = "shopName";
            this.shopName.ReadOnly = true;
            this.shopName.Visible = false;
            // 
            // shopId
            // 
            this.shopId.HeaderText = "shopId";
            this.shopId.Name = "shopId";
            this.shopId.ReadOnly = true;
            this.shopId.Visible = false;
            // 
            // sysId
            // 
            this.sysId.HeaderText = "sysId";
            this.sysId.Name = "sysId";
            this.sysId.ReadOnly = true;
            this.sysId.Visible = false;
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.name.DefaultCellStyle = dataGridViewCellStyle4;
            this.name.HeaderText = "商品名称";
            this.name.MinimumWidth = 10;
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // invalidReason
            // 
            this.invalidReason.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.invalidReason.DefaultCellStyle = dataGridViewCellStyle5;
            this.invalidReason.HeaderText = "检测信息";
            this.invalidReason.MinimumWidth = 10;
            this.invalidReason.Name = "invalidReason";
            this.invalidReason.ReadOnly = true;
            // 
            // edit
            // 
            this.edit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.edit.DefaultCellStyle = dataGridViewCellStyle6;
            this.edit.FillWeight = 20F;
            this.edit.HeaderText = "编辑";
            this.edit.MinimumWidth = 60;
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.edit.Text = "编辑";
            this.edit.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // data_id
            // 
            this.data_id.HeaderText = "data_id";
            this.data_id.Name = "data_id";
            this.data_id.ReadOnly = true;
            this.data_id.Visible = false;
            // 
            // Viewer
            // 
            this.Viewer.HeaderText = "查看";
            this.Viewer.Name = "Viewer";
            this.Viewer.ReadOnly = true;
            this.Viewer.Width = 50;
            // 
            // showUrl
            // 
            this.showUrl.HeaderText = "showUrl";
            this.showUrl.Name = "showUrl";
            this.showUrl.ReadOnly = true;
            this.showUrl.Visible = false;
            // 
            // CompleteUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ProgressBarUCL1);
            this.Controls.Add(this.myPanel2);
            this.Name = "CompleteUCL";
            this.Size = new System.Drawing.Size(794, 510);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_itemComplete)).EndInit();
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyTimer myTimer1;
        private ProgressBarUCL ProgressBarUCL1;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyToolTip myToolTip1;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgv_itemComplete;
        private NetShop.Controls.MyPanel myPanel3;
        private System.Windows.Forms.LinkLabel lbl_clearSelect;
        private System.Windows.Forms.LinkLabel lbl_reverseSelect;
        private System.Windows.Forms.LinkLabel lbl_selectAll;
        private NetShop.Controls.MyLabel lb_sortTitle;
        private NetShop.Controls.MyComboBox cmb_sort;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyImageComboBox cmbShopSelector;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private MyBatchEditToolStripDropDownButton tssbBatch;
        private AmazonBatchEditToolStripDropDownButton tssbAmazonBatch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.DataGridViewTextBoxColumn productId;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopId;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysId;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn invalidReason;
        private System.Windows.Forms.DataGridViewLinkColumn edit;
        private System.Windows.Forms.DataGridViewTextBoxColumn data_id;
        private System.Windows.Forms.DataGridViewLinkColumn Viewer;
        private System.Windows.Forms.DataGridViewLinkColumn showUrl;
    }
}
