namespace NetShop.Synch
{
    partial class ShopLoginStateForm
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvShopLoginState = new System.Windows.Forms.DataGridView();
            this.shopId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loginState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.lblShopLoginState = new NetShop.Controls.MyLabel();
            this.myButton1 = new NetShop.Controls.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShopLoginState)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvShopLoginState
            // 
            this.dgvShopLoginState.AllowUserToAddRows = false;
            this.dgvShopLoginState.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvShopLoginState.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvShopLoginState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvShopLoginState.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvShopLoginState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvShopLoginState.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvShopLoginState.ColumnHeadersHeight = 24;
            this.dgvShopLoginState.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvShopLoginState.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.shopId,
            this.sysName,
            this.shopName,
            this.userName,
            this.loginState,
            this.remark,
            this.operate});
            this.dgvShopLoginState.Location = new System.Drawing.Point(11, 42);
            this.dgvShopLoginState.Name = "dgvShopLoginState";
            this.dgvShopLoginState.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvShopLoginState.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvShopLoginState.RowHeadersWidth = 65;
            this.dgvShopLoginState.RowTemplate.Height = 18;
            this.dgvShopLoginState.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShopLoginState.Size = new System.Drawing.Size(875, 436);
            this.dgvShopLoginState.TabIndex = 0;
            this.dgvShopLoginState.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvShopLoginState_CellContentClick);
            // 
            // shopId
            // 
            this.shopId.HeaderText = "网店编号";
            this.shopId.Name = "shopId";
            this.shopId.ReadOnly = true;
            this.shopId.Visible = false;
            // 
            // sysName
            // 
            this.sysName.HeaderText = "网店平台";
            this.sysName.Name = "sysName";
            this.sysName.ReadOnly = true;
            this.sysName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // shopName
            // 
            this.shopName.HeaderText = "网店名称";
            this.shopName.Name = "shopName";
            this.shopName.ReadOnly = true;
            this.shopName.Width = 160;
            // 
            // userName
            // 
            this.userName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.userName.HeaderText = "网店用户名";
            this.userName.Name = "userName";
            this.userName.ReadOnly = true;
            // 
            // loginState
            // 
            this.loginState.HeaderText = "登录状态";
            this.loginState.Name = "loginState";
            this.loginState.ReadOnly = true;
            this.loginState.Width = 80;
            // 
            // remark
            // 
            this.remark.HeaderText = "网店描述";
            this.remark.Name = "remark";
            this.remark.ReadOnly = true;
            this.remark.Width = 250;
            // 
            // operate
            // 
            this.operate.HeaderText = "";
            this.operate.Name = "operate";
            this.operate.ReadOnly = true;
            this.operate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.operate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.operate.Width = 80;
            // 
            // lblShopLoginState
            // 
            this.lblShopLoginState.AutoSize = true;
            this.lblShopLoginState.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShopLoginState.ForeColor = System.Drawing.Color.Brown;
            this.lblShopLoginState.Location = new System.Drawing.Point(9, 19);
            this.lblShopLoginState.Name = "lblShopLoginState";
            this.lblShopLoginState.Size = new System.Drawing.Size(581, 12);
            this.lblShopLoginState.TabIndex = 1;
            this.lblShopLoginState.Text = "数据下载上传操作，需要登录后才能执行。请检查以下登录状态，如果未登录，请点击“登录”链接进行登录";
            // 
            // myButton1
            // 
            this.myButton1.Location = new System.Drawing.Point(811, 484);
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(75, 25);
            this.myButton1.TabIndex = 2;
            this.myButton1.Text = "关闭";
            this.myButton1.UseVisualStyleBackColor = false;
            this.myButton1.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // ShopLoginStateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 518);
            this.Controls.Add(this.myButton1);
            this.Controls.Add(this.lblShopLoginState);
            this.Controls.Add(this.dgvShopLoginState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopLoginStateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网店登录";
            this.Load += new System.EventHandler(this.ShopLoginStateForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShopLoginState)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvShopLoginState;
        private NetShop.Controls.MyLabel lblShopLoginState;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopId;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn userName;
        private System.Windows.Forms.DataGridViewTextBoxColumn loginState;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        private System.Windows.Forms.DataGridViewLinkColumn operate;
        private NetShop.Controls.MyButton myButton1;
    }
}
