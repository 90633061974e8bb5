/*
 * A dialog for changing the current theme's password. OK switches the crypt key to the theme
 * login's key, checks the old password, validates the new one and saves it. It always restores the
 * system key afterwards. The controls are built in code through two small factory helpers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 修改当前主题（角色）的登录密码：原密码对上后保存新密码
    /// </summary>
    public class RoleForm : Form
    {
        private MyLabel lblRole;
        private MyLabel lblRoleName;
        private MyLabel lblOldPwd;
        private MyLabel lblNewPwd;
        private MyLabel lblConfirmPwd;
        private MyTextBox txtOldPwd;
        private MyTextBox txtNewPwd;
        private MyTextBox txtConfirmPwd;
        private MyButton btnOk;
        private MyButton btnCancel;
        private RoleController roleController;
        /// <summary>
        /// An empty or null name blocks saving entirely.
        /// </summary>
        private string roleName;

        public RoleForm(string roleName)
        {
            this.InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.roleController = new RoleController();
            this.roleName = roleName;
            this.lblRoleName.Text = roleName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // This guard runs before SaveData, so the crypt key is left unchanged when no theme is
            // logged on.
            if (string.IsNullOrEmpty(this.roleName))
            {
                MessageBox.Show("当前没有登录的主题", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // 主题密码用主题登录窗体的密钥（SaveData 设置它，LoginForm1 也用它）加解密，主窗体用的是系统配置的密钥：
            // 验证与保存在前者下进行，之后恢复后者
            this.roleController.SaveData();
            // The finally block restores Key and IV even when the check or save throws, so later
            // encryption keeps using the system key.
            try
            {
                this.CheckAndSave();
            }
            finally
            {
                Renrafen.CommonUtil.RijndaelCrypt.Key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "Key");
                Renrafen.CommonUtil.RijndaelCrypt.IV = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "IV");
            }
        }

        private void CheckAndSave()
        {
            // A wrong old password stops here, before the new password is looked at.
            if (!this.roleController.isSucPwd(this.roleName, this.txtOldPwd.Text))
            {
                MessageBox.Show("原密码不正确", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOldPwd.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtNewPwd.Text))
            {
                MessageBox.Show("请输入新密码", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtNewPwd.Focus();
                return;
            }
            // The != comparison is ordinal and case-sensitive, so the confirmation must match
            // character for character.
            if (this.txtNewPwd.Text != this.txtConfirmPwd.Text)
            {
                MessageBox.Show("两次输入的新密码不一致", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtConfirmPwd.Focus();
                return;
            }
            // The save runs only after all checks pass. The dialog then closes with OK.
            this.roleController.Save(this.roleName, this.txtNewPwd.Text);
            MessageBox.Show("密码修改成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Cancel closes without touching the crypt key.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private MyLabel NewLabel(string text, int y)
        {
            MyLabel label = new MyLabel();
            label.AutoSize = true;
            // Labels sit 3 px lower than the box at the same y so the text lines up. For example,
            // y 46 puts the label at 49.
            label.Location = new Point(24, y + 3);
            label.Text = text;
            return label;
        }

        private MyTextBox NewPwdBox(int y)
        {
            MyTextBox box = new MyTextBox();
            box.Location = new Point(110, y);
            box.Size = new Size(180, 21);
            // Every password box masks its input with '*'.
            box.PasswordChar = '*';
            return box;
        }

        /// <summary>
        /// lblRoleName is moved to x 110 to line up with the boxes. AcceptButton and CancelButton
        /// make Enter and Esc click OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRole = this.NewLabel("主题：", 16);
            this.lblRoleName = this.NewLabel("", 16);
            this.lblRoleName.Location = new Point(110, 19);
            this.lblOldPwd = this.NewLabel("原密码：", 46);
            this.txtOldPwd = this.NewPwdBox(46);
            this.lblNewPwd = this.NewLabel("新密码：", 76);
            this.txtNewPwd = this.NewPwdBox(76);
            this.lblConfirmPwd = this.NewLabel("确认新密码：", 106);
            this.txtConfirmPwd = this.NewPwdBox(106);
            this.btnOk = new MyButton();
            this.btnCancel = new MyButton();
            this.SuspendLayout();

            this.btnOk.Location = new Point(134, 144);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.btnCancel.Location = new Point(215, 144);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(316, 184);
            this.Controls.AddRange(new Control[] { this.lblRole, this.lblRoleName, this.lblOldPwd, this.txtOldPwd, this.lblNewPwd, this.txtNewPwd, this.lblConfirmPwd, this.txtConfirmPwd, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RoleForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
