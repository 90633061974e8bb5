using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using SelneNo.Response;
using SelneNo.Domain;


namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: http://api.buy.qq.com/logis/sendLogisInfo.xhtml
    /// </summary>
    public class SendLogisInfoRequest : ObdeVioRequest<SendLogisInfoResponse>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            // Sends tracking events for one waybill; the reply echoes expressDealId.
            return "http://api.buy.qq.com/logis/sendLogisInfo.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Keys are the exact form field names the endpoint reads.
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            txtParams.Add("cooperatorId", this.CooperatorId);
            // ExpressCompanyId and ExpressDealId together identify the shipment.
            txtParams.Add("expressCompanyId", this.ExpressCompanyId);
	    txtParams.Add("expressDealId", this.ExpressDealId);
            // TimeList and ContextList are parallel lists passed as strings: the nth time belongs
            // to the nth text, so both need the same number of entries.
            txtParams.Add("timeList", this.TimeList);
	    txtParams.Add("contextList", this.ContextList);
			
            return txtParams;
        }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    
    	///<summary>
    	/// expressCompanyId 物流公司
    	///</summary>
    	public string ExpressCompanyId { get; set; }
    
    	///<summary>
    	/// expressDealId 物流单号
    	///</summary>
    	public string ExpressDealId { get; set; }
    
    	///<summary>
    	/// timeList 物流时间列表
    	///</summary>
    	public string TimeList { get; set; }
    
    	///<summary>
    	/// contextList 物流内容列表
    	///</summary>
    	public string ContextList { get; set; }
    

    }
}
