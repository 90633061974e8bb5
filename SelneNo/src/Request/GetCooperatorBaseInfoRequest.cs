/*
 * Describes a one-parameter call whose reply is read as GetCooperatorBaseInfoResponse.
 */
namespace SelneNo.Request
{
	using System;
	using System.Collections.Generic;
	using SelneNo.Response;

	public class GetCooperatorBaseInfoRequest : ObdeVioRequest<GetCooperatorBaseInfoResponse>
	{
		public Int64? CooperatorId { get; set; }

		#region ObdeVioRequest Members

		public override string GetApiName()
		{
			return API_NAME;
		}

		/// <summary>
		/// Each call returns a new map holding only cooperatorId, which ObdeVioDictionary turns
		/// into text or leaves null when unset.
		/// </summary>
		public override IDictionary<string, string> GetParameters()
		{
			ObdeVioDictionary parameters = new ObdeVioDictionary();
			parameters.Add("cooperatorId", CooperatorId);
			return parameters;
		}

		#endregion

		private const string API_NAME = "http://api.buy.qq.com/user/getCooperatorBaseInfo.xhtml";
	}
}
