/*
 * Collects session tokens per shop account for worker threads, while every sign-in dialog is shown
 * on the UI thread. Initial must be called once from the UI thread; it starts a 200 ms WinForms
 * timer. A worker calling GetShopToken adds its account with an empty token and then polls every 2
 * s. On each tick, when no dialog is open, the timer shows a TokenGetter for each account with an
 * empty token. OK stores the token; cancel records a failure reason and removes the account. About
 * every 3000 ticks it sends a heartbeat for each held token and empties any token that gets an
 * error. Both dictionaries are read and written only under syncRoot.
 */
using System;
using System.Collections.Generic;
using Open.Pinju;
using Open.Pinju.Request;
using Open.Pinju.Response;
using System.Windows.Forms;

namespace NetShop.OperateUtil.Pinju
{
    /// <summary>
    /// 品聚的客户端工厂
    /// </summary>
    public class PinjuClientFactory
    {
        /// <summary>
        /// 品聚API客户端
        /// </summary>
        private static PinjuClient client = null;

        /// <summary>
        /// 登录成功的账号，key为账号，值为授权码
        /// </summary>
        static Dictionary<string, string> shopAccount2Token = new Dictionary<string, string>();

        /// <summary>
        /// 登录失败的账号，key为账号，值为失败原因
        /// </summary>
        static Dictionary<string, string> shopAccount2FailLogin = new Dictionary<string, string>();

        /// <summary>
        /// 账号字典的同步锁
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// 品聚授权界面。授权界面中的登录成功、失败通过计时器处理
        /// </summary>
        private static Form form = null;

        /// <summary>
        /// 初始化
        /// </summary>
        private static bool initialed = false;

        /// <summary>
        /// 是否正在弹出登录窗口
        /// </summary>
        private static bool isLogining = false;

        /// <summary>
        /// 初始化界面，执行计时器
        /// </summary>
        public static void Initial(Form frm)
        {
            // Repeat calls return at once, even with a different form; only the first form is kept
            // and used by GetShopToken for its thread check.
            if (initialed)
            {
                return;
            }

            if (frm == null)
            {
                throw new Exception("参数不能为空");
            }
            // The timer must be created on the UI thread, because a WinForms Timer raises Tick
            // through the message loop of the thread that created it.
            if (frm.InvokeRequired)
            {
                throw new Exception("本方法仅允许界面线程调用");
            }
            initialed = true;

            form = frm;

            System.Windows.Forms.Timer timer = new Timer();
            // All timing derives from this interval: the heartbeat runs every 3000 ticks, that is
            // about 3000 × 200 ms = 600 s.
            timer.Interval = Convert.ToInt32(200);
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        /// <summary>
        /// 品聚授权码的获取地址
        /// </summary>
        public const string AUTH_URL = "http://www.pinju.com/member/login.htm";

        /// <summary>
        /// 品聚API的服务地址
        /// </summary>
        private const string SERVER_URL = "http://www.pinju.com/openApi/open.htm";

        /// <summary>
        /// 获取品聚API客户端
        /// </summary>
        public static PinjuClient GetPinjuClient()
        {
            // Created on first use from the app key and secret in LoginOnLine; the session token
            // is passed to each Execute call, so one client serves every account.
            if (client == null)
            {
                client = new PinjuClient(SERVER_URL, LoginOnLine.PinjuAppKey, LoginOnLine.PinjuAppSecret);
            }

            return client;
        }

        /// <summary>
        /// 计时器
        /// </summary>
        private static void timer_Tick(object sender, EventArgs e)
        {
            #region 检查是否有新增账号未授权
            // ShowDialog runs a nested message loop in which this timer keeps ticking; the flag
            // stops those nested ticks from opening a second dialog.
            if (!isLogining)
            {
                // A copy of the keys is taken under the lock, so accounts can be added or removed
                // while dialogs are open.
                string[] accounts = GetAccounts();
                foreach (string account in accounts)
                {
                    if (string.IsNullOrEmpty(GetToken(account)))
                    {
                        isLogining = true;
                        try
                        {
                            TokenGetter getter = new TokenGetter(LoginOnLine.PinjuAppKey, LoginOnLine.PinjuAppSecret, AUTH_URL, account);
                            if (getter.ShowDialog() == DialogResult.OK)
                            {
                                lock (syncRoot)
                                {
                                    // A successful sign-in stores the token and clears any failure
                                    // recorded earlier for the account.
                                    shopAccount2Token[account] = getter.Token;
                                    if (shopAccount2FailLogin.ContainsKey(account))
                                    {
                                        shopAccount2FailLogin.Remove(account);
                                    }
                                }
                            }
                            else
                            {
                                // Removing the key ends the wait in GetShopToken, because GetToken
                                // then returns null rather than an empty string; the timer also
                                // stops asking for this account until GetShopToken adds it again.
                                lock (syncRoot)
                                {
                                    if (shopAccount2FailLogin.ContainsKey(account))
                                    {
                                        shopAccount2FailLogin[account] = "获取品聚授权码失败，登录品聚网店“" + account + "”失败，用户取消登录";
                                    }
                                    else
                                    {
                                        shopAccount2FailLogin.Add(account, "获取品聚授权码失败，登录品聚网店“" + account + "”失败，用户取消登录");
                                    }
                                    if (shopAccount2Token.ContainsKey(account))
                                    {
                                        shopAccount2Token.Remove(account);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // After an exception the token stays empty, so the same account is
                            // offered a dialog again on a later tick.
                            Renrafen.CommonUtil.Log.WriteLog(ex);
                        }
                        isLogining = false;
                    }
                }
            }
            #endregion

            #region 执行心跳
            // The count wraps at 3000, so the heartbeat below runs only on ticks where the count
            // returns to 0.
            tickCount++;
            tickCount %= 3000;
            if (tickCount == 0)
            {
                string[] accounts = GetAccounts();
                foreach (string account in accounts)
                {
                    if (!string.IsNullOrEmpty(GetToken(account)))
                    {
                        try
                        {
                            // 创建新的api client，这里需要传入获
                            // 取到的app key, app secret, access token
                            PinjuClient client = GetPinjuClient();

                            // 发送请求, 创建新的请求对象，这里需要传入任意一个api请求
                            ApiHeartBeatResponse rsp = client.Execute<ApiHeartBeatResponse>(new ApiHeartBeatRequest(), GetToken(account));

                            // An emptied token makes the next tick reopen sign-in for that
                            // account, and any GetShopToken call for it waits until sign-in
                            // finishes.
                            if (rsp.IsError)
                            {
                                lock (syncRoot)
                                {
                                    shopAccount2Token[account] = string.Empty;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Renrafen.CommonUtil.Log.WriteLog(ex);
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 获取品聚授权码（线程安全）
        /// </summary>
        public static string GetShopToken(string shopAccount)
        {
            if (!initialed)
            {
                throw new Exception("未初始化");
            }

            // This method blocks in a sleep loop while the UI timer shows the dialog; called on
            // the UI thread, it would stop the timer from ever ticking.
            if (!form.InvokeRequired)
            {
                throw new Exception("本方法仅允许非界面线程调用");
            }

            // Adding the account with an empty token is what makes the timer notice it and open a
            // sign-in dialog.
            lock (syncRoot)
            {
                if (!shopAccount2Token.ContainsKey(shopAccount))
                {
                    shopAccount2Token.Add(shopAccount, string.Empty);
                }
            }

            // The comparison is exact: the loop ends on a non-empty token, and also on null once a
            // cancelled sign-in has removed the key.
            while (GetToken(shopAccount) == string.Empty)
            {
                System.Threading.Thread.Sleep(2000);
            }

            lock (syncRoot)
            {
                // A recorded failure takes precedence and is thrown with its reason; otherwise the
                // stored token is returned.
                if (shopAccount2FailLogin.ContainsKey(shopAccount))
                {
                    throw new Exception(shopAccount2FailLogin[shopAccount]);
                }

                return shopAccount2Token[shopAccount];
            }
        }

        /// <summary>
        /// 心跳的次数。只有计数到足够的次数后才执行一次心跳
        /// </summary>
        static int tickCount = 0;

        /// <summary>
        /// Returns a copy, so callers can iterate without holding the lock.
        /// </summary>
        private static string[] GetAccounts()
        {
            lock (syncRoot)
            {
                string[] accounts = new string[shopAccount2Token.Keys.Count];
                shopAccount2Token.Keys.CopyTo(accounts, 0);
                return accounts;
            }
        }

        private static string GetToken(string account)
        {
            lock (syncRoot)
            {
                string token;
                // A missing account leaves token null.
                shopAccount2Token.TryGetValue(account, out token);
                return token;
            }
        }
    }
}
