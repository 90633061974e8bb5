/*
 * A modal dialog that binds an account by logging in with the entered user name and password. It
 * pre-fills the user name from the current login and trims both fields before use. On success it
 * stores a "bound" flag in user config and closes with OK. On failure or an exception it keeps the
 * dialog open and shows a message, so the caller only sees OK after a successful login.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 绑定甩手掌柜帐号：帐号在用户服务登录成功后记为已绑定（NetShopClient/LoginUser/LoginUser），
    /// 新建网店前要求已绑定
    /// </summary>
    public class UserForm : Form
    {
        private MyLabel lblUser;
        private MyLabel lblPwd;
        private MyTextBox txtUser;
        private MyTextBox txtPwd;
        private MyLinkLabel lnkRegist;
        private MyButton btnOk;
        private MyButton btnCancel;
        private LoginController controller;

        public UserForm()
        {
            this.InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.controller = new LoginController();
            // Only pre-fills the user name; the password box is always left empty.
            if (LoginOnLine.CurLoginUser != null)
            {
                this.txtUser.Text = LoginOnLine.CurLoginUser.UserName;
            }
        }

        /// <summary>
        /// Empty input is rejected before the controller is called, so no login request is made for
        /// a blank user or password.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string user = this.txtUser.Text.Trim();
            string pwd = this.txtPwd.Text.Trim();
            if (string.IsNullOrEmpty(user))
            {
                MessageBox.Show("请输入甩手掌柜账号", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtUser.Focus();
                return;
            }
            if (string.IsNullOrEmpty(pwd))
            {
                MessageBox.Show("请输入甩手掌柜密码", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPwd.Focus();
                return;
            }
            try
            {
                bool success;
                string msg;
                // The remember-password choice is not taken from this form: it is read from that
                // user's config under AppConfig/Login/RememberPwd. It is true only if the stored
                // text is exactly "true", and the default is "false".
                LoginDTO dto = new LoginDTO() { UserName = user, UserPwd = pwd, IsRememberPwd = this.controller.GetUserConfig("AppConfig", "Login", "RememberPwd", "false", user) == "true" };
                this.controller.Login(dto, out success, out msg);
                if (!success)
                {
                    MessageBox.Show("绑定失败，" + msg, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Written only after a successful login; this is the flag that later marks the
                // account as bound.
                this.controller.SetUserConfig("NetShopClient", "LoginUser", "LoginUser", "true");
                MessageBox.Show("帐号绑定成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // DialogResult is not set here, so the dialog stays open and the user can retry.
                this.controller.WriteLog(ex, "绑定帐号失败");
                MessageBox.Show("绑定失败，请检查网络是否连接正常", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The registration address comes from config key AppConfig/Login/Register rather than
        /// being fixed in code.
        /// </summary>
        private void lnkRegist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommonMethod.OpenUrlUseDefaultBrowser(Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Login", "Register"));
        }

        private void InitializeComponent()
        {
            this.lblUser = new MyLabel();
            this.lblPwd = new MyLabel();
            this.txtUser = new MyTextBox();
            this.txtPwd = new MyTextBox();
            this.lnkRegist = new MyLinkLabel();
            this.btnOk = new MyButton();
            this.btnCancel = new MyButton();
            this.SuspendLayout();

            this.lblUser.AutoSize = true;
            this.lblUser.Location = new Point(24, 23);
            this.lblUser.Text = "甩手掌柜帐号：";
            this.txtUser.Location = new Point(118, 20);
            this.txtUser.Size = new Size(170, 21);

            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new Point(24, 53);
            this.lblPwd.Text = "密码：";
            this.txtPwd.Location = new Point(118, 50);
            this.txtPwd.Size = new Size(170, 21);
            this.txtPwd.PasswordChar = '*';

            this.lnkRegist.AutoSize = true;
            this.lnkRegist.Location = new Point(24, 92);
            this.lnkRegist.Text = "注册帐号";
            this.lnkRegist.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkRegist_LinkClicked);

            this.btnOk.Location = new Point(132, 86);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "绑定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.btnCancel.Location = new Point(213, 86);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(314, 126);
            this.Controls.AddRange(new Control[] { this.lblUser, this.txtUser, this.lblPwd, this.txtPwd, this.lnkRegist, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "绑定甩手掌柜帐号";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
