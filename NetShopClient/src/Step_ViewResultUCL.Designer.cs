namespace NetShop.Client
{
    partial class Step_ViewResultUCL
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlfail = new NetShop.Controls.MyPanel();
            this.lblListCount = new NetShop.Controls.MyLabel();
            this.lblErrorCount = new NetShop.Controls.MyLabel();
            this.lblSuccessCount = new NetShop.Controls.MyLabel();
            this.lblNotSelect = new NetShop.Controls.MyLinkLabel();
            this.lblReverseSelect = new NetShop.Controls.MyLinkLabel();
            this.lblSelectAll = new NetShop.Controls.MyLinkLabel();
            this.ddgvErrorList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.btnUpload = new NetShop.Controls.MyButton();
            this.tspBatchEdit = new NetShop.Controls.MyToolStrip();
            this.tssBatchEdit = new NetShop.Client.MyBatchEditToolStripDropDownButton();
            this.tssbAmazonBatch = new NetShop.Client.AmazonBatchEditToolStripDropDownButton();
            this.pnlSuccess = new NetShop.Controls.MyPanel();
            this.myPictureBox1 = new NetShop.Controls.MyPictureBox();
            this.lblCount = new NetShop.Controls.MyLabel();
            this.lblLookResult = new NetShop.Controls.MyLinkLabel();
            this.lblStepMessage = new NetShop.Controls.MyLabel();
            this.prdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.failMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pnlfail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddgvErrorList)).BeginInit();
            this.tspBatchEdit.SuspendLayout();
            this.pnlSuccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlfail
            // 
            this.pnlfail.Controls.Add(this.lblListCount);
            this.pnlfail.Controls.Add(this.lblErrorCount);
            this.pnlfail.Controls.Add(this.lblSuccessCount);
            this.pnlfail.Controls.Add(this.lblNotSelect);
            this.pnlfail.Controls.Add(this.lblReverseSelect);
            this.pnlfail.Controls.Add(this.lblSelectAll);
            this.pnlfail.Controls.Add(this.ddgvErrorList);
            this.pnlfail.Controls.Add(this.btnUpload);
            this.pnlfail.Controls.Add(this.tspBatchEdit);
            this.pnlfail.Location = new System.Drawing.Point(15, 29);
            this.pnlfail.Name = "pnlfail";
            this.pnlfail.Size = new System.Drawing.Size(812, 397);
            this.pnlfail.TabIndex = 12;
            // 
            // lblListCount
            // 
            this.lblListCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblListCount.AutoSize = true;
            this.lblListCount.Location = new System.Drawing.Point(15, 376);
            this.lblListCount.Name = "lblListCount";
            this.lblListCount.ShowSuffix = false;
            this.lblListCount.Size = new System.Drawing.Size(227, 12);
            this.lblListCount.SuffixColor = System.Drawing.Color.Red;
            this.lblListCount.SuffixText = "";
            this.lblListCount.TabIndex = 32;
            this.lblListCount.Text = "提示:共100条商品，您当前勾选了1条商品";
            // 
            // lblErrorCount
            // 
            this.lblErrorCount.AutoSize = true;
            this.lblErrorCount.ForeColor = System.Drawing.Color.Red;
            this.lblErrorCount.Location = new System.Drawing.Point(28, 37);
            this.lblErrorCount.Name = "lblErrorCount";
            this.lblErrorCount.ShowSuffix = false;
            this.lblErrorCount.Size = new System.Drawing.Size(401, 12);
            this.lblErrorCount.SuffixColor = System.Drawing.Color.Red;
            this.lblErrorCount.SuffixText = "";
            this.lblErrorCount.TabIndex = 29;
            this.lblErrorCount.Text = "11条商品上传失败，请您按照上传失败原因修改商品后，单击“重新上传”";
            // 
            // lblSuccessCount
            // 
            this.lblSuccessCount.AutoSize = true;
            this.lblSuccessCount.Location = new System.Drawing.Point(28, 14);
            this.lblSuccessCount.Name = "lblSuccessCount";
            this.lblSuccessCount.ShowSuffix = false;
            this.lblSuccessCount.Size = new System.Drawing.Size(107, 12);
            this.lblSuccessCount.SuffixColor = System.Drawing.Color.Red;
            this.lblSuccessCount.SuffixText = "";
            this.lblSuccessCount.TabIndex = 27;
            this.lblSuccessCount.Text = "成功上传190条商品";
            // 
            // lblNotSelect
            // 
            this.lblNotSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNotSelect.AutoSize = true;
            this.lblNotSelect.Location = new System.Drawing.Point(85, 350);
            this.lblNotSelect.Name = "lblNotSelect";
            this.lblNotSelect.Size = new System.Drawing.Size(41, 12);
            this.lblNotSelect.TabIndex = 25;
            this.lblNotSelect.TabStop = true;
            this.lblNotSelect.Text = "全不选";
            this.lblNotSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblNotSelect_LinkClicked);
            // 
            // lblReverseSelect
            // 
            this.lblReverseSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblReverseSelect.AutoSize = true;
            this.lblReverseSelect.Location = new System.Drawing.Point(50, 350);
            this.lblReverseSelect.Name = "lblReverseSelect";
            this.lblReverseSelect.Size = new System.Drawing.Size(29, 12);
            this.lblReverseSelect.TabIndex = 24;
            this.lblReverseSelect.TabStop = true;
            this.lblReverseSelect.Text = "反选";
            this.lblReverseSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblReverseSelect_LinkClicked);
            // 
            // lblSelectAll
            // 
            this.lblSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectAll.AutoSize = true;
            this.lblSelectAll.Location = new System.Drawing.Point(15, 350);
            this.lblSelectAll.Name = "lblSelectAll";
            this.lblSelectAll.Size = new System.Drawing.Size(29, 12);
            this.lblSelectAll.TabIndex = 23;
            this.lblSelectAll.TabStop = true;
            this.lblSelectAll.Text = "全选";
            this.lblSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSelectAll_LinkClicked);
            // 
            // ddgvErrorList
            // 
            this.ddgvErrorList.AllowUserToAddRows = false;
            this.ddgvErrorList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.ddgvErrorList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ddgvErrorList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ddgvErrorList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ddgvErrorList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ddgvErrorList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ddgvErrorList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ddgvErrorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ddgvErrorList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prdName,
            this.shopSort,
            this.failMsg,
            this.itemid,
            this.edit});
            this.ddgvErrorList.Location = new System.Drawing.Point(17, 62);
            this.ddgvErrorList.Name = "ddgvErrorList";
            this.ddgvErrorList.ReadOnly = true;
            this.ddgvErrorList.RowHeadersWidth = 65;
            this.ddgvErrorList.RowTemplate.Height = 18;
            this.ddgvErrorList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ddgvErrorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ddgvErrorList.Size = new System.Drawing.Size(777, 285);
            this.ddgvErrorList.TabIndex = 22;
            this.ddgvErrorList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ddgvErrorList_CellMouseDown);
            this.ddgvErrorList.SelectionChanged += new System.EventHandler(this.ddgvErrorList_SelectionChanged);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(546, 28);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(75, 23);
            this.btnUpload.TabIndex = 21;
            this.btnUpload.Text = "重新上传";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // tspBatchEdit
            // 
            this.tspBatchEdit.Dock = System.Windows.Forms.DockStyle.None;
            this.tspBatchEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssBatchEdit});
            this.tspBatchEdit.Location = new System.Drawing.Point(444, 26);
            this.tspBatchEdit.Name = "tspBatchEdit";
            this.tspBatchEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tspBatchEdit.Size = new System.Drawing.Size(94, 25);
            this.tspBatchEdit.TabIndex = 20;
            this.tspBatchEdit.Text = "myToolStrip1";
            // 
            // tssBatchEdit
            // 
            this.tssBatchEdit.BackColor = System.Drawing.SystemColors.Control;
            this.tssBatchEdit.BatchEdit = null;
            this.tssBatchEdit.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.tssBatchEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssBatchEdit.Name = "tsddbBatchEdit";
            this.tssBatchEdit.Size = new System.Drawing.Size(82, 22);
            this.tssBatchEdit.Text = "批量修改";
            this.tssBatchEdit.ToolTipText = "批量操作";
            // 
            // tssbAmazonBatch
            // 
            this.tssbAmazonBatch.BackColor = System.Drawing.SystemColors.Control;
            this.tssbAmazonBatch.BatchEdit = null;
            this.tssbAmazonBatch.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.tssbAmazonBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbAmazonBatch.Name = "tsddbBatchEdit";
            this.tssbAmazonBatch.Size = new System.Drawing.Size(85, 22);
            this.tssbAmazonBatch.Text = "批量修改";
            this.tssbAmazonBatch.ToolTipText = "批量操作";
            // 
            // pnlSuccess
            // 
            this.pnlSuccess.Controls.Add(this.myPictureBox1);
            this.pnlSuccess.Controls.Add(this.lblCount);
            this.pnlSuccess.Controls.Add(this.lblLookResult);
            this.pnlSuccess.Location = new System.Drawing.Point(15, 29);
            this.pnlSuccess.Name = "pnlSuccess";
            this.pnlSuccess.Size = new System.Drawing.Size(794, 121);
            this.pnlSuccess.TabIndex = 11;
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.Image = global::NetShop.Client.Properties.Resources.评价_好评;
            this.myPictureBox1.Location = new System.Drawing.Point(45, 11);
            this.myPictureBox1.Name = "myPictureBox1";
            this.myPictureBox1.Size = new System.Drawing.Size(52, 45);
            this.myPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.myPictureBox1.TabIndex = 10;
            this.myPictureBox1.TabStop = false;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(110, 11);
            this.lblCount.Name = "lblCount";
            this.lblCount.ShowSuffix = false;
            this.lblCount.Size = new System.Drawing.Size(227, 12);
            this.lblCount.SuffixColor = System.Drawing.Color.Red;
            this.lblCount.SuffixText = "";
            this.lblCount.TabIndex = 9;
            this.lblCount.Text = "全部201条商品已成功复制到拍拍网店中！";
            // 
            // lblLookResult
            // 
            this.lblLookResult.AutoSize = true;
            this.lblLookResult.Location = new System.Drawing.Point(110, 44);
            this.lblLookResult.Name = "lblLookResult";
            this.lblLookResult.Size = new System.Drawing.Size(185, 12);
            this.lblLookResult.TabIndex = 7;
            this.lblLookResult.TabStop = true;
            this.lblLookResult.Text = "马上到拍拍店中查看商品上传结果";
            this.lblLookResult.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLookResult_LinkClicked);
            // 
            // lblStepMessage
            // 
            this.lblStepMessage.AutoSize = true;
            this.lblStepMessage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStepMessage.Location = new System.Drawing.Point(39, 11);
            this.lblStepMessage.Name = "lblStepMessage";
            this.lblStepMessage.ShowSuffix = false;
            this.lblStepMessage.Size = new System.Drawing.Size(201, 12);
            this.lblStepMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblStepMessage.SuffixText = "";
            this.lblStepMessage.TabIndex = 10;
            this.lblStepMessage.Text = "共8步，当前第8步：查看上传结果";
            // 
            // prdName
            // 
            this.prdName.HeaderText = "商品名称";
            this.prdName.Name = "prdName";
            this.prdName.ReadOnly = true;
            this.prdName.Width = 330;
            // 
            // shopSort
            // 
            this.shopSort.HeaderText = "自定义分类";
            this.shopSort.Name = "shopSort";
            this.shopSort.ReadOnly = true;
            // 
            // failMsg
            // 
            this.failMsg.HeaderText = "上传失败原因";
            this.failMsg.Name = "failMsg";
            this.failMsg.ReadOnly = true;
            this.failMsg.Width = 200;
            // 
            // itemid
            // 
            this.itemid.HeaderText = "itemid";
            this.itemid.Name = "itemid";
            this.itemid.ReadOnly = true;
            this.itemid.Visible = false;
            this.itemid.Width = 67;
            // 
            // edit
            // 
            this.edit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.edit.HeaderText = "修改";
            this.edit.MinimumWidth = 80;
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            // 
            // Step_ViewResultUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlfail);
            this.Controls.Add(this.pnlSuccess);
            this.Controls.Add(this.lblStepMessage);
            this.Name = "Step_ViewResultUCL";
            this.Size = new System.Drawing.Size(846, 443);
            this.pnlfail.ResumeLayout(false);
            this.pnlfail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddgvErrorList)).EndInit();
            this.tspBatchEdit.ResumeLayout(false);
            this.tspBatchEdit.PerformLayout();
            this.pnlSuccess.ResumeLayout(false);
            this.pnlSuccess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyPanel pnlfail;
        private NetShop.Controls.MyLinkLabel lblNotSelect;
        private NetShop.Controls.MyLinkLabel lblReverseSelect;
        private NetShop.Controls.MyLinkLabel lblSelectAll;
        private NetShop.Controls.MyDataGridViewWithCheckBox ddgvErrorList;
        private NetShop.Controls.MyButton btnUpload;
        private NetShop.Controls.MyToolStrip tspBatchEdit;
        private NetShop.Client.MyBatchEditToolStripDropDownButton tssBatchEdit;
        private NetShop.Client.AmazonBatchEditToolStripDropDownButton tssbAmazonBatch;
        private NetShop.Controls.MyPanel pnlSuccess;
        private NetShop.Controls.MyLinkLabel lblLookResult;
        private NetShop.Controls.MyLabel lblStepMessage;
        private NetShop.Controls.MyLabel lblCount;
        private NetShop.Controls.MyLabel lblErrorCount;
        private NetShop.Controls.MyLabel lblSuccessCount;
        private NetShop.Controls.MyLabel lblListCount;
        private NetShop.Controls.MyPictureBox myPictureBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn prdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn failMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemid;
        private System.Windows.Forms.DataGridViewLinkColumn edit;
    }
}
