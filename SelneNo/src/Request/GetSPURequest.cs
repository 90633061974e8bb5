/*
 * Queries SPU data in one of two lookup modes: a category id, or a key-attribute string together
 * with an SPU id. The caller chooses the mode by which properties it sets, and GetParameters hands
 * all four to ObdeVioDictionary for the ObdeVioRequest base to send.
 */
using SelneNo.Response;
using System.Collections.Generic;

namespace SelneNo.Request
{
    /// <summary>
    /// getSPU Request Api. 查询SPU库里的SPU信息，categoryId和(spuKeyAttr且spuId)必须输入其中一种
    /// </summary>
	public class GetSPURequest : ObdeVioRequest<GetSPUResponse>
	{

    
    
        /// <summary>
        /// 合作商Id
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// SPU类目Id,categoryId和(spuKeyAttr且spuId)必须输入其中一种
        /// </summary>
        public long? CategoryId { get; set; }

        /// <summary>
        /// spu的关键属性｛优先级逐次减，结构为：key属性Id:key属性值Id|key属性Id:key属性值Id｝,在categoryId不为空时无效，categoryId和(spuKeyAttr且spuId)必须输入其中一种。
        /// </summary>
        public string SpuKeyAttr { get; set; }

        /// <summary>
        /// spuId,categoryId和(spuKeyAttr且spuId)必须输入其中一种。
        /// </summary>
        public long? SpuId { get; set; }



        #region IApiRequest Members

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/item/getSPU.xhtml";
        }

        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            // Both lookup modes are added together, so the choice between them is left to the
            // service. According to the property comments, spuKeyAttr is ignored whenever
            // categoryId is present.
            parameters.Add("categoryId", this.CategoryId);
            parameters.Add("spuKeyAttr", this.SpuKeyAttr);
            parameters.Add("spuId", this.SpuId);
            return parameters;
        }

        #endregion
	}
}
