/*
 * A request for a cooperator's store list: the API name is the fixed endpoint URL, the only
 * parameter is cooperatorId, and the generic base names GetStoreListResponse as the result type.
 */
using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    /// 批发商户店铺信息查询请求：合作商的所有店铺
    /// </summary>
    public class GetStoreListRequest : ObdeVioRequest<GetStoreListResponse>
    {
        /// <summary>
        /// 合作商ID
        /// </summary>
        public long? CooperatorId { get; set; }

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/user/getStoreList.xhtml";
        }

        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            return parameters;
        }
    }
}
