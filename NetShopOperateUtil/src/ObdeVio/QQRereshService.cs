/*
 * Keeps shop authorizations in use across the process. The single instance is created when the
 * type is first used and starts a timer that fires after 10 seconds and then every 10 minutes.
 * Callers register shops through Singleton().AddShopToRefresh into a dictionary keyed by shop id.
 * On each tick the timer walks that dictionary and sends a GetCooperatorBaseInfo request for each
 * shop with its decrypted auth code, only logging failures. Shops are added or replaced, but
 * nothing in this class removes them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using SelneNo;
using SelneNo.Request;

namespace NetShop.OperateUtil.ObdeVio
{
    /// <summary>
    /// Keeps ObdeVio authorizations in use by calling a cheap API for every registered shop on a
    /// timer.
    /// </summary>
    class QQRereshService
    {
        private Dictionary<int, Entity> _dicShop;   //缓存QQ网购商家信息
        private Timer _timer;                       //定时刷新
        private static QQRereshService _qqRefreshService = new QQRereshService();//单例

        private QQRereshService()
        {
            _dicShop = new Dictionary<int, Entity>();
            _timer = new Timer(Refresh, new AutoResetEvent(false), 10000, 10 * 60000);
        }

        /// <summary>
        /// 刷新店铺接口Token
        /// </summary>
        /// <param name="stateInfo"></param>
        private void Refresh(object stateInfo)
        {
            // The try wraps the whole loop, so an exception for one shop ends the round and the
            // shops after it wait for the next tick.
            try
            {
                foreach (KeyValuePair<int, Entity> keyValuePair in _dicShop)
                {
                    Entity shop = keyValuePair.Value;
                    if (shop == null)
                        continue;

                    // Authcode is kept encrypted on the entity and decrypted on each round; a shop
                    // whose code decrypts to empty is skipped.
                    string authCode = RijndaelCrypt.DecryptTo(shop.GetString("Authcode"));
                    if (string.IsNullOrEmpty(authCode))
                        continue;

                    long cooperatorId = DataConvert.ToLong(shop.GetString("Username"));

                    GetCooperatorBaseInfoRequest request = new GetCooperatorBaseInfoRequest();
                    request.CooperatorId = cooperatorId;
                    OpenApiOauth openApiOauth = OpenApiOauthGetter.GetOpenApiOauth();
                    SelneNo.Response.GetCooperatorBaseInfoResponse response =
                        openApiOauth.Execute<SelneNo.Response.GetCooperatorBaseInfoResponse>(request, cooperatorId, authCode);

                    if (response == null) //网络连接异常
                    {
                        Log.WriteLog("刷新QQ网购接口出现未知异常，接口返回了空引用");
                    }
                    else
                    {
                        if (response.IsError)
                            Log.WriteLog("刷新QQ网购接口出现异常，" + response.ErrorCode + response.ErrorMessage);
                    }
                }
            }
            catch (Exception exception)
            {
                Log.WriteLog("刷新QQ网购接口出现异常，" + exception.Message);
            }
        }

        /// <summary>
        /// 获取单例
        /// </summary>
        /// <returns>服务单例</returns>
        public static QQRereshService Singleton()
        {
            return _qqRefreshService;
        }

        /// <summary>
        /// 添加需要刷新的店铺
        /// </summary>
        /// <param name="shop">店铺信息</param>
        public void AddShopToRefresh(Entity shop)
        {
            if (shop == null)
                return;

            // Assigning through the indexer replaces an earlier entry with the same Id instead of
            // throwing, so adding a shop again refreshes its cached auth data.
            _dicShop[shop.GetInt("Id")] = shop;
        }
    }
}
