/*
 * Has the same shape as the attribute-option query but covers metaclass changes and has no paging.
 * It sends only the cooperator id, the operator uin and name, and a day count.
 */
using System;
using System.Collections.Generic;


using SelneNo.Domain;
using SelneNo.Response;

namespace SelneNo.Request
{
	/// <summary>
	/// ObdeVio API: get.MetaClassChanged request
	/// </summary>
	public class GetMetaClassChangedRequest : ObdeVioRequest<GetMetaClassChangedResponse>
	{
				
		/// <summary>
		/// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
		/// </summary>
		public  Nullable<long> CooperatorId { get; set; }
		/// <summary>
		/// Unlike in GetAttrOptionChangedRequest, OpUin is a long here. Both operator fields are
		/// sent as opUin and opUserName.
		/// </summary>
		public  Nullable<long> OpUin { get; set; }
		public  string OpUserName { get; set; }
		/// <summary>
		/// 查询近多少天有变动的SKU的spuid(非必填，默认查询1天内的变化)
		/// </summary>
		public  Nullable<int> Days { get; set; }
		#region IQQBuyRequest Members

		public override string GetApiName()
		{
			return "http://api.buy.qq.com/attr/getMetaClassChanged.xhtml";
		}

		public override IDictionary<string, string> GetParameters()
		{
			ObdeVioDictionary parameters = new ObdeVioDictionary();
			parameters.Add("cooperatorId", this.CooperatorId);
			parameters.Add("opUin", this.OpUin);
			parameters.Add("opUserName", this.OpUserName);
			// A null Days is still passed to ObdeVioDictionary; nothing here fills in the one-day
			// default.
			parameters.Add("days", this.Days);
			return parameters;
		}

		#endregion

		#region IQQBuyRequest<ApiResponse> Members
		#endregion
	}

}
