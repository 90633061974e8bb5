/*
 * Maps an after-sale service reply onto typed properties through XmlSerializer and has no logic of
 * its own. The service, cooperator, class and region ids and every amount and count are Int64.
 * States, flags, times, deal numbers and receiver details stay as received text, and each remark
 * or supplier step is a separate, independent string.
 */
namespace SelneNo.Response
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Detail of one after-sale service case. The root tag and common fields come from
	/// ObdeVioResponse.
	/// </summary>
	public class QueryServiceDetailResponse : ObdeVioResponse
	{
		[XmlElement("serviceId")]
		public Int64 ServiceId
		{
			get;
			set;
		}

		/// <summary>
		/// ServiceState, ServiceType and Wish are raw text from the reply; this class gives them no
		/// meaning and no fixed set of values.
		/// </summary>
		[XmlElement("serviceState")]
		public string ServiceState
		{
			get;
			set;
		}

		[XmlElement("serviceType")]
		public string ServiceType
		{
			get;
			set;
		}

		[XmlElement("wish")]
		public string Wish
		{
			get;
			set;
		}

		/// <summary>
		/// IsStress and IsClose are strings, not bools, so compare their text instead of expecting
		/// a true or false value.
		/// </summary>
		[XmlElement("isStress")]
		public string IsStress
		{
			get;
			set;
		}

		/// <summary>
		/// Each time is kept as sent, so an empty tag gives an empty string rather than a parse
		/// error.
		/// </summary>
		[XmlElement("createTime")]
		public string CreateTime
		{
			get;
			set;
		}

		[XmlElement("acceptTime")]
		public string AcceptTime
		{
			get;
			set;
		}

		[XmlElement("verifyTime")]
		public string VerifyTime
		{
			get;
			set;
		}

		[XmlElement("doneTime")]
		public string DoneTime
		{
			get;
			set;
		}

		[XmlElement("lastUpdateTime")]
		public string LastUpdateTime
		{
			get;
			set;
		}

		[XmlElement("isClose")]
		public string IsClose
		{
			get;
			set;
		}

		/// <summary>
		/// The four deal and trade numbers are strings, so leading zeros and long values survive
		/// unchanged.
		/// </summary>
		[XmlElement("cftDealId")]
		public string CftDealId
		{
			get;
			set;
		}

		[XmlElement("bdealId")]
		public string BdealId
		{
			get;
			set;
		}

		[XmlElement("disWdealId")]
		public string DisWdealId
		{
			get;
			set;
		}

		[XmlElement("disTradeId")]
		public string DisTradeId
		{
			get;
			set;
		}

		[XmlElement("tradeEndTime")]
		public string TradeEndTime
		{
			get;
			set;
		}

		[XmlElement("payType")]
		public string PayType
		{
			get;
			set;
		}

		[XmlElement("payChannel")]
		public string PayChannel
		{
			get;
			set;
		}

		[XmlElement("refundPayType")]
		public string RefundPayType
		{
			get;
			set;
		}

		/// <summary>
		/// Only the tag string matters to XmlSerializer, so the lowercase property name affects C#
		/// callers, not reading.
		/// </summary>
		[XmlElement("refundChannel")]
		public string refundChannel
		{
			get;
			set;
		}

		[XmlElement("refundBank")]
		public string RefundBank
		{
			get;
			set;
		}

		[XmlElement("refundAccount")]
		public string RefundAccount
		{
			get;
			set;
		}

		[XmlElement("refundUserName")]
		public string RefundUserName
		{
			get;
			set;
		}

		[XmlElement("cooperatorId")]
		public Int64 CooperatorId
		{
			get;
			set;
		}

		[XmlElement("cooperatorName")]
		public string CooperatorName
		{
			get;
			set;
		}

		[XmlElement("buyerId")]
		public string BuyerId
		{
			get;
			set;
		}

		[XmlElement("itemSkuId")]
		public string ItemSkuId
		{
			get;
			set;
		}

		[XmlElement("itemTitle")]
		public string ItemTitle
		{
			get;
			set;
		}

		[XmlElement("itemClassId")]
		public Int64 ItemClassId
		{
			get;
			set;
		}

		/// <summary>
		/// Price and money fields are Int64: an absent tag reads as 0, and non-numeric text makes
		/// deserialization throw.
		/// </summary>
		[XmlElement("itemSoldPrice")]
		public Int64 ItemSoldPrice
		{
			get;
			set;
		}

		[XmlElement("itemPrice")]
		public Int64 ItemPrice
		{
			get;
			set;
		}

		[XmlElement("itemCount")]
		public Int64 ItemCount
		{
			get;
			set;
		}

		[XmlElement("refuseItem")]
		public Int64 RefuseItem
		{
			get;
			set;
		}

		[XmlElement("totalFee")]
		public Int64 TotalFee
		{
			get;
			set;
		}

		/// <summary>
		/// RefundNum, SuggestRefundMoney and RefundMoney are read separately, and nothing here
		/// relates the suggested amount to the paid one.
		/// </summary>
		[XmlElement("refundNum")]
		public Int64 RefundNum
		{
			get;
			set;
		}

		[XmlElement("suggestRefundMoney")]
		public Int64 SuggestRefundMoney
		{
			get;
			set;
		}

		[XmlElement("refundMoney")]
		public Int64 RefundMoney
		{
			get;
			set;
		}

		[XmlElement("refundPostFee")]
		public Int64 RefundPostFee
		{
			get;
			set;
		}

		[XmlElement("returnWay")]
		public string ReturnWay
		{
			get;
			set;
		}

		[XmlElement("returnAddr")]
		public string ReturnAddr
		{
			get;
			set;
		}

		[XmlElement("regionID")]
		public Int64 RegionID
		{
			get;
			set;
		}

		/// <summary>
		/// The receiver's name, phones and address are plain strings, each null when its tag is
		/// absent.
		/// </summary>
		[XmlElement("recvName")]
		public string RecvName
		{
			get;
			set;
		}

		[XmlElement("postCode")]
		public string PostCode
		{
			get;
			set;
		}

		[XmlElement("recvMobile")]
		public string RecvMobile
		{
			get;
			set;
		}

		[XmlElement("recvPhone")]
		public string RecvPhone
		{
			get;
			set;
		}

		[XmlElement("recvAddress")]
		public string RecvAddress
		{
			get;
			set;
		}

		[XmlElement("recvLogistics")]
		public string RecvLogistics
		{
			get;
			set;
		}

		[XmlElement("wlCompany")]
		public string WlCompany
		{
			get;
			set;
		}

		/// <summary>
		/// RecvState is numeric, unlike the string states above.
		/// </summary>
		[XmlElement("recvState")]
		public Int64 RecvState
		{
			get;
			set;
		}

		[XmlElement("returnReason")]
		public string ReturnReason
		{
			get;
			set;
		}

		[XmlElement("returnDetail")]
		public string ReturnDetail
		{
			get;
			set;
		}

		[XmlElement("attachment")]
		public string Attachment
		{
			get;
			set;
		}

		/// <summary>
		/// The supplier, platform and admin fields each hold their own text; none is combined with
		/// another or parsed.
		/// </summary>
		[XmlElement("supplierQc")]
		public string SupplierQc
		{
			get;
			set;
		}

		[XmlElement("supplierAccept")]
		public string SupplierAccept
		{
			get;
			set;
		}

		[XmlElement("supplierAudit")]
		public string SupplierAudit
		{
			get;
			set;
		}

		[XmlElement("supplierRefund")]
		public string SupplierRefund
		{
			get;
			set;
		}

		[XmlElement("supplierRemark")]
		public string SupplierRemark
		{
			get;
			set;
		}

		[XmlElement("wgRemark")]
		public string WgRemark
		{
			get;
			set;
		}

		[XmlElement("adminRemark")]
		public string AdminRemark
		{
			get;
			set;
		}

		[XmlElement("complain")]
		public string Complain
		{
			get;
			set;
		}

		[XmlElement("appeal")]
		public string Appeal
		{
			get;
			set;
		}

		[XmlElement("userCancel")]
		public string UserCancel
		{
			get;
			set;
		}
	}
}
