/*
 * Maps one stock entry of an XML reply onto properties through XmlSerializer; nothing is computed,
 * and each value keeps the type its property declares.
 */
namespace SelneNo.Domain
{
	using System;
	using System.Xml.Serialization;

	[Serializable]
	public class GetSkuListBytime_Stock
	{
		/// <summary>
		/// The tag differs from the property name here and for StoreHouseId below. XmlSerializer
		/// matches only the tag string, so renaming a property is harmless, but editing the string
		/// changes which element is read.
		/// </summary>
		[XmlElement("stockLocalBarcod")]
		public string StockLocalBarcode
		{
			get;
			set;
		}

		[XmlElement("stockestimatedispatch")]
		public string StockEstimateDispatch
		{
			get;
			set;
		}

		[XmlElement("stockhouseId")]
		public Int64 StoreHouseId
		{
			get;
			set;
		}

		[XmlElement("stockLocalcode")]
		public string StockLocalcode
		{
			get;
			set;
		}

		/// <summary>
		/// PrimeCost is kept as text while Price is Int64, so comparing or combining the two needs
		/// a parse step first.
		/// </summary>
		[XmlElement("primeCost")]
		public string PrimeCost
		{
			get;
			set;
		}

		[XmlElement("price")]
		public Int64 Price
		{
			get;
			set;
		}

		[XmlElement("stockCount")]
		public Int64 StockCount
		{
			get;
			set;
		}

		[XmlElement("stockPayedNum")]
		public Int64 StockPayedNum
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

		[XmlElement("vatInvoice")]
		public Int64 VatInvoice
		{
			get;
			set;
		}

		[XmlElement("b2b2cCoupon")]
		public Int64 B2b2cCoupon
		{
			get;
			set;
		}

		[XmlElement("coopertorCoupon")]
		public Int64 CoopertorCoupon
		{
			get;
			set;
		}

		[XmlElement("plainInvoice")]
		public Int64 PlainInvoice
		{
			get;
			set;
		}

		[XmlElement("virtualStockestimatedispatch")]
		public string virtualStockestimatedispatch
		{
			get;
			set;
		}
	}
}
