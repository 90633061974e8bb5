/*
 * Confirms exit and keeps two user settings. The exit-also-stops-service choice is loaded into the
 * radio pair on construction and written back only on OK. The no-prompt flag is only ever set to
 * false here, never back to true, and Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 退出系统时的提示：确定退出（OK）或取消；可选择是否同时退出后台服务（NetShopSynch/Basic/ExitAsClient）
    /// 与以后不再提示（AppConfig/Login/ReminderExist），与系统设置中的两项为同一设置
    /// </summary>
    public class ClosePromptForm : Form
    {
        private MyLabel lblInfo;
        private MyRadioButton rdoExitAll;
        private MyRadioButton rdoKeepService;
        private MyCheckBox chkNoPrompt;
        private MyButton btnOk;
        private MyButton btnCancel;
        private BaseController controller;

        public ClosePromptForm()
        {
            this.InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.controller = new BaseController();
            bool exitAll = DataConvert.ToBoolean(this.controller.GetUserConfig("NetShopSynch", "Basic", "ExitAsClient", "false"));
            this.rdoExitAll.Checked = exitAll;
            // The two radios are set as opposites, so exactly one starts checked.
            this.rdoKeepService.Checked = !exitAll;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Stores true or false in lower case, the same form the constructor reads and converts
            // back to a boolean.
            this.controller.SetUserConfig("NetShopSynch", "Basic", "ExitAsClient", this.rdoExitAll.Checked.ToString().ToLower());
            if (this.chkNoPrompt.Checked)
            {
                this.controller.SetUserConfig("AppConfig", "Login", "ReminderExist", "false");
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new MyLabel();
            this.rdoExitAll = new MyRadioButton();
            this.rdoKeepService = new MyRadioButton();
            this.chkNoPrompt = new MyCheckBox();
            this.btnOk = new MyButton();
            this.btnCancel = new MyButton();
            this.SuspendLayout();

            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(20, 18);
            this.lblInfo.Text = "您确定要退出甩手掌柜吗？";

            this.rdoExitAll.AutoSize = true;
            this.rdoExitAll.Location = new Point(36, 46);
            this.rdoExitAll.Text = "完全退出（同时退出后台下载、上传服务）";

            this.rdoKeepService.AutoSize = true;
            this.rdoKeepService.Location = new Point(36, 70);
            this.rdoKeepService.Text = "只退出本窗口（后台服务继续运行）";

            this.chkNoPrompt.AutoSize = true;
            this.chkNoPrompt.Location = new Point(22, 106);
            this.chkNoPrompt.Text = "以后不再提示";

            this.btnOk.Location = new Point(196, 102);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.btnCancel.Location = new Point(280, 102);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 142);
            this.Controls.AddRange(new Control[] { this.lblInfo, this.rdoExitAll, this.rdoKeepService, this.chkNoPrompt, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClosePromptForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "退出提示";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
