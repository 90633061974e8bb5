/*
 * Request for a seller shipping an order item. The constructor sets the seller number, order code,
 * logistics name, logistics code and arrival days. GetParameters adds all five after the base
 * entries, without skipping any.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 卖家发货接口。接口会按照交易当前状态进行相应操作并返回发货是否成功，即如果是在线支付，则会申请划款，如果是货到付款则会对交易订单进行合法性校验（金额校验）
    /// </summary>
    public class SellerConsignDealItemRequest : RalsaVelRequest
    {

        public long SellerUin { get; set; }

        public string DealCode { get; set; }

        public string LogisticsName { get; set; }

        public string LogisticsCode { get; set; }

        public long ArriveDays { get; set; }

        /// <summary>
        /// This is the only constructor, so all five values must be supplied; the public setters
        /// still allow changes before GetParameters runs.
        /// </summary>
        public SellerConsignDealItemRequest(long sellerUin, string dealCode, string logisticsName, string logisticsCode, long arriveDays)
            : base()
        {
            SellerUin = sellerUin;
            DealCode = dealCode;
            LogisticsName = logisticsName;
            LogisticsCode = logisticsCode;
            ArriveDays = arriveDays;
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> dictionary = base.GetParameters();
            // Nothing is checked or skipped, so numbers always appear, e.g. SellerUin 0 is sent as
            // "0".
            dictionary.Add("sellerUin", SellerUin.ToString());
            dictionary.Add("dealCode", DealCode);
            dictionary.Add("logisticsName", LogisticsName);
            dictionary.Add("logisticsCode", LogisticsCode);
            // ArriveDays is written as plain digits, e.g. 3 becomes "3".
            dictionary.Add("arriveDays", ArriveDays.ToString());
            return dictionary;
        }
    }
}
