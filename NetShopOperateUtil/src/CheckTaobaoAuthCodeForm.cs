/*
 * Hosts an embedded browser in the top panel, where the user logs in to the shop and grants
 * access, and a bottom strip where the auth code is typed, pasted from the clipboard, or filled in
 * automatically when the browser reaches the callback page. On OK the code is parsed by
 * TopContextFactory into a session and checked against the shop's "userName"; only then are
 * AuthCode and UserId set and the dialog returns OK. Closing without an accepted code asks for
 * confirmation. Any close that goes ahead detaches the browser and its page-load handler from this
 * form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Renrafen.CommonUtil;

using NetShop.OperateUtil.Top;

using NetShopEngine;
using DataUtil;

namespace NetShop.OperateUtil
{
    public partial class CheckTaobaoAuthCodeForm : Form
    {
        /// <summary>
        /// Stays empty until btnOk_Click accepts a code; CheckTokenForm_FormClosing uses that
        /// emptiness to decide whether to ask before closing.
        /// </summary>
        public string AuthCode { get;private set; }
        /// <summary>
        /// Set by IsValid from the session check and stays 0 when no code has been accepted.
        /// </summary>
        public long UserId { get;private set; }

        /// <summary>
        /// wb is moved into Panel1; shop supplies "name" for the titles and "userName" for
        /// validation; authCode pre-fills the text box and may be empty.
        /// </summary>
        public CheckTaobaoAuthCodeForm(MyWebBrowser wb, Entity shop, string authCode)
        {
            this.InitializeComponent();

            this.Icon = LoginOnLine.GetIcon();

            this.splitContainer1.Panel1.Controls.Add(wb);
            wb.Dock = DockStyle.Fill;
            _wb = wb;

            this.AuthCode = string.Empty;
            this.UserId = 0;

            if (wb != null)
            {
                _wb.MyDocumentComplete += new MyDocumentCompleteHandler(_wb_MyDocumentComplete);
            }
            _shop = shop;

            this.Text = "请在以下网页中登录淘宝网店【" + shop.GetString("name") + "】，以完成淘宝店授权。授权完成后，请单击左下方的【确定】按钮";
            this.label1.Text = "请在以上网页中登录淘宝网店【" + shop.GetString("name") + "】，以完成淘宝店授权。授权完成后，请单击左下方的【确定】按钮";

            this.txtToken.Text = authCode;

            // Cleared again in CheckTokenForm_Load, so the dialog comes up above other windows
            // once but is not pinned there afterwards.
            this.TopMost = true; 
        }

        /// <summary>
        /// Runs after each page load in the hosted browser; a missing info object, document, Uri or
        /// Url makes it do nothing.
        /// </summary>
        private void _wb_MyDocumentComplete(WebBrowserInfo wbInfo)
        {
            if (wbInfo == null)
            {
                return;
            }
            if (wbInfo.MyDocument == null)
            {
                return;
            }

            if (wbInfo.Uri == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(wbInfo.Url))
            {
                return;
            }

            // On the authorization container page for this app key, the page is only scrolled to
            // the bottom; nothing is read from it.
            if (wbInfo.Url.IndexOf("http://container.api.taobao.com/container?appkey=" + TopConfig.AppKey,
                StringComparison.OrdinalIgnoreCase) >= 0)
            {
                string js = "window.scrollTo(0,document.body.scrollHeight);";

                JOperate.ExecScriptSafe(_wb, string.Empty, js);
            }
            else if (wbInfo.Url.IndexOf("http://app.vendor.example/Default.aspx",
                StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // On the callback page the whole query string becomes the code, minus its leading
                // '?' and surrounding spaces; for example a Query of "?abc=1" leaves "abc=1" in
                // the box, which IsValid later parses.
                this.txtToken.Text = wbInfo.Uri.Query;

                this.txtToken.Text = this.txtToken.Text.TrimStart(new char[] { '?' }).Trim();
            }
        }
        private void CheckTokenForm_Load(object sender, EventArgs e)
        {
            this.TopMost = false;
        }

        private void CheckTokenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Once btnOk_Click has set AuthCode, closing goes ahead without asking; any answer
            // other than OK cancels the close and leaves the browser attached.
            if (string.IsNullOrEmpty(this.AuthCode))
            {
                DialogResult dr = MessageBox.Show("取消输入授权码后，将不能从淘宝网店【"
                    + _shop.GetString("name") + "】中上传下载数据。您确定要取消输入授权码吗？", "提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr != DialogResult.OK)
                {
                    e.Cancel = true;

                    return;
                }
            }

            // Unhooking the handler stops later page loads from writing into this closed dialog;
            // errors here are ignored so the close still completes.
            try
            {
                _wb.Parent = null;
                _wb.MyDocumentComplete -= new MyDocumentCompleteHandler(_wb_MyDocumentComplete);
            }
            catch
            {
            }
            this.splitContainer1.Panel1.Controls.Clear();
        }

        /// <summary>
        /// Empty or whitespace-only input is rejected before any remote check is made.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string authCode = this.txtToken.Text.Trim();

            if (string.IsNullOrEmpty(authCode))
            {
                MessageBox.Show("请输入授权码");
                this.txtToken.Focus();

                return;
            }

            if (this.IsValid(authCode))
            {
                this.AuthCode = authCode;

                this.DialogResult = DialogResult.OK;

                // Close raises FormClosing, which now sees AuthCode set and skips the confirmation
                // prompt.
                this.Close();
            }
            else
            {
                MessageBox.Show("授权码不正确，请重新输入" + Environment.NewLine
                    + "(如确认授权码已正确输入，但仍然提示本错误，请检查登录的淘宝帐号与当前需要授权的网店是否匹配)");
                this.txtToken.Focus();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Only the session from GetParameters is used; the other outputs are discarded. Any
        /// exception from parsing or checking is logged and the code counts as invalid.
        /// </summary>
        private bool IsValid(string authCode)
        {
            try
            {
                string topSession;
                string refreshToken;
                string r2Expires;
                string refreshTokenValidTime;

                string w1ExpresIn;

                TopContextFactory.GetParameters(authCode, out topSession, out refreshToken,
                    out r2Expires, out refreshTokenValidTime, out w1ExpresIn);
                long userId = 0;
                if (TopContextFactory.IsValid(topSession, _shop.GetString("userName"), out userId))
                {
                    this.UserId = userId;

                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }

            return false;
        }

        /// <summary>
        /// Opens the first step of the token GET flow in the system browser, with any existing
        /// appkey replaced by TopConfig.AppKey, so the user can copy the code there and bring it
        /// back with the paste button. The fixed container address is used when the engine returns
        /// no steps.
        /// </summary>
        private void btnManualGetToken_Click(object sender, EventArgs e)
        {
            // 使用获取淘宝授权码的引擎来取得第一步的URL即可
            GatherEngine engine = new GatherEngine(BaseOperaterFactory.GatherFactory.GetBaseOperater(SysInfoEnum.Taobao));
            DataOpeType type = DataOpeTypeGetter.GetFirstDataOpeType(ContentTypeEnum.Token, OpeTypeEnum.GET);
            IList<BaseStep> steps = engine.GetStepOfTopLevel(ContentTypeEnum.Token, type);
            string curUrl = null;
            if (steps.Count > 0)
            {
                curUrl = steps[0].Url;
            }
            else
            {
                curUrl = "http://container.api.taobao.com/container";
            }

            curUrl = UrlUtil.RemoveParmFromUrl(curUrl, "appkey");
            curUrl = UrlUtil.AddParmToUrl(curUrl, "appkey", TopConfig.AppKey);

            UrlUtil.OpenUrlUseDefaultBrowser(curUrl);
        }

        private void lnkManualGetAuthCodeHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "http://www.vendor.example/Help.aspx?id=2449";
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            string clipboardText = null;
            try
            {
                // A failure reading the clipboard is swallowed and handled the same as an empty
                // clipboard.
                clipboardText = Clipboard.GetText();
            }
            catch { }
            if (!string.IsNullOrEmpty(clipboardText))
            {
                this.txtToken.Text = clipboardText;
            }
            else
            {
                MessageBox.Show("剪切板中无数据。您需要先在网页中复制授权码后，再单击本按钮");
            }
        }

        private void lkLoginSub_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "http://www.vendor.example/help.aspx?id=3274";
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }
    }
}
