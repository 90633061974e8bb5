using System;
using System.Collections.Generic;


using SelneNo.Domain;
using SelneNo.Response;

namespace SelneNo.Request
{
	/// <summary>
	/// ObdeVio API: get.SKU.detail request
	/// </summary>
	public class GetSKUDetailRequest : ObdeVioRequest<GetSKUDetailResponse>
	{
				
		/// <summary>
		/// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
		/// </summary>
		public  Nullable<long> CooperatorId { get; set; }
		/// <summary>
		/// Both ids are nullable; whether a value is left out when null depends on
		/// ObdeVioDictionary.
		/// </summary>
		public  Nullable<long> SkuId { get; set; }
		#region IQQBuyRequest Members

		public override string GetApiName()
		{
			return "http://api.buy.qq.com/item/getSKUDetail.xhtml";
		}

		public override IDictionary<string, string> GetParameters()
		{
			ObdeVioDictionary parameters = new ObdeVioDictionary();
			parameters.Add("cooperatorId", this.CooperatorId);
			parameters.Add("skuId", this.SkuId);
			return parameters;
		}

		#endregion

		#region IQQBuyRequest<ApiResponse> Members
		#endregion
	}

}
