/*
 * Fetches a deal's evaluation details by passing the request, the URL that GetUrl finds for the
 * "evaluation.evaluateDeal" key, and the token to the inherited client's Execute, which returns
 * the typed response.
 */
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;
using Open.Ralsavel.Util;

namespace Open.Ralsavel.Business
{
    /// <summary>
    /// 评价相关
    /// </summary>
    public class Evaluation : RalsaVelBusiness
    {
        /// <summary>
        /// 获取交易评价详细信息
        /// </summary>
        public EvaluateDealResponse GetDealDetail(EvaluateDealRequest request, RalsaVelToken token)
        {
            return client.Execute<EvaluateDealResponse, EvaluateDealRequest>
               (request, GetUrl("evaluation.evaluateDeal"), token);
        }
    }
}
