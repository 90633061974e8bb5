using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using SelneNo.Response;
using SelneNo.Domain;


namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: http://api.buy.qq.com/category/insertOptionValue.xhtml
    /// </summary>
    public class InsertOptionValueRequest : ObdeVioRequest<InsertOptionValueResponse>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            // Asks to add new values to a category attribute; the request also carries the
            // seller's account, name and a note.
            return "http://api.buy.qq.com/category/insertOptionValue.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Only optionNames starts lowercase; the other keys start with a capital letter
            // because the endpoint reads them that way, so their case must not be changed.
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            txtParams.Add("cooperatorId", this.CooperatorId);
            // OptionNames holds several new values separated by semicolons, at most 20 per call; a
            // longer list has to be split over several requests.
            txtParams.Add("optionNames", this.OptionNames);
	    txtParams.Add("MetaClassId", this.MetaClassId);
            // PAttrId and POptionId name the parent attribute and parent value, so the new values
            // hang under that value.
            txtParams.Add("PAttrId", this.PAttrId);
	    txtParams.Add("POptionId", this.POptionId);
            txtParams.Add("AttrId", this.AttrId);
	    // SellerUin and SellerName identify the seller making the request, and Info is the reason
	    // given for it.
	    txtParams.Add("SellerUin", this.SellerUin);
            txtParams.Add("SellerName", this.SellerName);
	    txtParams.Add("Info", this.Info);
			
            return txtParams;
        }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    
    	///<summary>
    	/// optionNames 新增属性值（中间通过分号;隔开，单次请求最多20个属性值）
    	///</summary>
    	public string OptionNames { get; set; }
    
    	///<summary>
    	/// MetaClassId 元叶子类目ID
    	///</summary>
    	public string MetaClassId { get; set; }
    
    	///<summary>
    	/// PAttrId 父属性Id
    	///</summary>
    	public string PAttrId { get; set; }
    
    	///<summary>
    	/// POptionId 父属性值Id
    	///</summary>
    	public string POptionId { get; set; }
    
    	///<summary>
    	/// AttrId 属性ID
    	///</summary>
    	public string AttrId { get; set; }
    
    	///<summary>
    	/// SellerUin 卖家账号
    	///</summary>
    	public string SellerUin { get; set; }
    
    	///<summary>
    	/// SellerName 卖家名称
    	///</summary>
    	public string SellerName { get; set; }
    
    	///<summary>
    	/// Info 申请说明
    	///</summary>
    	public string Info { get; set; }
    

    }
}
