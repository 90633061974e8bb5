using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using SelneNo.Response;
using SelneNo.Domain;


namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: http://api.buy.qq.com/shop/updateShopCategory.xhtml
    /// </summary>
    public class UpdateShopCategoryRequest : ObdeVioRequest<UpdateShopCategoryResponse>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            // Updates an existing shop category; unlike AddShopCategoryRequest it must name the
            // category through categoryId.
            return "http://api.buy.qq.com/shop/updateShopCategory.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Keys are the exact form field names; they match AddShopCategoryRequest apart from
            // categoryId.
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            txtParams.Add("cooperatorId", this.CooperatorId);
            txtParams.Add("shopId", this.ShopId);
	    // CategoryId picks which category is changed; the other fields carry its new values.
	    txtParams.Add("categoryId", this.CategoryId);
            // Setting PcategoryId can move the category under a different parent.
            txtParams.Add("pcategoryId", this.PcategoryId);
	    // Property takes 0 for automatic and 1 for manual, as in AddShopCategoryRequest.
	    txtParams.Add("property", this.Property);
            txtParams.Add("level", this.Level);
	    txtParams.Add("categoryName", this.CategoryName);
            txtParams.Add("categoryPicUrl", this.CategoryPicUrl);
			
            return txtParams;
        }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    
    	///<summary>
    	/// shopId 店铺ID
    	///</summary>
    	public Nullable<long> ShopId { get; set; }
    
    	///<summary>
    	/// categoryId 类目ID
    	///</summary>
    	public Nullable<long> CategoryId { get; set; }
    
    	///<summary>
    	/// pcategoryId 父类目ID
    	///</summary>
    	public Nullable<long> PcategoryId { get; set; }
    
    	///<summary>
    	/// property 类目属性；0 自动，1 手动
    	///</summary>
    	public Nullable<long> Property { get; set; }
    
    	///<summary>
    	/// level 子类目分级
    	///</summary>
    	public Nullable<long> Level { get; set; }
    
    	///<summary>
    	/// categoryName 类目名称
    	///</summary>
    	public string CategoryName { get; set; }
    
    	///<summary>
    	/// categoryPicUrl 类目图片地址
    	///</summary>
    	public string CategoryPicUrl { get; set; }
    

    }
}
