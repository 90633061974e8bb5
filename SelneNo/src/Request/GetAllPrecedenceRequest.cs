using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    ///权限查询接口请求实体 
    /// </summary>
    public class GetAllPrecedenceRequest : ObdeVioRequest<GetAllPrecedenceResponse>
    {

        /// <summary>
        /// Endpoint for querying permissions of a partner and, optionally, one of its sub-accounts.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/user/getAllPrecedence.xhtml";
        }


        /// <summary>
        /// 合作商ID
        /// 注:必填
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 合作商子账号ID
        /// 不填获取所有的子账号ID的权限
        /// </summary>
        public long? CooperatorSubCountId { get; set; }

        /// <summary>
        /// 取值～有效或者无效
        /// generalState:1 有效
        /// generalState:0 无效
        /// 不填查询9状态
        /// 注:必填
        /// </summary>
        public long? PrecedenceState { get; set; }

        /// <summary>
        /// 取值（可不填）
        /// 默认为1
        /// </summary>
        public int? PageIndex { get; set; }

        /// <summary>
        /// 取值（可不填）
        /// 默认100
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Optional values left null are handed to ObdeVioDictionary unchanged; the page defaults
            // of 1 and 100 and the sub-account behaviour are applied by the service, not here.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("cooperatorSubCountId", this.CooperatorSubCountId);
            parameters.Add("precedenceState", this.PrecedenceState);
            parameters.Add("pageIndex", this.PageIndex);
            parameters.Add("pageSize", this.PageSize);
            return parameters;
        }

    }
}
