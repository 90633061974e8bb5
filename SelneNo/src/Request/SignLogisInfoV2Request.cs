namespace SelneNo.Request
{
	using System;
	using System.Collections.Generic;
	using SelneNo.Response;

	/// <summary>
	/// Confirms shipment of a deal with its package and express details.
	/// </summary>
	public class SignLogisInfoV2Request : ObdeVioRequest<SignLogisInfoV2Response>
	{
		/// <summary>
		/// 合作方ID。
		/// </summary>
		public Int64? CooperatorId { get; set; }
		/// <summary>
		/// 外部账单编号。
		/// </summary>
		public string DealId { get; set; }
		/// <summary>
		/// 自定义包裹ID。
		/// </summary>
		public string PackageId { get; set; }
		/// <summary>
		/// 自定义发货时间戳。
		/// 如：UTC的格式：yyyy-MM-dd HH:mm:ss
		/// </summary>
		public string SendTime { get; set; }
		/// <summary>
		/// 平台快递公司编码。
		/// </summary>
		public string ExpressCompanyId { get; set; }
		/// <summary>
		/// 合作方快递公司编码。
		/// </summary>
		public string ExpressName { get; set; }
		/// <summary>
		/// 快递单号。
		/// </summary>
		public string ExpressDealId { get; set; }
		/// <summary>
		/// 运输类型: TRANS,EMS,EXPRESS
		/// </summary>
		public string TransportType { get; set; }

		#region ObdeVioRequest Members

		public override string GetApiName()
		{
			return API_NAME;
		}

		public override IDictionary<string, string> GetParameters()
		{
			// Every key is added even when its value is null, so the map always holds all eight
			// keys.
			ObdeVioDictionary parameters = new ObdeVioDictionary();
			parameters.Add("cooperatorId", CooperatorId);
			parameters.Add("dealId", DealId);
			parameters.Add("packageId", PackageId);
			// SendTime goes out exactly as the caller wrote it. The date formatting in
			// ObdeVioDictionary applies only to DateTime values, not to strings.
			parameters.Add("sendTime", SendTime);
			parameters.Add("expressCompanyId", ExpressCompanyId);
			parameters.Add("expressName", ExpressName);
			parameters.Add("expressDealId", ExpressDealId);
			// TransportType is not checked against the values listed in its summary.
			parameters.Add("transportType", TransportType);
			return parameters;
		}

		#endregion

		private const string API_NAME = "http://api.buy.qq.com/deal/signLogisInfoV2.xhtml";
	}
}
