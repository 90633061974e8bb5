/*
 * Builds the add-SKU-detail call from a cooperator id, a SKU id and seven free-text sections:
 * detail, performance, repair, packing, notice, use and comment. It derives from
 * ObdeVioRequest<AddSKUDetailResponse>, so IQQBuyClient.Execute returns that response type for it.
 */
using System;
using System.Collections.Generic;


using SelneNo.Domain;
using SelneNo.Response;

namespace SelneNo.Request
{
	/// <summary>
	/// ObdeVio API: add.SKU.detail request
	/// </summary>
	public class AddSKUDetailRequest : ObdeVioRequest<AddSKUDetailResponse>
	{
				
		/// <summary>
		/// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
		/// </summary>
		public  Nullable<long> CooperatorId { get; set; }
		/// <summary>
		/// 产品id
		/// </summary>
		public  Nullable<long> SkuId { get; set; }
		/// <summary>
		/// 产品详细描述
		/// </summary>
		public  string SkuDetail { get; set; }
		/// <summary>
		/// 产品技术参数
		/// </summary>
		public  string SkuPerformance { get; set; }
		/// <summary>
		/// 产品维修记录
		/// </summary>
		public  string SkuRepair { get; set; }
		/// <summary>
		/// 包装清单
		/// </summary>
		public  string SkuPackage { get; set; }
		/// <summary>
		/// 产品须知
		/// </summary>
		public  string SkuNotice { get; set; }
		/// <summary>
		/// 产品使用指导
		/// </summary>
		public  string SkuUse { get; set; }
		/// <summary>
		/// 客户评价
		/// </summary>
		public  string SkuComment { get; set; }
		#region IQQBuyRequest Members

		/// <summary>
		/// The endpoint is a fixed address under the item path and does not depend on any property.
		/// </summary>
		public override string GetApiName()
		{
			return "http://api.buy.qq.com/item/addSKUDetail.xhtml";
		}

		/// <summary>
		/// Each of the nine properties maps to one key whether or not it was set. A text section
		/// left null reaches ObdeVioDictionary as null, and that class decides whether the key is
		/// sent at all.
		/// </summary>
		public override IDictionary<string, string> GetParameters()
		{
			ObdeVioDictionary parameters = new ObdeVioDictionary();
			parameters.Add("cooperatorId", this.CooperatorId);
			parameters.Add("skuId", this.SkuId);
			parameters.Add("skuDetail", this.SkuDetail);
			parameters.Add("skuPerformance", this.SkuPerformance);
			parameters.Add("skuRepair", this.SkuRepair);
			parameters.Add("skuPackage", this.SkuPackage);
			parameters.Add("skuNotice", this.SkuNotice);
			parameters.Add("skuUse", this.SkuUse);
			parameters.Add("skuComment", this.SkuComment);
			return parameters;
		}

		#endregion

		#region IQQBuyRequest<ApiResponse> Members
		#endregion
	}

}
