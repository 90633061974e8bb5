using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using Open.Ralsavel.Request;
using Open.Ralsavel.Business;

namespace NetShop.OperateUtil.Ralsavel
{
    /// <summary>
    /// Keeps Ralsavel authorizations in use by querying one item per registered shop every 15
    /// minutes.
    /// </summary>
    class RalsavelReresh
    {
        private Dictionary<int, Entity> _dicShop;   //缓存拍拍商家信息
        private Timer _timer;                       //定时刷新
        private static RalsavelReresh _ralsavelRefresh = new RalsavelReresh();//单例

        private RalsavelReresh()
        {
            _dicShop = new Dictionary<int, Entity>();
            // The first run is after 10 seconds, then every 15 minutes.
            _timer = new Timer(Refresh, new AutoResetEvent(false), 10000, 15 * 60000);
        }

        /// <summary>
        /// 刷新店铺接口Token
        /// </summary>
        /// <param name="stateInfo"></param>
        private void Refresh(object stateInfo)
        {
            try
            {
                foreach (KeyValuePair<int, Entity> keyValuePair in _dicShop)
                {
                    Entity shop = keyValuePair.Value;
                    // There is no null check on the shop here, unlike the ObdeVio service. A null
                    // entry throws and ends this round.
                    string uid = shop.GetString("UserName");
                    //主动请求
                    var actionRequest = new SellerSearchItemListRequest(new SellerSearchItemListDTO()
                    {
                        PageSize = 1,
                        SellerUin = DataConvert.ToLong(uid),
                        PageIndex = 1
                    });
                    //授权TOKEN，主人的paipai帐号uin和 授权码。
                    string authCode = shop.GetString("AuthCode");
                    var ralsavelToken = RalsaVelTokenFactory.CreateRalsaVelToken(uid, authCode);
                    //请求类
                    Item actionService = new Item();

                    // Only success or failure matters; the item list itself is never read.
                    var response = actionService.GetSellerSearchItemList(actionRequest, ralsavelToken);

                    if (response == null) //网络连接异常
                    {
                        Log.WriteLog("刷新拍拍接口出现未知异常，接口返回了空引用");
                    }
                    else
                    {
                        if (response.IsError)
                            Log.WriteLog("刷新拍拍接口出现异常，" + response.ErrCode + response.ErrMsg);
                    }
                }
            }
            catch (Exception exception)
            {
                Log.WriteLog("刷新拍拍接口出现异常，" + exception.Message);
            }
        }

        /// <summary>
        /// 获取单例
        /// </summary>
        /// <returns>服务单例</returns>
        public static RalsavelReresh Singleton()
        {
            return _ralsavelRefresh;
        }

        /// <summary>
        /// 添加需要刷新的店铺
        /// </summary>
        /// <param name="shop">店铺信息</param>
        public void AddShopToRefresh(Entity shop)
        {
            if (shop == null)
                return;

            _dicShop[shop.GetInt("Id")] = shop;
        }
    }
}
