/*
 * Reports a successful refund for a deal. The deal id, a refund-package description and an
 * optional returned shipping fee are gathered with the cooperator id into one parameter
 * dictionary. The base class types the reply as SignRefundSuccessV2Response, which carries dealId
 * and packageId fields.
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
    /// ObdeVio API: http://api.buy.qq.com/deal/signRefundSuccessV2.xhtml
    /// </summary>
    public class SignRefundSuccessV2Request : ObdeVioRequest<SignRefundSuccessV2Response>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/deal/signRefundSuccessV2.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            txtParams.Add("cooperatorId", this.CooperatorId);
            txtParams.Add("dealId", this.DealId);
	    // RefundInfo is a plain string, so the caller must build any structure the package list
	    // needs before setting it.
	    txtParams.Add("refundInfo", this.RefundInfo);
            txtParams.Add("refundShippingFee", this.RefundShippingFee);
			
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
    
    	///<summary>
    	/// refundInfo 退款包裹
    	///</summary>
    	public string RefundInfo { get; set; }
    
    	///<summary>
    	/// refundShippingFee 退运费
    	///</summary>
    	public Nullable<long> RefundShippingFee { get; set; }
    

    }
}
