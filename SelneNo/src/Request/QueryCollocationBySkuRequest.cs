/*
 * Queries the collocations that involve one SKU, and Option narrows which role that SKU plays.
 * Execute returns a QueryCollocationBySkuResponse.
 */
using System;
using System.Collections.Generic;
using SelneNo.Domain;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: query.collocation.bysku request
    /// </summary>
    public class QueryCollocationBySkuRequest : ObdeVioRequest<QueryCollocationBySkuResponse>
    {
        
        /// <summary>
        /// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
        /// </summary>
        public Nullable<long> CooperatorId { get; set; }
        /// <summary>
        /// 商品sku无缝码ID
        /// </summary>
        public Nullable<long> SkuId { get; set; }
        /// <summary>
        /// 操作：0所有搭配，1只查替换的主sku，2查替换的副sku,3配件
        /// </summary>
        public Nullable<int> Option { get; set; }
        #region IQQBuyRequest Members

        /// <summary>
        /// The endpoint shares the promotion path with the add and list collocation calls.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/promotion/queryCollocationBySku.xhtml";
        }

        /// <summary>
        /// Option is an int while the ids are longs. Per the codes listed on the property, Option 0
        /// asks for all collocations of the SKU and Option 3 asks only for accessories.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("skuId", this.SkuId);
            parameters.Add("option", this.Option);
            return parameters;
        }

        #endregion


        #region IQQBuyRequest<ApiResponse> Members
        #endregion
    }

}
