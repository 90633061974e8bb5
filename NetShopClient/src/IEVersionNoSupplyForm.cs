/*
 * Shows a fixed-size dialog telling the user that the detected IE version is not supported, with a
 * download button and an exit button. The constructor stores the version, builds the controls and
 * sets the title and, for old versions, the label text. Clicking download sets a flag and opens a
 * URL from AppUtil. Closing the form by any route runs AfterClose, which opens the configured
 * IE8Url page only if download was never clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Renrafen.CommonUtil;
using NetShop.Common;

namespace NetShop.Client
{
    public partial class IEVersionNoSupplyForm : BaseDialog
    {
        private int ieVersion = 9;
        private bool hasClickDownloadIE8;

        public IEVersionNoSupplyForm(int ieVer)
        {
            ieVersion = ieVer;
            hasClickDownloadIE8 = false;
            this.InitializeComponent();

            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();

            this.Text = "甩手掌柜不支持IE版本" + ieVersion;

            // For example, ieVer 6 puts "IE6" in the title and first label and drops the uninstall
            // step from the second label; ieVer 9 keeps the designer text.
            if (ieVersion <= 6)
            {
                this.lblInfo1.Text = "甩手掌柜不支持在IE" + ieVersion + "下执行抓取商品、上传下载数据等功能。";
                this.lblInfo2.Text = "请在下载并安装IE8后，再运行甩手掌柜";
            }
        }

        private string IE8Url
        {
            get
            {
                return AppConfig.GetConfig("AppConfig", "TooltipUrl", "IE8");
            }
        }

        private void btnDownloadIE8_Click(object sender, EventArgs e)
        {
            // The flag is set before the URL lookup, so even an empty URL stops the close-time
            // page from opening.
            hasClickDownloadIE8 = true;
            string ie8Url = AppUtil.GetIE8DownloadUrl();
            if (!string.IsNullOrEmpty(ie8Url))
            {
                CommonMethod.OpenUrlUseDefaultBrowser(ie8Url);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();        
        }

        private void IEVersionNoSupplyForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            AfterClose();
        }

        /// <summary>
        /// 关于本窗口关闭后的处理
        /// </summary>
        private void AfterClose()
        { 
            // 若未点击过下载IE8按钮，关闭后跳转至IE8下载页面
            if (!hasClickDownloadIE8)
            {
                CommonMethod.OpenUrlUseDefaultBrowser(this.IE8Url);
            }
        }
    }

}
