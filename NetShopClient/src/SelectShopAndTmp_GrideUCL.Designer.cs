namespace NetShop.Client
{
    partial class SelectShopAndTmp_GrideUCL
    {
        private System.ComponentModel.IContainer components = null;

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
            this.rdoUserTmp = new System.Windows.Forms.RadioButton();
            this.rdoNotUserTmp = new System.Windows.Forms.RadioButton();
            this.btnNewShop = new NetShop.Controls.MyButton();
            this.palTmp = new NetShop.Controls.MyPanel();
            this.dgvTmp = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tmpName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddTmp = new NetShop.Controls.MyButton();
            this.btnQuery = new NetShop.Controls.MyButton();
            this.txtTmpName = new NetShop.Controls.MyTextBox();
            this.lblTmpName = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.lblSelectTmp = new NetShop.Controls.MyLabel();
            this.cmbShop = new NetShop.Controls.MyImageComboBox();
            this.lblShop = new NetShop.Controls.MyLabel();
            this.tooltip = new NetShop.Controls.MyToolTip();
            this.palTmp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTmp)).BeginInit();
            this.SuspendLayout();
            // 
            // rdoUserTmp
            // 
            this.rdoUserTmp.AutoSize = true;
            this.rdoUserTmp.Location = new System.Drawing.Point(251, 63);
            this.rdoUserTmp.Name = "rdoUserTmp";
            this.rdoUserTmp.Size = new System.Drawing.Size(95, 16);
            this.rdoUserTmp.TabIndex = 40;
            this.rdoUserTmp.Text = "使用商品模板";
            this.rdoUserTmp.UseVisualStyleBackColor = true;
            this.rdoUserTmp.CheckedChanged += new System.EventHandler(this.rdoNotUserTmp_CheckedChanged);
            // 
            // rdoNotUserTmp
            // 
            this.rdoNotUserTmp.AutoSize = true;
            this.rdoNotUserTmp.Location = new System.Drawing.Point(72, 63);
            this.rdoNotUserTmp.Name = "rdoNotUserTmp";
            this.rdoNotUserTmp.Size = new System.Drawing.Size(107, 16);
            this.rdoNotUserTmp.TabIndex = 40;
            this.rdoNotUserTmp.Text = "不使用商品模板";
            this.rdoNotUserTmp.UseVisualStyleBackColor = true;
            this.rdoNotUserTmp.CheckedChanged += new System.EventHandler(this.rdoNotUserTmp_CheckedChanged);
            // 
            // btnNewShop
            // 
            this.btnNewShop.Location = new System.Drawing.Point(313, 16);
            this.btnNewShop.Name = "btnNewShop";
            this.btnNewShop.Size = new System.Drawing.Size(75, 23);
            this.btnNewShop.TabIndex = 48;
            this.btnNewShop.Text = "添加新网店";
            this.btnNewShop.UseVisualStyleBackColor = true;
            this.btnNewShop.Click += new System.EventHandler(this.btnNewShop_Click);
            // 
            // palTmp
            // 
            this.palTmp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palTmp.Controls.Add(this.dgvTmp);
            this.palTmp.Controls.Add(this.btnAddTmp);
            this.palTmp.Controls.Add(this.btnQuery);
            this.palTmp.Controls.Add(this.txtTmpName);
            this.palTmp.Controls.Add(this.lblTmpName);
            this.palTmp.Controls.Add(this.myLabel1);
            this.palTmp.Controls.Add(this.lblSelectTmp);
            this.palTmp.Location = new System.Drawing.Point(34, 103);
            this.palTmp.Name = "palTmp";
            this.palTmp.Size = new System.Drawing.Size(538, 405);
            this.palTmp.TabIndex = 47;
            // 
            // dgvTmp
            // 
            this.dgvTmp.AllowUserToAddRows = false;
            this.dgvTmp.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvTmp.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTmp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTmp.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTmp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTmp.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTmp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTmp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTmp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.tmpName});
            this.dgvTmp.Location = new System.Drawing.Point(38, 76);
            this.dgvTmp.MultiSelect = false;
            this.dgvTmp.Name = "dgvTmp";
            this.dgvTmp.ReadOnly = true;
            this.dgvTmp.RowHeadersWidth = 65;
            this.dgvTmp.RowTemplate.Height = 18;
            this.dgvTmp.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTmp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTmp.Size = new System.Drawing.Size(491, 287);
            this.dgvTmp.TabIndex = 49;
            this.dgvTmp.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTmp_CellMouseDoubleClick);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "模板编号";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // tmpName
            // 
            this.tmpName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tmpName.DataPropertyName = "name";
            this.tmpName.HeaderText = "模板名称";
            this.tmpName.Name = "tmpName";
            this.tmpName.ReadOnly = true;
            // 
            // btnAddTmp
            // 
            this.btnAddTmp.Location = new System.Drawing.Point(454, 42);
            this.btnAddTmp.Name = "btnAddTmp";
            this.btnAddTmp.Size = new System.Drawing.Size(75, 23);
            this.btnAddTmp.TabIndex = 48;
            this.btnAddTmp.Text = "新增";
            this.btnAddTmp.UseVisualStyleBackColor = true;
            this.btnAddTmp.Click += new System.EventHandler(this.btnAddTmp_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(373, 42);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 48;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtTmpName
            // 
            this.txtTmpName.Location = new System.Drawing.Point(95, 44);
            this.txtTmpName.Name = "txtTmpName";
            this.txtTmpName.Size = new System.Drawing.Size(260, 21);
            this.txtTmpName.TabIndex = 46;
            // 
            // lblTmpName
            // 
            this.lblTmpName.AutoSize = true;
            this.lblTmpName.Location = new System.Drawing.Point(36, 47);
            this.lblTmpName.Name = "lblTmpName";
            this.lblTmpName.ShowSuffix = false;
            this.lblTmpName.Size = new System.Drawing.Size(53, 12);
            this.lblTmpName.SuffixColor = System.Drawing.Color.Red;
            this.lblTmpName.SuffixText = "";
            this.lblTmpName.TabIndex = 0;
            this.lblTmpName.Text = "模板名称";
            // 
            // myLabel1
            // 
            this.myLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Blue;
            this.myLabel1.Location = new System.Drawing.Point(36, 374);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(173, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "双击可以查看模板（或者产品）";
            // 
            // lblSelectTmp
            // 
            this.lblSelectTmp.AutoSize = true;
            this.lblSelectTmp.Location = new System.Drawing.Point(36, 18);
            this.lblSelectTmp.Name = "lblSelectTmp";
            this.lblSelectTmp.ShowSuffix = true;
            this.lblSelectTmp.Size = new System.Drawing.Size(95, 12);
            this.lblSelectTmp.SuffixColor = System.Drawing.Color.Red;
            this.lblSelectTmp.SuffixText = "*";
            this.lblSelectTmp.TabIndex = 0;
            this.lblSelectTmp.Text = "请选择商品模板*";
            // 
            // cmbShop
            // 
            this.cmbShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.ImageList = null;
            this.cmbShop.ItemHeight = 15;
            this.cmbShop.Location = new System.Drawing.Point(82, 17);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.Size = new System.Drawing.Size(223, 21);
            this.cmbShop.TabIndex = 46;
            this.cmbShop.SelectedIndexChanged += new System.EventHandler(this.cmbShop_SelectedIndexChanged);
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new System.Drawing.Point(32, 21);
            this.lblShop.Name = "lblShop";
            this.lblShop.ShowSuffix = true;
            this.lblShop.Size = new System.Drawing.Size(41, 12);
            this.lblShop.SuffixColor = System.Drawing.Color.Red;
            this.lblShop.SuffixText = " *";
            this.lblShop.TabIndex = 45;
            this.lblShop.Text = "网店 *";
            // 
            // tooltip
            // 
            this.tooltip.IsBalloon = true;
            // 
            // SelectShopAndTmp_GrideUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNewShop);
            this.Controls.Add(this.palTmp);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.lblShop);
            this.Controls.Add(this.rdoUserTmp);
            this.Controls.Add(this.rdoNotUserTmp);
            this.Name = "SelectShopAndTmp_GrideUCL";
            this.Size = new System.Drawing.Size(592, 545);
            this.Load += new System.EventHandler(this.SelectShopAndTmp_GrideUCL_Load);
            this.palTmp.ResumeLayout(false);
            this.palTmp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTmp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rdoUserTmp;
        private System.Windows.Forms.RadioButton rdoNotUserTmp;
        private NetShop.Controls.MyLabel lblShop;
        private NetShop.Controls.MyImageComboBox cmbShop;
        private NetShop.Controls.MyPanel palTmp;
        private NetShop.Controls.MyButton btnNewShop;
        private NetShop.Controls.MyLabel lblTmpName;
        private NetShop.Controls.MyLabel lblSelectTmp;
        private NetShop.Controls.MyButton btnAddTmp;
        private NetShop.Controls.MyButton btnQuery;
        private NetShop.Controls.MyTextBox txtTmpName;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyToolTip tooltip;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvTmp;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn tmpName;
    }
}
