using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using SelneNo.Response;
using SelneNo.Domain;


namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: http://api.buy.qq.com/deal/queryDealListV2.xhtml
    /// </summary>
    public class QueryDealListV2Request : ObdeVioRequest<QueryDealListV2Response>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            // Lists deals page by page, filtered by state and by a time range.
            return "http://api.buy.qq.com/deal/queryDealListV2.xhtml";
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
            txtParams.Add("dealState", this.DealState);
	    // TimeType decides what TimeBegin and TimeEnd measure: 1 is deal creation time, 2 is the
	    // last state change.
	    txtParams.Add("timeType", this.TimeType);
            txtParams.Add("timeBegin", this.TimeBegin);
	    txtParams.Add("timeEnd", this.TimeEnd);
            // Leaving PageIndex unset returns the first page; leaving PageSize unset uses the
            // system's page size. To read everything, raise PageIndex until a page comes back
            // short.
            txtParams.Add("pageIndex", this.PageIndex);
	    txtParams.Add("pageSize", this.PageSize);
			
            return txtParams;
        }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    
    	///<summary>
    	/// dealState 交易状态
    	///</summary>
    	public string DealState { get; set; }
    
    	///<summary>
    	/// timeType 1:交易创建时间, 2:交易最后状态变更时间
    	///</summary>
    	public string TimeType { get; set; }
    
    	///<summary>
    	/// timeBegin TimeType所示类型时间的开始时间
    	///</summary>
    	public string TimeBegin { get; set; }
    
    	///<summary>
    	/// timeEnd TimeType所示类型时间的结束时间
    	///</summary>
    	public string TimeEnd { get; set; }
    
    	///<summary>
    	/// pageIndex 当前页码, 缺省表示取第一页
    	///</summary>
    	public Nullable<int> PageIndex { get; set; }
    
    	///<summary>
    	/// pageSize 每页包含记录数, 缺省按系统定义的大小处理
    	///</summary>
    	public Nullable<int> PageSize { get; set; }
    

    }
}
