/*
 * Small login dialog built in code, with two text boxes and two buttons placed at fixed
 * coordinates. Login checks the input, calls ZenleliaService.UserLogin and treats an empty result
 * as success, closing with DialogResult.OK. Any non-empty message, including an exception's text,
 * is shown and the dialog stays open. Cancel and Escape close it with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace Open.Zenlelia
{
    /// <summary>
    /// 图片空间登录窗口：登录成功后 ZenleliaService._zenleliaUserInfo 即为当前用户
    /// </summary>
    public class ZenleliaLoginForm : Form
    {
        private TextBox txtUser = new TextBox();
        private TextBox txtPassword = new TextBox();
        private Button btnLogin = new Button();
        private Button btnCancel = new Button();

        public ZenleliaLoginForm()
        {
            Label lblUser = new Label { Text = "用户名：", Left = 20, Top = 23, Width = 60 };
            Label lblPassword = new Label { Text = "密码：", Left = 20, Top = 53, Width = 60 };
            txtUser.SetBounds(85, 20, 160, 21);
            txtPassword.SetBounds(85, 50, 160, 21);
            // Masks typed characters with the system password character.
            txtPassword.UseSystemPasswordChar = true;
            btnLogin.Text = "登录";
            btnLogin.SetBounds(85, 85, 75, 25);
            btnLogin.Click += new EventHandler(btnLogin_Click);
            btnCancel.Text = "取消";
            btnCancel.SetBounds(170, 85, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Text = "登录图片空间";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(270, 125);
            // Enter triggers the login button's Click, and Escape triggers Cancel.
            this.AcceptButton = btnLogin;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lblUser, txtUser, lblPassword, txtPassword, btnLogin, btnCancel });
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The user name is trimmed both for this check and for the call, but the password is
            // not, so a password made only of spaces counts as entered.
            if (string.IsNullOrEmpty(txtUser.Text.Trim()) || string.IsNullOrEmpty(txtPassword.Text))
            {
                MessageBox.Show("请输入用户名和密码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string msg;
            try
            {
                msg = ZenleliaService.UserLogin(txtUser.Text.Trim(), txtPassword.Text);
            }
            catch (Exception ex)
            {
                // The exception becomes a message, so a failed call is shown like a rejected login
                // instead of escaping the handler.
                msg = ex.Message;
            }
            if (!string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Setting DialogResult ends a modal ShowDialog, and Close also closes the form when it
            // was shown without ShowDialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
