/*
 * Builds the parameters for a seller's order evaluation. The constructor stores the four values,
 * and GetParameters adds them on top of the base parameters.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 卖家评价订单（evaluation.evaluateDeal）
    /// </summary>
    public class EvaluateDealRequest : RalsaVelRequest
    {
        /// <summary>
        /// 卖家QQ号
        /// </summary>
        public long SellerUin { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string DealCode { get; set; }

        /// <summary>
        /// 评价等级，不设置则不发送
        /// </summary>
        public int? EvalLevel { get; set; }

        /// <summary>
        /// 评价内容
        /// </summary>
        public string EvalContent { get; set; }

        public EvaluateDealRequest(long sellerUin, string dealCode, int? evalLevel, string evalContent)
        {
            SellerUin = sellerUin;
            DealCode = dealCode;
            EvalLevel = evalLevel;
            EvalContent = evalContent;
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // sellerUin and dealCode are always added, whatever their values.
            parameters.Add("sellerUin", SellerUin.ToString());
            parameters.Add("dealCode", DealCode);
            // Only a missing level is skipped, so a level of 0 is still sent; a level of 3, for
            // example, is sent as "3".
            if (EvalLevel.HasValue)
            {
                parameters.Add("evalLevel", EvalLevel.Value.ToString());
            }
            // Null and empty content are both left out.
            if (!string.IsNullOrEmpty(EvalContent))
            {
                parameters.Add("evalContent", EvalContent);
            }
            return parameters;
        }
    }
}
