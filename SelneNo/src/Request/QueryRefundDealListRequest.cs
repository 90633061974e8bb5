/*
 * Pages through refund orders in a time window. TimeType chooses whether TimeBegin and TimeEnd
 * filter by application time or by update time, and PageIndex and PageSize select the slice. The
 * response holds the results as a list of DealInfo.
 */
using System;
using System.Collections.Generic;
using SelneNo.Domain;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: query.refund.Deal.List request
    /// </summary>
    public class QueryRefundDealListRequest : ObdeVioRequest<QueryRefundDealListResponse>
    {
        
        /// <summary>
        /// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
        /// </summary>
        public Nullable<long> CooperatorId { get; set; }
        /// <summary>
        /// 时间过滤方式：1.按退款申请时间查询，2.按退款更新时间查询
        /// </summary>
        public string TimeType { get; set; }
        /// <summary>
        /// 退款申请开始时间
        /// </summary>
        public string TimeBegin { get; set; }
        /// <summary>
        /// 退款申请结束时间
        /// </summary>
        public string TimeEnd { get; set; }
        /// <summary>
        /// 分页索引,从1开始
        /// </summary>
        public Nullable<long> PageIndex { get; set; }
        /// <summary>
        /// 每页大小不超过60
        /// </summary>
        public Nullable<long> PageSize { get; set; }
        #region IQQBuyRequest Members

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/deal/queryRefundDealList.xhtml";
        }

        /// <summary>
        /// Nothing here enforces the stated rules that PageIndex starts at 1 and PageSize stays at
        /// or below 60. For example, PageIndex 3 with PageSize 60 asks for records 121 to 180, and
        /// out-of-range values go to the service unchanged. The time bounds are strings, so their
        /// format is left to the caller.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("timeType", this.TimeType);
            parameters.Add("timeBegin", this.TimeBegin);
            parameters.Add("timeEnd", this.TimeEnd);
            parameters.Add("pageIndex", this.PageIndex);
            parameters.Add("pageSize", this.PageSize);
            return parameters;
        }

        #endregion

        #region IQQBuyRequest<ApiResponse> Members
        #endregion
    }

}
