/*
 * Builds a basic-info request for one SKU, typed to GetSKUInfoResponse, and supplies its endpoint
 * and a parameter set of the cooperator and SKU ids.
 */
using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    ///商品_SKU基本信息查询
    /// </summary>
    public class GetSKUInfoRequest : ObdeVioRequest<GetSKUInfoResponse>
    {

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/item/getSKUInfo.xhtml";
        }


        /// <summary>
        /// 合作商ID
        /// 注:必填
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// skuID
        /// 注:必填
        /// </summary>
        public long? SkuId { get; set; }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Keys are the lower-camel forms of the property names, and both nullable ids are
            // added as they stand.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("skuId", this.SkuId);
            return parameters;
        }

    }
}
