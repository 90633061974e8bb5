namespace NetShop.Client
{
    partial class Step_CopyPrdDetailUCL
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlEdit = new NetShop.Controls.MyPanel();
            this.myPictureBox1 = new NetShop.Controls.MyPictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tssbBatch = new NetShop.Client.MyBatchEditToolStripDropDownButton();
            this.lblSelectionInfo = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.lblNotSelect = new NetShop.Controls.MyLinkLabel();
            this.lblReverseSelect = new NetShop.Controls.MyLinkLabel();
            this.lblSelectAll = new NetShop.Controls.MyLinkLabel();
            this.dgvCheckCompleteInfo = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.lblInfo = new NetShop.Controls.MyLabel();
            this.lblStepMessage = new NetShop.Controls.MyLabel();
            this.lblCopyPrdMsg = new NetShop.Controls.MyLabel();
            this.pnlConversion = new NetShop.Controls.MyPanel();
            this.prgCopyPrd = new NetShop.Controls.MyProgressBar();
            this.lblCopyInfo = new NetShop.Controls.MyLabel();
            this.tmrCopyPrdDetail = new NetShop.Controls.MyTimer();
            this.tssbAmazonBatch = new NetShop.Client.AmazonBatchEditToolStripDropDownButton();
            this.prdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdValidId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.del = new System.Windows.Forms.DataGridViewLinkColumn();
            this.itemid = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pnlEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckCompleteInfo)).BeginInit();
            this.pnlConversion.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEdit
            // 
            this.pnlEdit.Controls.Add(this.myPictureBox1);
            this.pnlEdit.Controls.Add(this.toolStrip1);
            this.pnlEdit.Controls.Add(this.lblSelectionInfo);
            this.pnlEdit.Controls.Add(this.myLabel6);
            this.pnlEdit.Controls.Add(this.lblNotSelect);
            this.pnlEdit.Controls.Add(this.lblReverseSelect);
            this.pnlEdit.Controls.Add(this.lblSelectAll);
            this.pnlEdit.Controls.Add(this.dgvCheckCompleteInfo);
            this.pnlEdit.Controls.Add(this.lblInfo);
            this.pnlEdit.Location = new System.Drawing.Point(14, 37);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(811, 378);
            this.pnlEdit.TabIndex = 8;
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.myPictureBox1.Image = global::NetShop.Client.Properties.Resources.浏览器_收藏夹;
            this.myPictureBox1.Location = new System.Drawing.Point(270, 334);
            this.myPictureBox1.Name = "myPictureBox1";
            this.myPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.myPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.myPictureBox1.TabIndex = 61;
            this.myPictureBox1.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssbBatch});
            this.toolStrip1.Location = new System.Drawing.Point(445, 6);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(85, 25);
            this.toolStrip1.TabIndex = 60;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tssbBatch
            // 
            this.tssbBatch.BackColor = System.Drawing.SystemColors.Control;
            this.tssbBatch.BatchEdit = null;
            this.tssbBatch.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.tssbBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbBatch.Name = "tsddbBatchEdit";
            this.tssbBatch.Size = new System.Drawing.Size(82, 22);
            this.tssbBatch.Text = "批量修改";
            this.tssbBatch.ToolTipText = "批量操作";
            // 
            // lblSelectionInfo
            // 
            this.lblSelectionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectionInfo.AutoSize = true;
            this.lblSelectionInfo.Location = new System.Drawing.Point(24, 357);
            this.lblSelectionInfo.Name = "lblSelectionInfo";
            this.lblSelectionInfo.ShowSuffix = false;
            this.lblSelectionInfo.Size = new System.Drawing.Size(221, 12);
            this.lblSelectionInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblSelectionInfo.SuffixText = "";
            this.lblSelectionInfo.TabIndex = 34;
            this.lblSelectionInfo.Text = "提示：共0条商品，您当前勾选了0条商品";
            // 
            // myLabel6
            // 
            this.myLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(287, 337);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(377, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 18;
            this.myLabel6.Text = "关闭当前窗口时，您可以保存当前复制进度，下次可继续进行本次复制";
            // 
            // lblNotSelect
            // 
            this.lblNotSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNotSelect.AutoSize = true;
            this.lblNotSelect.Location = new System.Drawing.Point(92, 334);
            this.lblNotSelect.Name = "lblNotSelect";
            this.lblNotSelect.Size = new System.Drawing.Size(41, 12);
            this.lblNotSelect.TabIndex = 16;
            this.lblNotSelect.TabStop = true;
            this.lblNotSelect.Text = "全不选";
            this.lblNotSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblNotSelect_LinkClicked);
            // 
            // lblReverseSelect
            // 
            this.lblReverseSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblReverseSelect.AutoSize = true;
            this.lblReverseSelect.Location = new System.Drawing.Point(57, 334);
            this.lblReverseSelect.Name = "lblReverseSelect";
            this.lblReverseSelect.Size = new System.Drawing.Size(29, 12);
            this.lblReverseSelect.TabIndex = 15;
            this.lblReverseSelect.TabStop = true;
            this.lblReverseSelect.Text = "反选";
            this.lblReverseSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblReverseSelect_LinkClicked);
            // 
            // lblSelectAll
            // 
            this.lblSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectAll.AutoSize = true;
            this.lblSelectAll.Location = new System.Drawing.Point(22, 334);
            this.lblSelectAll.Name = "lblSelectAll";
            this.lblSelectAll.Size = new System.Drawing.Size(29, 12);
            this.lblSelectAll.TabIndex = 14;
            this.lblSelectAll.TabStop = true;
            this.lblSelectAll.Text = "全选";
            this.lblSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSelectAll_LinkClicked);
            // 
            // dgvCheckCompleteInfo
            // 
            this.dgvCheckCompleteInfo.AllowUserToAddRows = false;
            this.dgvCheckCompleteInfo.AllowUserToDeleteRows = false;
            this.dgvCheckCompleteInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            this.dgvCheckCompleteInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCheckCompleteInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCheckCompleteInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCheckCompleteInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCheckCompleteInfo.CheckBoxColumnVisible = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCheckCompleteInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCheckCompleteInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCheckCompleteInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prdName,
            this.prdValidId,
            this.shopSort,
            this.editMsg,
            this.edit,
            this.del,
            this.itemid});
            this.dgvCheckCompleteInfo.Location = new System.Drawing.Point(24, 36);
            this.dgvCheckCompleteInfo.Name = "dgvCheckCompleteInfo";
            this.dgvCheckCompleteInfo.ReadOnly = true;
            this.dgvCheckCompleteInfo.RowHeadersWidth = 65;
            this.dgvCheckCompleteInfo.RowTemplate.Height = 18;
            this.dgvCheckCompleteInfo.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCheckCompleteInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCheckCompleteInfo.Size = new System.Drawing.Size(773, 295);
            this.dgvCheckCompleteInfo.TabIndex = 7;
            this.dgvCheckCompleteInfo.SelectionChanged += new System.EventHandler(this.dgvCheckCompleteInfo_SelectionChanged);
            this.dgvCheckCompleteInfo.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCheckCompleteInfo_CellContentClick);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(22, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.ShowSuffix = false;
            this.lblInfo.Size = new System.Drawing.Size(359, 12);
            this.lblInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblInfo.SuffixText = "";
            this.lblInfo.TabIndex = 6;
            this.lblInfo.Text = "以下0条商品的部分信息需要您手动修改，请按照提示原因进行修改";
            // 
            // lblStepMessage
            // 
            this.lblStepMessage.AutoSize = true;
            this.lblStepMessage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStepMessage.Location = new System.Drawing.Point(36, 10);
            this.lblStepMessage.Name = "lblStepMessage";
            this.lblStepMessage.ShowSuffix = false;
            this.lblStepMessage.Size = new System.Drawing.Size(201, 12);
            this.lblStepMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblStepMessage.SuffixText = "";
            this.lblStepMessage.TabIndex = 7;
            this.lblStepMessage.Text = "共8步，当前第5步：转换商品详情";
            // 
            // lblCopyPrdMsg
            // 
            this.lblCopyPrdMsg.AutoSize = true;
            this.lblCopyPrdMsg.Location = new System.Drawing.Point(22, 17);
            this.lblCopyPrdMsg.Name = "lblCopyPrdMsg";
            this.lblCopyPrdMsg.ShowSuffix = false;
            this.lblCopyPrdMsg.Size = new System.Drawing.Size(149, 12);
            this.lblCopyPrdMsg.SuffixColor = System.Drawing.Color.Red;
            this.lblCopyPrdMsg.SuffixText = "";
            this.lblCopyPrdMsg.TabIndex = 5;
            this.lblCopyPrdMsg.Text = "正在转换商品详情，请稍后";
            // 
            // pnlConversion
            // 
            this.pnlConversion.Controls.Add(this.prgCopyPrd);
            this.pnlConversion.Controls.Add(this.lblCopyInfo);
            this.pnlConversion.Controls.Add(this.lblCopyPrdMsg);
            this.pnlConversion.Location = new System.Drawing.Point(14, 37);
            this.pnlConversion.Name = "pnlConversion";
            this.pnlConversion.Size = new System.Drawing.Size(790, 117);
            this.pnlConversion.TabIndex = 6;
            // 
            // prgCopyPrd
            // 
            this.prgCopyPrd.Location = new System.Drawing.Point(24, 45);
            this.prgCopyPrd.Name = "prgCopyPrd";
            this.prgCopyPrd.Size = new System.Drawing.Size(689, 23);
            this.prgCopyPrd.TabIndex = 7;
            // 
            // lblCopyInfo
            // 
            this.lblCopyInfo.AutoSize = true;
            this.lblCopyInfo.Location = new System.Drawing.Point(22, 84);
            this.lblCopyInfo.Name = "lblCopyInfo";
            this.lblCopyInfo.ShowSuffix = false;
            this.lblCopyInfo.Size = new System.Drawing.Size(0, 12);
            this.lblCopyInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblCopyInfo.SuffixText = "";
            this.lblCopyInfo.TabIndex = 5;
            // 
            // tmrCopyPrdDetail
            // 
            this.tmrCopyPrdDetail.Tick += new System.EventHandler(this.tmrCopyPrdDetail_Tick);
            // 
            // tssbAmazonBatch
            // 
            this.tssbAmazonBatch.BackColor = System.Drawing.SystemColors.Control;
            this.tssbAmazonBatch.BatchEdit = null;
            this.tssbAmazonBatch.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.tssbAmazonBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbAmazonBatch.Name = "tsddbBatchEdit";
            this.tssbAmazonBatch.Size = new System.Drawing.Size(82, 22);
            this.tssbAmazonBatch.Text = "批量修改";
            this.tssbAmazonBatch.ToolTipText = "批量操作";
            // 
            // prdName
            // 
            this.prdName.HeaderText = "商品名称";
            this.prdName.Name = "prdName";
            this.prdName.ReadOnly = true;
            this.prdName.Width = 300;
            // 
            // prdValidId
            // 
            this.prdValidId.HeaderText = "商品检测编号";
            this.prdValidId.Name = "prdValidId";
            this.prdValidId.ReadOnly = true;
            this.prdValidId.Visible = false;
            // 
            // shopSort
            // 
            this.shopSort.HeaderText = "自定义分类";
            this.shopSort.Name = "shopSort";
            this.shopSort.ReadOnly = true;
            // 
            // editMsg
            // 
            this.editMsg.HeaderText = "修改提示";
            this.editMsg.Name = "editMsg";
            this.editMsg.ReadOnly = true;
            this.editMsg.Width = 150;
            // 
            // edit
            // 
            this.edit.HeaderText = "修改";
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Width = 40;
            // 
            // del
            // 
            this.del.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.del.HeaderText = "删除";
            this.del.MinimumWidth = 40;
            this.del.Name = "del";
            this.del.ReadOnly = true;
            // 
            // itemid
            // 
            this.itemid.HeaderText = "商品编号";
            this.itemid.Name = "itemid";
            this.itemid.ReadOnly = true;
            this.itemid.Visible = false;
            // 
            // Step_CopyPrdDetailUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStepMessage);
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.pnlConversion);
            this.Name = "Step_CopyPrdDetailUCL";
            this.Size = new System.Drawing.Size(846, 443);
            this.VisibleChanged += new System.EventHandler(this.Step_CopyPrdDetailUCL_VisibleChanged);
            this.pnlEdit.ResumeLayout(false);
            this.pnlEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckCompleteInfo)).EndInit();
            this.pnlConversion.ResumeLayout(false);
            this.pnlConversion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyPanel pnlEdit;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLinkLabel lblNotSelect;
        private NetShop.Controls.MyLinkLabel lblReverseSelect;
        private NetShop.Controls.MyLinkLabel lblSelectAll;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvCheckCompleteInfo;
        private NetShop.Controls.MyLabel lblInfo;
        private NetShop.Controls.MyLabel lblStepMessage;
        private NetShop.Controls.MyLabel lblCopyPrdMsg;
        private NetShop.Controls.MyPanel pnlConversion;
        private NetShop.Controls.MyProgressBar prgCopyPrd;
        private NetShop.Controls.MyLabel lblSelectionInfo;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private MyBatchEditToolStripDropDownButton tssbBatch;

        private NetShop.Controls.MyTimer tmrCopyPrdDetail;
        private NetShop.Controls.MyLabel lblCopyInfo;
        private AmazonBatchEditToolStripDropDownButton tssbAmazonBatch;
        private NetShop.Controls.MyPictureBox myPictureBox1;


        private System.Windows.Forms.DataGridViewTextBoxColumn prdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn prdValidId;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn editMsg;
        private System.Windows.Forms.DataGridViewLinkColumn edit;
        private System.Windows.Forms.DataGridViewLinkColumn del;
        private System.Windows.Forms.DataGridViewLinkColumn itemid;
    }
}
