using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using SelneNo.Response;
using SelneNo.Domain;


namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: http://api.buy.qq.com/attr/parseAttr.xhtml
    /// </summary>
    public class ParseAttrRequest : ObdeVioRequest<ParseAttrResponse>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            // Parses an attribute string for a leaf category; the reply is read as
            // ParseAttrResponse.
            return "http://api.buy.qq.com/attr/parseAttr.xhtml";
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
            // ClassId must be the leaf category the attributes belong to.
            txtParams.Add("classId", this.ClassId);
	    // Attr has to be sorted by attrId from smallest to largest, and nothing here sorts it, so
	    // the caller must order it.
	    txtParams.Add("attr", this.Attr);
			
            return txtParams;
        }
    
    	///<summary>
    	/// classId 叶子类目ID
    	///</summary>
    	public Nullable<long> ClassId { get; set; }
    
    	///<summary>
    	/// attr 属性, 属性根据attrId从小到大排序
    	///</summary>
    	public string Attr { get; set; }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    

    }
}
