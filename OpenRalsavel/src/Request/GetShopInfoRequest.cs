/*
 * Request carrying one seller number, which GetParameters adds as sellerUin after the base
 * parameters.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    // 在卖家在拍拍开通个人交易权限之后，可以获取所开通的拍拍卖家信用等级、饻拍卖家信用等级、卖家身份、店铺状态等信息
    public class GetShopInfoRequest : RalsaVelRequest
    {
        /// <summary>
        /// Declared nullable, but the only constructor always assigns a value, so the HasValue
        /// check below always passes.
        /// </summary>
        long? sellerUin;
        public GetShopInfoRequest(long sellerUin1)
        {
            sellerUin = sellerUin1;
        }
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> dictionary = base.GetParameters();
            if (sellerUin.HasValue)
            {
                // ToString on a nullable that holds a value gives the number's text, e.g. 12345
                // becomes "12345".
                dictionary.Add("sellerUin", sellerUin.ToString());
            }
            return dictionary;
        }
    }
}
