/*
 * Supplies the API name and two parameters for one batch call whose reply is read as
 * GetBatchFullPathResponse.
 */
namespace SelneNo.Request
{
	using System;
	using System.Collections.Generic;
	using SelneNo.Response;

	public class GetBatchFullPathRequest : ObdeVioRequest<GetBatchFullPathResponse>
	{
		public Int64? CooperatorId { get; set; }
		public string CategoryIds { get; set; }

		#region ObdeVioRequest Members

		public override string GetApiName()
		{
			return API_NAME;
		}

		/// <summary>
		/// A fresh map is built on each call, and a null CooperatorId still adds the cooperatorId
		/// key with a null value.
		/// </summary>
		public override IDictionary<string, string> GetParameters()
		{
			ObdeVioDictionary parameters = new ObdeVioDictionary();
			parameters.Add("cooperatorId", CooperatorId);
			parameters.Add("categoryIds", CategoryIds);
			return parameters;
		}

		#endregion

		private const string API_NAME = "http://api.buy.qq.com/user/getBatchFullPath.xhtml";
	}
}
