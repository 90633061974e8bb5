/*
 * Asks for the picture list of a single SKU: GetApiName supplies a fixed endpoint, GetParameters
 * packs the cooperator and SKU identifiers into a fresh ObdeVioDictionary, and the generic base
 * ties the reply to GetSKUPicListResponse.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using SelneNo.Response;
using SelneNo.Domain;


namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: http://api.buy.qq.com/item/getSKUPicList.xhtml
    /// </summary>
    public class GetSKUPicListRequest : ObdeVioRequest<GetSKUPicListResponse>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/item/getSKUPicList.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // A new dictionary is built on every call, so properties changed after one call show
            // up in the next.
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            txtParams.Add("cooperatorId", this.CooperatorId);
            txtParams.Add("skuId", this.SkuId);
			
            return txtParams;
        }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    
    	///<summary>
    	/// skuId skuId
    	///</summary>
    	public Nullable<long> SkuId { get; set; }
    

    }
}
