/*
 * Request for a user's receiver address list. The buyer number is kept as text and is added to the
 * base parameters only when present.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 获取用户收货地址列表（user.getReceiverAddressList）
    /// </summary>
    public class ReceiverAddressListRequest : RalsaVelRequest
    {
        /// <summary>
        /// 用户QQ号
        /// </summary>
        public string BuyerUin { get; set; }

        public ReceiverAddressListRequest(string buyerUin)
        {
            BuyerUin = buyerUin;
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // A null or empty BuyerUin sends no buyerUin key at all, leaving only the base
            // parameters.
            if (!string.IsNullOrEmpty(BuyerUin))
            {
                parameters.Add("buyerUin", BuyerUin);
            }
            return parameters;
        }
    }
}
