namespace NetShop.Client {
    partial class RoleFunctionsForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleFunctionsForm));
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnOk = new NetShop.Controls.MyButton();
            this.myListView1 = new NetShop.Controls.MyListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.txtRoleName = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txtCmtPwd = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtnewPwd = new NetShop.Controls.MyTextBox();
            this.chkChangePwd = new NetShop.Controls.MyCheckBox();
            this.grpStock = new NetShop.Controls.MyGroupBox();
            this.FlyNetStock = new System.Windows.Forms.FlowLayoutPanel();
            this.grpNetShop = new NetShop.Controls.MyGroupBox();
            this.FlpNetShop = new System.Windows.Forms.FlowLayoutPanel();
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.FlyNetRole = new System.Windows.Forms.FlowLayoutPanel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myGroupBox3 = new NetShop.Controls.MyGroupBox();
            this.FlyNetSetShop = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDel = new NetShop.Controls.MyButton();
            this.btnAdd = new NetShop.Controls.MyButton();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.myGroupBox1.SuspendLayout();
            this.grpStock.SuspendLayout();
            this.grpNetShop.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.myGroupBox3.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(580, 450);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(492, 450);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // myListView1
            // 
            this.myListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.myListView1.FullRowSelect = true;
            this.myListView1.HideSelection = false;
            this.myListView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.myListView1.Location = new System.Drawing.Point(12, 24);
            this.myListView1.MultiSelect = false;
            this.myListView1.Name = "myListView1";
            this.myListView1.Size = new System.Drawing.Size(127, 418);
            this.myListView1.TabIndex = 16;
            this.myListView1.UseCompatibleStateImageBehavior = false;
            this.myListView1.SelectedIndexChanged += new System.EventHandler(this.myListView1_SelectedIndexChanged);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.myLabel4);
            this.myGroupBox1.Controls.Add(this.txtRoleName);
            this.myGroupBox1.Controls.Add(this.myLabel2);
            this.myGroupBox1.Controls.Add(this.txtCmtPwd);
            this.myGroupBox1.Controls.Add(this.myLabel1);
            this.myGroupBox1.Controls.Add(this.txtnewPwd);
            this.myGroupBox1.Controls.Add(this.chkChangePwd);
            this.myGroupBox1.Location = new System.Drawing.Point(145, 330);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(507, 113);
            this.myGroupBox1.TabIndex = 19;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "修改密码";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(46, 23);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(53, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 40;
            this.myLabel4.Text = "主题名称";
            this.myLabel4.Visible = false;
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new System.Drawing.Point(114, 20);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.ShowWaterMark = false;
            this.txtRoleName.Size = new System.Drawing.Size(200, 21);
            this.txtRoleName.TabIndex = 32;
            this.txtRoleName.Visible = false;
            this.txtRoleName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtRoleName.WaterMarkText = "";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(46, 90);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 38;
            this.myLabel2.Text = "确认密码";
            // 
            // txtCmtPwd
            // 
            this.txtCmtPwd.Location = new System.Drawing.Point(114, 87);
            this.txtCmtPwd.Name = "txtCmtPwd";
            this.txtCmtPwd.PasswordChar = '●';
            this.txtCmtPwd.ShowWaterMark = false;
            this.txtCmtPwd.Size = new System.Drawing.Size(200, 21);
            this.txtCmtPwd.TabIndex = 34;
            this.txtCmtPwd.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCmtPwd.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(46, 57);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(41, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 36;
            this.myLabel1.Text = "新密码";
            // 
            // txtnewPwd
            // 
            this.txtnewPwd.Location = new System.Drawing.Point(114, 54);
            this.txtnewPwd.Name = "txtnewPwd";
            this.txtnewPwd.PasswordChar = '●';
            this.txtnewPwd.ShowWaterMark = false;
            this.txtnewPwd.Size = new System.Drawing.Size(200, 21);
            this.txtnewPwd.TabIndex = 33;
            this.txtnewPwd.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtnewPwd.WaterMarkText = "";
            // 
            // chkChangePwd
            // 
            this.chkChangePwd.AutoSize = true;
            this.chkChangePwd.Checked = true;
            this.chkChangePwd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkChangePwd.Location = new System.Drawing.Point(48, 22);
            this.chkChangePwd.Name = "chkChangePwd";
            this.chkChangePwd.Size = new System.Drawing.Size(72, 16);
            this.chkChangePwd.TabIndex = 34;
            this.chkChangePwd.Text = "修改密码";
            this.chkChangePwd.UseVisualStyleBackColor = true;
            this.chkChangePwd.CheckedChanged += new System.EventHandler(this.chkChangePwd_CheckedChanged);
            // 
            // grpStock
            // 
            this.grpStock.Controls.Add(this.FlyNetStock);
            this.grpStock.Location = new System.Drawing.Point(4, 72);
            this.grpStock.Name = "grpStock";
            this.grpStock.Size = new System.Drawing.Size(484, 84);
            this.grpStock.TabIndex = 18;
            this.grpStock.TabStop = false;
            this.grpStock.Text = "进销存";
            // 
            // FlyNetStock
            // 
            this.FlyNetStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlyNetStock.Location = new System.Drawing.Point(3, 17);
            this.FlyNetStock.Name = "FlyNetStock";
            this.FlyNetStock.Padding = new System.Windows.Forms.Padding(20, 5, 5, 5);
            this.FlyNetStock.Size = new System.Drawing.Size(478, 64);
            this.FlyNetStock.TabIndex = 38;
            // 
            // grpNetShop
            // 
            this.grpNetShop.Controls.Add(this.FlpNetShop);
            this.grpNetShop.Location = new System.Drawing.Point(4, 4);
            this.grpNetShop.Name = "grpNetShop";
            this.grpNetShop.Size = new System.Drawing.Size(484, 62);
            this.grpNetShop.TabIndex = 17;
            this.grpNetShop.TabStop = false;
            this.grpNetShop.Text = "网店管理";
            // 
            // FlpNetShop
            // 
            this.FlpNetShop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlpNetShop.Location = new System.Drawing.Point(3, 17);
            this.FlpNetShop.Name = "FlpNetShop";
            this.FlpNetShop.Padding = new System.Windows.Forms.Padding(20, 5, 5, 5);
            this.FlpNetShop.Size = new System.Drawing.Size(478, 42);
            this.FlpNetShop.TabIndex = 37;
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Controls.Add(this.FlyNetRole);
            this.myGroupBox2.Location = new System.Drawing.Point(4, 163);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(484, 64);
            this.myGroupBox2.TabIndex = 20;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "主题设置";
            // 
            // FlyNetRole
            // 
            this.FlyNetRole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlyNetRole.Location = new System.Drawing.Point(3, 17);
            this.FlyNetRole.Name = "FlyNetRole";
            this.FlyNetRole.Padding = new System.Windows.Forms.Padding(20, 5, 5, 5);
            this.FlyNetRole.Size = new System.Drawing.Size(478, 44);
            this.FlyNetRole.TabIndex = 38;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(12, 9);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 21;
            this.myLabel3.Text = "主题名称";
            // 
            // myGroupBox3
            // 
            this.myGroupBox3.Controls.Add(this.FlyNetSetShop);
            this.myGroupBox3.Location = new System.Drawing.Point(7, 234);
            this.myGroupBox3.Name = "myGroupBox3";
            this.myGroupBox3.Size = new System.Drawing.Size(481, 64);
            this.myGroupBox3.TabIndex = 22;
            this.myGroupBox3.TabStop = false;
            this.myGroupBox3.Text = "网店设置";
            // 
            // FlyNetSetShop
            // 
            this.FlyNetSetShop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlyNetSetShop.Location = new System.Drawing.Point(3, 17);
            this.FlyNetSetShop.Name = "FlyNetSetShop";
            this.FlyNetSetShop.Padding = new System.Windows.Forms.Padding(20, 5, 5, 5);
            this.FlyNetSetShop.Size = new System.Drawing.Size(475, 44);
            this.FlyNetSetShop.TabIndex = 38;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(76, 450);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(46, 23);
            this.btnDel.TabIndex = 31;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(14, 450);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(49, 23);
            this.btnAdd.TabIndex = 30;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.AutoScroll = true;
            this.myPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.myPanel1.Controls.Add(this.myGroupBox3);
            this.myPanel1.Controls.Add(this.grpNetShop);
            this.myPanel1.Controls.Add(this.grpStock);
            this.myPanel1.Controls.Add(this.myGroupBox2);
            this.myPanel1.Location = new System.Drawing.Point(145, 24);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(510, 300);
            this.myPanel1.TabIndex = 32;
            // 
            // RoleFunctionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 485);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.myListView1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RoleFunctionsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "功能主题";
            this.Load += new System.EventHandler(this.RoleFunctionsForm_Load);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.grpStock.ResumeLayout(false);
            this.grpNetShop.ResumeLayout(false);
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox3.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MyButton btnCancel;
        private Controls.MyButton btnOk;
        private Controls.MyListView myListView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private Controls.MyGroupBox myGroupBox1;
        private Controls.MyLabel myLabel2;
        private Controls.MyTextBox txtCmtPwd;
        private Controls.MyLabel myLabel1;
        private Controls.MyTextBox txtnewPwd;
        private Controls.MyCheckBox chkChangePwd;
        private Controls.MyGroupBox grpStock;
        private Controls.MyGroupBox grpNetShop;
        private Controls.MyGroupBox myGroupBox2;
        private System.Windows.Forms.FlowLayoutPanel FlyNetStock;
        private System.Windows.Forms.FlowLayoutPanel FlpNetShop;
        private System.Windows.Forms.FlowLayoutPanel FlyNetRole;
        private Controls.MyLabel myLabel3;
        private Controls.MyGroupBox myGroupBox3;
        private System.Windows.Forms.FlowLayoutPanel FlyNetSetShop;
        private Controls.MyButton btnDel;
        private Controls.MyButton btnAdd;
        private Controls.MyLabel myLabel4;
        private Controls.MyTextBox txtRoleName;
        private Controls.MyPanel myPanel1;
    }
}
