/*
 * Runs the login dialog: it binds saved accounts from the LoginController to the account combo
 * box, fills in remembered passwords, validates and submits credentials, and opens configured web
 * pages from its links. The combo box shows the "username" column and keeps the "password" column
 * as each row's value, which FillPassword reads back. Every edit of the account text clears the
 * password and the remember box, and KeyUp or a selection change then restores the password
 * through FillPassword when the per-user config marks it as remembered. The dialog closes with OK
 * on success, No after the third failed login, or Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.Client.DTO;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 登录窗体
    /// </summary>
    public partial class LoginForm : BaseForm
    {
        #region Fields

        /// <summary>
        /// 控制层对象
        /// </summary>
        private LoginController controller;

        /// <summary>
        /// 登录次数
        /// </summary>
        private int loginCont = 0;

        #endregion

        #region Ctr

        public LoginForm()
        {
            InitializeComponent();

            this.Icon = LoginOnLine.GetIcon();

            controller = new LoginController();

            //得到产品版本号
            string estVer = UpdateHelper.CurVersioin;
            // The title gets the first three characters of the version, so "1.2.5" gives
            // "登录甩手掌柜1.2"; an empty version or one shorter than three characters leaves the plain
            // title.
            if (!string.IsNullOrEmpty(estVer) && estVer.Length >= 3)
            {
                this.Text = "登录甩手掌柜" + UpdateHelper.CurVersioin.Substring(0, 3);
            }
            else
            {
                this.Text = "登录甩手掌柜";
            }
            // Append completion draws on ListItems, which are the user names bound in
            // LoginForm_Load.
            this.cobUser.AutoCompleteMode = AutoCompleteMode.Append;
            this.cobUser.AutoCompleteSource = AutoCompleteSource.ListItems;
        } 

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void LoginForm_Load(object sender,EventArgs e)
        {
            try
            {
                DataTable userList;
                string    gotoSiteText;
                // When the controller returns no table the combo box stays unbound; any exception
                // is only logged, so the form still opens, with possibly no accounts listed.
                controller.Load(out userList,out gotoSiteText);

                if (userList != null)
                {
                    this.cobUser.DisplayMember = "username";
                    // FillPassword reads the "password" column of the bound row, not
                    // SelectedValue.
                    this.cobUser.ValueMember   = "password";
                    this.cobUser.DataSource    = userList;
                }
                
                //加载地址
                this.lnkGotoSite.Text = gotoSiteText;
            }
            catch (Exception ex)
            {
                controller.WriteLog(ex, "加载登录用户信息失败");
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// The login button and the Enter key in the account box, password box and remember box all
        /// share this method.
        /// </summary>
        private void Login()
        {
            try
            {
                string user   = this.cobUser.Text.Trim();
                string pwd    = this.txtPwd.Text.Trim();
                bool   remPwd = this.chkRememberPwd.Checked;

                // ValidatorFormat shows its own message and moves focus, so a false result needs
                // no further handling here.
                if (ValidatorFormat(user, pwd))
                {
                    bool   success;
                    string msg;

                    LoginDTO dto = new LoginDTO()
                    {
                        UserName      = user,
                        UserPwd       = pwd,
                        IsRememberPwd = remPwd
                    };

                    controller.Login(dto, out success, out msg);

                    if (!success)
                    {
                        // Only failures reported by the controller are counted; empty input and
                        // exceptions leave loginCont unchanged. The first and second failures keep
                        // the form open, and the third closes it with DialogResult.No.
                        loginCont++;
                        MessageBox.Show("登录失败，" + msg);
                        if (loginCont >= 3)
                        {
                            DialogResult = DialogResult.No;
                            this.Close();
                        }
                        return;
                    }
                    
                    // A successful login can still carry a message, which is shown before the
                    // dialog closes.
                    if (!string.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(msg);
                    }

                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown inside controller.Login, is logged and
                // reported to the user as a possible network problem.
                controller.WriteLog(ex, "登录失败");
                MessageBox.Show("登录失败，请检查网络是否连接正常", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private bool ValidatorFormat(string user, string pwd)
        {
            // The account is checked before the password, so if both are empty only the account
            // message appears and focus goes to the combo box.
            if (string.IsNullOrEmpty(user))
            {
                MessageBox.Show("请输入甩手掌柜账号", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cobUser.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(pwd))
            {
                MessageBox.Show("请输入甩手掌柜密码", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPwd.Focus();
                return false;
            }

            return true;
        }

        #endregion

        #region Event

        //登录
        private void btnLogin_Click(object sender, EventArgs e)
        {
            Login();
        }

        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cobUser_KeyDown(object sender,KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Login();
            }
        }

        private void txtPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Login();
            }
        }

        private void chkRememberPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Login();
            }
        }

        private void cobUser_KeyUp(object sender, KeyEventArgs e)
        {
            // A space is trimmed away at either end of the account text, and the caret is moved
            // back to the end so typing continues.
            if (e.KeyCode == Keys.Space)
            {
                this.cobUser.Text = this.cobUser.Text.Trim();
                this.cobUser.SelectionStart = this.cobUser.Text.Length;
            }

            // Compares the text exactly with each item's display name; if names are duplicated,
            // every match calls FillPassword and the last one decides.
            for (int i = 0; i < this.cobUser.Items.Count; i++)
            {
                string name = this.cobUser.GetItemText(this.cobUser.Items[i]);
                if (this.cobUser.Text == name)
                {
                    FillPassword(i);
                }
            }
        }

        private void cobUser_TextChanged(object sender, EventArgs e)
        {
            // Fires for every change of the account text, including one caused by a selection, so
            // a password only reappears when FillPassword refills it.
            this.txtPwd.Text = string.Empty;
            this.chkRememberPwd.Checked = false;
        }

        private void cobUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillPassword(this.cobUser.SelectedIndex);
        }

        /// <summary>
        /// The remember setting is looked up by the current text, but the password comes from the
        /// item at index, so the text must match that item's name.
        /// </summary>
        private void FillPassword(int index)
        {
            this.chkRememberPwd.Checked = false;
            
            string username = this.cobUser.Text;

            if (!string.IsNullOrEmpty(username))
            {
                // A missing setting defaults to "false"; only the exact string "true" fills the
                // password and ticks the box again.
                string remPwd = controller.GetUserConfig("AppConfig", "Login", "RememberPwd", "false", username);
                if (remPwd == "true")
                {
                    DataRowView drv = (DataRowView)this.cobUser.Items[index];
                    this.txtPwd.Text = (string)drv["password"];
                    this.chkRememberPwd.Checked = true;
                }
            }
        }

        private void LoginForm_Activated(object sender, EventArgs e)
        {
            // Focus goes to the first empty field, or to the login button when both are filled.
            if (string.IsNullOrEmpty(this.cobUser.Text))
            {
                this.cobUser.Focus();
            }
            else if (string.IsNullOrEmpty(this.txtPwd.Text))
            {
                this.txtPwd.Focus();
            }
            else
            {
                this.btnLogin.Focus();
            }
        }

        //快速注册
        private void lnkRegist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each link reads its URL from the "Login" section of AppConfig under its own key and
            // opens it in the default browser.
            string regUrl = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Login", "Register");
            CommonMethod.OpenUrlUseDefaultBrowser(regUrl);
        }

        //忘记密码
        private void lnkForgetPwd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string pwdFindUrl = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Login", "FindPwd");
            CommonMethod.OpenUrlUseDefaultBrowser(pwdFindUrl);
        }

        private void lnkGotoSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string siteUrl = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Login", "Site");
            CommonMethod.OpenUrlUseDefaultBrowser(siteUrl);
        }

        private void lblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reads the same "LoginFail" key as lnkHelp_LinkClicked.
            string helpUrl = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Login", "LoginFail");
            CommonMethod.OpenUrlUseDefaultBrowser(helpUrl);
        }

        private void lnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string helpUrl = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Login", "LoginFail");
            CommonMethod.OpenUrlUseDefaultBrowser(helpUrl);
        }

        private void linkBtnSafe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //安全说明
            string safeUrl = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Login", "Safe");
            CommonMethod.OpenUrlUseDefaultBrowser(safeUrl);
        }

        #endregion

    }
}
