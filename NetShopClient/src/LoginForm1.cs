/*
 * Lets the user pick a role from a combo box bound to the roles table and confirm it with that
 * role's password. On load, roleController seeds data and fills the combo, which shows roleName
 * and keeps the encrypted rolePwd as its value. Changing the selection resets the RijndaelCrypt
 * key and IV, shows the default-password hint when the stored password decrypts to "123456", and
 * may prefill the password box. Login, from the button or the Enter key, clears every role's flag,
 * checks the typed password against the decrypted value, then closes with OK and records the
 * chosen role and the remember setting. RijndaelCrypt's Key and IV are static state shared by all
 * these steps.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class LoginForm1 : Form
    {
        private LoginController controller;
        private RoleController roleController;
        private string uid= string.Empty;
        private string psw = string.Empty;

        private string roleName = string.Empty;
        #region 窗体加载
        public LoginForm1( string roleName)
        {
            InitializeComponent();
            Icon = OperateUtil.LoginOnLine.GetIcon();
            OperateUtil.LoginOnLine.CurLoginUser = new NetShopEngine.LoginUser("", "", "", "","");
            this.controller = new LoginController();
            this.roleController = new RoleController();
            // Applied in LoginForm1_Load to preselect a combo entry; an empty name leaves the
            // default selection.
            this.roleName = roleName;
        }
        #endregion

        #region 登录按钮事件
        private void btnLogin_Click(object sender, EventArgs e)
        {
            Login();
        }

        #region 登录方法
        private void Login()
        {
            // For this role, login stops without a message when the charge check reports that
            // payment is needed.
            if (cobUser.Text == "进销存")
            {
                bool isPay = true;
                isPay = OperateUtil.ChargeController.NeedPayIntermediate();
                if (isPay)
                    return;
            }

            try
            {

                // Every role's "NetShopClient" flag is set to "false" first, so after SetLoginForm
                // only the chosen role holds "true".
                DataTable dt = roleController.GetRoles();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    controller. SetUserConfig("NetShopClient", dt.Rows[i]["roleName"].ToString(), dt.Rows[i]["roleName"].ToString(),"false" );
                }
                string pwd = txtPwd.Text.Trim();
                if (ValidatorFormat(pwd))
                {
                    // The caller sees the OK result; SetLoginForm then stores the chosen role and
                    // the remember choice.
                    DialogResult = DialogResult.OK;
                    Close(); 
                    SetLoginForm();
                }
            }
            catch (Exception exception)
            {
                // Exceptions from loading roles, writing config or decrypting all end here, are
                // logged, and are reported as a network problem.
                controller.WriteLog(exception, "登录失败");
               
                MessageBox.Show("登录失败，请检查网络是否连接正常", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

           
        }
        #endregion

        #region 验证输入格式
        private bool ValidatorFormat(string pwd)
        {
            if (string.IsNullOrEmpty(pwd))
            {
                MessageBox.Show("请输入上面提供的密码", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPwd.Focus();
                return false;
            }
            // If decrypting with the current Key and IV yields an empty string, Key and IV are
            // reloaded from the AppConfig/LoginOnLine settings and the next check decrypts again
            // with them.
            if (string.IsNullOrEmpty(RijndaelCrypt.DecryptTo(cobUser.SelectedValue.ToString())))
            {
                RijndaelCrypt.Key = OperateUtil.SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "Key");
                RijndaelCrypt.IV = OperateUtil.SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "IV");
            }
            // The trimmed input must equal the decrypted rolePwd exactly; typing " 123456 " passes
            // for a role whose password decrypts to "123456".
            if (RijndaelCrypt.DecryptTo(cobUser.SelectedValue.ToString()) != pwd)
            {
                MessageBox.Show("密码不正确", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPwd.Focus();
                return false;
            }
           
            return true;
        }
        #endregion

        private void SetLoginForm()
        {
            // FillPassword prefills only when both this role flag and RememberPwd are "true".
            controller.SetUserConfig("NetShopClient", cobUser.Text, cobUser.Text, "true");
            if (this.chkRememberPwd.Checked)
                controller.SetUserConfig("AppConfig", "RoleLogin", "RememberPwd", "true");
            else
                controller.SetUserConfig("AppConfig", "RoleLogin", "RememberPwd", "false");
        }
        #endregion

        #region 取消登录
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 密码按Enter登录
        private void txtPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Login();
            }
        }
        #endregion

        private void cobUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Key and IV are reset on every selection change, replacing any values ValidatorFormat
            // loaded from config.
            RijndaelCrypt.Key = "REPLACE_WITH_32_CHAR_SECRET_KEY!";
            RijndaelCrypt.IV = "REPLACE_16CH_IV!";
            // SelectedValue is the encrypted rolePwd because ValueMember is "rolePwd".
            if (RijndaelCrypt.DecryptTo(this.cobUser.SelectedValue.ToString()) == "123456")
            {
                label1.Visible = true;
                label1.Text = "默认密码为123456";
            }
            else
            {
                label1.Visible = false;
            }
            FillPassword(this.cobUser.SelectedIndex);
        }

        private void FillPassword(int index)
        {
            // Starts unchecked so the box is ticked only when a password is actually filled in
            // below.
            chkRememberPwd.Checked=false;
            var roleId = cobUser.Text;
            if (!string.IsNullOrEmpty(roleId))
            {
                var isRemberPwd = controller.GetUserConfig("AppConfig", "RoleLogin", "RememberPwd", "false");
                if (isRemberPwd == "true" && controller.GetUserConfig("NetShopClient", roleId, roleId, "false") == "true")
                {
                    // Items are DataRowView objects because the combo is bound to a DataTable.
                    var drv = (DataRowView)this.cobUser.Items[index];
                    // Same empty-result fallback as in ValidatorFormat, but it falls back to the
                    // fixed Key and IV rather than the config values.
                    if (string.IsNullOrEmpty(RijndaelCrypt.DecryptTo((string)drv["rolePwd"])))
                    {
                        RijndaelCrypt.Key = "REPLACE_WITH_32_CHAR_SECRET_KEY!";
                        RijndaelCrypt.IV = "REPLACE_16CH_IV!";
                    }
                    this.txtPwd.Text = RijndaelCrypt.DecryptTo((string)drv["rolePwd"]);
                    this.chkRememberPwd.Checked = true;
                }
            }
        }
        private void LoginForm1_Load(object sender, EventArgs e)
        {

            // When seeding fails, the method returns before binding, so the combo stays empty.
            if (!this.roleController.SaveData())
            {
                MessageBox.Show("插入基础数据出错", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);               
                return;
            }
            DataTable dt = roleController.GetRoles();
            if (dt != null)
            {
                this.cobUser.DisplayMember = "roleName";
                this.cobUser.ValueMember = "rolePwd";
                this.cobUser.DataSource = dt;
            }
            if(!string.IsNullOrEmpty(roleName))
            {
                cobUser.Text = roleName;
            }
        }
    } 
}
