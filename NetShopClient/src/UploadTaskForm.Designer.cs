namespace NetShop.Client
{
    partial class UploadTaskForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadTaskForm));
            this.btnDeleteSelect = new NetShop.Controls.MyButton();
            this.lblUploadData = new NetShop.Controls.MyLabel();
            this.btnSaveClose = new NetShop.Controls.MyButton();
            this.btnCancle = new NetShop.Controls.MyButton();
            this.chkItemEdit = new NetShop.Controls.MyCheckBox();
            this.chkItemNew = new NetShop.Controls.MyCheckBox();
            this.lblChooseContentType = new NetShop.Controls.MyLabel();
            this.lblShop = new NetShop.Controls.MyLabel();
            this.btnSelectAll = new NetShop.Controls.MyLinkLabel();
            this.btnReverseSelect = new NetShop.Controls.MyLinkLabel();
            this.btnClearSelect = new NetShop.Controls.MyLinkLabel();
            this.dgvUploadData = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.shopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentTypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.del = new System.Windows.Forms.DataGridViewLinkColumn();
            this.cmbShopName = new NetShop.Controls.MyImageComboBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txtDataName = new NetShop.Controls.MyTextBox();
            this.chkItemDel = new NetShop.Controls.MyCheckBox();
            this.chkItemEnlist = new NetShop.Controls.MyCheckBox();
            this.chkItemDelist = new NetShop.Controls.MyCheckBox();
            this.chkOrderAppraise = new NetShop.Controls.MyCheckBox();
            this.chkOrderPost = new NetShop.Controls.MyCheckBox();
            this.chkOrderRemain = new NetShop.Controls.MyCheckBox();
            this.btnQuery = new NetShop.Controls.MyButton();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.btnUpload = new NetShop.Controls.MyButton();
            this.chkRemind = new NetShop.Controls.MyCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUploadData)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDeleteSelect
            // 
            this.btnDeleteSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteSelect.Location = new System.Drawing.Point(549, 427);
            this.btnDeleteSelect.Name = "btnDeleteSelect";
            this.btnDeleteSelect.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteSelect.TabIndex = 17;
            this.btnDeleteSelect.Text = "撤销选中项";
            this.btnDeleteSelect.UseVisualStyleBackColor = true;
            this.btnDeleteSelect.Click += new System.EventHandler(this.btnDeleteSelect_Click);
            // 
            // lblUploadData
            // 
            this.lblUploadData.AutoSize = true;
            this.lblUploadData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUploadData.Location = new System.Drawing.Point(10, 116);
            this.lblUploadData.Name = "lblUploadData";
            this.lblUploadData.ShowSuffix = false;
            this.lblUploadData.Size = new System.Drawing.Size(125, 12);
            this.lblUploadData.SuffixColor = System.Drawing.Color.Blue;
            this.lblUploadData.SuffixText = "";
            this.lblUploadData.TabIndex = 40;
            this.lblUploadData.Text = "可创建上传任务的数据";
            // 
            // btnSaveClose
            // 
            this.btnSaveClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveClose.Location = new System.Drawing.Point(460, 427);
            this.btnSaveClose.Name = "btnSaveClose";
            this.btnSaveClose.Size = new System.Drawing.Size(75, 23);
            this.btnSaveClose.TabIndex = 16;
            this.btnSaveClose.Text = "立即上传";
            this.btnSaveClose.UseVisualStyleBackColor = true;
            this.btnSaveClose.Click += new System.EventHandler(this.btnSaveClose_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancle.Location = new System.Drawing.Point(635, 427);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.TabIndex = 18;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // chkItemEdit
            // 
            this.chkItemEdit.AutoSize = true;
            this.chkItemEdit.Checked = true;
            this.chkItemEdit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkItemEdit.Location = new System.Drawing.Point(147, 39);
            this.chkItemEdit.Name = "chkItemEdit";
            this.chkItemEdit.Size = new System.Drawing.Size(48, 16);
            this.chkItemEdit.TabIndex = 3;
            this.chkItemEdit.Text = "编辑";
            this.chkItemEdit.UseVisualStyleBackColor = true;
            // 
            // chkItemNew
            // 
            this.chkItemNew.AutoSize = true;
            this.chkItemNew.Checked = true;
            this.chkItemNew.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkItemNew.Location = new System.Drawing.Point(93, 38);
            this.chkItemNew.Name = "chkItemNew";
            this.chkItemNew.Size = new System.Drawing.Size(48, 16);
            this.chkItemNew.TabIndex = 2;
            this.chkItemNew.Text = "新增";
            this.chkItemNew.UseVisualStyleBackColor = true;
            // 
            // lblChooseContentType
            // 
            this.lblChooseContentType.AutoSize = true;
            this.lblChooseContentType.Location = new System.Drawing.Point(10, 39);
            this.lblChooseContentType.Name = "lblChooseContentType";
            this.lblChooseContentType.ShowSuffix = false;
            this.lblChooseContentType.Size = new System.Drawing.Size(77, 12);
            this.lblChooseContentType.SuffixColor = System.Drawing.Color.Red;
            this.lblChooseContentType.SuffixText = "";
            this.lblChooseContentType.TabIndex = 32;
            this.lblChooseContentType.Text = "商品上传操作";
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new System.Drawing.Point(34, 15);
            this.lblShop.Name = "lblShop";
            this.lblShop.ShowSuffix = false;
            this.lblShop.Size = new System.Drawing.Size(53, 12);
            this.lblShop.SuffixColor = System.Drawing.Color.Red;
            this.lblShop.SuffixText = "";
            this.lblShop.TabIndex = 31;
            this.lblShop.Text = "所属网店";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AutoSize = true;
            this.btnSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnSelectAll.Location = new System.Drawing.Point(13, 430);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(29, 12);
            this.btnSelectAll.TabIndex = 13;
            this.btnSelectAll.TabStop = true;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnReverseSelect
            // 
            this.btnReverseSelect.AutoSize = true;
            this.btnReverseSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnReverseSelect.Location = new System.Drawing.Point(54, 430);
            this.btnReverseSelect.Name = "btnReverseSelect";
            this.btnReverseSelect.Size = new System.Drawing.Size(29, 12);
            this.btnReverseSelect.TabIndex = 14;
            this.btnReverseSelect.TabStop = true;
            this.btnReverseSelect.Text = "反选";
            this.btnReverseSelect.Click += new System.EventHandler(this.btnReverseSelect_Click);
            // 
            // btnClearSelect
            // 
            this.btnClearSelect.AutoSize = true;
            this.btnClearSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnClearSelect.Location = new System.Drawing.Point(95, 430);
            this.btnClearSelect.Name = "btnClearSelect";
            this.btnClearSelect.Size = new System.Drawing.Size(41, 12);
            this.btnClearSelect.TabIndex = 15;
            this.btnClearSelect.TabStop = true;
            this.btnClearSelect.Text = "全不选";
            this.btnClearSelect.Click += new System.EventHandler(this.btnClearSelect_Click);
            // 
            // dgvUploadData
            // 
            this.dgvUploadData.AllowUserToAddRows = false;
            this.dgvUploadData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvUploadData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUploadData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvUploadData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvUploadData.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUploadData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUploadData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUploadData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.shopName,
            this.dataName,
            this.contentType,
            this.contentTypeId,
            this.operateName,
            this.del});
            this.dgvUploadData.Location = new System.Drawing.Point(12, 138);
            this.dgvUploadData.Name = "dgvUploadData";
            this.dgvUploadData.ReadOnly = true;
            this.dgvUploadData.RowHeadersWidth = 65;
            this.dgvUploadData.RowTemplate.Height = 18;
            this.dgvUploadData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUploadData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUploadData.Size = new System.Drawing.Size(698, 281);
            this.dgvUploadData.TabIndex = 12;
            this.dgvUploadData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUploadData_CellMouseDown);
            this.dgvUploadData.SelectionChanged += new System.EventHandler(this.dgvUploadData_SelectionChanged);
            // 
            // shopName
            // 
            this.shopName.HeaderText = "网店";
            this.shopName.Name = "shopName";
            this.shopName.ReadOnly = true;
            // 
            // dataName
            // 
            this.dataName.HeaderText = "数据名称";
            this.dataName.Name = "dataName";
            this.dataName.ReadOnly = true;
            this.dataName.Width = 280;
            // 
            // contentType
            // 
            this.contentType.HeaderText = "数据类型";
            this.contentType.Name = "contentType";
            this.contentType.ReadOnly = true;
            this.contentType.Width = 80;
            // 
            // contentTypeId
            // 
            this.contentTypeId.HeaderText = "contentTypeId";
            this.contentTypeId.Name = "contentTypeId";
            this.contentTypeId.ReadOnly = true;
            this.contentTypeId.Visible = false;
            // 
            // operateName
            // 
            this.operateName.HeaderText = "上传操作";
            this.operateName.Name = "operateName";
            this.operateName.ReadOnly = true;
            this.operateName.Width = 80;
            // 
            // del
            // 
            this.del.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.del.FillWeight = 80F;
            this.del.HeaderText = "";
            this.del.MinimumWidth = 40;
            this.del.Name = "del";
            this.del.ReadOnly = true;
            // 
            // cmbShopName
            // 
            this.cmbShopName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShopName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopName.FormattingEnabled = true;
            this.cmbShopName.ImageList = null;
            this.cmbShopName.ItemHeight = 15;
            this.cmbShopName.Location = new System.Drawing.Point(94, 9);
            this.cmbShopName.Name = "cmbShopName";
            this.cmbShopName.Size = new System.Drawing.Size(255, 21);
            this.cmbShopName.TabIndex = 1;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(10, 65);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(77, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 50;
            this.myLabel1.Text = "订单上传操作";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(34, 90);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 51;
            this.myLabel2.Text = "数据名称";
            // 
            // txtDataName
            // 
            this.txtDataName.Location = new System.Drawing.Point(93, 86);
            this.txtDataName.Name = "txtDataName";
            this.txtDataName.ShowWaterMark = false;
            this.txtDataName.Size = new System.Drawing.Size(200, 21);
            this.txtDataName.TabIndex = 10;
            this.txtDataName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtDataName.WaterMarkText = "";
            this.txtDataName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDataName_KeyDown);
            // 
            // chkItemDel
            // 
            this.chkItemDel.AutoSize = true;
            this.chkItemDel.Checked = true;
            this.chkItemDel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkItemDel.Location = new System.Drawing.Point(201, 39);
            this.chkItemDel.Name = "chkItemDel";
            this.chkItemDel.Size = new System.Drawing.Size(48, 16);
            this.chkItemDel.TabIndex = 4;
            this.chkItemDel.Text = "删除";
            this.chkItemDel.UseVisualStyleBackColor = true;
            // 
            // chkItemEnlist
            // 
            this.chkItemEnlist.AutoSize = true;
            this.chkItemEnlist.Checked = true;
            this.chkItemEnlist.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkItemEnlist.Location = new System.Drawing.Point(255, 38);
            this.chkItemEnlist.Name = "chkItemEnlist";
            this.chkItemEnlist.Size = new System.Drawing.Size(48, 16);
            this.chkItemEnlist.TabIndex = 5;
            this.chkItemEnlist.Text = "上架";
            this.chkItemEnlist.UseVisualStyleBackColor = true;
            // 
            // chkItemDelist
            // 
            this.chkItemDelist.AutoSize = true;
            this.chkItemDelist.Checked = true;
            this.chkItemDelist.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkItemDelist.Location = new System.Drawing.Point(309, 38);
            this.chkItemDelist.Name = "chkItemDelist";
            this.chkItemDelist.Size = new System.Drawing.Size(48, 16);
            this.chkItemDelist.TabIndex = 6;
            this.chkItemDelist.Text = "下架";
            this.chkItemDelist.UseVisualStyleBackColor = true;
            // 
            // chkOrderAppraise
            // 
            this.chkOrderAppraise.AutoSize = true;
            this.chkOrderAppraise.Checked = true;
            this.chkOrderAppraise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOrderAppraise.Location = new System.Drawing.Point(201, 63);
            this.chkOrderAppraise.Name = "chkOrderAppraise";
            this.chkOrderAppraise.Size = new System.Drawing.Size(48, 16);
            this.chkOrderAppraise.TabIndex = 9;
            this.chkOrderAppraise.Text = "评价";
            this.chkOrderAppraise.UseVisualStyleBackColor = true;
            // 
            // chkOrderPost
            // 
            this.chkOrderPost.AutoSize = true;
            this.chkOrderPost.Checked = true;
            this.chkOrderPost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOrderPost.Location = new System.Drawing.Point(94, 63);
            this.chkOrderPost.Name = "chkOrderPost";
            this.chkOrderPost.Size = new System.Drawing.Size(48, 16);
            this.chkOrderPost.TabIndex = 8;
            this.chkOrderPost.Text = "发货";
            this.chkOrderPost.UseVisualStyleBackColor = true;
            // 
            // chkOrderRemain
            // 
            this.chkOrderRemain.AutoSize = true;
            this.chkOrderRemain.Checked = true;
            this.chkOrderRemain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOrderRemain.Location = new System.Drawing.Point(147, 63);
            this.chkOrderRemain.Name = "chkOrderRemain";
            this.chkOrderRemain.Size = new System.Drawing.Size(48, 16);
            this.chkOrderRemain.TabIndex = 7;
            this.chkOrderRemain.Text = "备注";
            this.chkOrderRemain.UseVisualStyleBackColor = true;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.Image = global::NetShop.Client.Properties.Resources.工作区_查找;
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuery.Location = new System.Drawing.Point(298, 84);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(55, 23);
            this.btnQuery.TabIndex = 11;
            this.btnQuery.Text = "查询";
            this.btnQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Blue;
            this.myLabel3.Location = new System.Drawing.Point(143, 116);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(149, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Blue;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 60;
            this.myLabel3.Text = "(注意：新增商品不可撤消)";
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUpload.ForeColor = System.Drawing.Color.Black;
            this.btnUpload.Image = global::NetShop.Client.Properties.Resources.工作区_查找;
            this.btnUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpload.Location = new System.Drawing.Point(359, 84);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(117, 23);
            this.btnUpload.TabIndex = 62;
            this.btnUpload.Text = "查询可上传任务";
            this.btnUpload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // chkRemind
            // 
            this.chkRemind.AutoSize = true;
            this.chkRemind.Location = new System.Drawing.Point(309, 430);
            this.chkRemind.Name = "chkRemind";
            this.chkRemind.Size = new System.Drawing.Size(120, 16);
            this.chkRemind.TabIndex = 63;
            this.chkRemind.Text = "下次不再自动弹出";
            this.chkRemind.UseVisualStyleBackColor = true;
            this.chkRemind.CheckedChanged += new System.EventHandler(this.chkRemind_CheckedChanged);
            // 
            // UploadTaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 453);
            this.Controls.Add(this.chkRemind);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.chkOrderAppraise);
            this.Controls.Add(this.chkOrderPost);
            this.Controls.Add(this.chkOrderRemain);
            this.Controls.Add(this.chkItemDelist);
            this.Controls.Add(this.chkItemEnlist);
            this.Controls.Add(this.chkItemDel);
            this.Controls.Add(this.txtDataName);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.chkItemEdit);
            this.Controls.Add(this.chkItemNew);
            this.Controls.Add(this.cmbShopName);
            this.Controls.Add(this.dgvUploadData);
            this.Controls.Add(this.btnClearSelect);
            this.Controls.Add(this.btnReverseSelect);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnDeleteSelect);
            this.Controls.Add(this.lblUploadData);
            this.Controls.Add(this.btnSaveClose);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.lblChooseContentType);
            this.Controls.Add(this.lblShop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(728, 485);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(728, 485);
            this.Name = "UploadTaskForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建上传任务";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadTaskForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUploadData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel lblChooseContentType;
        private NetShop.Controls.MyLabel lblShop;
        private NetShop.Controls.MyButton btnSaveClose;
        private NetShop.Controls.MyButton btnCancle;
        private NetShop.Controls.MyLabel lblUploadData;
        private NetShop.Controls.MyButton btnDeleteSelect;
        private NetShop.Controls.MyCheckBox chkItemNew;
        private NetShop.Controls.MyCheckBox chkItemEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn uploadType;
        private NetShop.Controls.MyLinkLabel btnSelectAll;
        private NetShop.Controls.MyLinkLabel btnReverseSelect;
        private NetShop.Controls.MyLinkLabel btnClearSelect;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvUploadData;
        private NetShop.Controls.MyImageComboBox cmbShopName;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyTextBox txtDataName;
        private NetShop.Controls.MyCheckBox chkItemDel;
        private NetShop.Controls.MyCheckBox chkItemEnlist;
        private NetShop.Controls.MyCheckBox chkItemDelist;
        private NetShop.Controls.MyCheckBox chkOrderAppraise;
        private NetShop.Controls.MyCheckBox chkOrderPost;
        private NetShop.Controls.MyCheckBox chkOrderRemain;
        private NetShop.Controls.MyButton btnQuery;
        private NetShop.Controls.MyLabel myLabel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataName;
        private System.Windows.Forms.DataGridViewTextBoxColumn contentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn contentTypeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn operateName;
        private System.Windows.Forms.DataGridViewLinkColumn del;
        private NetShop.Controls.MyButton btnUpload;
        private NetShop.Controls.MyCheckBox chkRemind;
    }
}
