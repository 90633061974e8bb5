namespace NetShop.Client
{
    partial class LoginForm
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

        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetShop.Client.LoginForm));
            this.btnCancel = new NetShop.Controls.MyButton();
            this.pictureBox1 = new NetShop.Controls.MyPictureBox();
            this.groupBox1 = new NetShop.Controls.MyGroupBox();
            this.cobUser = new NetShop.Controls.MyComboBox();
            this.chkRememberPwd = new NetShop.Controls.MyCheckBox();
            this.label1 = new NetShop.Controls.MyLabel();
            this.lnkForgetPwd = new NetShop.Controls.MyLinkLabel();
            this.label2 = new NetShop.Controls.MyLabel();
            this.txtPwd = new NetShop.Controls.MyTextBox();
            this.lnkRegist = new NetShop.Controls.MyLinkLabel();
            this.lnkHelp = new NetShop.Controls.MyLinkLabel();
            this.btnLogin = new NetShop.Controls.MyButton();
            this.myToolTip1 = new NetShop.Controls.MyToolTip();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myPictureBox1 = new NetShop.Controls.MyPictureBox();
            this.lnkGotoSite = new NetShop.Controls.MyLinkLabel();
            this.linkBtnSafe = new NetShop.Controls.MyLinkLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Location = new System.Drawing.Point(264, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::NetShop.Client.Properties.Resources.log;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.MaximumSize = new System.Drawing.Size(353, 52);
            this.pictureBox1.MinimumSize = new System.Drawing.Size(353, 52);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(353, 52);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cobUser);
            this.groupBox1.Controls.Add(this.chkRememberPwd);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lnkForgetPwd);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPwd);
            this.groupBox1.Controls.Add(this.lnkRegist);
            this.groupBox1.Location = new System.Drawing.Point(5, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(331, 111);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // cobUser
            // 
            this.cobUser.FormattingEnabled = true;
            this.cobUser.Location = new System.Drawing.Point(51, 24);
            this.cobUser.Name = "cobUser";
            this.cobUser.Size = new System.Drawing.Size(177, 20);
            this.cobUser.TabIndex = 1;
            this.myToolTip1.SetToolTip(this.cobUser, "请在这里输入您的甩手掌柜账号");
            this.cobUser.SelectedIndexChanged += new System.EventHandler(this.cobUser_SelectedIndexChanged);
            this.cobUser.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cobUser_KeyUp);
            this.cobUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cobUser_KeyDown);
            this.cobUser.TextChanged += new System.EventHandler(this.cobUser_TextChanged);
            // 
            // chkRememberPwd
            // 
            this.chkRememberPwd.AutoSize = true;
            this.chkRememberPwd.Location = new System.Drawing.Point(51, 83);
            this.chkRememberPwd.Name = "chkRememberPwd";
            this.chkRememberPwd.Size = new System.Drawing.Size(72, 16);
            this.chkRememberPwd.TabIndex = 3;
            this.chkRememberPwd.Text = "记住密码";
            this.chkRememberPwd.UseVisualStyleBackColor = true;
            this.chkRememberPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkRememberPwd_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 27);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 0;
            this.label1.Text = "账号";
            // 
            // lnkForgetPwd
            // 
            this.lnkForgetPwd.AutoSize = true;
            this.lnkForgetPwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lnkForgetPwd.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkForgetPwd.LinkColor = System.Drawing.Color.Blue;
            this.lnkForgetPwd.Location = new System.Drawing.Point(256, 50);
            this.lnkForgetPwd.Name = "lnkForgetPwd";
            this.lnkForgetPwd.Padding = new System.Windows.Forms.Padding(4);
            this.lnkForgetPwd.Size = new System.Drawing.Size(61, 20);
            this.lnkForgetPwd.TabIndex = 0;
            this.lnkForgetPwd.TabStop = true;
            this.lnkForgetPwd.Text = "忘记密码";
            this.lnkForgetPwd.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lnkForgetPwd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkForgetPwd_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 53);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 2;
            this.label2.Text = "密码";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(51, 50);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '●';
            this.txtPwd.ShowWaterMark = false;
            this.txtPwd.Size = new System.Drawing.Size(177, 21);
            this.txtPwd.TabIndex = 2;
            this.myToolTip1.SetToolTip(this.txtPwd, "请在这里输入您的甩手掌柜密码");
            this.txtPwd.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPwd.WaterMarkText = "";
            this.txtPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPwd_KeyDown);
            // 
            // lnkRegist
            // 
            this.lnkRegist.AutoSize = true;
            this.lnkRegist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lnkRegist.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkRegist.LinkColor = System.Drawing.Color.Blue;
            this.lnkRegist.Location = new System.Drawing.Point(256, 24);
            this.lnkRegist.Name = "lnkRegist";
            this.lnkRegist.Padding = new System.Windows.Forms.Padding(4);
            this.lnkRegist.Size = new System.Drawing.Size(61, 20);
            this.lnkRegist.TabIndex = 0;
            this.lnkRegist.TabStop = true;
            this.lnkRegist.Text = "快速注册";
            this.lnkRegist.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lnkRegist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRegist_LinkClicked);
            // 
            // lnkHelp
            // 
            this.lnkHelp.AutoSize = true;
            this.lnkHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lnkHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkHelp.LinkColor = System.Drawing.Color.Blue;
            this.lnkHelp.Location = new System.Drawing.Point(269, 205);
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.Padding = new System.Windows.Forms.Padding(4);
            this.lnkHelp.Size = new System.Drawing.Size(67, 20);
            this.lnkHelp.TabIndex = 104;
            this.lnkHelp.TabStop = true;
            this.lnkHelp.Text = "登录失败?";
            this.lnkHelp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lnkHelp.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lnkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelp_LinkClicked);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnLogin.Location = new System.Drawing.Point(186, 170);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(72, 25);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(28, 176);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(113, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 105;
            this.myLabel1.Text = "为保证安全使用软件";
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.Image = global::NetShop.Client.Properties.Resources.亮灯提示;
            this.myPictureBox1.Location = new System.Drawing.Point(3, 176);
            this.myPictureBox1.Name = "myPictureBox1";
            this.myPictureBox1.Size = new System.Drawing.Size(19, 19);
            this.myPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.myPictureBox1.TabIndex = 106;
            this.myPictureBox1.TabStop = false;
            // 
            // lnkGotoSite
            // 
            this.lnkGotoSite.AutoSize = true;
            this.lnkGotoSite.LinkColor = System.Drawing.Color.Blue;
            this.lnkGotoSite.Location = new System.Drawing.Point(28, 213);
            this.lnkGotoSite.Name = "lnkGotoSite";
            this.lnkGotoSite.Size = new System.Drawing.Size(101, 12);
            this.lnkGotoSite.TabIndex = 8;
            this.lnkGotoSite.TabStop = true;
            this.lnkGotoSite.Text = "www.homepage.example";
            this.lnkGotoSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGotoSite_LinkClicked);
            // 
            // linkBtnSafe
            // 
            this.linkBtnSafe.AutoSize = true;
            this.linkBtnSafe.LinkColor = System.Drawing.Color.Blue;
            this.linkBtnSafe.Location = new System.Drawing.Point(80, 192);
            this.linkBtnSafe.Name = "linkBtnSafe";
            this.linkBtnSafe.Size = new System.Drawing.Size(53, 12);
            this.linkBtnSafe.TabIndex = 107;
            this.linkBtnSafe.TabStop = true;
            this.linkBtnSafe.Text = "安全说明";
            this.linkBtnSafe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBtnSafe_LinkClicked);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(28, 192);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 108;
            this.myLabel2.Text = "请先阅读";
            // 
            // LoginForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(341, 234);
            this.ControlBox = false;
            this.Controls.Add(this.lnkHelp);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.linkBtnSafe);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lnkGotoSite);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.myPictureBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.btnLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录甩手掌柜";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.Activated += new System.EventHandler(this.LoginForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private NetShop.Controls.MyLabel label1;
        private NetShop.Controls.MyLabel label2;
        private NetShop.Controls.MyTextBox txtPwd;
        private NetShop.Controls.MyButton btnLogin;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyLinkLabel lnkRegist;
        private NetShop.Controls.MyLinkLabel lnkForgetPwd;
        private NetShop.Controls.MyGroupBox groupBox1;
        private NetShop.Controls.MyPictureBox pictureBox1;
        private NetShop.Controls.MyCheckBox chkRememberPwd;
        private NetShop.Controls.MyComboBox cobUser;
        private NetShop.Controls.MyToolTip myToolTip1;
        private NetShop.Controls.MyLinkLabel lnkHelp;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyPictureBox myPictureBox1;
        private NetShop.Controls.MyLinkLabel lnkGotoSite;
        private NetShop.Controls.MyLinkLabel linkBtnSafe;
        private NetShop.Controls.MyLabel myLabel2;

        #endregion

    }
}
