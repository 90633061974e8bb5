/*
 * Asks for the removal of one shop category, named by shop id and category id together with the
 * cooperator id. IQQBuyClient.Execute returns a DeleteShopCategoryResponse for it.
 */
using System;
using System.Collections.Generic;


using SelneNo.Domain;
using SelneNo.Response;

namespace SelneNo.Request
{
	/// <summary>
	/// ObdeVio API: delete.shop.category request
	/// </summary>
	public class DeleteShopCategoryRequest : ObdeVioRequest<DeleteShopCategoryResponse>
	{
				
		/// <summary>
		/// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
		/// </summary>
		public  Nullable<long> CooperatorId { get; set; }
		/// <summary>
		/// 店铺Id
		/// </summary>
		public  Nullable<long> ShopId { get; set; }
		/// <summary>
		/// 类目Id
		/// </summary>
		public  Nullable<long> CategoryId { get; set; }
		#region IQQBuyRequest Members

		public override string GetApiName()
		{
			return "http://api.buy.qq.com/shop/deleteShopCategory.xhtml";
		}

		/// <summary>
		/// All three ids are nullable and are added unconditionally, so nothing here stops a call
		/// that leaves out the shop or the category.
		/// </summary>
		public override IDictionary<string, string> GetParameters()
		{
			ObdeVioDictionary parameters = new ObdeVioDictionary();
			parameters.Add("cooperatorId", this.CooperatorId);
			parameters.Add("shopId", this.ShopId);
			parameters.Add("categoryId", this.CategoryId);
			return parameters;
		}

		#endregion

		#region IQQBuyRequest<ApiResponse> Members
		#endregion
	}

}
