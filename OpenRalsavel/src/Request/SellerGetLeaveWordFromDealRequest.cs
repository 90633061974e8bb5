/*
 * A request for the messages left on one deal, keyed by the seller uin and the deal code that are
 * given to the constructor.
 */
using System.Security.Cryptography;
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 查询内容请求
    /// </summary>
    public class SellerGetLeaveWordFromDealRequest:RalsaVelRequest
    {
        /// <summary>
        /// 卖家uin
        /// </summary>
        public long SellerUin { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string DealCode { get; set; }
        /// <summary>
        /// 初始化查询答疑接口请求
        /// </summary>
        /// <param name="uin">卖家uin</param>
        /// <param name="DealCode">订单号</param>
        public SellerGetLeaveWordFromDealRequest(long uin, string DealCode)
        {
            this.SellerUin = uin;
            this.DealCode = DealCode;
        }

        /// <summary>
        /// 获得请求参数
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // The seller uin is a non-nullable long, so it is always sent.
            parameters.Add("sellerUin", this.SellerUin.ToString());
            // DealCode is added without a null or empty check, unlike the optional values in the
            // other requests, so whatever the constructor received is passed on.
            parameters.Add("dealCode", this.DealCode);
            return parameters;
        }
    }
}
