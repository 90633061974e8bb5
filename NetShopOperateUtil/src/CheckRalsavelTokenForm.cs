/*
 * Shows a dialog that puts a caller-supplied browser in the upper panel and collects an
 * authorization string for one shop, which is exposed as Token only after RalsaVelTokenFactory
 * accepts it. The OK click splits the input into a code and a shop nick, requires the nick to
 * equal the shop's "UserName" field, then checks the code with AuthCodeIsRight. Closing while
 * Token is empty asks the user to confirm and can cancel the close. When a close goes ahead, the
 * browser is detached so it does not go down with the form's controls. Two other buttons open
 * external pages in the default browser, to get the code by hand or to read help.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using NetShopEngine;
using Renrafen.CommonUtil;
using System.Collections;
using DataUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 拍拍授权码验证工具窗体
    /// </summary>
    public partial class CheckRalsavelTokenForm : Form
    {
        /// <summary>
        /// 网店
        /// </summary>
        private Entity _shop = null;

        /// <summary>
        /// 浏览器
        /// </summary>
        private MyWebBrowser _wb = null;

        /// <summary>
        /// 输入的授权码
        /// </summary>
        public string Token
        {
            // Stays null until btnOk_Click accepts a code; FormClosing reads this to decide
            // whether to ask the user to confirm cancelling.
            get;
            private set;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="wb">浏览器</param>
        /// <param name="shop">网店</param>
        /// <param name="authCode">授权码</param>
        public CheckRalsavelTokenForm(MyWebBrowser wb, Entity shop,string authCode)
        {
            // Must run first, because splitContainer1 does not exist until InitializeComponent
            // creates it.
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.splitContainer1.Panel1.Controls.Add(wb);
            wb.Dock = DockStyle.Fill;
            this._wb = wb;
            this._shop = shop;
            // shop must be non-null; its "name" field is used here and again in the closing
            // prompt.
            this.Text = "请输入拍拍网店【" + shop.GetString("name") + "】的授权码，以便上传下载该网店的数据";
            // Pre-fills the box with the given code; the user can still edit it before pressing
            // OK.
            this.txtToken.Text = authCode;
            //解决界面不出现的问题
            this.TopMost = true;
        }

        /// <summary>
        /// 载入事件
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void CheckTokenForm_Load(object sender, EventArgs e)
        {
            // Clears the topmost setting from the constructor once the form has loaded, so it does
            // not keep covering other windows.
            this.TopMost = false;
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void CheckTokenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including the Cancel button, the title-bar close and the
            // Close in btnOk_Click; after an accepted OK, Token is already set, so no prompt
            // appears.
            if (string.IsNullOrEmpty(this.Token))
            {
                DialogResult rs = MessageBox.Show("取消输入授权码后，将不能从拍拍网店【" + this._shop.GetString("name") + "】中上传下载数据。您确定要取消输入授权码吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                // Button2 is the default, so pressing Enter on the prompt keeps the dialog open.
                if (rs != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Detach the browser before clearing Panel1 so it leaves this form's control tree and
            // is not disposed with the form.
            _wb.Parent = null;
            this.splitContainer1.Panel1.Controls.Clear();
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string authCodeStr = string.Empty;
            string shopNick = string.Empty;
            // Splits the trimmed input into the code and the shop nick through ref parameters that
            // both start empty.
            RalsaVelTokenFactory.GetParameters(this.txtToken.Text.Trim(), ref authCodeStr, ref shopNick);
            // The nick check comes before the empty check, so an input that yields an empty nick
            // is reported as a mismatch unless the shop's UserName is also empty.
            if (this._shop.GetString("UserName") != shopNick)
            {
                MessageBox.Show("授权码的QQ号与当前网店的QQ号不一致");
                this.txtToken.Focus();
                return;
            }
            if (string.IsNullOrEmpty(authCodeStr))
            {
                MessageBox.Show("请输入授权码");
                this.txtToken.Focus();
                return;
            }
            // The only path that sets Token and DialogResult.OK, so the confirmation in
            // FormClosing is skipped.
            if (RalsaVelTokenFactory.AuthCodeIsRight(authCodeStr,shopNick))
            {
                this.Token = authCodeStr;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("授权码不正确，请重新输入");
                this.txtToken.Focus();
                return;
            }
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, which may prompt and cancel the close when no Token has
            // been accepted.
            this.Close();
        }

        /// <summary>
        /// 手动获取Token
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void btnManualGetToken_Click(object sender, EventArgs e)
        {
            // Reloads PpAppId from configuration before the authorize address is built.
            LoginOnLine.PpAppId = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "PpAppId");

            DataOpeType dataOpeType = DataOpeTypeGetter.GetFirstDataOpeType(ContentTypeEnum.AuthCode, OpeTypeEnum.Download);
            GatherEngine engine = new GatherEngine(BaseOperaterFactory.GatherFactory.GetBaseOperater(SysInfoEnum.Ralsavel));
            IList<BaseStep> steps = engine.GetStepOfTopLevel(ContentTypeEnum.AuthCode, dataOpeType);
            string url = null;
            if (steps.Count > 0)
            {
                url = steps[0].Url;
            }
            else
            {
                url = "http://fuwu.ralsavel.com/my/app/authorizeGetAccessToken.xhtml?responseType=access_token";
            }
            url = "http://fuwu.ralsavel.com/my/app/authorizeGetAccessToken.xhtml?responseType=access_token";
            // Removes any existing appOAuthID and then adds the current LoginOnLine.AppOAuthID, so
            // the parameter appears once.
            url = UrlUtil.RemoveParmFromUrl(url, "appOAuthID");
            url = UrlUtil.AddParmToUrl(url, "appOAuthID", LoginOnLine.AppOAuthID);
            // The assembled address is URL-encoded and passed as the u parameter of a logout
            // address, which is what the default browser opens.
            url = "http://member.ralsavel.com/cgi-bin/c2cUser_LoginOut?u=" + System.Web.HttpUtility.UrlEncode(url);
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        /// <summary>
        /// 帮助链接
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void lnkManualGetAuthCodeHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = AppConfig.GetConfig("AppConfig", "FormBrowser", "ManualGetRalsavelToken");
            // Uses a built-in help address when the configuration entry is missing or empty, then
            // sets secId to the current login user's Sequence.
            if (string.IsNullOrEmpty(url)) { url = "http://help.shop-assistant.example/Help.aspx"; }
            url = UrlUtil.RemoveParmFromUrl(url, "secId");
            url = UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        /// <summary>
        /// 粘贴的触发函数
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            string clipboardText = null;
            // Clipboard.GetText can throw, for example while another process holds the clipboard;
            // the empty catch leaves clipboardText null, so the user sees the no-data message.
            try
            {
                clipboardText = System.Windows.Forms.Clipboard.GetText();
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(clipboardText))
            {
                // Replaces the whole box content rather than inserting at the caret.
                this.txtToken.Text = clipboardText;
                return;
            }
            MessageBox.Show("剪切板中无数据。您需要先在网页中复制授权码后，再单击本按钮");
        }
    }
}
