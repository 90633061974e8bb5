using NetShop.Controls;

namespace NetShop.Client
{
    partial class MovePrdStep5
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myTabControl1 = new NetShop.Controls.MyTabControl();
            this.tabNeedConversion = new System.Windows.Forms.TabPage();
            this.lblSelectionInfo = new NetShop.Controls.MyLabel();
            this.lblNotSelect = new NetShop.Controls.MyLinkLabel();
            this.lblReverseSelect = new NetShop.Controls.MyLinkLabel();
            this.lblSelectAll = new NetShop.Controls.MyLinkLabel();
            this.dgvNeedConversion = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.prdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetSort = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.setSort = new System.Windows.Forms.DataGridViewLinkColumn();
            this.itemid = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnSetSort = new NetShop.Controls.MyButton();
            this.tabcConversion = new System.Windows.Forms.TabPage();
            this.lblSelectionInfo2 = new NetShop.Controls.MyLabel();
            this.lblNotSelect2 = new NetShop.Controls.MyLinkLabel();
            this.lblReverseSelect2 = new NetShop.Controls.MyLinkLabel();
            this.lblSelectAll2 = new NetShop.Controls.MyLinkLabel();
            this.dgvConversion = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.prdName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceSort2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetSort2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.setSort2 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.itemid2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetSortId2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSetSort2 = new NetShop.Controls.MyButton();
            this.myTabControl1.SuspendLayout();
            this.tabNeedConversion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNeedConversion)).BeginInit();
            this.tabcConversion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConversion)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(13, 9);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(401, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 1;
            this.myLabel1.Text = "以下是您需要复制的数据，请设置需手动转换的类目，或返回上一步修改。";
            // 
            // myTabControl1
            // 
            this.myTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myTabControl1.Controls.Add(this.tabNeedConversion);
            this.myTabControl1.Controls.Add(this.tabcConversion);
            this.myTabControl1.Location = new System.Drawing.Point(3, 36);
            this.myTabControl1.Name = "myTabControl1";
            this.myTabControl1.SelectedIndex = 0;
            this.myTabControl1.Size = new System.Drawing.Size(644, 291);
            this.myTabControl1.TabIndex = 8;
            // 
            // tabNeedConversion
            // 
            this.tabNeedConversion.Controls.Add(this.lblSelectionInfo);
            this.tabNeedConversion.Controls.Add(this.lblNotSelect);
            this.tabNeedConversion.Controls.Add(this.lblReverseSelect);
            this.tabNeedConversion.Controls.Add(this.lblSelectAll);
            this.tabNeedConversion.Controls.Add(this.dgvNeedConversion);
            this.tabNeedConversion.Controls.Add(this.btnSetSort);
            this.tabNeedConversion.Location = new System.Drawing.Point(4, 21);
            this.tabNeedConversion.Name = "tabNeedConversion";
            this.tabNeedConversion.Padding = new System.Windows.Forms.Padding(3);
            this.tabNeedConversion.Size = new System.Drawing.Size(636, 266);
            this.tabNeedConversion.TabIndex = 0;
            this.tabNeedConversion.Text = "需手动转换";
            this.tabNeedConversion.UseVisualStyleBackColor = true;
            // 
            // lblSelectionInfo
            // 
            this.lblSelectionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectionInfo.AutoSize = true;
            this.lblSelectionInfo.Location = new System.Drawing.Point(6, 245);
            this.lblSelectionInfo.Name = "lblSelectionInfo";
            this.lblSelectionInfo.ShowSuffix = false;
            this.lblSelectionInfo.Size = new System.Drawing.Size(221, 12);
            this.lblSelectionInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblSelectionInfo.SuffixText = "";
            this.lblSelectionInfo.TabIndex = 34;
            this.lblSelectionInfo.Text = "提示：共0条商品，您当前勾选了0条商品";
            // 
            // lblNotSelect
            // 
            this.lblNotSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNotSelect.AutoSize = true;
            this.lblNotSelect.Location = new System.Drawing.Point(76, 225);
            this.lblNotSelect.Name = "lblNotSelect";
            this.lblNotSelect.Size = new System.Drawing.Size(41, 12);
            this.lblNotSelect.TabIndex = 12;
            this.lblNotSelect.TabStop = true;
            this.lblNotSelect.Text = "全不选";
            this.lblNotSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblNotSelect_LinkClicked);
            // 
            // lblReverseSelect
            // 
            this.lblReverseSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblReverseSelect.AutoSize = true;
            this.lblReverseSelect.Location = new System.Drawing.Point(41, 225);
            this.lblReverseSelect.Name = "lblReverseSelect";
            this.lblReverseSelect.Size = new System.Drawing.Size(29, 12);
            this.lblReverseSelect.TabIndex = 11;
            this.lblReverseSelect.TabStop = true;
            this.lblReverseSelect.Text = "反选";
            this.lblReverseSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblReverseSelect_LinkClicked);
            // 
            // lblSelectAll
            // 
            this.lblSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectAll.AutoSize = true;
            this.lblSelectAll.Location = new System.Drawing.Point(6, 225);
            this.lblSelectAll.Name = "lblSelectAll";
            this.lblSelectAll.Size = new System.Drawing.Size(29, 12);
            this.lblSelectAll.TabIndex = 10;
            this.lblSelectAll.TabStop = true;
            this.lblSelectAll.Text = "全选";
            this.lblSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSelectAll_LinkClicked);
            // 
            // dgvNeedConversion
            // 
            this.dgvNeedConversion.AllowUserToAddRows = false;
            this.dgvNeedConversion.AllowUserToDeleteRows = false;
            this.dgvNeedConversion.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvNeedConversion.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNeedConversion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNeedConversion.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvNeedConversion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvNeedConversion.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNeedConversion.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNeedConversion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvNeedConversion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prdName,
            this.sourceSort,
            this.targetSort,
            this.setSort,
            this.itemid});
            this.dgvNeedConversion.Location = new System.Drawing.Point(6, 40);
            this.dgvNeedConversion.Name = "dgvNeedConversion";
            this.dgvNeedConversion.ReadOnly = true;
            this.dgvNeedConversion.RowHeadersWidth = 65;
            this.dgvNeedConversion.RowTemplate.Height = 18;
            this.dgvNeedConversion.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNeedConversion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNeedConversion.Size = new System.Drawing.Size(624, 182);
            this.dgvNeedConversion.TabIndex = 1;
            this.dgvNeedConversion.SelectionChanged += new System.EventHandler(this.dgvNeedConversion_SelectionChanged);
            this.dgvNeedConversion.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNeedConversion_CellContentClick);
            // 
            // prdName
            // 
            this.prdName.HeaderText = "商品名称";
            this.prdName.Name = "prdName";
            this.prdName.ReadOnly = true;
            this.prdName.Width = 250;
            // 
            // sourceSort
            // 
            this.sourceSort.HeaderText = "转换前类目";
            this.sourceSort.Name = "sourceSort";
            this.sourceSort.ReadOnly = true;
            this.sourceSort.Width = 150;
            // 
            // targetSort
            // 
            this.targetSort.HeaderText = "转换后类目";
            this.targetSort.MinimumWidth = 150;
            this.targetSort.Name = "targetSort";
            this.targetSort.ReadOnly = true;
            this.targetSort.Width = 150;
            // 
            // setSort
            // 
            this.setSort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.setSort.HeaderText = "设置类目";
            this.setSort.MinimumWidth = 100;
            this.setSort.Name = "setSort";
            this.setSort.ReadOnly = true;
            // 
            // itemid
            // 
            this.itemid.HeaderText = "商品编号";
            this.itemid.Name = "itemid";
            this.itemid.ReadOnly = true;
            this.itemid.Visible = false;
            // 
            // btnSetSort
            // 
            this.btnSetSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetSort.Location = new System.Drawing.Point(513, 11);
            this.btnSetSort.Name = "btnSetSort";
            this.btnSetSort.Size = new System.Drawing.Size(117, 23);
            this.btnSetSort.TabIndex = 0;
            this.btnSetSort.Text = "批量设置类目";
            this.btnSetSort.UseVisualStyleBackColor = true;
            this.btnSetSort.Click += new System.EventHandler(this.btnSetSort_Click);
            // 
            // tabcConversion
            // 
            this.tabcConversion.Controls.Add(this.lblSelectionInfo2);
            this.tabcConversion.Controls.Add(this.lblNotSelect2);
            this.tabcConversion.Controls.Add(this.lblReverseSelect2);
            this.tabcConversion.Controls.Add(this.lblSelectAll2);
            this.tabcConversion.Controls.Add(this.dgvConversion);
            this.tabcConversion.Controls.Add(this.btnSetSort2);
            this.tabcConversion.Location = new System.Drawing.Point(4, 21);
            this.tabcConversion.Name = "tabcConversion";
            this.tabcConversion.Padding = new System.Windows.Forms.Padding(3);
            this.tabcConversion.Size = new System.Drawing.Size(636, 266);
            this.tabcConversion.TabIndex = 1;
            this.tabcConversion.Text = "已自动转换";
            this.tabcConversion.UseVisualStyleBackColor = true;
            // 
            // lblSelectionInfo2
            // 
            this.lblSelectionInfo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectionInfo2.AutoSize = true;
            this.lblSelectionInfo2.Location = new System.Drawing.Point(6, 245);
            this.lblSelectionInfo2.Name = "lblSelectionInfo2";
            this.lblSelectionInfo2.ShowSuffix = false;
            this.lblSelectionInfo2.Size = new System.Drawing.Size(221, 12);
            this.lblSelectionInfo2.SuffixColor = System.Drawing.Color.Red;
            this.lblSelectionInfo2.SuffixText = "";
            this.lblSelectionInfo2.TabIndex = 34;
            this.lblSelectionInfo2.Text = "提示：共0条商品，您当前勾选了0条商品";
            // 
            // lblNotSelect2
            // 
            this.lblNotSelect2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNotSelect2.AutoSize = true;
            this.lblNotSelect2.Location = new System.Drawing.Point(76, 225);
            this.lblNotSelect2.Name = "lblNotSelect2";
            this.lblNotSelect2.Size = new System.Drawing.Size(41, 12);
            this.lblNotSelect2.TabIndex = 18;
            this.lblNotSelect2.TabStop = true;
            this.lblNotSelect2.Text = "全不选";
            this.lblNotSelect2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblNotSelect2_LinkClicked);
            // 
            // lblReverseSelect2
            // 
            this.lblReverseSelect2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblReverseSelect2.AutoSize = true;
            this.lblReverseSelect2.Location = new System.Drawing.Point(41, 225);
            this.lblReverseSelect2.Name = "lblReverseSelect2";
            this.lblReverseSelect2.Size = new System.Drawing.Size(29, 12);
            this.lblReverseSelect2.TabIndex = 17;
            this.lblReverseSelect2.TabStop = true;
            this.lblReverseSelect2.Text = "反选";
            this.lblReverseSelect2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblReverseSelect2_LinkClicked);
            // 
            // lblSelectAll2
            // 
            this.lblSelectAll2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectAll2.AutoSize = true;
            this.lblSelectAll2.Location = new System.Drawing.Point(6, 225);
            this.lblSelectAll2.Name = "lblSelectAll2";
            this.lblSelectAll2.Size = new System.Drawing.Size(29, 12);
            this.lblSelectAll2.TabIndex = 16;
            this.lblSelectAll2.TabStop = true;
            this.lblSelectAll2.Text = "全选";
            this.lblSelectAll2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSelectAll2_LinkClicked);
            // 
            // dgvConversion
            // 
            this.dgvConversion.AllowUserToAddRows = false;
            this.dgvConversion.AllowUserToDeleteRows = false;
            this.dgvConversion.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            this.dgvConversion.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvConversion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvConversion.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvConversion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvConversion.CheckBoxColumnVisible = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConversion.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvConversion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvConversion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prdName2,
            this.sourceSort2,
            this.targetSort2,
            this.setSort2,
            this.itemid2,
            this.targetSortId2});
            this.dgvConversion.Location = new System.Drawing.Point(6, 40);
            this.dgvConversion.Name = "dgvConversion";
            this.dgvConversion.ReadOnly = true;
            this.dgvConversion.RowHeadersWidth = 65;
            this.dgvConversion.RowTemplate.Height = 18;
            this.dgvConversion.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvConversion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvConversion.Size = new System.Drawing.Size(624, 182);
            this.dgvConversion.TabIndex = 15;
            this.dgvConversion.SelectionChanged += new System.EventHandler(this.dgvConversion_SelectionChanged);
            this.dgvConversion.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConversion_CellContentClick);
            // 
            // prdName2
            // 
            this.prdName2.HeaderText = "商品名称";
            this.prdName2.Name = "prdName2";
            this.prdName2.ReadOnly = true;
            this.prdName2.Width = 300;
            // 
            // sourceSort2
            // 
            this.sourceSort2.HeaderText = "转换前类目";
            this.sourceSort2.Name = "sourceSort2";
            this.sourceSort2.ReadOnly = true;
            this.sourceSort2.Width = 150;
            // 
            // targetSort2
            // 
            this.targetSort2.HeaderText = "转换后的类目";
            this.targetSort2.Name = "targetSort2";
            this.targetSort2.ReadOnly = true;
            this.targetSort2.Width = 150;
            // 
            // setSort2
            // 
            this.setSort2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.setSort2.HeaderText = "设置类目";
            this.setSort2.MinimumWidth = 80;
            this.setSort2.Name = "setSort2";
            this.setSort2.ReadOnly = true;
            this.setSort2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.setSort2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // itemid2
            // 
            this.itemid2.HeaderText = "itemid2";
            this.itemid2.Name = "itemid2";
            this.itemid2.ReadOnly = true;
            this.itemid2.Visible = false;
            // 
            // targetSortId2
            // 
            this.targetSortId2.HeaderText = "转换后的类目编号";
            this.targetSortId2.MinimumWidth = 100;
            this.targetSortId2.Name = "targetSortId2";
            this.targetSortId2.ReadOnly = true;
            this.targetSortId2.Visible = false;
            // 
            // btnSetSort2
            // 
            this.btnSetSort2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetSort2.Location = new System.Drawing.Point(513, 11);
            this.btnSetSort2.Name = "btnSetSort2";
            this.btnSetSort2.Size = new System.Drawing.Size(117, 23);
            this.btnSetSort2.TabIndex = 14;
            this.btnSetSort2.Text = "批量设置类目";
            this.btnSetSort2.UseVisualStyleBackColor = true;
            this.btnSetSort2.Click += new System.EventHandler(this.btnSetSort2_Click);
            // 
            // MovePrdStep5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myTabControl1);
            this.Controls.Add(this.myLabel1);
            this.Name = "MovePrdStep5";
            this.Size = new System.Drawing.Size(650, 366);
            this.VisibleChanged += new System.EventHandler(this.MovePrdStep5_VisibleChanged);
            this.myTabControl1.ResumeLayout(false);
            this.tabNeedConversion.ResumeLayout(false);
            this.tabNeedConversion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNeedConversion)).EndInit();
            this.tabcConversion.ResumeLayout(false);
            this.tabcConversion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConversion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MyLabel myLabel1;
        private MyTabControl myTabControl1;
        private System.Windows.Forms.TabPage tabNeedConversion;
        private MyDataGridViewWithCheckBox dgvNeedConversion;
        private System.Windows.Forms.DataGridViewTextBoxColumn prdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceSort;
        private System.Windows.Forms.DataGridViewComboBoxColumn targetSort;
        private System.Windows.Forms.DataGridViewLinkColumn setSort;
        private System.Windows.Forms.DataGridViewLinkColumn itemid;
        private MyButton btnSetSort;
        private System.Windows.Forms.TabPage tabcConversion;
        private MyLabel lblSelectionInfo2;
        private MyLinkLabel lblNotSelect2;
        private MyLinkLabel lblReverseSelect2;
        private MyLinkLabel lblSelectAll2;
        private MyDataGridViewWithCheckBox dgvConversion;
        private System.Windows.Forms.DataGridViewTextBoxColumn prdName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceSort2;
        private System.Windows.Forms.DataGridViewTextBoxColumn targetSort2;
        private System.Windows.Forms.DataGridViewLinkColumn setSort2;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemid2;
        private System.Windows.Forms.DataGridViewTextBoxColumn targetSortId2;
        private MyButton btnSetSort2;
        private MyLabel lblSelectionInfo;
        private MyLinkLabel lblNotSelect;
        private MyLinkLabel lblReverseSelect;
        private MyLinkLabel lblSelectAll;
    }
}
