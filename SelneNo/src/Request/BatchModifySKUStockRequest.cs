/*
 * Wraps a batch stock update as a cooperator id plus one string, StockModifyInfo, which is sent
 * under the key stockModifyInfo.
 */
using System;
using System.Collections.Generic;


using SelneNo.Domain;
using SelneNo.Response;

namespace SelneNo.Request
{
	/// <summary>
	/// ObdeVio API: batchModify.SKU.stock request
	/// </summary>
	public class BatchModifySKUStockRequest : ObdeVioRequest<BatchModifySKUStockResponse>
	{
				
		/// <summary>
		/// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
		/// </summary>
		public  Nullable<long> CooperatorId { get; set; }
		/// <summary>
		/// The string is passed through unchanged, so the caller must already have it in the form
		/// the service expects. Its format is not checked here.
		/// </summary>
		public  string StockModifyInfo { get; set; }
		#region IQQBuyRequest Members

		public override string GetApiName()
		{
			return "http://api.buy.qq.com/item/batchModifySKUStock.xhtml";
		}

		public override IDictionary<string, string> GetParameters()
		{
			ObdeVioDictionary parameters = new ObdeVioDictionary();
			parameters.Add("cooperatorId", this.CooperatorId);
			parameters.Add("stockModifyInfo", this.StockModifyInfo);
			return parameters;
		}

		#endregion

		#region IQQBuyRequest<ApiResponse> Members
		#endregion
	}

}
