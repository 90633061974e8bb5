namespace NetShop.Client
{
    partial class Step_MovePhotoesUCL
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
            this.lblRemoveSelect = new NetShop.Controls.MyLinkLabel();
            this.btnMovePtoAll = new NetShop.Controls.MyButton();
            this.lblMovePtoSelect = new NetShop.Controls.MyLinkLabel();
            this.lblNotSelect = new NetShop.Controls.MyLinkLabel();
            this.lblReverseSelect = new NetShop.Controls.MyLinkLabel();
            this.lblSelectAll = new NetShop.Controls.MyLinkLabel();
            this.ddgvMoveList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.lblStepMessage = new NetShop.Controls.MyLabel();
            this.lblListCount = new NetShop.Controls.MyLabel();
            this.lblTargetShop = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.prdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ddgvMoveList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRemoveSelect
            // 
            this.lblRemoveSelect.AutoSize = true;
            this.lblRemoveSelect.Location = new System.Drawing.Point(475, 413);
            this.lblRemoveSelect.Name = "lblRemoveSelect";
            this.lblRemoveSelect.Size = new System.Drawing.Size(77, 12);
            this.lblRemoveSelect.TabIndex = 31;
            this.lblRemoveSelect.TabStop = true;
            this.lblRemoveSelect.Text = "移除选中商品";
            this.lblRemoveSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblRemoveSelect_LinkClicked);
            // 
            // btnMovePtoAll
            // 
            this.btnMovePtoAll.Location = new System.Drawing.Point(362, 45);
            this.btnMovePtoAll.Name = "btnMovePtoAll";
            this.btnMovePtoAll.Size = new System.Drawing.Size(96, 23);
            this.btnMovePtoAll.TabIndex = 30;
            this.btnMovePtoAll.Text = "立即全部搬家";
            this.btnMovePtoAll.UseVisualStyleBackColor = true;
            this.btnMovePtoAll.Click += new System.EventHandler(this.btnMovePtoAll_Click);
            // 
            // lblMovePtoSelect
            // 
            this.lblMovePtoSelect.AutoSize = true;
            this.lblMovePtoSelect.Location = new System.Drawing.Point(475, 50);
            this.lblMovePtoSelect.Name = "lblMovePtoSelect";
            this.lblMovePtoSelect.Size = new System.Drawing.Size(89, 12);
            this.lblMovePtoSelect.TabIndex = 29;
            this.lblMovePtoSelect.TabStop = true;
            this.lblMovePtoSelect.Text = "搬选中商品图片";
            this.lblMovePtoSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMovePtoSelect_LinkClicked);
            // 
            // lblNotSelect
            // 
            this.lblNotSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNotSelect.AutoSize = true;
            this.lblNotSelect.Location = new System.Drawing.Point(84, 392);
            this.lblNotSelect.Name = "lblNotSelect";
            this.lblNotSelect.Size = new System.Drawing.Size(41, 12);
            this.lblNotSelect.TabIndex = 27;
            this.lblNotSelect.TabStop = true;
            this.lblNotSelect.Text = "全不选";
            this.lblNotSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblNotSelect_LinkClicked);
            // 
            // lblReverseSelect
            // 
            this.lblReverseSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblReverseSelect.AutoSize = true;
            this.lblReverseSelect.Location = new System.Drawing.Point(49, 392);
            this.lblReverseSelect.Name = "lblReverseSelect";
            this.lblReverseSelect.Size = new System.Drawing.Size(29, 12);
            this.lblReverseSelect.TabIndex = 26;
            this.lblReverseSelect.TabStop = true;
            this.lblReverseSelect.Text = "反选";
            this.lblReverseSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblReverseSelect_LinkClicked);
            // 
            // lblSelectAll
            // 
            this.lblSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectAll.AutoSize = true;
            this.lblSelectAll.Location = new System.Drawing.Point(14, 392);
            this.lblSelectAll.Name = "lblSelectAll";
            this.lblSelectAll.Size = new System.Drawing.Size(29, 12);
            this.lblSelectAll.TabIndex = 25;
            this.lblSelectAll.TabStop = true;
            this.lblSelectAll.Text = "全选";
            this.lblSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSelectAll_LinkClicked);
            // 
            // ddgvMoveList
            // 
            this.ddgvMoveList.AllowUserToAddRows = false;
            this.ddgvMoveList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.ddgvMoveList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ddgvMoveList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ddgvMoveList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ddgvMoveList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ddgvMoveList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ddgvMoveList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ddgvMoveList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ddgvMoveList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prdName,
            this.message,
            this.itemid});
            this.ddgvMoveList.Location = new System.Drawing.Point(16, 74);
            this.ddgvMoveList.Name = "ddgvMoveList";
            this.ddgvMoveList.ReadOnly = true;
            this.ddgvMoveList.RowHeadersWidth = 65;
            this.ddgvMoveList.RowTemplate.Height = 18;
            this.ddgvMoveList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ddgvMoveList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ddgvMoveList.Size = new System.Drawing.Size(807, 305);
            this.ddgvMoveList.TabIndex = 24;
            this.ddgvMoveList.SelectionChanged += new System.EventHandler(this.ddgvMoveList_SelectionChanged);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(14, 51);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(197, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 23;
            this.myLabel2.Text = "以下商品需要进行图片搬家，以便在";
            // 
            // lblStepMessage
            // 
            this.lblStepMessage.AutoSize = true;
            this.lblStepMessage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStepMessage.Location = new System.Drawing.Point(40, 13);
            this.lblStepMessage.Name = "lblStepMessage";
            this.lblStepMessage.ShowSuffix = false;
            this.lblStepMessage.Size = new System.Drawing.Size(201, 12);
            this.lblStepMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblStepMessage.SuffixText = "";
            this.lblStepMessage.TabIndex = 22;
            this.lblStepMessage.Text = "共8步，当前第6步：商品图片搬家";
            // 
            // lblListCount
            // 
            this.lblListCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblListCount.AutoSize = true;
            this.lblListCount.Location = new System.Drawing.Point(14, 413);
            this.lblListCount.Name = "lblListCount";
            this.lblListCount.ShowSuffix = false;
            this.lblListCount.Size = new System.Drawing.Size(227, 12);
            this.lblListCount.SuffixColor = System.Drawing.Color.Red;
            this.lblListCount.SuffixText = "";
            this.lblListCount.TabIndex = 37;
            this.lblListCount.Text = "提示:共100条商品，您当前勾选了1条商品";
            // 
            // lblTargetShop
            // 
            this.lblTargetShop.AutoSize = true;
            this.lblTargetShop.Location = new System.Drawing.Point(217, 50);
            this.lblTargetShop.Name = "lblTargetShop";
            this.lblTargetShop.ShowSuffix = false;
            this.lblTargetShop.Size = new System.Drawing.Size(53, 12);
            this.lblTargetShop.SuffixColor = System.Drawing.Color.Red;
            this.lblTargetShop.SuffixText = "";
            this.lblTargetShop.TabIndex = 39;
            this.lblTargetShop.Text = "拍拍网店";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(276, 50);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(77, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 40;
            this.myLabel3.Text = "上能正确显示";
            // 
            // prdName
            // 
            this.prdName.HeaderText = "商品名称";
            this.prdName.Name = "prdName";
            this.prdName.ReadOnly = true;
            this.prdName.Width = 500;
            // 
            // message
            // 
            this.message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.message.HeaderText = "提示";
            this.message.MinimumWidth = 200;
            this.message.Name = "message";
            this.message.ReadOnly = true;
            // 
            // itemid
            // 
            this.itemid.HeaderText = "itemid";
            this.itemid.Name = "itemid";
            this.itemid.ReadOnly = true;
            this.itemid.Visible = false;
            // 
            // Step_MovePhotoesUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.lblTargetShop);
            this.Controls.Add(this.lblListCount);
            this.Controls.Add(this.lblRemoveSelect);
            this.Controls.Add(this.btnMovePtoAll);
            this.Controls.Add(this.lblMovePtoSelect);
            this.Controls.Add(this.lblNotSelect);
            this.Controls.Add(this.lblReverseSelect);
            this.Controls.Add(this.lblSelectAll);
            this.Controls.Add(this.ddgvMoveList);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.lblStepMessage);
            this.Name = "Step_MovePhotoesUCL";
            this.Size = new System.Drawing.Size(846, 443);
            ((System.ComponentModel.ISupportInitialize)(this.ddgvMoveList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NetShop.Controls.MyLinkLabel lblRemoveSelect;
        private NetShop.Controls.MyButton btnMovePtoAll;
        private NetShop.Controls.MyLinkLabel lblMovePtoSelect;
        private NetShop.Controls.MyLinkLabel lblNotSelect;
        private NetShop.Controls.MyLinkLabel lblReverseSelect;
        private NetShop.Controls.MyLinkLabel lblSelectAll;
        private NetShop.Controls.MyDataGridViewWithCheckBox ddgvMoveList;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel lblStepMessage;
        private NetShop.Controls.MyLabel lblListCount;
        private NetShop.Controls.MyLabel lblTargetShop;
        private NetShop.Controls.MyLabel myLabel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn prdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn message;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemid;
    }
}
