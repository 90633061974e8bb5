namespace NetShop.Client
{
    partial class ObdeVioChooseShopSortForm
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObdeVioChooseShopSortForm));
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSortName = new System.Windows.Forms.TextBox();
            this.dgvSortList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.sortPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSortList)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(12, 15);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "类目查找";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(254, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 11;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSortName
            // 
            this.txtSortName.Location = new System.Drawing.Point(71, 12);
            this.txtSortName.Name = "txtSortName";
            this.txtSortName.Size = new System.Drawing.Size(177, 21);
            this.txtSortName.TabIndex = 10;
            this.txtSortName.TextChanged += new System.EventHandler(this.txtSortName_TextChanged);
            this.txtSortName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSortName_KeyDown);
            // 
            // dgvSortList
            // 
            this.dgvSortList.AllowUserToAddRows = false;
            this.dgvSortList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvSortList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSortList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSortList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSortList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSortList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSortList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSortList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sortPath,
            this.sortName,
            this.sortId});
            this.dgvSortList.Location = new System.Drawing.Point(12, 39);
            this.dgvSortList.Name = "dgvSortList";
            this.dgvSortList.ReadOnly = true;
            this.dgvSortList.RowHeadersWidth = 65;
            this.dgvSortList.RowTemplate.Height = 18;
            this.dgvSortList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSortList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSortList.Size = new System.Drawing.Size(434, 222);
            this.dgvSortList.TabIndex = 12;
            // 
            // sortPath
            // 
            this.sortPath.HeaderText = "类目路径";
            this.sortPath.Name = "sortPath";
            this.sortPath.ReadOnly = true;
            this.sortPath.Width = 179;
            // 
            // sortName
            // 
            this.sortName.HeaderText = "类目名称";
            this.sortName.Name = "sortName";
            this.sortName.ReadOnly = true;
            this.sortName.Width = 178;
            // 
            // sortId
            // 
            this.sortId.HeaderText = "类目id";
            this.sortId.Name = "sortId";
            this.sortId.ReadOnly = true;
            this.sortId.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(290, 280);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(371, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ObdeVioChooseShopSortForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 309);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dgvSortList);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSortName);
            this.Controls.Add(this.myLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObdeVioChooseShopSortForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品类目";
            this.Load += new System.EventHandler(this.ObdeVioChooseShopSort_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSortList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSortName;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvSortList;
        private NetShop.Controls.MyButton btnOk;
        private NetShop.Controls.MyButton btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortId;
    }
}
