/*
 * Queries one after-service order. ServiceId picks the order, and IsClose is a text flag passed on
 * as given. GetParameters gathers both, together with the cooperator id, into a new dictionary on
 * each call, and the base class types the reply as QueryServiceDetailResponse.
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
    /// ObdeVio API: http://api.buy.qq.com/afterservice/queryServiceDetail.xhtml
    /// </summary>
    public class QueryServiceDetailRequest : ObdeVioRequest<QueryServiceDetailResponse>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/afterservice/queryServiceDetail.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            txtParams.Add("cooperatorId", this.CooperatorId);
            txtParams.Add("serviceId", this.ServiceId);
	    // The code sends whatever string IsClose holds. Only the value "yes" has the special
	    // meaning described on the property, and nothing here checks the value.
	    txtParams.Add("isClose", this.IsClose);
			
            return txtParams;
        }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    
    	///<summary>
    	/// serviceId 售后服务单号
    	///</summary>
    	public Nullable<long> ServiceId { get; set; }
    
    	///<summary>
    	/// isClose 当noticeState为S_AFTER_SERVICE_NOTICE_CLOSEED_BY_QQBUY时，设置为yes则关闭的售后服务单可以同意、不同意接口进行修改操作
    	///</summary>
    	public string IsClose { get; set; }
    

    }
}
