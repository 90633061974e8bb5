/*
 * Shows the about dialog. On load, the version label is filled from UpdateHelper.CurVersioin, and
 * the link opens a site address read from the application config in the default browser. Errors in
 * either step are logged through NetShopEngine.ExceptionLog and shown in a message box instead of
 * being thrown. The OK button closes the form.
 */
using System;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Common;

namespace NetShop.Client {
    public partial class AboutForm : Form {
        public AboutForm() {
            InitializeComponent();
            // The window icon comes from LoginOnLine.GetIcon because the designer code sets none.
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
        }

        private void AboutForm_Load(object sender, EventArgs e) {
            try {
                // This replaces the designer's "1.0" placeholder; if reading the version throws,
                // the placeholder stays on screen.
                this.lblCurVersion.Text = UpdateHelper.CurVersioin;
            } catch (Exception ex) {
                NetShopEngine.ExceptionLog.WriteLog(ex, "加载关于窗口失败");
                MessageBox.Show("加载关于窗口失败", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 官方网站点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            OpenSite();
        }

        /// <summary>
        /// 打开官方网站
        /// </summary>
        private void OpenSite() {
            try {
                // An exception from this lookup or from starting the browser is caught below.
                string strSite = AppConfig.GetConfig("AppConfig", "Login", "Site");
                CommonMethod.OpenUrlUseDefaultBrowser(strSite);
            } catch (Exception ex) {
                NetShopEngine.ExceptionLog.WriteLog(ex, "打开官方网站失败");
                MessageBox.Show("打开官方网站失败", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
