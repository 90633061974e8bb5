/*
 * Supplies and caches access codes for ObdeVio shops. It first tries the encrypted code stored on
 * the shop record, checking it with a cooperator info request, and falls back to an interactive
 * authorization when that code is missing or rejected. The interactive path spans threads:
 * GetToken registers a request in _currentGetToken, the UI timer set up by Initial shows
 * GetQQTokenForm, and the caller waits until SetGetAuthCodeRs records the outcome. A code that
 * passes is cached, and the shop's base data is downloaded and the shop queued for refresh.
 * Initial must have run on the UI thread before GetToken is reached.
 */
using System;
using System.Collections.Generic;
using System.Text;

using SelneNo;
using SelneNo.Request;
using SelneNo.Response;

using DataUtil;
using NetShopEngine;

using System.Windows.Forms;
using System.Threading;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil.ObdeVio
{
    /// <summary>
    /// Hands out access codes for ObdeVio shops, cached in memory by shop id. Only one interactive
    /// acquisition runs at a time, tracked in _currentGetToken. A UI-thread timer starts it, and
    /// callers poll until it ends.
    /// </summary>
    public static class QQTokenGetter
    {
        /// <summary>
        /// Set once Initial has installed the timer; later calls to Initial return at once.
        /// </summary>
        private static bool _isInitialed = false;
        /// <summary>
        /// Decrypted codes keyed by the shop's "Id"; entries are added or overwritten here and
        /// never removed.
        /// </summary>
        private static Dictionary<int, string> _dicQQToken = null;

        private static System.Windows.Forms.Timer _timer = null;

        private static DateTime _lastResreshTime = DateTime.Now;

        /// <summary>
        /// The single pending interactive request, or null. GetToken creates it, timer_Tick starts
        /// it, SetGetAuthCodeRs completes it and WaitAuthCodeGetFinish clears it.
        /// </summary>
        private static CurrentGetToken _currentGetToken = null;

        /// <summary>
        /// Used only for InvokeRequired, to tell whether the current caller is on the UI thread.
        /// </summary>
        private static Form _form = null;

        /// <summary>
        /// Serializes the check of stored codes in GetQQToken, so only one cooperator info request
        /// runs at a time.
        /// </summary>
        private static object _lockObj = null;

        /// <summary>
        /// InExc is true from creation until a result is recorded; HasSart stops the timer from
        /// showing the dialog twice; Error is null or empty on success and holds a message on
        /// failure.
        /// </summary>
        class CurrentGetToken
        {
            public Entity Shop { get; set; }
            public bool InExc { get; set; }
            public bool HasSart { get; set; }
            public string Error { get; set; }
        }

        static QQTokenGetter()
        {
            _dicQQToken = new Dictionary<int, string>();

            _lastResreshTime = DateTime.Now;

            _isInitialed = false;

            _currentGetToken = null;

            _lockObj = new object();
        }
        delegate void InitialDelegate();
        /// <summary>
        /// The Windows Forms timer raises Tick on the UI thread, which is where the modal
        /// authorization dialog must be shown; at 200 ms a pending request is picked up within
        /// about a fifth of a second.
        /// </summary>
        public static void Initial(Form frm)
        {
            if (_isInitialed)
            {
                return;
            }

            if (frm == null)
            {
                throw new Exception("参数不能为空");
            }

            if (frm.InvokeRequired)
            {
                throw new Exception("本方法仅允许界面线程调用");
            }

            _form = frm;
            
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 200;
            _timer.Tick += new EventHandler(timer_Tick);
            _timer.Enabled = true;

            _isInitialed = true;
        }

        /// <summary>
        /// A null shop or one whose "Sysid" is not ObdeVio throws. A cached code is returned
        /// without any remote check.
        /// </summary>
        public static string GetQQToken(Entity shop)
        {
            if (shop == null || shop.GetInt("Sysid") != (int)SysInfoEnum.ObdeVio)
            {
                throw new Exception("必须是QQ网购店，才能使用本接口");
            }
            int shopId = shop.GetInt("Id");

            if (_dicQQToken.ContainsKey(shopId))
            {
                return _dicQQToken[shopId];
            }

            // While another acquisition is running, this waits up to 240 one-second sleeps, about
            // four minutes, for it to be cleared, because it may be for this same shop; the cache
            // is then checked again.
            if (_currentGetToken != null && _currentGetToken.InExc)
            {
                for (int ii = 0; ii < 240; ii++)
                {
                    if (_currentGetToken == null)
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                }
            }
            if (_dicQQToken.ContainsKey(shopId))
            {
                return _dicQQToken[shopId];
            }

            string authCode = shop.GetString("Authcode");

            if (!string.IsNullOrEmpty(authCode))
            {
                // Key and IV are reloaded from configuration before each decryption of the stored
                // code.
                RijndaelCrypt.Key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "Key");
                RijndaelCrypt.IV = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "IV");

                authCode = RijndaelCrypt.DecryptTo(authCode);
                if (!string.IsNullOrEmpty(authCode))
                {
                    // The decrypted code is tried with a GetCooperatorBaseInfo call using the
                    // shop's "Username" as cooperator id. A null response, an error response or an
                    // exception means the code is not usable, and control falls through to the
                    // interactive GetToken.
                    lock (_lockObj)
                    {
                        bool isSuc = true;
                        try
                        {
                            long cooperatorId = shop.GetLong("Username");

                            GetCooperatorBaseInfoRequest request = new GetCooperatorBaseInfoRequest();
                            request.CooperatorId = cooperatorId;

                            OpenApiOauth ooaLocal = OpenApiOauthGetter.GetOpenApiOauth();
                            GetCooperatorBaseInfoResponse rsp = ooaLocal.Execute<GetCooperatorBaseInfoResponse>(request, cooperatorId, authCode);
                            if (rsp == null || rsp.IsError)
                            {
                                isSuc = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog(ex);
                            isSuc = false;
                        }

                        if (isSuc)
                        {
                            _dicQQToken[shopId] = authCode;

                            QQBaseDataService.Singleton().DownloadBaseData(shop);
                            QQRereshService.Singleton().AddShopToRefresh(shop);

                            return authCode;
                        }
                    }
                }
            }

            return GetToken(shop);
        }

        /// <summary>
        /// Adapter with the object-array signature that ExcuteUseProgessBar.Excute calls. The first
        /// argument is the shop id; without one it uses the pending request's shop, and with
        /// neither it passes 0, which returns at once.
        /// </summary>
        private static object WaitAuthCodeGetFinish(params object[] parms)
        {
            if (parms != null && parms.Length > 0)
            {
                WaitAuthCodeGetFinish(DataConvert.ToInt(parms[0]));
            }
            else
            {
                if (_currentGetToken != null 
                    && _currentGetToken.Shop.GetInt("Id") > 0)
                {
                    WaitAuthCodeGetFinish(_currentGetToken.Shop.GetInt("Id"));
                }
                else
                {
                    WaitAuthCodeGetFinish(0);
                }
            }

            return null;
        }
        /// <summary>
        /// Polls the pending request once a second, up to 240 times, until InExc turns false. If
        /// the request was for shopId, a timeout or a non-empty Error becomes an exception. Every
        /// path past the id check then clears _currentGetToken, but only if it still holds the same
        /// object, so a request started meanwhile is left in place.
        /// </summary>
        private static void WaitAuthCodeGetFinish(int shopId)
        {
            if (shopId <= 0)
            {
                return;
            }

            int count = 0;
            CurrentGetToken current = _currentGetToken;
            while (count < 240 && current != null && current.InExc)
            {
                count++;
                Thread.Sleep(1000);
            }

            if (current != null && shopId == current.Shop.GetInt("Id"))
            {
                if (count >= 240)
                {
                    Interlocked.CompareExchange(ref _currentGetToken, null, current);

                    throw new Exception("QQ网购接口授权超时");
                }

                if (!string.IsNullOrEmpty(current.Error))
                {
                    string error = current.Error;

                    Interlocked.CompareExchange(ref _currentGetToken, null, current);

                    throw new Exception("QQ网购接口授权失败，" + error);
                }

                Interlocked.CompareExchange(ref _currentGetToken, null, current);
            }
            else
            {
                Interlocked.CompareExchange(ref _currentGetToken, null, current);
            }
        }
        /// <summary>
        /// Creates a request for this shop when none is pending; otherwise remembers the pending
        /// request's shop id. The wait runs behind a progress bar on the UI thread and directly
        /// elsewhere. Example: shop 7 calls while shop 3's request is pending, so id is 3; after
        /// that request ends and is cleared, 7 differs from 3 and the method recurses, this time
        /// creating shop 7's own request. Returns the cached code, or an empty string if none was
        /// cached.
        /// </summary>
        private static string GetToken(Entity shop)
        {
            int id = 0;
            if (_currentGetToken == null)
            {
                _currentGetToken = new CurrentGetToken();
                _currentGetToken.Shop = shop;
                _currentGetToken.HasSart = false;
                _currentGetToken.Error = string.Empty;
                _currentGetToken.InExc = true;
            }
            else if (_currentGetToken.Shop != null)
            {
                id = _currentGetToken.Shop.GetInt("Id");
            }
            if (!_form.InvokeRequired)
            {
                ExcuteUseProgessBar.Excute("QQ网购接口授权", WaitAuthCodeGetFinish, shop.GetInt("Id"));
            }
            else
            {
                WaitAuthCodeGetFinish(shop.GetInt("Id"));
            }
            if (id > 0 && shop.GetInt("Id") != id)
            {
                return GetToken(shop);
            }
            if (_dicQQToken.ContainsKey(shop.GetInt("Id")))
            {
                return _dicQQToken[shop.GetInt("Id")];
            }

            return string.Empty;
        }
        /// <summary>
        /// Runs on the UI thread every 200 ms and starts a pending request only once, guarded by
        /// HasSart. An exception ends the request with the exception message as its Error, so
        /// waiting callers stop polling and throw.
        /// </summary>
        private static void timer_Tick(object sender, EventArgs e)
        {
            if(_currentGetToken != null
                && _currentGetToken.Shop != null
                && !_currentGetToken.HasSart)
            {
                _currentGetToken.HasSart = true;

                Entity shop = _currentGetToken.Shop;
                try
                {
                    string userName = shop.GetString("Username");

                    GetTokenUseEngine(shop);
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex);

                    _currentGetToken.InExc = false;
                    _currentGetToken.Error = ex.Message;
                }
            }
        }
        /// <summary>
        /// Shows the modal dialog. On OK the token is cached, stored encrypted in "Authcode" and
        /// saved, then base data is downloaded and the shop queued for refresh, with a null error
        /// meaning success. Any other result records a failure message. Either way the outcome goes
        /// through SetGetAuthCodeRs.
        /// </summary>
        private static void GetTokenUseEngine(Entity shop)
        {
            GetQQTokenForm frm = new GetQQTokenForm(shop);

            int shopId = shop.GetInt("id");
            string error = string.Empty;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                _dicQQToken[shopId] = frm.Token;
                shop["Authcode"] = RijndaelCrypt.EncryptTo(frm.Token);
                SaveAuthCode(shop);// 先AuthCode保存到数据库中，防止用户取消授权时，丢失authCode

                QQBaseDataService.Singleton().DownloadBaseData(shop);
                QQRereshService.Singleton().AddShopToRefresh(shop);

                error = null;
            }
            else
            {
                error = "用户授权失败";
            }
            
            SetGetAuthCodeRs(shopId, error);
        }
        /// <summary>
        /// 只把授权码写回网店记录：整条写回会用打开授权窗口前读出的值覆盖监控程序此间写入的分配信息
        /// </summary>
        private static void SaveAuthCode(Entity shop)
        {
            Entity update = new Entity("sys_shop");
            update["Authcode"] = shop["Authcode"];
            update.UpdateByKey(shop.GetInt("id"));
        }
        /// <summary>
        /// A result is recorded only when the pending request is still for this shop; a result for
        /// any other shop is dropped.
        /// </summary>
        private static void SetGetAuthCodeRs(int shopId, string error)
        {
            if (_currentGetToken != null && _currentGetToken.Shop != null && shopId == _currentGetToken.Shop.GetInt("Id"))
            {
                _currentGetToken.Error = error;
                _currentGetToken.InExc = false;
            }
        }
        private static void engine_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            string error = string.Empty;

            string token = string.Empty;

            engine.ExcFinish -= engine_ExcFinish;

            try
            {
                if (e.IsSuc)
                {
                    token = e.ExcRs;
                }

                int shopId = engine.ShopId;
                Entity shop = new Entity("Sys_shop").FindByKey(shopId);

                CheckQQTokenForm frm = new CheckQQTokenForm(engine.WB, shop, token);

                DialogResult dr = frm.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    _dicQQToken[shopId] = frm.Token;

                    shop["Authcode"] = RijndaelCrypt.EncryptTo(frm.Token);
                    SaveAuthCode(shop);// 先AuthCode保存到数据库中，防止用户取消授权时，丢失authCode

                    UpdateUserShop(shop);

                    QQBaseDataService.Singleton().DownloadBaseData(shop);
                    QQRereshService.Singleton().AddShopToRefresh(shop);

                    error = null;
                }
                else
                {
                    error = "用户未输入QQ网购授权码";
                }

                // 处理完成以后，将引擎放到列表中，由定时器去关闭
                WebBrowserDisposer.AddWebBrowserNeedDispose(engine.WB);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            finally
            {
                SetGetAuthCodeRs(engine.ShopId, error);
            }
        }

        /// <summary>
        /// A failed update is retried exactly once, and the second result is ignored.
        /// </summary>
        private static void UpdateUserShop(Entity shop)
        {
            if (shop == null)
            {
                return;
            }

            if (!UpdateUserShopToServer(shop))
            {
                UpdateUserShopToServer(shop);
            }
        }
        /// <summary>
        /// Returns false when no response arrives, logged as a probable connection failure, or when
        /// the response reports an error, whose message is logged.
        /// </summary>
        private static bool UpdateUserShopToServer(Entity shop)
        {
            Renrafen.ApiClient.Service.InsertOrUpdateUserShopResponse rsp = Renrafen.ApiClient.Service.UserService.AddOrUpdateUserShop(
                LoginOnLine.CurLoginUser.Sequence, shop.GetInt("sysId"),
                shop.GetString("username"), shop.GetString("name"),
                shop.GetString("appkey"), shop.GetString("appSecret"),
                shop.GetString("awsSecret"), shop.GetString("authCode"), 0, null);

            if (rsp == null)
            {
                Log.WriteLog("更新示例客户端QQ网购店信息时出现异常，有可能是由于链接不上服务器导致的");

                return false;
            }
            if (rsp.IsError)
            {
                Log.WriteLog(rsp.ErrorMessage);
                return false;
            }

            return true;
        }
    }
}
