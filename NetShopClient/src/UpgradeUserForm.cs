/*
 * Sends the user to a service page in the default browser, from either the picture or the link,
 * and then closes; the close button only closes. On load the checkbox is set from the stored
 * "isFirst" setting under "AppConfig"/"login", and each later change to the box writes that
 * setting back as "true" or "false".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Common;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    public partial class UpgradeUserForm : Form
    {
        public UpgradeUserForm()
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
        }

        private void picUpGrade_Click(object sender, EventArgs e)
        {
           string url= "http://fuwu.taobao.com/serv/manage_service.htm?spm=a1z13.1113649.0.0.ECLuql&service_code=FW_GOODS-1842408";
            CommonMethod.OpenUrlUseDefaultBrowser(url);

            this.Close();
           
        }

        private void UpgradeUserForm_Load(object sender, EventArgs e)
        {
            // A missing setting defaults to "true", and any stored value other than exactly "true"
            // unchecks the box.
            string isFirst = UserConfig.GetUserConfig("AppConfig", "login", "isFirst", "true");
            if (isFirst == "true")
            {
                this.chklogin.Checked = true;
            }
            else
            {
                this.chklogin.Checked = false;
            }
        }

        private void chkRememberPwd_CheckedChanged(object sender, EventArgs e)
        {
            // This also runs when Load unchecks the box, so the setting is saved at once on every
            // toggle, not when the form closes.
            if (chklogin.Checked)
            {
                UserConfig.SetUserConfig("AppConfig", "login", "isFirst", "true");
            }
            else
            {
                UserConfig.SetUserConfig("AppConfig", "login", "isFirst", "false");
            }
        }

        private void lkGreate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "http://fuwu.taobao.com/serv/manage_service.htm?spm=a1z13.1113649.0.0.ECLuql&service_code=FW_GOODS-1842408";
            CommonMethod.OpenUrlUseDefaultBrowser(url);
            this.Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
