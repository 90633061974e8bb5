/*
 * Shows a fixed-size dialog with a title and a read-only message. Clicking the order button opens
 * an ordering page in a browser. The constructor's isTaobao flag picks which page: a fixed service
 * page, or a pay URL built from the stored service code and the logged-in user name. Opening a URL
 * first tries the browser registered for the http protocol, then IEXPLORE.EXE, then the shell's
 * own handler for the URL.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Renrafen.CommonUtil;
using DataUtil;
using Microsoft.Win32;

namespace NetShop.OperateUtil
{
    public partial class ChargeForm : Form
    {
        /// <summary>
        /// Set once in the constructor; it chooses both the close button's label and which URL the
        /// order button opens.
        /// </summary>
        private bool isTaobao = false;

        /// <summary>
        /// Only assigned when isTaobao is false and stays empty otherwise; an empty code makes
        /// GetPayUrl return about:blank.
        /// </summary>
        private string _serviceCode=string.Empty;

        public ChargeForm(string title, string chargeInfo,string serviceCode,bool isTaobao)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.isTaobao = isTaobao;
            lblTitle.Text = title;
            txtChargeInfo.Text = chargeInfo;
            if (isTaobao)
            {
                this.btnCancel.Text = "关闭";
            }
            else
            {
                _serviceCode = serviceCode;
                // The close button is relabelled 试用 when either the title or the message contains
                // 试用; otherwise it keeps the designer's label.
                if (lblTitle.Text.IndexOf("试用") >= 0 || txtChargeInfo.Text.IndexOf("试用") >= 0)
                {
                    this.btnCancel.Text = "试用";
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOrderNow_Click(object sender, EventArgs e)
        {
            if (isTaobao)
            {
                OpenUrlUseDefaultBrowser("http://fuwu.taobao.com/ser/detail.htm?service_code=YOUR_SERVICE_CODE");
            }
            else
            {
                string url = GetPayUrl(_serviceCode);
                OpenUrlUseDefaultBrowser(url);
            }
        }

        /// <summary>
        /// Returns about:blank for a null or empty code. Otherwise it appends serviceCode,
        /// upper-cased and trimmed (" ab1 " becomes "AB1"), and secId, the login user name, as
        /// parameters to the configured OrderService URL.
        /// </summary>
        private string GetPayUrl(string serviceCode)
        {
            if (string.IsNullOrEmpty(serviceCode))
            {
                return "about:blank";
            }
            string loginUserName = LoginOnLine.GetLoginUserAndLogin();
            string url = AppConfig.GetConfig("AppConfig", "SvrUrl", "OrderService");
            url = UrlUtil.AddParmToUrl(url, "serviceCode", serviceCode.ToUpper().Trim());
            url = UrlUtil.AddParmToUrl(url, "secId", loginUserName);
            return url;
        }
        
        /// <summary> 
        /// 使用系统默认浏览器打开指定URL 
        /// </summary> 
        /// <param name="url"></param> 
        private void OpenUrlUseDefaultBrowser(string url)
        {
            try
            {
                // The default value of this key holds the command line for http URLs, usually a
                // quoted executable path followed by arguments.
                string regPath = @"http\shell\open\command";
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(regPath, false);
                if (key != null)
                {
                    object regObject = key.GetValue(null, null);
                    if (regObject != null)
                    {
                        // For a value like "<path>" "%1", splitting on quotes gives "", "<path>",
                        // " ", "%1", "", so index 1 is the executable. A command without quotes
                        // yields fewer than two pieces and falls through to IEXPLORE.EXE.
                        string[] splits = regObject.ToString().Split('"');
                        string browserPath = string.Empty;
                        if (splits.Length >= 2)
                        {
                            browserPath = splits[1];
                            System.Diagnostics.Process.Start(browserPath, url);
                            return;
                        }
                    }
                }
                System.Diagnostics.Process.Start(new ProcessStartInfo("IEXPLORE.EXE", url));
            }
            catch (Win32Exception)
            {
                // Only a Win32Exception from the earlier attempts reaches this last try, which
                // hands the URL to the shell; any failure here is swallowed, so the click then
                // does nothing visible.
                try
                {
                    System.Diagnostics.Process.Start(url);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
