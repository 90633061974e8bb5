/*
 * Caches one TopContext per shop id and gets a new session key through a browser dialog when the
 * shop's stored key is missing, expired or rejected. GetTopContext first tries the cache or
 * validates the stored "authCode" online. Otherwise GetContext queues the shop in shared static
 * fields, and the UI-thread timer picks it up, shows the dialog, saves the result through
 * AfterGetAuthCode and clears inGetContext. Meanwhile the caller waits: on the UI thread through a
 * wait form, on other threads by polling once a second for up to 240 seconds. Initial must run on
 * the UI thread before any dialog-based fetch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;
using Top.Api;
using csExWB;
using System.Threading;
using NetShopEngine;
using Top.Api.Util;

namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// 淘宝RestClientContext上下文工厂
    /// </summary>
    public static class TopContextFactory
    {
        /// <summary>
        /// 是否已经初始化
        /// </summary>
        private static bool initial = false;

        /// <summary>
        /// 客户端字典
        /// </summary>
        private static Dictionary<int, TopContext> dicContext = null;

        /// <summary>
        /// 关联窗体
        /// </summary>
        private static Form form = null;

        /// <summary>
        /// 定时器
        /// </summary>
        private static System.Windows.Forms.Timer timer = null;

        /// <summary>
        /// 正要获取上下文的店铺
        /// </summary>
        private static Entity inGetContextShop = null;

        /// <summary>
        /// 是否正在获取店铺
        /// </summary>
        private static bool inGetContext = false;

        /// <summary>
        /// 获取店铺上下文过程中的错误
        /// </summary>
        private static string errorOfGetContext = null;

        /// <summary>
        /// 上次刷新时间
        /// </summary>
        private static DateTime lastResreshTime;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="frm">主窗体</param>
        public static void Initial(Form frm)
        {
            // Later calls do nothing, so the first form, dictionary and timer stay in use.
            if (initial) { return; }
            if (frm == null)
            {
                throw new Exception("参数不能为空");
            }
            // The WinForms timer created below raises Tick on this thread's message loop, and that
            // is where the authorization dialog is shown.
            if (frm.InvokeRequired == true)
            {
                throw new Exception("本方法仅允许界面线程调用");
            }
            form = frm;
            dicContext = new Dictionary<int, TopContext>();
            inGetContextShop = null;
            inGetContext = false;
            errorOfGetContext = null;
            lastResreshTime = DateTime.Now;
            timer = new System.Windows.Forms.Timer();
            // Every 200 ms the timer checks whether GetContext has queued a shop.
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Enabled = true;
            initial = true;
        }

        /// <summary>
        /// 判断是否需要重新获取授权码
        /// </summary>
        /// <param name="shop">网店</param>
        /// <param name="needR2Right">是否需要R2权限</param>
        /// <param name="needW2Right">是否需要W2权限</param>
        /// <returns>true：重新获取授权码，false：不需要重新获取授权码</returns>
        private static bool NeedReGetAuthCode(Entity shop, bool needR2Right, bool needW2Right)
        {
            // A null shop means no reauthorization. An empty stored code always needs one,
            // whatever the flags are. With both flags false, a non-empty code never does.
            if (shop == null) { return false; }
            string authCodeStr = shop.GetString("authCode").Trim();
            if (string.IsNullOrEmpty(authCodeStr))
            {
                return true;
            }

            if (needW2Right)
            {
                // expiresDate and crtDate are set by AfterGetAuthCode as now plus w2_expires_in
                // and r2_expires_in seconds. For example, "3600" makes a W2 request return true
                // one hour later.
                DateTime expiresDate = shop.GetDate("expiresDate");
                if (DateTime.Now >= expiresDate)
                {
                    return true;
                }
            }
            if (needR2Right)
            {
                DateTime crtDate = shop.GetDate("crtDate");
                if (DateTime.Now >= crtDate)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取Rc上下文
        /// </summary>
        /// <param name="shop">网店</param>
        /// <param name="needR2Right">是否需要R2权限</param>
        /// <param name="needW2Right">是否需要W2权限</param>
        /// <returns>上下文</returns>
        internal static TopContext GetTopContext(Entity shop,bool needR2Right,bool needW2Right)
        {
            
            // shop must be non-null here, because GetInt is called on it before any check.
            int shopId = shop.GetInt("id");
            bool needReGetAuthCode = NeedReGetAuthCode(shop, needR2Right, needW2Right);
            // The cached context is used only when the stored code is not due for renewal; a due
            // code skips the cache and goes to the dialog.
            if (!needReGetAuthCode)
            {
                if (dicContext != null && dicContext.ContainsKey(shopId))
                {
                    return dicContext[shopId];
                }
            }
            string authCodeStr = shop.GetString("authCode").Trim();
            #region 优先用上次的授权码，如果失效再重新获取
            // With no cache entry, the stored code is checked online. The seller id fills
            // awsSecret only when it is not yet positive, and the new context is cached.
            if (!needReGetAuthCode && !string.IsNullOrEmpty(authCodeStr))
            {
                long userId = 0;
                bool bValid = IsValid(authCodeStr, shop.GetString("username"), out userId);
                if (bValid)
                {
                   if (shop.GetLong("awsSecret") <= 0)
                   {
                        shop["awsSecret"] = userId;
                        shop.UpdateByKey();
                   }
                   TopContext context = CreateTopContext(TopConfig.AppKey, authCodeStr, string.Empty, string.Empty, null);
                   if (dicContext == null)
                   {
                       dicContext = new Dictionary<int, TopContext>();
                   }
                   dicContext[shopId] = context;
                   return context;
                }
            }
              
            #endregion

            // Only the dialog path needs Initial, so a valid stored code works even before Initial
            // has run.
            if (!initial) { throw new Exception("未初始化"); }
            return GetContext(shop);
        }

        /// <summary>
        /// 等特授权码获取结束
        /// </summary>
        private static void WaitAuthCodeGetFinish()
        {
            // 240 rounds of a one-second sleep give roughly a four-minute limit. The timeout is
            // checked before any stored error.
            int waitCount = 0;
            while (waitCount < 240 && inGetContext)
            {
                waitCount++;
                Thread.Sleep(1000);
            }
            if (waitCount >= 240)
            {
                throw new Exception("获取淘宝授权码超时");
            }
            if (errorOfGetContext != null)
            {
                throw new Exception("获取淘宝授权码失败，" + errorOfGetContext);
            }
        }

        /// <summary>
        /// 获取Rc上下文
        /// </summary>
        /// <param name="shop">网店</param>
        /// <returns>上下文</returns>
        private static TopContext GetContext(Entity shop)
        {
            // Only one shop is queued at a time. If a fetch is already running, this call does not
            // queue its own shop; it waits for the running one and then looks up its own id in the
            // cache.
            if (inGetContext == false && TopContextFactory.inGetContext == false)
            {
                errorOfGetContext = null;
                inGetContextShop = shop;
                inGetContext = true;
            }
            // On the UI thread the wait runs through WaitExcFinishForm, with the nested
            // WaitExcFinish as its body. Off that thread this polls directly and throws on a
            // timeout or an error.
            if (form.InvokeRequired == false)
            {
                #region 启动等待窗体
                WaitExcFinishForm frm = new WaitExcFinishForm();
                WaitExcFinish waitFinish = new WaitExcFinish();
                waitFinish.ExcCode = "waitfinish";
                waitFinish.ExcText = "淘宝网店授权";
                waitFinish.ExcName = "淘宝网店授权";
                waitFinish.CurOpereateInfo = "正在进行淘宝网店授权，请稍候";
                waitFinish.MaxProgress = 100;
                waitFinish.AutoChangeProgerss = true;
                waitFinish.TimerInterval = 100;
                object[] args = new object[] { };
                frm.BeginExc(waitFinish, args);
                #endregion
            }
            else
            {
                WaitAuthCodeGetFinish();
            }
            // If no context was stored for this shop, for example because the user cancelled on
            // the UI-thread path, an all-null context is returned instead of an exception.
            int shopId = shop.GetInt("id");
            if (dicContext.ContainsKey(shopId))
            {
                return dicContext[shopId];
            }
            else
            {
                return CreateTopContext(null, null, null, null, null);
            }
        }

        /// <summary>
        /// 定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void timer_Tick(object sender, EventArgs e)
        {
            // inGetContextShop is cleared before the dialog opens, so later ticks do not open a
            // second dialog while ShowDialog's modal loop keeps the timer running. inGetContext
            // stays true until GetContextUseForm finishes.
            if (inGetContext && inGetContextShop != null)
            {
                Entity shop = inGetContextShop;
                errorOfGetContext = null;
                inGetContextShop = null;
                try
                {
                    #region 使用Form登录均用户获取淘宝授权码
                    GetContextUseForm(shop);
                    #endregion
                }
                catch (Exception ex)
                {
                    errorOfGetContext = ex.Message;
                    inGetContext = false;
                }
            }
        }

        /// <summary>
        /// 使用Form方式获取授权码
        /// </summary>
        /// <param name="shop">网店</param>
        private static void GetContextUseForm(Entity shop)
        {
            try
            {
                #region 显示登录浏览器
                // The browser opens the container page for TopConfig.AppKey.
                // CheckTaobaoAuthCodeForm hosts it and returns the raw authorization string in
                // AuthCode.
                MyWebBrowser wb = new MyWebBrowser();
                wb.DownloadJava = true;
                wb.DownloadImages = true;
                wb.DownloadFrames = true;
                wb.DownloadScripts = true;
                string url = "http://container.api.taobao.com/container?appkey=" + TopConfig.AppKey;
                wb.Navigate2(url);
                CheckTaobaoAuthCodeForm frm = new CheckTaobaoAuthCodeForm(wb, shop,string.Empty);
                DialogResult dialogRs = frm.ShowDialog();
                if (dialogRs == System.Windows.Forms.DialogResult.OK)
                {
                    string authCode = string.Empty;
                    string re_token = string.Empty;
                    string vis_nick = string.Empty;
                    string w2_expire = string.Empty;
                    string r2_expire = string.Empty;
                    // Splits the raw string into its parts. AfterGetAuthCode then saves them on
                    // the shop and caches a context.
                    GetParameters(frm.AuthCode, out authCode, out re_token, out vis_nick, out w2_expire, out r2_expire);
                    AfterGetAuthCode(authCode, re_token, vis_nick, w2_expire, r2_expire, frm.UserId, shop);
                    errorOfGetContext = null;
                }
                else
                {
                    errorOfGetContext = "用户未输入淘宝授权码";
                }
                // The browser is handed to WebBrowserDisposer rather than disposed here. This is
                // skipped if an exception is thrown earlier.
                WebBrowserDisposer.AddWebBrowserNeedDispose(wb);
                #endregion
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                errorOfGetContext = "处理淘宝授权码获取结果失败，" + ex.Message;
                Log.WriteLog(errorOfGetContext);
            }
            finally
            {
                // Always clears the flag, so waiters stop polling after success, cancellation or
                // failure; errorOfGetContext tells them which one happened.
                inGetContext = false;
            }   
        }

        /// <summary>
        /// 判断授权码是否有效，同时返回淘宝号
        /// </summary>
        /// <param name="authCode">授权码</param>
        /// <param name="vistorNick">淘宝登录名</param>
        /// <returns>是否有效</returns>
        public static bool IsValid(string authCode,string vistorNick)
        {
            // Same check as the three-argument overload, with the seller id thrown away.
            long userId = 0;
            return IsValid(authCode, vistorNick, out userId);
        }

        /// <summary>
        /// 判断授权码是否有效，同时返回淘宝号
        /// </summary>
        /// <param name="authCode">授权码</param>
        /// <param name="vistorNick">淘宝登录名</param>
        /// <param name="userId">淘宝号</param>
        /// <returns>是否有效</returns>
        public static bool IsValid(string authCode,string vistorNick,out long userId)
        {
            userId = 0;
            // The client sends the request through a fixed handler address, with TopConfig's app
            // key and secret and the session key under test.
            DefaultTopClientExtend client = new DefaultTopClientExtend("http://api.shop-assistant.example/Handlers/TopApiDefaultTopClientHandler.ashx", TopConfig.AppKey, TopConfig.AppSecret, "YOUR_HANDLER_PASSWORD", authCode);
            global::Top.Api.Request.UserSellerGetRequest req = new global::Top.Api.Request.UserSellerGetRequest();
            // Asks only for user_id and nick of the seller bound to the session key.
            req.Fields = "user_id,nick";
            try
            {
                global::Top.Api.Response.UserSellerGetResponse response1 = client.Execute<global::Top.Api.Response.UserSellerGetResponse>(req, authCode);
                if (response1.IsError) {
                    return false;
                }
                if (response1.User == null)
                {
                    return false;
                }
                // Valid only if the session belongs to the expected nick, compared after
                // lower-casing both sides, so "ShopA" matches "shopa". An API error, a missing
                // user or any exception returns false with userId 0.
                if (DataConvert.ToString(response1.User.Nick).ToLower() == DataConvert.ToString(vistorNick).ToLower())
                {
                    userId = response1.User.UserId;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                return false;
            }
        }

        /// <summary>
        /// 获取各项参数
        /// </summary>
        /// <param name="inputAuthCodeStr">授权码及各项授权参数</param>
        /// <param name="authCode">授权码</param>
        /// <param name="refresh_token">刷新标记</param>
        /// <param name="visitor_nick">登录名</param>
        /// <param name="w2_expires_in">使用时效性</param>
        /// <param name="r2_expires_in">刷新时效性</param>
        public static void GetParameters(string inputAuthCodeStr,out string authCode, out string refresh_token, out string visitor_nick, out string w2_expires_in,out string r2_expires_in)
        {
            // All outputs start empty; a null or empty input returns with every output still
            // empty.
            authCode = string.Empty;
            refresh_token = string.Empty;
            visitor_nick = string.Empty;
            w2_expires_in = string.Empty;
            r2_expires_in = string.Empty;
            if (string.IsNullOrEmpty(inputAuthCodeStr))
            {
                return;
            }
            inputAuthCodeStr = inputAuthCodeStr.Trim();
            // "top_session=" is 12 characters, so the value starts at begin + 12 and ends at the
            // next "&" or at the end of the string. For example, "a=1&top_session=abc&x=2" yields
            // "abc".
            if (inputAuthCodeStr.IndexOf("top_session=") >= 0)
            {
                int begin = inputAuthCodeStr.IndexOf("top_session=");
                authCode = inputAuthCodeStr.Substring(begin + 12);
                int end = authCode.IndexOf("&");
                if (end >= 0)
                {
                    authCode = authCode.Substring(0, end);
                }
            }
            // "top_parameters=" is 15 characters. The segment is decoded by
            // TopUtils.DecodeTopParams, and all four keys must be present, because the dictionary
            // indexer throws when a key is missing.
            if (inputAuthCodeStr.IndexOf("top_parameters=") >= 0)
            {
                string paraStr = string.Empty;
                int begin = inputAuthCodeStr.IndexOf("top_parameters=");
                paraStr = inputAuthCodeStr.Substring(begin + 15);
                int end = paraStr.IndexOf("&");
                if (end >= 0)
                {
                    paraStr = paraStr.Substring(0, end);
                }
                IDictionary<string, string> dic = TopUtils.DecodeTopParams(paraStr);
                refresh_token = dic["refresh_token"].ToString();
                visitor_nick = dic["visitor_nick"].ToString();
                w2_expires_in = dic["w2_expires_in"].ToString();
                r2_expires_in = dic["r2_expires_in"].ToString();
            }
            // If no top_session segment was found, the whole trimmed input becomes the code, so a
            // session key pasted on its own is accepted.
            if (string.IsNullOrEmpty(authCode))
            {
                authCode = inputAuthCodeStr;
            }
        }

        /// <summary>
        /// 使用 Engine 获取授权码
        /// </summary>
        /// <param name="shop">网店</param>
        private static void GetContextUseEngine(Entity shop)
        {
            // Builds the address from the first top-level AuthCode step, with appkey replaced by
            // TopConfig.AppKey, and throws if no such step exists. The result comes back through
            // engine_ExcFinish.
            SysInfoEnum sysInfo = SysInfoGetter.GetSysInfo(shop.GetInt("sysId"));
            GatherEngine engine = new GatherEngine(BaseOperaterFactory.GatherFactory.GetBaseOperater(sysInfo));
            engine.ExcFinish += new ExcFinishEventHandler(engine_ExcFinish);
            DataOpeType dataOpeType = DataOpeTypeGetter.GetFirstDataOpeType(ContentTypeEnum.AuthCode, OpeTypeEnum.Download);
            IList<BaseStep> steps = engine.GetStepOfTopLevel(ContentTypeEnum.AuthCode, dataOpeType);
            string url = null;
            if (steps.Count > 0)
            {
                url = steps[0].Url;
                url = UrlUtil.RemoveParmFromUrl(url, "appkey");
                url = UrlUtil.AddParmToUrl(url, "appkey", TopConfig.AppKey);
            }
            if (string.IsNullOrEmpty(url))
            {
                throw new Exception("未配置授权码获取流程");
            }
            MyWebBrowser wb = new MyWebBrowser();
            // Gather runs with a new browser; the engine's Shop and WB are read back in
            // engine_ExcFinish.
            engine.Gather(wb, shop, ContentTypeEnum.AuthCode, dataOpeType, url,false);
        }

        /// <summary>
        /// 创建上下文
        /// </summary>
        /// <param name="appKey">应用Key</param>
        /// <param name="sessionKey">会话Key</param>
        /// <param name="signature">签名</param>
        /// <param name="userId">淘宝账号ID</param>
        /// <param name="userNick">淘宝账号昵称</param>
        /// <returns>上下文</returns>
        private static TopContext CreateTopContext(string appKey, string sessionKey, string signature, string userId, string userNick)
        {
            TopContext context = new TopContext();
            context.AppKey = appKey;
            context.SessionKey = sessionKey;
            context.Signature = signature;
            // userId arrives as a string and is converted with DataConvert.ToLong; the callers
            // here pass either an empty string or null.
            context.UserId = Renrafen.CommonUtil.DataConvert.ToLong(userId);
            context.UserNick = userNick;
            return context;
        }

        /// <summary>
        /// 获取授权码后回调
        /// </summary>
        /// <param name="engine">引擎</param>
        /// <param name="e">参数</param>
        private static void engine_ExcFinish(BaseEngine engine,ExcFinishEventArgs e)
        {
            string rs = string.Empty;
            // Unsubscribes first, so a later completion on the same engine does not run this
            // handler again. Removing with a new delegate works because delegate equality compares
            // the target and the method.
            engine.ExcFinish -= new ExcFinishEventHandler(engine_ExcFinish);
            try
            {
                // On failure rs stays empty. If validation then fails, the dialog below opens with
                // nothing pre-filled.
                if (e.IsSuc)
                {
                    rs = e.ExcRs;
                }
                string authCode = string.Empty;
                string re_token = string.Empty;
                string vis_nick = string.Empty;
                string w2_expire = string.Empty;
                string r2_expire = string.Empty;
                GetParameters(rs, out authCode, out re_token, out vis_nick, out w2_expire, out r2_expire);
                long userId = 0;
                bool bValid = IsValid(authCode, engine.Shop.GetString("username"), out userId);
                if(bValid)
                {
                    AfterGetAuthCode(authCode, re_token, vis_nick, w2_expire, r2_expire, userId, engine.Shop);
                }
                else
                {
                    #region 1设置授权码，2登录获取授权码
                        // The dialog reuses the engine's browser and is pre-filled with the raw
                        // result, so the user can correct it or log in.
                        CheckTaobaoAuthCodeForm frm = new CheckTaobaoAuthCodeForm(engine.WB, engine.Shop, rs);
                        DialogResult dialogRs = frm.ShowDialog();
                        if (dialogRs == System.Windows.Forms.DialogResult.OK)
                        {
                            GetParameters(frm.AuthCode, out authCode, out re_token, out vis_nick, out w2_expire, out r2_expire);
                            AfterGetAuthCode(authCode, re_token, vis_nick, w2_expire, r2_expire, frm.UserId, engine.Shop);
                            errorOfGetContext = null;
                        }
                        else
                        {
                            errorOfGetContext = "用户未输入淘宝授权码";
                        }
                    #endregion
                }
                WebBrowserDisposer.AddWebBrowserNeedDispose(engine.WB);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                errorOfGetContext = "处理淘宝授权码获取结果失败，" + ex.Message;
                Log.WriteLog(errorOfGetContext);
            }
            finally
            {
                // Clears the busy flag in every case, so any waiting poll loop ends.
                inGetContext = false;
            }
        }

        /// <summary>
        /// 获取授权码后
        /// </summary>
        /// <param name="authCode">授权码</param>
        /// <param name="refresh_token">刷新标记</param>
        /// <param name="visitor_nick">登录名</param>
        /// <param name="w2_expires_in">使用时效性</param>
        /// <param name="r2_expires_in">刷新时效性</param>
        /// <param name="userId">淘宝账号ID</param>
        /// <param name="shop">网店</param>
        private static void AfterGetAuthCode(string authCode, string refresh_token, string visitor_nick, string w2_expires_in, string r2_expires_in, long userId, Entity shop)
        {
            // A null shop or an empty code leaves the shop and the cache unchanged.
            if (shop == null || string.IsNullOrEmpty(authCode))
            {
                return;
            }
            int shopId = shop.GetInt("id");
            shop["authCode"] = authCode;
            shop["expiresIn"] = DataConvert.ToInt(w2_expires_in);
            // Both dates are now plus the given seconds. For example, w2 "86400" and r2 "3600" put
            // expiresDate one day ahead and crtDate one hour ahead, and NeedReGetAuthCode compares
            // against these.
            shop["expiresDate"] = DateTime.Now.AddSeconds(DataConvert.ToDouble(w2_expires_in));
            shop["crtDate"] = DateTime.Now.AddSeconds(DataConvert.ToDouble(r2_expires_in));
            if (userId > 0)
            {
                shop["awsSecret"] = userId;
            }
            // downInfos is used twice: for the isTmall flag here and for the brand download at the
            // end.
            DownloadOfTianmaoInfos downInfos = new DownloadOfTianmaoInfos();
            shop["isTmall"] = downInfos.IsTianmao(authCode);
            // The shop is saved before the context is cached and before the follow-on downloads.
            // The new code therefore stays stored even if a later download throws; that exception
            // goes to the caller's catch, which sets errorOfGetContext.
            shop.UpdateByKey(shopId);
            TopContext context = CreateTopContext(TopConfig.AppKey, authCode, string.Empty, string.Empty, visitor_nick);
            // dicContext is created by Initial; the dialog path reaches this line from the timer
            // that Initial sets up.
            dicContext[shopId] = context;

            #region 下载图片空间
            TaoBaoGetPictureCategory pictureGetter = new TaoBaoGetPictureCategory();
            // After authorization, the shop's picture categories, shop sorts, shipping templates
            // and brand data are downloaded, in that order.
            pictureGetter.DownLoadPictureCategory(shopId);
            #endregion

            #region 店铺分类
            // The three lists are filled by DownLoadShopSort through ref parameters and are not
            // read afterwards here.
            IList<Entity> newShopSortList = new List<Entity>();
            IList<Entity> needUpdateShopSortList = new List<Entity>();
            IList<Entity> delShopSortList = new List<Entity>();
            TaobaoDownLoadShopSort downLoadShopSort = new TaobaoDownLoadShopSort();
            downLoadShopSort.DownLoadShopSort(shopId, shop.GetString("username"), ref newShopSortList, ref needUpdateShopSortList, ref delShopSortList);
            #endregion

            #region 同步运费模板
            TaobaoDownLoadShipTemplate downShipTemplate = new TaobaoDownLoadShipTemplate();
            downShipTemplate.DownLoadShipTemplate(shopId);
            #endregion

            #region 获取品牌ID别名，并且保存
            downInfos.DoanloadOfBrandAndSave(shopId);
            #endregion
        }

        /// <summary>
        /// 等待授权码获取结束的执行体
        /// </summary>
        private class WaitExcFinish : IWaitExcFinish
        {
            /// <summary>
            /// 是否正在执行
            /// </summary>
            public bool InExc { get; private set; }

            /// <summary>
            /// 执行结果
            /// </summary>
            public ExcResult ExcResult { get; private set; }

            /// <summary>
            /// 当前进度
            /// </summary>
            public int CurProgress { get; set; }

            /// <summary>
            /// 当前操作信息
            /// </summary>
            public string CurOpereateInfo { get; set; }

            /// <summary>
            /// 最大进度
            /// </summary>
            public int MaxProgress { get; set; }

            /// <summary>
            /// 是否自动变更进度
            /// </summary>
            public bool AutoChangeProgerss { get; set; }

            /// <summary>
            /// 定时间隔
            /// </summary>
            public int TimerInterval { get; set; }

            /// <summary>
            /// 执行代码
            /// </summary>
            public string ExcCode { get; set; }

            /// <summary>
            /// 执行名称
            /// </summary>
            public string ExcName { get; set; }

            /// <summary>
            /// 执行文本
            /// </summary>
            public string ExcText { get; set; }

            /// <summary>
            /// 结束执行
            /// </summary>
            /// <param name="excSuc">是否成功</param>
            /// <param name="ex">异常</param>
            /// <param name="resultList">结果</param>
            public void EndExc(bool excSuc, Exception ex, IList<object> resultList)
            {
                // ExcResult is set before InExc is cleared, so anyone who sees InExc false finds
                // the result already there.
                this.ExcResult = new ExcResult(excSuc, ex, resultList);
                InExc = false;
            }

            /// <summary>
            /// 开始执行
            /// </summary>
            /// <param name="args">参数</param>
            public void BeginExc(object args)
            {
                InExc = true;
                // The code is compared in lower case, so "WaitFinish" also matches; any other code
                // does no work and reports success.
                string code = ExcCode;
                if (code != null)
                {
                    code = code.ToLower();
                }
                IList<object> resultList = new List<object>();
                Exception error = null;
                try
                {
                    CurOpereateInfo = ExcText;
                    if (code == "waitfinish")
                    {
                        // This calls the nested class's own WaitAuthCodeGetFinish, which returns
                        // the error instead of throwing it, so EndExc receives it.
                        error = WaitAuthCodeGetFinish();
                    }
                    EndExc(error == null, error, resultList);
                }
                catch (Exception ex)
                {
                    EndExc(false, ex, resultList);
                }
            }

            /// <summary>
            /// 等待授权码获取结束
            /// </summary>
            /// <returns>错误，无错误时为空</returns>
            internal Exception WaitAuthCodeGetFinish()
            {
                // Uses the same 240 one-second polls as the outer method, reading the factory's
                // static flags, but returns the error instead of throwing.
                int waitCount = 0;
                while (waitCount < 240 && TopContextFactory.inGetContext)
                {
                    waitCount++;
                    Thread.Sleep(1000);
                }
                if (waitCount >= 240)
                {
                    return new Exception("获取淘宝授权码超时");
                }
                if (TopContextFactory.errorOfGetContext != null)
                {
                    return new Exception("获取淘宝授权码失败，" + TopContextFactory.errorOfGetContext);
                }
                return null;
            }
        }
    }
}
