namespace NetShop.Client
{
    partial class QQEditProductPropertyUCL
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
            this.lblHelp = new NetShop.Controls.MyLinkLabel();
            this.tabPageBasicProperty = new System.Windows.Forms.TabPage();
            this.pnlBasicProperty = new NetShop.Controls.MyPanel();
            this.lblEditCount = new NetShop.Controls.MyLabel();
            this.lblEditMessage = new NetShop.Controls.MyLabel();
            this.dgv_sort = new NetShop.Controls.MyDataGridView();
            this.sortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.look = new System.Windows.Forms.DataGridViewLinkColumn();
            this.productIds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTip = new NetShop.Controls.MyLabel();
            this.tabCtlProductProperty = new System.Windows.Forms.TabControl();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.tabPageBasicProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_sort)).BeginInit();
            this.tabCtlProductProperty.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Location = new System.Drawing.Point(468, 180);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(137, 12);
            this.lblHelp.TabIndex = 30;
            this.lblHelp.TabStop = true;
            this.lblHelp.Text = "如何使用批量编辑属性？";
            // 
            // tabPageBasicProperty
            // 
            this.tabPageBasicProperty.Controls.Add(this.pnlBasicProperty);
            this.tabPageBasicProperty.Location = new System.Drawing.Point(4, 21);
            this.tabPageBasicProperty.Name = "tabPageBasicProperty";
            this.tabPageBasicProperty.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBasicProperty.Size = new System.Drawing.Size(590, 202);
            this.tabPageBasicProperty.TabIndex = 0;
            this.tabPageBasicProperty.Text = "基本属性";
            this.tabPageBasicProperty.UseVisualStyleBackColor = true;
            // 
            // pnlBasicProperty
            // 
            this.pnlBasicProperty.AutoScroll = true;
            this.pnlBasicProperty.BackColor = System.Drawing.Color.White;
            this.pnlBasicProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBasicProperty.Location = new System.Drawing.Point(3, 3);
            this.pnlBasicProperty.Name = "pnlBasicProperty";
            this.pnlBasicProperty.Size = new System.Drawing.Size(584, 196);
            this.pnlBasicProperty.TabIndex = 1;
            // 
            // lblEditCount
            // 
            this.lblEditCount.AutoSize = true;
            this.lblEditCount.ForeColor = System.Drawing.Color.Blue;
            this.lblEditCount.Location = new System.Drawing.Point(7, 169);
            this.lblEditCount.Name = "lblEditCount";
            this.lblEditCount.ShowSuffix = false;
            this.lblEditCount.Size = new System.Drawing.Size(0, 12);
            this.lblEditCount.SuffixColor = System.Drawing.Color.Red;
            this.lblEditCount.SuffixText = "";
            this.lblEditCount.TabIndex = 29;
            // 
            // lblEditMessage
            // 
            this.lblEditMessage.AutoSize = true;
            this.lblEditMessage.ForeColor = System.Drawing.Color.DarkRed;
            this.lblEditMessage.Location = new System.Drawing.Point(16, 421);
            this.lblEditMessage.Name = "lblEditMessage";
            this.lblEditMessage.ShowSuffix = false;
            this.lblEditMessage.Size = new System.Drawing.Size(0, 12);
            this.lblEditMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblEditMessage.SuffixText = "";
            this.lblEditMessage.TabIndex = 28;
            // 
            // dgv_sort
            // 
            this.dgv_sort.AllowUserToAddRows = false;
            this.dgv_sort.AllowUserToDeleteRows = false;
            this.dgv_sort.AllowUserToResizeRows = false;
            this.dgv_sort.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_sort.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_sort.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_sort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_sort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sortName,
            this.sortId,
            this.productNum,
            this.look,
            this.productIds});
            this.dgv_sort.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv_sort.Location = new System.Drawing.Point(11, 28);
            this.dgv_sort.Name = "dgv_sort";
            this.dgv_sort.RowHeadersVisible = false;
            this.dgv_sort.RowTemplate.Height = 23;
            this.dgv_sort.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_sort.ShowCellToolTips = false;
            this.dgv_sort.Size = new System.Drawing.Size(591, 130);
            this.dgv_sort.TabIndex = 26;
            this.dgv_sort.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_sort_CellMouseDown);
            this.dgv_sort.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgv_sort_RowStateChanged);
            // 
            // sortName
            // 
            this.sortName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sortName.DataPropertyName = "sortName";
            this.sortName.FillWeight = 300F;
            this.sortName.HeaderText = "类目名称";
            this.sortName.Name = "sortName";
            this.sortName.ReadOnly = true;
            // 
            // sortId
            // 
            this.sortId.FillWeight = 88.32487F;
            this.sortId.HeaderText = "sortId";
            this.sortId.Name = "sortId";
            this.sortId.Visible = false;
            // 
            // productNum
            // 
            this.productNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.productNum.FillWeight = 142.514F;
            this.productNum.HeaderText = "商品数量";
            this.productNum.Name = "productNum";
            // 
            // look
            // 
            this.look.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.look.DefaultCellStyle = dataGridViewCellStyle3;
            this.look.FillWeight = 253.8071F;
            this.look.HeaderText = "查看商品";
            this.look.Name = "look";
            this.look.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // productIds
            // 
            this.productIds.HeaderText = "productIds";
            this.productIds.Name = "productIds";
            this.productIds.Visible = false;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.Brown;
            this.lblTip.Location = new System.Drawing.Point(17, 386);
            this.lblTip.Name = "lblTip";
            this.lblTip.ShowSuffix = false;
            this.lblTip.Size = new System.Drawing.Size(0, 12);
            this.lblTip.SuffixColor = System.Drawing.Color.Red;
            this.lblTip.SuffixText = "";
            this.lblTip.TabIndex = 24;
            // 
            // tabCtlProductProperty
            // 
            this.tabCtlProductProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtlProductProperty.Controls.Add(this.tabPageBasicProperty);
            this.tabCtlProductProperty.Location = new System.Drawing.Point(11, 190);
            this.tabCtlProductProperty.Name = "tabCtlProductProperty";
            this.tabCtlProductProperty.SelectedIndex = 0;
            this.tabCtlProductProperty.Size = new System.Drawing.Size(598, 227);
            this.tabCtlProductProperty.TabIndex = 25;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Blue;
            this.myLabel1.Location = new System.Drawing.Point(11, 13);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(569, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 27;
            this.myLabel1.Text = "请选择类目下的商品属性进行批量修改，单击保存。类目列表行背景为绿色表示此类目下商品属性已修改。";
            // 
            // QQEditProductPropertyUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.lblEditCount);
            this.Controls.Add(this.lblEditMessage);
            this.Controls.Add(this.dgv_sort);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.tabCtlProductProperty);
            this.Controls.Add(this.myLabel1);
            this.Name = "QQEditProductPropertyUCL";
            this.Size = new System.Drawing.Size(615, 459);
            this.Load += new System.EventHandler(this.EditProductPropertyUCL_Load);
            this.tabPageBasicProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_sort)).EndInit();
            this.tabCtlProductProperty.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private NetShop.Controls.MyLinkLabel lblHelp;
        private System.Windows.Forms.TabPage tabPageBasicProperty;
        private NetShop.Controls.MyPanel pnlBasicProperty;
        private NetShop.Controls.MyLabel lblEditCount;
        private NetShop.Controls.MyLabel lblEditMessage;
        private NetShop.Controls.MyDataGridView dgv_sort;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortId;
        private System.Windows.Forms.DataGridViewTextBoxColumn productNum;
        private System.Windows.Forms.DataGridViewLinkColumn look;
        private System.Windows.Forms.DataGridViewTextBoxColumn productIds;
        private NetShop.Controls.MyLabel lblTip;
        private System.Windows.Forms.TabControl tabCtlProductProperty;
        private NetShop.Controls.MyLabel myLabel1;
    }
}
