/*
 * Collects the fields for a call whose reply is read as ModifyCollocationStoreResponse;
 * GetParameters turns them into seven string entries.
 */
namespace SelneNo.Request
{
	using System;
	using System.Collections.Generic;
	using SelneNo.Response;

	public class ModifyCollocationStoreRequest : ObdeVioRequest<ModifyCollocationStoreResponse>
	{
		/// <summary>
		/// 必需
		/// 合作方ID
		/// </summary>
		public Int64? CooperatorId { get; set; }

		/// <summary>
		/// 必需
		/// 搭配套餐ID
		/// </summary>
		public Int64? CollocationId { get; set; }
		/// <summary>
		/// 必需
		/// 库房ID
		/// </summary>
		public Int64? StoreHouseId { get; set; }

		/// <summary>
		/// 必需
		/// 搭配套餐状态（0表示下架，1表示上架）
		/// </summary>
		public string State { get; set; }
		/// <summary>
		/// 优惠差价
		/// </summary>
		public Int64? DeltaPrice { get; set; }
		/// <summary>
		/// 优惠件数上限
		/// </summary>
		public Int64? Num { get; set; }

		public string CId { get; set; }



		#region ObdeVioRequest Members

		public override string GetApiName()
		{
			return API_NAME;
		}

		/// <summary>
		/// All seven keys are added even when their properties are null, so DeltaPrice and Num
		/// appear with null values when unset. State goes out as the caller's text, unchanged, and
		/// nothing in this method enforces the fields marked required.
		/// </summary>
		public override IDictionary<string, string> GetParameters()
		{
			ObdeVioDictionary parameters = new ObdeVioDictionary();
			parameters.Add("cooperatorId", CooperatorId);
			parameters.Add("collocationId", CollocationId);
			parameters.Add("storeHouseId", StoreHouseId);
			parameters.Add("state", State);
			parameters.Add("deltaPrice", DeltaPrice);
			parameters.Add("num", Num);
			parameters.Add("cId", CId);
			return parameters;
		}

		#endregion

		private const string API_NAME = "http://api.buy.qq.com/promotion/modifyCollocationStore.xhtml";
	}
}
