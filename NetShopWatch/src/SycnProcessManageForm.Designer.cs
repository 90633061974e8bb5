namespace NetShop.Watch
{
    partial class SycnProcessManageForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvProcess;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShop;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.Button btnViewLogin;
        private System.Windows.Forms.Button btnViewTrade;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClose;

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
            this.dgvProcess = new System.Windows.Forms.DataGridView();
            this.colShop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnViewLogin = new System.Windows.Forms.Button();
            this.btnViewTrade = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProcess)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvProcess
            // 
            this.dgvProcess.AllowUserToAddRows = false;
            this.dgvProcess.AllowUserToDeleteRows = false;
            this.dgvProcess.AutoGenerateColumns = false;
            this.dgvProcess.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvProcess.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colShop,
            this.colName,
            this.colId});
            this.dgvProcess.Location = new System.Drawing.Point(12, 12);
            this.dgvProcess.MultiSelect = false;
            this.dgvProcess.Name = "dgvProcess";
            this.dgvProcess.ReadOnly = true;
            this.dgvProcess.RowHeadersVisible = false;
            this.dgvProcess.RowTemplate.Height = 23;
            this.dgvProcess.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProcess.Size = new System.Drawing.Size(460, 220);
            this.dgvProcess.TabIndex = 0;
            // 
            // colShop
            // 
            this.colShop.DataPropertyName = "shop";
            this.colShop.HeaderText = "网店";
            this.colShop.Name = "colShop";
            this.colShop.ReadOnly = true;
            this.colShop.Width = 220;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "name";
            this.colName.HeaderText = "上传下载进程";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 150;
            // 
            // colId
            // 
            this.colId.DataPropertyName = "id";
            this.colId.HeaderText = "进程Id";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Width = 70;
            // 
            // btnViewLogin
            // 
            this.btnViewLogin.Location = new System.Drawing.Point(12, 244);
            this.btnViewLogin.Name = "btnViewLogin";
            this.btnViewLogin.Size = new System.Drawing.Size(100, 25);
            this.btnViewLogin.TabIndex = 1;
            this.btnViewLogin.Text = "查看登录过程";
            this.btnViewLogin.UseVisualStyleBackColor = true;
            this.btnViewLogin.Click += new System.EventHandler(this.btnViewLogin_Click);
            // 
            // btnViewTrade
            // 
            this.btnViewTrade.Location = new System.Drawing.Point(118, 244);
            this.btnViewTrade.Name = "btnViewTrade";
            this.btnViewTrade.Size = new System.Drawing.Size(100, 25);
            this.btnViewTrade.TabIndex = 2;
            this.btnViewTrade.Text = "查看执行过程";
            this.btnViewTrade.UseVisualStyleBackColor = true;
            this.btnViewTrade.Click += new System.EventHandler(this.btnViewTrade_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(316, 244);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 25);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(397, 244);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // SycnProcessManageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 281);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnViewTrade);
            this.Controls.Add(this.btnViewLogin);
            this.Controls.Add(this.dgvProcess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SycnProcessManageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看网店";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.SycnProcessManageForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProcess)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
