/*
 * Builds a lookup of one collocation record by its id, tied through the generic base to
 * QueryCollocationByIdResponse. GetApiName gives the endpoint and GetParameters gives the two ids.
 */
using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    ///根据搭配购ID查询搭配购信息接口请求实体
    /// </summary>
    public class QueryCollocationByIdRequest : ObdeVioRequest<QueryCollocationByIdResponse>
    {

        /// <summary>
        /// Replaces the base's empty-string address with this request's fixed endpoint.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/promotion/queryCollocationById.xhtml";
        }


        /// <summary>
        /// 合作商ID
        /// 注:必填
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 搭配购ID
        /// 注:必填
        /// </summary>
        public long? CollocationId { get; set; }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Adds the cooperator id, then the collocation id; both are nullable and passed on as
            // given.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("collocationId", this.CollocationId);
            return parameters;
        }

    }
}
