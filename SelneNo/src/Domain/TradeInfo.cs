/*
 * Describes one trade line with its item, price, count and refund data, filled by XmlSerializer.
 * Two nested lists hold ActiveInfo and RefundInfo entries and a third holds plain strings.
 * Identifiers and prices are split between Int64 and string according to each declaration, so
 * check the type before comparing values.
 */
namespace SelneNo.Domain
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	[Serializable]
	public class TradeInfo
	{
		[XmlElement("tradeId")]
		public string TradeId
		{
			get;
			set;
		}

		[XmlElement("splitPackFlag")]
		public Int64 SplitPackFlag
		{
			get;
			set;
		}

		[XmlElement("tradePayType")]
		public string TradePayType
		{
			get;
			set;
		}

		[XmlElement("tradePayTypeDesc")]
		public string TradePayTypeDesc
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

		[XmlElement("tradeGenTime")]
		public string TradeGenTime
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

		[XmlElement("tradeCheckTime")]
		public string TradeCheckTime
		{
			get;
			set;
		}

		[XmlElement("tradePayTime")]
		public string TradePayTime
		{
			get;
			set;
		}

		[XmlElement("tradeConsignTime")]
		public string TradeConsignTime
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

		/// <summary>
		/// The tradeProperty wrapper holds repeated propertyInfo tags, and each is read as one
		/// string; an absent wrapper leaves the list null.
		/// </summary>
		[XmlArray("tradeProperty"), XmlArrayItem("propertyInfo")]
		public List<string> TradeProperties
		{
			get;
			set;
		}

		[XmlElement("buyNum")]
		public Int64 BuyNum
		{
			get;
			set;
		}


		[XmlElement("skuId")]
		public Int64 SkuId
		{
			get;
			set;
		}

		[XmlElement("skuLocalCode")]
		public string SkuLocalCode
		{
			get;
			set;
		}

		[XmlElement("itemLocalStockid")]
		public string ItemLocalStockid
		{
			get;
			set;
		}

		/// <summary>
		/// Itemoriginprice is Int64 while ItemSoldPrice and ItemPrice below are strings, so
		/// arithmetic across them needs a parse step.
		/// </summary>
		[XmlElement("itemoriginprice")]
		public Int64 Itemoriginprice
		{
			get;
			set;
		}

		[XmlElement("realstorehouseid")]
		public Int64 Realstorehouseid
		{
			get;
			set;
		}

		/// <summary>
		/// ItemId and StockhouseId are kept as text here, though GetSPU_Sku and
		/// GetSkuListBytime_Stock read similar ids as Int64.
		/// </summary>
		[XmlElement("itemId")]
		public string ItemId
		{
			get;
			set;
		}

		[XmlElement("itemPhisicStorage")]
		public string ItemPhisicStorage
		{
			get;
			set;
		}

		[XmlElement("stockhouseId")]
		public string StockhouseId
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

		[XmlElement("itemStoreId")]
		public Int64 ItemStoreId
		{
			get;
			set;
		}

		[XmlElement("attr")]
		public string Attr
		{
			get;
			set;
		}

		[XmlElement("itemAttrCode")]
		public string ItemAttrCode
		{
			get;
			set;
		}

		[XmlElement("attrCode")]
		public string AttrCode
		{
			get;
			set;
		}

		[XmlElement("itemSoldPrice")]
		public string ItemSoldPrice
		{
			get;
			set;
		}

		[XmlElement("itemPrice")]
		public string ItemPrice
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

		[XmlElement("itemType")]
		public string ItemType
		{
			get;
			set;
		}

		[XmlElement("refund")]
		public Int64 Refund
		{
			get;
			set;
		}

		[XmlElement("closeReasonType")]
		public string CloseReasonType
		{
			get;
			set;
		}

		[XmlElement("closeReason")]
		public string CloseReason
		{
			get;
			set;
		}

		/// <summary>
		/// ConsignItemNum, NoStockNum and RefuseNum are separate counts, each paired with its own
		/// refund amount, and none is computed from BuyNum here.
		/// </summary>
		[XmlElement("consignItemNum")]
		public Int64 ConsignItemNum
		{
			get;
			set;
		}

		[XmlElement("noStockNum")]
		public Int64 NoStockNum
		{
			get;
			set;
		}

		[XmlElement("noStockRefund")]
		public Int64 NoStockRefund
		{
			get;
			set;
		}

		[XmlElement("refuseNum")]
		public Int64 RefuseNum
		{
			get;
			set;
		}

		[XmlElement("refuseRefund")]
		public Int64 RefuseRefund
		{
			get;
			set;
		}

		/// <summary>
		/// Both lists follow the wrapper-plus-item pattern and are null when their wrapper tag is
		/// absent.
		/// </summary>
		[XmlArray("activeList"), XmlArrayItem("activeInfo")]
		public List<ActiveInfo> ActiveList
		{
			get;
			set;
		}

		[XmlArray("refundList"), XmlArrayItem("refundInfo")]
		public List<RefundInfo> RefundList
		{
			get;
			set;
		}
	}
}
