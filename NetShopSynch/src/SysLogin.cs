/*
 * Tracks each shop's login state in two static dictionaries guarded by one lock, and runs each
 * login as an upload of the Login content type through UploaderEngine. Login marks the shop
 * LogginIn before starting the engine. The engine's ExcFinish handler, or a caught exception, then
 * moves it to LOGINED or back to UNLOGIN, and every step is reported through LoginProgessChanged.
 * UNLOGIN is never stored: it is represented by removing the shop from both dictionaries, so a
 * missing key means not logged in.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 网店后台的登录：登录由上传引擎按网店的登录流程（内容类型“登录”）执行，记录各网店的登录状态
    /// </summary>
    public class SysLogin
    {
        /// <summary>
        /// 已登录或正在登录的网店（网店编号 → 网店）
        /// </summary>
        private static Dictionary<int, Entity> loginShops = new Dictionary<int, Entity>();

        /// <summary>
        /// 网店编号 → 登录状态
        /// </summary>
        private static Dictionary<int, ShopLoginStateEnum> loginStates = new Dictionary<int, ShopLoginStateEnum>();

        /// <summary>
        /// Guards both dictionaries; SetLoginState always adds or removes a shop in both under this
        /// lock, so they keep the same keys.
        /// </summary>
        private static object lockObj = new object();

        /// <summary>
        /// 登录进度改变（登录失败时进度信息中含“失败”）
        /// </summary>
        public static event LoginProgessChangedEventHandler LoginProgessChanged;

        /// <summary>
        /// 网店的登录状态
        /// </summary>
        public static ShopLoginStateEnum GetShopLoginState(Entity shop)
        {
            if (shop == null)
            {
                return ShopLoginStateEnum.UNLOGIN;
            }
            lock (lockObj)
            {
                ShopLoginStateEnum state;
                if (loginStates.TryGetValue(shop.GetInt("id"), out state))
                {
                    return state;
                }
            }
            return ShopLoginStateEnum.UNLOGIN;
        }

        /// <summary>
        /// 平台的登录状态：该平台有网店已登录时为已登录，有网店正在登录时为正在登录，否则未登录
        /// </summary>
        public static ShopLoginStateEnum GetShopLoginState(SysInfoEnum sysInfo)
        {
            // Any LOGINED shop of the platform returns at once. Otherwise ret keeps the state of
            // the last matching shop, which can only be LogginIn because UNLOGIN shops are
            // removed, and stays UNLOGIN when no shop matches.
            ShopLoginStateEnum ret = ShopLoginStateEnum.UNLOGIN;
            lock (lockObj)
            {
                foreach (KeyValuePair<int, Entity> kp in loginShops)
                {
                    if (SysInfoGetter.GetSysInfo(kp.Value.GetInt("sysId")) != sysInfo)
                    {
                        continue;
                    }
                    // loginStates has an entry for every key in loginShops, so this lookup finds
                    // one.
                    if (loginStates[kp.Key] == ShopLoginStateEnum.LOGINED)
                    {
                        return ShopLoginStateEnum.LOGINED;
                    }
                    ret = loginStates[kp.Key];
                }
            }
            return ret;
        }

        /// <summary>
        /// 登录网店，返回登录开始后的状态；结果由 LoginProgessChanged 通知
        /// </summary>
        /// <param name="shop">网店</param>
        /// <param name="isHandLogin">是否用户手动登录</param>
        public static ShopLoginStateEnum Login(Entity shop, bool isHandLogin)
        {
            ShopLoginStateEnum state = GetShopLoginState(shop);
            // A null shop, or one already logging in or logged in, returns its current state
            // without starting a new login.
            if (shop == null || state != ShopLoginStateEnum.UNLOGIN)
            {
                return state;
            }
            // Marked LogginIn before the engine starts, so a repeated Login call for this shop
            // returns early instead of starting a second login.
            SetLoginState(shop, ShopLoginStateEnum.LogginIn);
            OnLoginProgessChanged(shop, (isHandLogin ? "手动" : "自动") + "登录网店：" + shop.GetString("name"));
            try
            {
                UploaderEngine engine = new UploaderEngine(UploaderFactory.GetUploaderByShopId(shop.GetInt("id")));
                engine.ProgressChanged += delegate(BaseEngine sender, ExcProgressChangedEventArgs e)
                {
                    OnLoginProgessChanged(shop, e.ProgressInfo);
                };
                engine.ExcFinish += delegate(BaseEngine sender, ExcFinishEventArgs e)
                {
                    if (e.IsSuc)
                    {
                        SetLoginState(shop, ShopLoginStateEnum.LOGINED);
                        OnLoginProgessChanged(shop, "网店" + shop.GetString("name") + "登录成功");
                    }
                    else
                    {
                        LoginFail(shop, e.Ex);
                    }
                };
                // Uses the first upload operation type defined for Login; the shop entity is
                // passed both as the target shop and as the data to upload.
                DataOpeType dataOpeType = DataOpeTypeGetter.GetFirstDataOpeType(ContentTypeEnum.Login, OpeTypeEnum.UPLOAD);
                engine.Upload(shop, ContentTypeEnum.Login, dataOpeType, shop, 0);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "登录网店时出现异常");
                LoginFail(shop, ex);
            }
            // Re-reads the state after Upload returns. It is LOGINED or UNLOGIN if the engine has
            // already finished or failed, and still LogginIn if the finish event has not come yet.
            return GetShopLoginState(shop);
        }

        /// <summary>
        /// Removes the shop from tracking so a later Login call can retry it; the failure text
        /// includes the exception message when there is one.
        /// </summary>
        private static void LoginFail(Entity shop, Exception ex)
        {
            SetLoginState(shop, ShopLoginStateEnum.UNLOGIN);
            OnLoginProgessChanged(shop, "网店" + shop.GetString("name") + "登录失败" + (ex == null ? "" : "：" + ex.Message));
        }

        private static void SetLoginState(Entity shop, ShopLoginStateEnum state)
        {
            int shopId = shop.GetInt("id");
            lock (lockObj)
            {
                if (state == ShopLoginStateEnum.UNLOGIN)
                {
                    loginShops.Remove(shopId);
                    loginStates.Remove(shopId);
                }
                else
                {
                    loginShops[shopId] = shop;
                    loginStates[shopId] = state;
                }
            }
        }

        private static void OnLoginProgessChanged(Entity shop, string progressInfo)
        {
            if (LoginProgessChanged != null)
            {
                LoginProgessChanged(null, new LoginProgessChangedEventArgs(shop, progressInfo));
            }
        }
    }
}
