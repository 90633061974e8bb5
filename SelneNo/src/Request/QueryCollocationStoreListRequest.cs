/*
 * Builds a paged query of collocation records, typed to QueryCollocationStoreListResponse. The
 * optional State filter and the page position are sent with the cooperator id as request
 * parameters.
 */
using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    ///查询搭配购信息接口请求实体 
    /// </summary>
    public class QueryCollocationStoreListRequest : ObdeVioRequest<QueryCollocationStoreListResponse>
    {

        /// <summary>
        /// Overrides the base's empty string with this request's fixed endpoint.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/promotion/queryCollocationStoreList.xhtml";
        }


        /// <summary>
        /// 合作商ID
        /// 注:必填
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 搭配购状态
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 当前页号 必填
        /// </summary>
        public int? PageIndex { get; set; }

        /// <summary>
        /// 每页显示记录数  必填 1~20
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // PageIndex and PageSize are marked required, and PageSize is documented as 1 to 20,
            // but no range is checked here, so a value such as 50 is passed on as given.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("state", this.State);
            parameters.Add("pageIndex", this.PageIndex);
            parameters.Add("pageSize", this.PageSize);
            return parameters;
        }

    }
}
