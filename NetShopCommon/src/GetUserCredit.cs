/*
 * Reads a seller's credit figures from two marketplace services and returns them through ref
 * parameters, with a bool for success and a message for failures. The Taobao method hands
 * everything to TaoBaoUserGet. The other method parses the account as a number, requests shop info
 * with a token that carries no authorization, and fills score, total and good counts from the
 * response.
 */
using System;
using NetShop.OperateUtil.Top;
using NetShop.OperateUtil;

namespace NetShop.Common
{
    public class GetUserCredit
    {
        public GetUserCredit() { }

        /// <summary>
        /// 获取淘宝指定卖家的信用等级
        /// </summary>
        /// <param name="appKey">授权应用的应用key</param>
        /// <param name="appSecret">授权应用的应用密钥</param>
        /// <param name="shopAccount">卖家的软件账号</param>
        /// <param name="shopId">卖家的软件账号id</param>
        /// <param name="score">返回卖家的信用分</param>
        /// <param name="total_num">返回监评总数</param>
        /// <param name="good_num">返回好评总数</param>
        /// <param name="message">返回提示信息</param>
        /// <returns>操作成功返回true，否则返回false</returns>
        public bool GetUserCreditTaobao(string appKey, string appSecret, string shopAccount, int shopId, ref long score, ref long total_num, ref long good_num, ref string message)
        {
            // The credentials and shop identity go into the helper, and every output value comes
            // from its GetUserCreditTaoBao call.
            TaoBaoUserGet user_get = new TaoBaoUserGet(appKey, appSecret, shopAccount, shopId);

            return user_get.GetUserCreditTaoBao(ref score, ref total_num, ref good_num, ref message);
        }

        /// <summary>
        /// 获取拍拍指定卖家的信用等级
        /// </summary>
        /// <param name="shopAccount">卖家的软件账号</param>
        /// <param name="score">返回卖家的信用分</param>
        /// <param name="total_num">返回监评总数</param>
        /// <param name="good_num">返回好评总数</param>
        /// <param name="message">返回提示信息</param>
        /// <returns>操作成功返回true，否则返回false</returns>
        public bool GetUserCreditRalsaVel(string shopAccount, ref long score, ref long total_num, ref long good_num, ref string message)
        {
            bool result = true;
            Open.Ralsavel.Request.GetShopInfoRequest getShopInfoRequest = null;
            Open.Ralsavel.Response.GetShopInfoResponse getShopInfoResponse = null;
            long int_shopAccount = 0;

            try
            {
                int_shopAccount = Convert.ToInt64(shopAccount);
            }
            catch (Exception ex)
            {
                message = ex.Message;
                result = false;
            }

            Open.Ralsavel.Business.Shop shopBiz = new Open.Ralsavel.Business.Shop();
            getShopInfoRequest = new Open.Ralsavel.Request.GetShopInfoRequest(int_shopAccount);

            // The token factory call is made fresh on each request; no token is cached in this
            // class.
            getShopInfoResponse = shopBiz.GetShopInfo(getShopInfoRequest, RalsaVelTokenFactory.CreateRalsaVelTokenNoAuth());

            if (getShopInfoResponse != null)
            {
                if (!getShopInfoResponse.IsError)
                {
                    score = getShopInfoResponse.SellerLevelCount;
                    // The total is the sum of the three evaluation kinds, so 90 good, 8 normal and
                    // 2 bad gives total_num 100 and good_num 90.
                    total_num = getShopInfoResponse.GoodEval + getShopInfoResponse.NormalEval + getShopInfoResponse.BadEval;
                    good_num = getShopInfoResponse.GoodEval;
                }
                else
                {
                    // On a service error, score and the counts keep whatever values the caller
                    // passed in.
                    message = getShopInfoResponse.ErrMsg;
                    result = false;
                }
            }
            else
            {
                // A null response gives false without touching message, so the caller sees its own
                // earlier text there.
                result = false;
            }

            return result;
        }
    }
}
