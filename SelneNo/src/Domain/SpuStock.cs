/*
 * Defines a stock record that XmlSerializer fills from the tag named on each property. Quantities,
 * prices and state are numeric, while areas, rules, dispatch estimates and codes stay as the text
 * that was sent.
 */
namespace SelneNo.Domain
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Stock entry that is also a ObdeVioResponse, so it carries the base response fields as well as
	/// the stock tags below.
	/// </summary>
	[Serializable]
	public class SpuStock : ObdeVioResponse
	{    
		[XmlElement("barCode")]
		public string BarCode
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
		 
		/// <summary>
		/// StockAddTime is Int64 rather than text, unlike most time fields in this namespace, so it
		/// holds whatever number the tag carries.
		/// </summary>
		[XmlElement("stockAddTime")]
		public Int64 StockAddTime
		{
			get;
			set;
		}
		 
		[XmlElement("stockCode")]
		public string StockCode
		{
			get;
			set;
		}
		 
		[XmlElement("stockCostPrice")]
		public Int64 StockCostPrice
		{
			get;
			set;
		}
		 
		[XmlElement("stockEstimateDispatch")]
		public string StockEstimateDispatch
		{
			get;
			set;
		}
		 
		[XmlElement("stockLimitArea")]
		public string StockLimitArea
		{
			get;
			set;
		}
		 
		[XmlElement("stockLimitRule")]
		public string StockLimitRule
		{
			get;
			set;
		}
		 
		/// <summary>
		/// StockOrgNum, StockRealNum and StockVirtualNum are independent counts; none is derived
		/// from the others in this class.
		/// </summary>
		[XmlElement("stockOrgNum")]
		public Int64 StockOrgNum
		{
			get;
			set;
		}
		 
		[XmlElement("stockPrice")]
		public Int64 StockPrice
		{
			get;
			set;
		}
		 
		[XmlElement("stockProperty")]
		public string StockProperty
		{
			get;
			set;
		}
		 
		[XmlElement("stockRealNum")]
		public Int64 StockRealNum
		{
			get;
			set;
		}
		 
		[XmlElement("stockState")]
		public Int64 StockState
		{
			get;
			set;
		}
		 
		[XmlElement("stockVirtualNum")]
		public Int64 StockVirtualNum
		{
			get;
			set;
		}
		 
		[XmlElement("storeHouseId")]
		public Int64 StoreHouseId
		{
			get;
			set;
		}
		 
		/// <summary>
		/// Here the barcode tag is spelled stockLocalBarcode, while GetSkuListBytime_Stock reads a
		/// different tag string. The two types therefore fill differently from the same XML.
		/// </summary>
		[XmlElement("stockLocalcode")]
		public string StockLocalcode
		{
			get;
			set;
		}
		 
		[XmlElement("stockLocalBarcode")]
		public string StockLocalBarcode
		{
			get;
			set;
		}
		 
		[XmlElement("primeCost")]
		public string PrimeCost
		{
			get;
			set;
		}
		 
		[XmlElement("restrictedAreas")]
		public string RestrictedAreas
		{
			get;
			set;
		}
		 
		[XmlElement("stockSaleState")]
		public string StockSaleState
		{
			get;
			set;
		}
		 
		[XmlElement("stockPromotDesc")]
		public string StockPromotDesc
		{
			get;
			set;
		}		
	}
}
