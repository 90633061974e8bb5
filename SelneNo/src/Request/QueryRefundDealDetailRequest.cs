/*
 * Fetches refund details for one order, given the cooperator id and the order id DealId. DealId is
 * a string rather than a number. Execute returns a QueryRefundDealDetailResponse.
 */
using System;
using System.Collections.Generic;
using SelneNo.Domain;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: query.refund.Deal.Detail request
    /// </summary>
    public class QueryRefundDealDetailRequest : ObdeVioRequest<QueryRefundDealDetailResponse>
    {
        
        /// <summary>
        /// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
        /// </summary>
        public Nullable<long> CooperatorId { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string DealId { get; set; }
        #region IQQBuyRequest Members

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/deal/queryRefundDealDetail.xhtml";
        }

        /// <summary>
        /// DealId is sent verbatim under the key dealId, so any leading zeros or letters in an
        /// order number survive, which a numeric type would not keep.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("dealId", this.DealId);
            return parameters;
        }

        #endregion

        #region IQQBuyRequest<ApiResponse> Members
        #endregion
    }

}
