/*
 * Asks for picture reference data for one SKU. SkuId and MetaId, an image id from the data center,
 * go with the cooperator id through GetParameters into an ObdeVioDictionary, which the
 * ObdeVioRequest base sends, typed to GetSkuPicReferResponse.
 */
using SelneNo.Response;
using System.Collections.Generic;

namespace SelneNo.Request
{
    /// <summary>
    /// getSkuPicRefer Request Api.
    /// </summary>
	public class GetSkuPicReferRequest : ObdeVioRequest<GetSkuPicReferResponse>
	{



        /// <summary>
        /// 合作商Id
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// SkuId
        /// </summary>
        public long? SkuId { get; set; }

        /// <summary>
        /// 数据中心提供的类目审核图片ID
        /// </summary>
        public long? MetaId { get; set; }



        #region IApiRequest Members

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/item/getSkuPicRefer.xhtml";
        }

        public override IDictionary<string, string> GetParameters()
        {
            // The keys must match the service's camelCase field names exactly, because changing a
            // key string changes what is sent.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("skuId", this.SkuId);
            parameters.Add("metaId", this.MetaId);
            return parameters;
        }

        #endregion
	}
}
