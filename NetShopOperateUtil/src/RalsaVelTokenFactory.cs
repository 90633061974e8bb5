/*
 * Keeps one RalsaVelToken per shop id for the life of the process. GetRalsaVelToken builds it from
 * the sys_shop row, asks the user for a missing code through a form on the UI thread, saves that
 * code, and then downloads the shop's base data. The other methods build tokens, pull a code and
 * uin out of pasted text, and check a code through the partial CheckAuthCode.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using DataUtil;
using NetShopEngine;
using Open.Ralsavel.Request;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 拍拍接口的授权：网店的授权码存于 sys_shop.authCode，网店的 QQ 号为 userName；
    /// 没有授权码时在界面线程上请用户输入（CheckRalsavelTokenForm）。检查授权码要调用拍拍的用户接口，
    /// 在 RalsaVelTokenFactory.Check.cs 中（等拍拍接口 Open.Ralsavel.Business 进入编译）；没有它时授权码一概视为无效
    /// </summary>
    public partial class RalsaVelTokenFactory
    {
        /// <summary>
        /// Filled only by GetRalsaVelToken and never cleared, so a shop's token stays as it was
        /// first built.
        /// </summary>
        private static readonly Dictionary<int, RalsaVelToken> tokens = new Dictionary<int, RalsaVelToken>();
        private static readonly object lockObj = new object();
        private static Form form;

        /// <summary>
        /// 程序启动时在界面线程上调用，此后请用户输入授权码的窗体在该线程上显示
        /// </summary>
        public static void Initial(Form frm)
        {
            // The first non-null form wins; later calls leave it unchanged.
            if (form == null)
            {
                form = frm;
            }
        }

        /// <summary>
        /// 网店的授权
        /// </summary>
        public static RalsaVelToken GetRalsaVelToken(Entity shop)
        {
            int shopId = shop.GetInt("id");
            // The whole lookup runs under one lock, including the dialog and the base-data
            // download, so concurrent callers wait and a shop never gets two tokens.
            lock (lockObj)
            {
                RalsaVelToken token;
                if (tokens.TryGetValue(shopId, out token))
                {
                    return token;
                }
                string authCode = shop.GetString("authCode");
                if (string.IsNullOrEmpty(authCode))
                {
                    // A code the user types is written to sys_shop so that it is not asked for
                    // again; a stored code is not checked here.
                    authCode = AskAuthCode(shop);
                    if (string.IsNullOrEmpty(authCode))
                    {
                        throw new Exception("拍拍网店【" + shop.GetString("name") + "】没有授权码");
                    }
                    Entity update = new Entity("sys_shop");
                    update["authCode"] = authCode;
                    update.UpdateByKey(shopId);
                }
                token = CreateRalsaVelToken(shop.GetString("userName"), authCode);
                tokens[shopId] = token;
                // This runs only on a cache miss, so each shop's base data is downloaded once per
                // process.
                Ralsavel.RalsavelBaseData.Singleton().DownloadBaseData(shop);
                return token;
            }
        }

        /// <summary>
        /// 用户的授权
        /// </summary>
        public static RalsaVelToken CreateRalsaVelToken(string uin, string authCode)
        {
            RalsaVelToken token = CreateRalsaVelTokenNoAuth();
            token.Token = authCode;
            token.Uin = DataConvert.ToLong(uin);
            return token;
        }

        /// <summary>
        /// 只带应用身份的授权（不需要用户授权的接口）
        /// </summary>
        public static RalsaVelToken CreateRalsaVelTokenNoAuth()
        {
            // The app id and key are read from configuration only while the shared LoginOnLine
            // values are empty, and are reused after that.
            if (string.IsNullOrEmpty(LoginOnLine.PpAppId))
            {
                LoginOnLine.PpAppId = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "PpAppId");
            }
            if (string.IsNullOrEmpty(LoginOnLine.PpSecretKey))
            {
                LoginOnLine.PpSecretKey = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "PpSecretKey");
            }
            RalsaVelToken token = new RalsaVelToken();
            token.AppOAuthID = LoginOnLine.PpAppId;
            token.AppOAuthkey = LoginOnLine.PpSecretKey;
            return token;
        }

        /// <summary>
        /// 从授权页面返回的地址（或其参数）中取出授权码（access_token）和 QQ 号（uin）；
        /// 没有参数时整个文本即授权码
        /// </summary>
        public static void GetParameters(string authCodeText, ref string authCode, ref string uin)
        {
            if (string.IsNullOrEmpty(authCodeText))
            {
                return;
            }
            string text = authCodeText.Trim();
            // For example, "cb?access_token=abc&uin=123" drops "cb?" and yields "abc" and "123";
            // plain "abc" has no '=', so it becomes the code and uin is left unchanged.
            int query = text.IndexOfAny(new char[] { '?', '#' });
            if (query >= 0)
            {
                text = text.Substring(query + 1);
            }
            if (text.IndexOf('=') < 0)
            {
                authCode = text;
                return;
            }
            System.Collections.Specialized.NameValueCollection parameters = HttpUtility.ParseQueryString(text);
            // A missing key leaves the caller's value as it was, so text that has '=' but neither
            // key changes nothing.
            authCode = parameters["access_token"] ?? parameters["accessToken"] ?? authCode;
            uin = parameters["uin"] ?? parameters["userUin"] ?? uin;
        }

        /// <summary>
        /// 授权码是否有效：以它查询该 QQ 号的用户信息成功
        /// </summary>
        public static bool AuthCodeIsRight(string authCode, string uin)
        {
            bool right = false;
            // If either value is missing, no check is made; right also stays false when no
            // CheckAuthCode body exists, because a partial method without a body is dropped
            // together with its calls.
            if (!string.IsNullOrEmpty(authCode) && !string.IsNullOrEmpty(uin))
            {
                CheckAuthCode(authCode, uin, ref right);
            }
            return right;
        }

        static partial void CheckAuthCode(string authCode, string uin, ref bool right);

        /// <summary>
        /// 在界面线程上请用户输入网店的授权码，取消时为 null
        /// </summary>
        private static string AskAuthCode(Entity shop)
        {
            // Without a live form there is no UI thread to show the dialog on, so the caller gets
            // null and GetRalsaVelToken throws.
            if (form == null || form.IsDisposed)
            {
                return null;
            }
            Func<string> ask = delegate
            {
                using (MyWebBrowser wb = new MyWebBrowser())
                using (CheckRalsavelTokenForm frm = new CheckRalsavelTokenForm(wb, shop, string.Empty))
                {
                    return frm.ShowDialog() == DialogResult.OK ? frm.Token : null;
                }
            };
            // Invoke blocks the calling thread until the dialog closes; the browser and the form
            // are disposed as soon as the dialog returns.
            return form.InvokeRequired ? (string)form.Invoke(ask) : ask();
        }
    }
}
