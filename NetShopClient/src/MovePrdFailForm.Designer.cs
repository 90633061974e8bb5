namespace NetShop.Client
{
    partial class MovePrdFailForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvPrdList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrdList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPrdList
            // 
            this.dgvPrdList.AllowUserToAddRows = false;
            this.dgvPrdList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvPrdList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPrdList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPrdList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvPrdList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPrdList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPrdList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrdList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.edit,
            this.name,
            this.id});
            this.dgvPrdList.Location = new System.Drawing.Point(11, 12);
            this.dgvPrdList.Name = "dgvPrdList";
            this.dgvPrdList.ReadOnly = true;
            this.dgvPrdList.RowHeadersWidth = 65;
            this.dgvPrdList.RowTemplate.Height = 18;
            this.dgvPrdList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPrdList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrdList.Size = new System.Drawing.Size(654, 324);
            this.dgvPrdList.TabIndex = 8;
            this.dgvPrdList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPrdList_CellMouseDown);
            // 
            // edit
            // 
            this.edit.HeaderText = "";
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Width = 45;
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.name.HeaderText = "名称";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // id
            // 
            this.id.HeaderText = "编号";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // MovePrdFailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 344);
            this.Controls.Add(this.dgvPrdList);
            this.MaximumSize = new System.Drawing.Size(683, 376);
            this.MinimumSize = new System.Drawing.Size(683, 376);
            this.Name = "MovePrdFailForm";
            this.ShowInTaskbar = false;
            this.Text = "复制失败商品";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrdList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyDataGridViewWithCheckBox dgvPrdList;
        private System.Windows.Forms.DataGridViewLinkColumn edit;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
    }
}
