/*
 * Shows a fixed-size error dialog for a bad API configuration, with the given error text placed in
 * the label and one of two help links shown depending on the platform id. Each link reads a help
 * URL from system configuration, appends the logged-in user's Sequence as the secId query
 * parameter, and opens it in the default browser.
 */
using System;
using System.Windows.Forms;
using NetShop.OperateUtil;
using NetShop.Common;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class ApiErrorForm : Form
    {
        private string error = "";
        private int sysId;
        public ApiErrorForm(string error, int sysId)
        {
            this.error = error;
            this.InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.lbl1.Text = "您" + error + "，请重新编写";
            // For a sysId matching neither case, both links keep the designer's visibility, so
            // both stay shown.
            if (sysId == (int)SysInfoEnum.Taobao)
            {
                this.myLinkLabel1.Visible = true;
                this.myLinkLabel2.Visible = false;
            }
            else if (sysId == (int)SysInfoEnum.Amazon)
            {
                this.myLinkLabel1.Visible = false;
                this.myLinkLabel2.Visible = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //如何接入卓越API
        private void myLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainUCL.GetMainUCL();
            string howtoConnectZYApiUrl = NetShop.OperateUtil.SysConfig.GetSysConfig("AppConfig", "FormBrowser", "ApiError");
            // CurLoginUser has to be set before either link is clicked, because its Sequence is
            // read here.
            howtoConnectZYApiUrl=Renrafen.CommonUtil.UrlUtil.AddParmToUrl(howtoConnectZYApiUrl, "secId", LoginOnLine.CurLoginUser.Sequence);
            CommonMethod.OpenUrlUseDefaultBrowser(howtoConnectZYApiUrl);
        }

        //如何获取卓越卖家编号和密钥
        private void myLinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainUCL.GetMainUCL();
            string howtoShopNumUrl = NetShop.OperateUtil.SysConfig.GetSysConfig("AppConfig", "FormBrowser", "HowToShopNum");
            howtoShopNumUrl=Renrafen.CommonUtil.UrlUtil.AddParmToUrl(howtoShopNumUrl, "secId", LoginOnLine.CurLoginUser.Sequence);
            CommonMethod.OpenUrlUseDefaultBrowser(howtoShopNumUrl);
        }
    }
}
