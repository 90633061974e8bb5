namespace NetShop.Client
{
    partial class AmazonThemeAndPropertiesForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonThemeAndPropertiesForm));
            this.lblTheme = new NetShop.Controls.MyLabel();
            this.cmbTheme = new NetShop.Controls.MyComboBox();
            this.dgvProperties = new NetShop.Controls.MyDataGridView();
            this.sourceSellPro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceSellProId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetSellPro = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnOK = new NetShop.Controls.MyButton();
            this.chkUseToSameSort = new NetShop.Controls.MyCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTheme
            // 
            this.lblTheme.AutoSize = true;
            this.lblTheme.Location = new System.Drawing.Point(21, 17);
            this.lblTheme.Name = "lblTheme";
            this.lblTheme.ShowSuffix = false;
            this.lblTheme.Size = new System.Drawing.Size(71, 12);
            this.lblTheme.SuffixColor = System.Drawing.Color.Red;
            this.lblTheme.SuffixText = "";
            this.lblTheme.TabIndex = 0;
            this.lblTheme.Text = "子商品主题:";
            // 
            // cmbTheme
            // 
            this.cmbTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTheme.FormattingEnabled = true;
            this.cmbTheme.Location = new System.Drawing.Point(97, 14);
            this.cmbTheme.Name = "cmbTheme";
            this.cmbTheme.Size = new System.Drawing.Size(275, 20);
            this.cmbTheme.TabIndex = 1;
            // 
            // dgvProperties
            // 
            this.dgvProperties.AllowUserToAddRows = false;
            this.dgvProperties.AllowUserToDeleteRows = false;
            this.dgvProperties.AllowUserToResizeRows = false;
            this.dgvProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProperties.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sourceSellPro,
            this.sourceSellProId,
            this.targetSellPro});
            this.dgvProperties.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvProperties.Location = new System.Drawing.Point(21, 48);
            this.dgvProperties.Name = "dgvProperties";
            this.dgvProperties.RowHeadersVisible = false;
            this.dgvProperties.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvProperties.RowTemplate.Height = 23;
            this.dgvProperties.Size = new System.Drawing.Size(520, 271);
            this.dgvProperties.TabIndex = 2;
            // 
            // sourceSellPro
            // 
            this.sourceSellPro.HeaderText = "原销售属性";
            this.sourceSellPro.Name = "sourceSellPro";
            this.sourceSellPro.ReadOnly = true;
            // 
            // sourceSellProId
            // 
            this.sourceSellProId.HeaderText = "原销售属性编号";
            this.sourceSellProId.Name = "sourceSellProId";
            this.sourceSellProId.ReadOnly = true;
            this.sourceSellProId.Visible = false;
            // 
            // targetSellPro
            // 
            this.targetSellPro.HeaderText = "亚马逊主题属性";
            this.targetSellPro.Name = "targetSellPro";
            this.targetSellPro.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.targetSellPro.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(154, 333);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkUseToSameSort
            // 
            this.chkUseToSameSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkUseToSameSort.AutoSize = true;
            this.chkUseToSameSort.Location = new System.Drawing.Point(238, 339);
            this.chkUseToSameSort.Name = "chkUseToSameSort";
            this.chkUseToSameSort.Size = new System.Drawing.Size(180, 16);
            this.chkUseToSameSort.TabIndex = 4;
            this.chkUseToSameSort.Text = "相同亚马逊类目均使用此设置";
            this.chkUseToSameSort.UseVisualStyleBackColor = true;
            // 
            // AmazonThemeAndPropertiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 373);
            this.Controls.Add(this.chkUseToSameSort);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvProperties);
            this.Controls.Add(this.cmbTheme);
            this.Controls.Add(this.lblTheme);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AmazonThemeAndPropertiesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置亚马逊子商品主题及属性";
            ((System.ComponentModel.ISupportInitialize)(this.dgvProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MyLabel lblTheme;
        private Controls.MyComboBox cmbTheme;
        private Controls.MyDataGridView dgvProperties;
        private Controls.MyButton btnOK;
        private Controls.MyCheckBox chkUseToSameSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceSellPro;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceSellProId;
        private System.Windows.Forms.DataGridViewComboBoxColumn targetSellPro;
    }
}
