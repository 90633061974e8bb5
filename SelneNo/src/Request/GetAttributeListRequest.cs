using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using SelneNo.Response;
using SelneNo.Domain;


namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: http://api.buy.qq.com/attr/getAttributeList.xhtml
    /// </summary>
    public class GetAttributeListRequest : ObdeVioRequest<GetAttributeListResponse>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            // The endpoint address is the whole identity of this request; the response type
            // GetAttributeListResponse is chosen by the generic argument, not by this string.
            return "http://api.buy.qq.com/attr/getAttributeList.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Each key below is the exact form field name sent to the endpoint, so spelling and
            // case must stay as written.
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            txtParams.Add("cooperatorId", this.CooperatorId);
            txtParams.Add("classId", this.ClassId);
	    // AttrId stays a string so a semicolon-separated list of several attribute IDs can be
	    // passed in one call.
	    txtParams.Add("attrId", this.AttrId);
            txtParams.Add("optionId", this.OptionId);
	    // Option is nullable, so the field can be left unset when no level choice is wanted.
	    txtParams.Add("option", this.Option);
			
            return txtParams;
        }
    
    	///<summary>
    	/// attrId 属性ID,开发者可以设置为""来取叶子类目的所有属性,内容为分号隔开的字符串(获取属性列表)
    	///</summary>
    	public string AttrId { get; set; }
    
    	///<summary>
    	/// classId 叶子类目ID(获取属性列表)
    	///</summary>
    	public Nullable<long> ClassId { get; set; }
    
    	///<summary>
    	/// option 标记是否获取指定属性：属性ID为0时，1－取下级属性，0－取一级属性(获取属性列表)
    	///</summary>
    	public Nullable<int> Option { get; set; }
    
    	///<summary>
    	/// optionId 属性ID, 开发者可以设置为""来取属性下的所有属性值(获取属性列表)
    	///</summary>
    	public string OptionId { get; set; }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    

    }
}
