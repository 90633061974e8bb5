/*
 * Builds a DefaultTopClientExtend for a shop. It loads the sys_shop row, and when the shop belongs
 * to Taobao it gets a session key through TopContextFactory. It then picks one of three endpoints
 * from the needTransJST and isPic flags: a picture relay handler, an API relay handler or the
 * Taobao REST gateway. Every other case falls back to a client without a session, and the shorter
 * overloads only fill in default flags.
 */
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;
using Top.Api.Domain;
using Top.Api.Util;
using DataUtil;
using NetShopEngine;

namespace NetShop.OperateUtil.Top
{
    public class DefaultTopClientExtendFactory
    {
        /// <summary>
        /// Defaults to no R2 or W2 rights and routes through the API relay, not the picture relay.
        /// </summary>
        public static DefaultTopClientExtend GetTopClient(int shopId)
        {
            return GetTopClient(shopId, false, false);
        }

        public static DefaultTopClientExtend GetTopClient(int shopId, bool needR2Right, bool needW2Right)
        {
            return GetTopClient(shopId, needR2Right, needW2Right, true, false);
        }

        public static DefaultTopClientExtend GetTopClient(int shopId, bool needR2Right, bool needW2Right, bool needTransJST, bool isPic)
        {
            DefaultTopClientExtend rt = null;
            // A shop id of zero or below skips the database lookup and goes straight to the
            // session-less fallback.
            if (shopId > 0)
            {
                Entity shop = new Entity("sys_shop").FindByKey(shopId);
                if (shop != null && shop.GetInt("sysId") == (int)SysInfoEnum.Taobao)
                {
                    //统一格式化为options
                    string session = GetSession(shop, needR2Right, needW2Right);
                    // isPic only matters on the relay path; the direct gateway has a single
                    // endpoint for every call.
                    if (needTransJST)
                    {
                        if (isPic)
                        {
                            rt = new DefaultTopClientExtend("http://pic.relay.example/Handlers/TopApiDefaultTopClientHandler.ashx", TopConfig.AppKey,
                              TopConfig.AppSecret, "YOUR_RELAY_PASSWORD", session);
                        }
                        else
                        {
                            rt = new DefaultTopClientExtend("http://api.relay.example/Handlers/TopApiDefaultTopClientHandler.ashx", TopConfig.AppKey,
                              TopConfig.AppSecret, "YOUR_RELAY_PASSWORD", session);
                        }
                    }
                    else
                    {
                        rt = new DefaultTopClientExtend("http://gw.api.taobao.com/router/rest", TopConfig.AppKey,
                          TopConfig.AppSecret, "YOUR_RELAY_PASSWORD", session);
                    }                    
                }
            }
            // Reached when the shop id is not positive, the shop row is missing or its sysId is
            // not Taobao; isPic is ignored here, so picture calls also fall back to the API relay.
            if (rt == null)
            {
                if (needTransJST)
                {
                    rt = new DefaultTopClientExtend("http://api.relay.example/Handlers/TopApiDefaultTopClientHandler.ashx", TopConfig.AppKey,
                       TopConfig.AppSecret, "YOUR_RELAY_PASSWORD", null);
                }
                else
                {
                  rt = new DefaultTopClientExtend("http://gw.api.taobao.com/router/rest", TopConfig.AppKey,
                      TopConfig.AppSecret, "YOUR_RELAY_PASSWORD", null);
                }
            }
            return rt;
        }

        /// <summary>
        /// Returns null when the shop is null or TopContextFactory yields no context for the
        /// requested rights; otherwise returns that context's SessionKey.
        /// </summary>
        public static string GetSession(Entity shop, bool needR2Right, bool needW2Right)
        {
            string session = null;
            if (shop != null)
            {
                TopContext tContext = TopContextFactory.GetTopContext(shop, needR2Right, needW2Right);
                if (tContext != null)
                {
                    session = tContext.SessionKey;
                }
            }
            return session;
        }
    }
}
