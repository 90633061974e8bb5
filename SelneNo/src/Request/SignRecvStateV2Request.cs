using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using SelneNo.Response;
using SelneNo.Domain;


namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: http://api.buy.qq.com/deal/signRecvStateV2.xhtml
    /// </summary>
    public class SignRecvStateV2Request : ObdeVioRequest<SignRecvStateV2Response>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            // This request and its response are paired through the generic argument, so changing
            // the address does not change which response type is read.
            return "http://api.buy.qq.com/deal/signRecvStateV2.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Keys are the form field names the endpoint reads; their case must match exactly.
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            txtParams.Add("cooperatorId", this.CooperatorId);
            txtParams.Add("dealId", this.DealId);
	    txtParams.Add("packageId", this.PackageId);
            // RecvTime is passed as a preformatted string, so the caller supplies the date layout;
            // no conversion happens here.
            txtParams.Add("recvTime", this.RecvTime);
	    txtParams.Add("refuseInfo", this.RefuseInfo);
            // RefundShippingFee is nullable, letting the fee field stay unset when there is
            // nothing to refund.
            txtParams.Add("refundShippingFee", this.RefundShippingFee);
			
            return txtParams;
        }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    
    	///<summary>
    	/// dealId 交易ID
    	///</summary>
    	public string DealId { get; set; }
    
    	///<summary>
    	/// packageId 商务通的包裹序列号
    	///</summary>
    	public string PackageId { get; set; }
    
    	///<summary>
    	/// recvTime 收货时间，格式：2011-10-01 09:32:30 编码说明：系统当前时间
    	///</summary>
    	public string RecvTime { get; set; }
    
    	///<summary>
    	/// refuseInfo 拒收原因
    	///</summary>
    	public string RefuseInfo { get; set; }
    
    	///<summary>
    	/// refundShippingFee 退运费
    	///</summary>
    	public Nullable<long> RefundShippingFee { get; set; }
    

    }
}
