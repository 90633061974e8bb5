using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using SelneNo.Response;
using SelneNo.Domain;


namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: http://api.buy.qq.com/shop/addShopCategory.xhtml
    /// </summary>
    public class AddShopCategoryRequest : ObdeVioRequest<AddShopCategoryResponse>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            // Creates a shop category; UpdateShopCategoryRequest sends the same fields plus
            // categoryId.
            return "http://api.buy.qq.com/shop/addShopCategory.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Keys are the exact form field names; keep them in step with
            // UpdateShopCategoryRequest, which shares most of them.
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            txtParams.Add("cooperatorId", this.CooperatorId);
            txtParams.Add("shopId", this.ShopId);
	    // PcategoryId names the parent category, so a new category is placed under an existing
	    // one.
	    txtParams.Add("pcategoryId", this.PcategoryId);
            // Property takes 0 for automatic and 1 for manual, as a nullable number rather than an
            // enum.
            txtParams.Add("property", this.Property);
	    // Level is the depth of the new sub-category under its parent.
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
