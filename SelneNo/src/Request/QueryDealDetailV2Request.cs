/*
 * Requests the detail of one deal. The cooperator id and the deal id are packed into a parameter
 * dictionary for the fixed endpoint that GetApiName returns, and the reply is typed as
 * QueryDealDetailV2Response.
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
    /// ObdeVio API: http://api.buy.qq.com/deal/queryDealDetailV2.xhtml
    /// </summary>
    public class QueryDealDetailV2Request : ObdeVioRequest<QueryDealDetailV2Response>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/deal/queryDealDetailV2.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            txtParams.Add("cooperatorId", this.CooperatorId);
            // DealId is held as a string, unlike the nullable numeric cooperator id, so no numeric
            // conversion is applied to it here.
            txtParams.Add("dealId", this.DealId);
			
            return txtParams;
        }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    
    	///<summary>
    	/// dealId 交易订单号
    	///</summary>
    	public string DealId { get; set; }
    

    }
}
