using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    ///根据商品查询搭配购信息接口请求实体 
    /// </summary>
    public class QueryCollocationStoreBySkuRequest : ObdeVioRequest<QueryCollocationStoreBySkuResponse>
    {

        /// <summary>
        /// Endpoint for looking up bundle-purchase data by SKU; the reply maps to
        /// QueryCollocationStoreBySkuResponse.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/promotion/queryCollocationStoreBySku.xhtml";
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
        /// 填0 获取数据，填其他对状态进行初始化
        /// 注:必填
        /// </summary>
        public long? Option { get; set; }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // The three nullable values are passed to ObdeVioDictionary as they are; an Option of 0
            // reads data, while any other value resets state, as the property comment says.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("skuId", this.SkuId);
            parameters.Add("option", this.Option);
            return parameters;
        }

    }
}
