/*
 * A modal dialog that asks for a password for one of two fixed roles, chosen by the constructor
 * flag. For that role the constructor reads a user config flag. When the flag is "true", the hint
 * label is hidden and the entry is checked by RoleController.isSucPwd. Otherwise the label shows
 * the password read from AppConfig, and the entry is compared with that value. Confirm, by button
 * or the Return key, sets DialogResult to Yes only when CheckPwd passes; Cancel sets No.
 */
namespace NetShop.Client
{
    using NetShop.Client.Controller;
    using NetShop.Controls;
    using NetShop.OperateUtil;
    using Renrafen.CommonUtil;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class RolePwdForm : Form
    {
        private MyButton btnCancel;
        private MyButton btnConfirm;
        private MyComboBox cobUser;
        private IContainer components;
        /// <summary>
        /// True when the typed password is compared with pWd instead of being checked by
        /// roleController; set only in the constructor.
        /// </summary>
        private bool isConfigValue;
        private bool isShop;
        private MyLabel label1;
        private MyLabel label2;
        /// <summary>
        /// Read from AppConfig (AppConfig/Login/Pwd) in the constructor; used both as hint text and
        /// as the expected password when isConfigValue is true.
        /// </summary>
        private string pWd = string.Empty;
        private RoleController roleController;
        private MyTextBox txtPwd;
        private MyLabel myLabel1;

        public RolePwdForm(bool isShop)
        {
            this.InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.roleController = new RoleController();
            this.isShop = isShop;
            this.pWd = AppConfig.GetConfig("AppConfig", "Login", "Pwd");

            // Both branches follow the same pattern and differ only in the role text and the
            // config section read ("NetShop" or "NetStock").
            if (isShop)
            {
                this.cobUser.Text = "多网店管理";
                if (this.roleController.GetUserConfig("NetShopClient", "NetShop", "NetShop", "false") == "true")
                {
                    this.myLabel1.Visible = false;
                }
                else
                {
                    this.myLabel1.Text = "请输入密码：" + this.pWd;
                    this.isConfigValue = true;
                }
            }
            else
            {
                this.cobUser.Text = "进销存管理";
                if (this.roleController.GetUserConfig("NetShopClient", "NetStock", "NetStock", "false") == "true")
                {
                    this.myLabel1.Visible = false;
                }
                else
                {
                    this.myLabel1.Text = "请输入密码：" + this.pWd;
                    this.isConfigValue = true;
                }
            }
            // The role is fixed by the constructor argument, so the user cannot switch roles in
            // the dialog.
            this.cobUser.Enabled = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.No;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so a failed check leaves the dialog
            // open for another try.
            if (this.CheckPwd())
            {
                this.DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// Checks run in order (role, then non-empty password, then match) and stop at the first
        /// failure, which shows a message and moves focus to the field at fault.
        /// </summary>
        private bool CheckPwd()
        {
            if (string.IsNullOrEmpty(this.cobUser.Text))
            {
                MessageBox.Show("请选择使用角色", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cobUser.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.txtPwd.Text))
            {
                MessageBox.Show("请输入密码", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPwd.Focus();
                return false;
            }
            // The comparison with pWd is exact and case-sensitive; the other path leaves the
            // decision to roleController.
            if (!this.isConfigValue)
            {
                if (!this.roleController.isSucPwd(this.cobUser.Text, this.txtPwd.Text))
                {
                    MessageBox.Show("密码不正确", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtPwd.Focus();
                    return false;
                }
            }
            else if (this.txtPwd.Text != this.pWd)
            {
                MessageBox.Show("密码不正确", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPwd.Focus();
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RolePwdForm));
            this.btnCancel = new MyButton();
            this.btnConfirm = new MyButton();
            this.cobUser = new MyComboBox();
            this.label1 = new MyLabel();
            this.label2 = new MyLabel();
            this.txtPwd = new MyTextBox();
            this.myLabel1 = new MyLabel();
            base.SuspendLayout();
            this.btnCancel.Location = new System.Drawing.Point(0xc1, 0x5d);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 0x1a;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnConfirm.Location = new System.Drawing.Point(0x6c, 0x5d);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnConfirm.TabIndex = 0x19;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            this.cobUser.FormattingEnabled = true;
            this.cobUser.Items.AddRange(new object[] { "多网店管理", "进销存管理" });
            this.cobUser.Location = new System.Drawing.Point(0x44, 12);
            this.cobUser.Name = "cobUser";
            this.cobUser.Size = new System.Drawing.Size(200, 20);
            this.cobUser.TabIndex = 20;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 0x10);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(0x35, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 0x13;
            this.label1.Text = "使用角色";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 0x39);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(0x35, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 0x16;
            this.label2.Text = "使用密码";
            this.txtPwd.Location = new System.Drawing.Point(0x44, 0x36);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '●';
            this.txtPwd.ShowWaterMark = false;
            this.txtPwd.Size = new System.Drawing.Size(200, 0x15);
            this.txtPwd.TabIndex = 0x15;
            this.txtPwd.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPwd.WaterMarkText = "";
            this.txtPwd.KeyDown += new KeyEventHandler(this.txtPwd_KeyDown);
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Blue;
            this.myLabel1.Location = new System.Drawing.Point(0x47, 0x26);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(0x71, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0x1b;
            this.myLabel1.Text = "请输入密码：123456";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(280, 130);
            base.Controls.Add(this.myLabel1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnConfirm);
            base.Controls.Add(this.cobUser);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtPwd);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "RolePwdForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "使用密码";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void txtPwd_KeyDown(object sender, KeyEventArgs e)
        {
            // Return goes through the same confirm path as the button, so a wrong password keeps
            // the dialog open in both cases.
            if (e.KeyCode == Keys.Return)
            {
                this.btnConfirm_Click(sender, e);
            }
        }
    }
}
