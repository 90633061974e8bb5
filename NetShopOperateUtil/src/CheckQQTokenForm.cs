/*
 * Dialog that shows a caller-supplied web browser in its upper panel and asks for one shop's
 * authorization code, which it checks against the platform API before accepting it. The
 * constructor docks the browser and pre-fills the code box. OK trims the text and passes it to
 * AuthCodeIsRight, which sends a cooperator-info request for the shop's "Username" number. Only on
 * success does it set Token, DialogResult OK and close. Any close with Token still empty asks for
 * confirmation and can be refused. When a close is allowed, the browser is detached first, so
 * disposing the form leaves it alive. The remaining buttons open a code-request page or a help
 * page in the default browser, or paste clipboard text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DataUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 登录QQ网购的窗体
    /// </summary>
    public partial class CheckQQTokenForm : Form
    {
        /// <summary>
        /// Shop entity whose "name" goes into the title and messages, and whose "Username" is read
        /// as the numeric account passed to the API.
        /// </summary>
        private DataUtil.Entity _shop = null;
        /// <summary>
        /// Kept only so FormClosing can detach the browser from this form.
        /// </summary>
        private NetShopEngine.MyWebBrowser _wb = null;
        /// <summary>
        /// 设置属性
        /// </summary>
        public CheckQQTokenForm(NetShopEngine.MyWebBrowser wb, Entity shop, string authCode)
        {
            InitializeComponent();

            this.Icon = LoginOnLine.GetIcon();

            // The upper panel holds the browser; the lower panel, fixed in height by the designer,
            // holds the input controls.
            splitContainer1.Panel1.Controls.Add(wb);
            wb.Dock = DockStyle.Fill;

            _wb = wb;
            _shop = shop;
            this.Text = "请输入QQ网购店【" + shop.GetString("name") + "】的授权码，以便上传下载该网店的数据";
            txtToken.Text = authCode;
            // TopMost is set here and cleared again in Load, so the dialog comes to the front when
            // it first opens without staying above other windows afterwards.
            this.TopMost = true;
        }

        /// <summary>
        /// 输入的授权码
        /// </summary>
        public string Token { get; private set; }
        private void CheckTokenForm_Load(object sender, EventArgs e)
        {
            this.TopMost = false;
        }

        private void CheckTokenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Token is assigned only after a verified OK, so an empty Token means the dialog is
            // closing without a code (Cancel or the close box); any answer other than OK cancels
            // the close and keeps the dialog open.
            if (string.IsNullOrEmpty(Token))
            {
                DialogResult dr = MessageBox.Show("取消输入授权码后，将不能从QQ网购店【" + _shop.GetString("name") + "】中上传下载数据。您确定要取消输入授权码吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Without this, disposing the form would also dispose the browser, because a WinForms
            // control disposes its child controls.
            _wb.Parent = null;
            splitContainer1.Panel1.Controls.Clear();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trimming removes whitespace picked up when pasting; text made only of whitespace is
            // then treated as empty.
            string token = txtToken.Text.Trim();
            if (string.IsNullOrEmpty(token))
            {
                MessageBox.Show("请输入授权码");
                txtToken.Focus();
                return;
            }

            string errMsg = string.Empty;
            // False with an empty errMsg means the API returned no response; false with a message
            // means an error response or an exception.
            if (AuthCodeIsRight(token, out errMsg))
            {
                // Token is set before Close so that FormClosing sees it as non-empty and skips the
                // confirmation prompt.
                Token = token;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                if(string.IsNullOrEmpty(errMsg))
                {
                    MessageBox.Show("授权码不正确，请重新输入");
                }
                else
                {
                    MessageBox.Show("授权失败，" + errMsg);
                }
                txtToken.Focus();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 检查authCode是否正确
        /// </summary>
        private bool AuthCodeIsRight(string authCode, out string errMsg)
        {
            // isRight starts true and is cleared only by a null response, an error response or an
            // exception, so any response without an error counts as a valid code.
            errMsg = string.Empty;
            bool isRight = true;

            try
            {
                // The same number serves as the CooperatorId in the request and as the account
                // argument passed to Execute together with the code.
                long uin = _shop.GetLong("Username");

                    SelneNo.Request.GetCooperatorBaseInfoRequest req = new SelneNo.Request.GetCooperatorBaseInfoRequest();
                    req.CooperatorId = uin;
                    SelneNo.OpenApiOauth token = OperateUtil.ObdeVio.OpenApiOauthGetter.GetOpenApiOauth();
                    SelneNo.Response.GetCooperatorBaseInfoResponse rsp = token.Execute<SelneNo.Response.GetCooperatorBaseInfoResponse>(req, uin, authCode);
                    if (rsp == null || rsp.IsError)
                    {
                        isRight = false;
                        if (rsp != null && rsp.IsError)
                        {
                            // Error code "1427" gets a message naming the account; any other error
                            // shows the server text followed by its code, so text "abc" with code
                            // "5" gives "abc(5)".
                            if (rsp.ErrorCode == "1427")
                            {
                                errMsg = "帐号为" + uin + "的QQ网购店不存在";
                            }
                            else
                            {
                                errMsg = rsp.ErrorMessage + "(" + rsp.ErrorCode + ")";
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                // Any exception (conversion, config or network) is logged and reported as a failed
                // check, not rethrown.
                errMsg = ex.Message;
                Renrafen.CommonUtil.Log.WriteLog(ex);
                isRight = false;
            }
            return isRight;
        }

        private Open.Ralsavel.Request.RalsaVelToken CreateRalsaVelToken(string qq, string token)
        {
            // These two assignments update shared LoginOnLine settings from config as a side
            // effect, before the request object is built.
            LoginOnLine.PpSecretKey = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "PpSecretKey");
            LoginOnLine.PpSpid = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "PpSpid");


            Open.Ralsavel.Request.RalsaVelToken req = new Open.Ralsavel.Request.RalsaVelToken();
            req.AppOAuthID = LoginOnLine.PpSpid;
            req.AppOAuthkey = LoginOnLine.PpSecretKey;
            req.Token = token;
            // The qq text is converted to a long for Uin; the token is copied unchanged.
            req.Uin = Renrafen.CommonUtil.DataConvert.ToLong(qq);

            return req;
        }

        private void btnManualGetToken_Click(object sender, EventArgs e)
        {
            // The app ID is reloaded from config on each click, because it is written into the URL
            // below.
            LoginOnLine.QQAppOAuthID = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "QQAppOAuthID");

            //获取授权码的url
            NetShopEngine.DataOpeType first = NetShopEngine.DataOpeTypeGetter.GetFirstDataOpeType(NetShopEngine.ContentTypeEnum.店铺联系方式, NetShopEngine.OpeTypeEnum.GATHER);
            NetShopEngine.GatherEngine eng = new NetShopEngine.GatherEngine(NetShopEngine.BaseOperaterFactory.GatherFactory.GetBaseOperater(NetShopEngine.SysInfoEnum.拍拍));
            // The address comes from the first top-level step of the gather engine for shop
            // contact data; when no step exists, a fixed address is used.
            IList<NetShopEngine.BaseStep> steps = eng.GetStepOfTopLevel(NetShopEngine.ContentTypeEnum.店铺联系方式, first);

            string url = null;
            if (steps.Count > 0)
            {
                url = steps[0].Url;
            }
            else
            {
                url = "http://fuwu.ralsavel.com/my/app/getAppTempToken.xhtml?responseType=access_token";
            }
            // The existing appOAuthID parameter is removed before the configured one is added, so
            // the URL carries the configured value and not one inherited from the step's URL.
            url = Renrafen.CommonUtil.UrlUtil.RemoveParmFromUrl(url, "appOAuthID");
            url = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(url, "appOAuthID", LoginOnLine.QQAppOAuthID);
            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void lnkManualGetAuthCodeHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help address comes from config, with a fixed address when it is empty; its secId
            // parameter is replaced with the logged-in user's Sequence.
            string url = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "FormBrowser", "ManualGetRalsavelToken");
            if (string.IsNullOrEmpty(url))
            {
                url = "http://www.shophelp.example/Help.aspx";
            }
            url = Renrafen.CommonUtil.UrlUtil.RemoveParmFromUrl(url, "secId");
            url = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);
            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            string content = null;
            try
            {
                // Clipboard.GetText throws when the clipboard is held by another process or the
                // thread is not STA; such failures are swallowed and handled like an empty
                // clipboard.
                content = Clipboard.GetText();
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(content))
            {
                // The pasted text replaces the box unchanged; trimming happens only when OK is
                // clicked.
                this.txtToken.Text = content;
            }
            else
            {
                MessageBox.Show("剪切板中无数据。您需要先在网页中复制授权码后，再单击本按钮");
            }
        }
    }
}
