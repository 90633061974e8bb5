/*
 * Lists a cooperator's collocations page by page, optionally filtered by state. The response
 * carries them as a list of Collocation records.
 */
using System;
using System.Collections.Generic;
using SelneNo.Domain;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: query.collocation.list request
    /// </summary>
    public class QueryCollocationListRequest : ObdeVioRequest<QueryCollocationListResponse>
    {
        
        /// <summary>
        /// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
        /// </summary>
        public Nullable<long> CooperatorId { get; set; }
        /// <summary>
        /// 状态是空为全部，「COUNT为数量」
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// These paging inputs have no stated base or limit here. Both are sent as given, and a
        /// null goes to ObdeVioDictionary like any other value.
        /// </summary>
        public Nullable<int> PageIndex { get; set; }
        public Nullable<int> PageSize { get; set; }
        #region IQQBuyRequest Members

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/promotion/queryCollocationList.xhtml";
        }

        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            // State is a string rather than a numeric code, so a value such as COUNT passes
            // through without validation.
            parameters.Add("state", this.State);
            parameters.Add("pageIndex", this.PageIndex);
            parameters.Add("pageSize", this.PageSize);
            return parameters;
        }

        #endregion

        #region IQQBuyRequest<ApiResponse> Members
        #endregion
    }

}
