/*
 * Reads a shop's seller credit from taobao.user.seller.get using the shop's stored client. The
 * constructor only records the shop. GetUserCreditTaoBao makes one request and returns three
 * counters through ref parameters, or false with a reason.
 */
using System;
using Top.Api.Request;
using Top.Api.Response;

namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// 淘宝卖家信息：卖家信用(taobao.user.seller.get)
    /// </summary>
    public class TaoBaoUserGet
    {
        private string appKey;
        private string appSecret;
        /// <summary>
        /// shopAccount is used only to word messages; the client is chosen by shopId.
        /// </summary>
        private string shopAccount;
        private int shopId;

        public TaoBaoUserGet(string appKey, string appSecret, string shopAccount, int shopId)
        {
            this.appKey = appKey;
            this.appSecret = appSecret;
            this.shopAccount = shopAccount;
            this.shopId = shopId;
        }

        /// <summary>
        /// 获取网店卖家的信用分、评价总数、好评数；失败时返回false，message为原因
        /// </summary>
        public bool GetUserCreditTaoBao(ref long score, ref long total_num, ref long good_num, ref string message)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            // A null client means the shop has no usable authorization, and this is reported
            // before any request.
            if (client == null)
            {
                message = "网店" + shopAccount + "未授权";
                return false;
            }
            UserSellerGetRequest req = new UserSellerGetRequest();
            req.Fields = "nick,seller_credit";
            UserSellerGetResponse response = client.ExecuteWithRetry<UserSellerGetResponse>(req);
            if (response == null)
            {
                message = "请求失败";
                return false;
            }
            if (response.IsError)
            {
                // SubErrMsg is preferred, falling back to ErrMsg when it is null.
                message = response.SubErrMsg ?? response.ErrMsg;
                return false;
            }
            if (response.User == null || response.User.SellerCredit == null)
            {
                message = "未取到网店" + shopAccount + "的信用";
                return false;
            }
            // The ref outputs are written only here, on success. On every failure they keep the
            // caller's values and only message changes, and on success message is left as passed
            // in.
            score = response.User.SellerCredit.Score;
            total_num = response.User.SellerCredit.TotalNum;
            good_num = response.User.SellerCredit.GoodNum;
            return true;
        }
    }
}
