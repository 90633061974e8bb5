/*
 * Asks for attribute options that changed within the last Days days. Results are paged by Offset
 * and Limit, and an operator uin and name are attached to the call.
 */
using System;
using System.Collections.Generic;


using SelneNo.Domain;
using SelneNo.Response;

namespace SelneNo.Request
{
	/// <summary>
	/// ObdeVio API: get.AttrOptionChanged request
	/// </summary>
	public class GetAttrOptionChangedRequest : ObdeVioRequest<GetAttrOptionChangedResponse>
	{
				
		/// <summary>
		/// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
		/// </summary>
		public  Nullable<long> CooperatorId { get; set; }
		/// <summary>
		/// 本地调试可以填员工的UIN
		/// </summary>
		public  Nullable<int> OpUin { get; set; }
		/// <summary>
		/// 本地调试可以填员工姓名
		/// </summary>
		public  string OpUserName { get; set; }
		/// <summary>
		/// 查询近多少天有变动的SKU的spuid
		/// </summary>
		public  Nullable<int> Days { get; set; }
		/// <summary>
		/// 偏移量，已经读取的条数
		/// </summary>
		public  Nullable<int> Offset { get; set; }
		/// <summary>
		/// 读取的记录条数
		/// </summary>
		public  Nullable<int> Limit { get; set; }
		#region IQQBuyRequest Members

		/// <summary>
		/// The endpoint sits under the attr path, which it shares with GetMetaClassChangedRequest.
		/// </summary>
		public override string GetApiName()
		{
			return "http://api.buy.qq.com/attr/getAttrOptionChanged.xhtml";
		}

		/// <summary>
		/// Offset counts the records already read, so a caller paging with Limit 50 sends Offset 0,
		/// then 50, then 100. OpUin is an int here, while CooperatorId is a long.
		/// </summary>
		public override IDictionary<string, string> GetParameters()
		{
			ObdeVioDictionary parameters = new ObdeVioDictionary();
			parameters.Add("cooperatorId", this.CooperatorId);
			parameters.Add("opUin", this.OpUin);
			parameters.Add("opUserName", this.OpUserName);
			parameters.Add("days", this.Days);
			parameters.Add("offset", this.Offset);
			parameters.Add("limit", this.Limit);
			return parameters;
		}

		#endregion

		#region IQQBuyRequest<ApiResponse> Members
		#endregion
	}

}
