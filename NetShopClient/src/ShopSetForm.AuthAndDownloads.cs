/*
 * Handles button clicks on the shop settings form: it opens a platform authorisation page in the
 * default browser, reloads the address, template and shop-sort lists, and downloads brands and
 * authorised products through the shared shopController. Each download fills in the controller's
 * code, labels and progress settings and passes it, along with shopId, to a WaitExcFinishForm. The
 * outcome is then read back from that form's Tag as an ExcResult, and the matching list is
 * reloaded only when the first result entry converts to true.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 店铺设置
    /// </summary>
    public partial class ShopSetForm : BaseForm
    {
        private void btnCode_Click(object sender, EventArgs e)
        {
            // sysId 1 opens the Taobao authorisation page and sysId 2 the Ralsavel one. Any other
            // value does nothing.
            if (sysId == (int)SysInfoEnum.Taobao)
            {
                string url = "http://container.api.taobao.com/container?appkey=";
                string appKey = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "TbAppKey");
                // The appkey parameter is removed before it is added, so the URL carries a single
                // appkey value taken from config.
                url = UrlUtil.RemoveParmFromUrl(url, "appkey");
                url = UrlUtil.AddParmToUrl(url, "appkey", appKey);
                // The authorisation URL becomes the redirectURL of a logout address, so the
                // browser is sent there after the logout page.
                url = "http://login.taobao.com/member/logout.jhtml?f=top&out=true&redirectURL=" + url;
                CommonMethod.OpenUrlUseDefaultBrowser(url);
                return;
            }
            if (sysId == (int)SysInfoEnum.Ralsavel)
            {
                string url = "http://fuwu.ralsavel.com/my/app/authorizeGetAccessToken.xhtml?responseType=access_token";
                string appOAuthId = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "AppOAuthID");
                // This is the same remove-then-add step as for Taobao, so the URL keeps one
                // appOAuthID value from config.
                url = UrlUtil.RemoveParmFromUrl(url, "appOAuthID");
                url = UrlUtil.AddParmToUrl(url, "appOAuthID", appOAuthId);
                CommonMethod.OpenUrlUseDefaultBrowser(url);
            }
        }

        private void btnAddressFresh_Click(object sender, EventArgs e)
        {
            InitAddress();
        }

        private void btnFTemplateFresh_Click(object sender, EventArgs e)
        {
            InitTemplate();
        }

        private void btnSSortFresh_Click(object sender, EventArgs e)
        {
            InitShopSort();
        }

        private void btnBrand_Click(object sender, EventArgs e)
        {
            // Every setting is rewritten here because shopController is a shared field, and
            // btnProduct_Click leaves its own values in it.
            shopController.ExcCode = "DoanloadBrand";
            shopController.ExcText = "下载品牌";
            shopController.ExcName = "下载品牌";
            shopController.CurOpereateInfo = "正在下载品牌，请稍候...";
            shopController.MaxProgress = 100;
            shopController.AutoChangeProgerss = true;
            shopController.TimerInterval = 100;
            WaitExcFinishForm waitForm = new WaitExcFinishForm();
            object[] parameters = new object[] { shopId };
            // The result is read from waitForm.Tag right after BeginExc returns, so this handler
            // relies on that call leaving an ExcResult there.
            waitForm.BeginExc(shopController, parameters);
            ExcResult result = waitForm.Tag as ExcResult;
            // A missing result or an empty ResultList ends the handler with no message at all.
            if (result == null || result.ResultList == null || result.ResultList.Count < 1)
            {
                return;
            }
            // Only the first entry is checked; for example, a ResultList of [true] shows success
            // and reloads brands through InitBrand.
            bool success = DataConvert.ToBoolean(result.ResultList[0]);
            if (success)
            {
                MessageBox.Show("下载品牌成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                InitBrand();
                return;
            }
            MessageBox.Show("下载品牌失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnProduct_Click(object sender, EventArgs e)
        {
            // This follows the same flow as the brand download, differing only in the code, the
            // texts and the InitProduct reload on success.
            shopController.ExcCode = "DoanloadProduct";
            shopController.ExcText = "下载授权产品";
            shopController.ExcName = "下载授权产品";
            shopController.CurOpereateInfo = "正在下载卖家授权产品，请稍候...";
            shopController.MaxProgress = 100;
            shopController.AutoChangeProgerss = true;
            shopController.TimerInterval = 100;
            WaitExcFinishForm waitForm = new WaitExcFinishForm();
            object[] parameters = new object[] { shopId };
            waitForm.BeginExc(shopController, parameters);
            ExcResult result = waitForm.Tag as ExcResult;
            if (result == null || result.ResultList == null || result.ResultList.Count < 1)
            {
                return;
            }
            bool success = DataConvert.ToBoolean(result.ResultList[0]);
            if (success)
            {
                MessageBox.Show("下载产品成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                InitProduct();
                return;
            }
            MessageBox.Show("下载产品失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        protected override void Dispose(bool disposing)
        {
            // The components are released only when disposing is true, and the null check covers a
            // form that has no components container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
