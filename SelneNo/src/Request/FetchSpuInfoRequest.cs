/*
 * A request for one SPU: the generic base names FetchSpuInfoResponse as its result, the API name
 * is the fixed endpoint URL, and the three nullable ids become the parameters.
 */
using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    /// 获取SPU信息请求：类目下的某个SPU
    /// </summary>
    public class FetchSpuInfoRequest : ObdeVioRequest<FetchSpuInfoResponse>
    {
        /// <summary>
        /// 合作商ID
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 类目ID
        /// </summary>
        public long? CategoryId { get; set; }

        /// <summary>
        /// SPU ID
        /// </summary>
        public long? SpuId { get; set; }

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/item/fetchSpuInfo.xhtml";
        }

        /// <summary>
        /// The keys are the API's camelCase parameter names. All three ids are long?, and
        /// ObdeVioDictionary.Add decides what becomes of an unset one.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("categoryId", this.CategoryId);
            parameters.Add("spuId", this.SpuId);
            return parameters;
        }
    }
}
