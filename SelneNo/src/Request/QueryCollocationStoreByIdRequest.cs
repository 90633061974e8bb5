/*
 * Builds the query for one collocation record by its id. The request holds two nullable
 * identifiers, GetParameters copies them under the keys "cooperatorId" and "collocationId", and
 * the generic base ties the reply to QueryCollocationStoreByIdResponse.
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
    /// ObdeVio API: http://api.buy.qq.com/promotion/queryCollocationStoreById.xhtml
    /// </summary>
    public class QueryCollocationStoreByIdRequest : ObdeVioRequest<QueryCollocationStoreByIdResponse>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/promotion/queryCollocationStoreById.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            // These string keys are the parameter names the endpoint receives, so renaming a
            // property leaves them as they are, while editing a key changes what is sent.
            txtParams.Add("cooperatorId", this.CooperatorId);
            txtParams.Add("collocationId", this.CollocationId);
			
            return txtParams;
        }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    
    	///<summary>
    	/// collocationId 组合手机串id
    	///</summary>
    	public Nullable<long> CollocationId { get; set; }
    

    }
}
