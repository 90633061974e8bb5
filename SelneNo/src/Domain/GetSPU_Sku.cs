/*
 * Holds one SKU record read from XML by XmlSerializer. Each public property binds to the child
 * element named in its attribute, and three wrapped lists hold GetSku_Pic, GetSku_Detail and
 * GetSpu_Stock entries. No method works on the data: numeric tags land in Int64 properties and
 * every time value stays the text it arrived as.
 */
namespace SelneNo.Domain
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	/// <summary>
	/// Serializable matters only to runtime serializers; XmlSerializer uses the public properties
	/// and their Xml attributes, so the tag strings, not the property names, decide which element
	/// fills which property.
	/// </summary>
	[Serializable]
	public class GetSPU_Sku
	{
		/// <summary>
		/// CooperatorId is kept as text here, while Precedence reads its cooperatorId tag as Int64,
		/// so the two values need a parse step before they can be compared.
		/// </summary>
		[XmlElement("cooperatorId")]
		public string CooperatorId
		{
			get;
			set;
		}

		/// <summary>
		/// Every Int64 property stays 0 when its tag is absent, and an empty or non-numeric tag
		/// body makes XmlSerializer throw rather than fall back to 0.
		/// </summary>
		[XmlElement("skuId")]
		public Int64 SkuId
		{
			get;
			set;
		}

		[XmlElement("spuId")]
		public Int64 SpuId
		{
			get;
			set;
		}

		[XmlElement("itemId")]
		public Int64 ItemId
		{
			get;
			set;
		}

		[XmlElement("categoryId")]
		public Int64 CategoryId
		{
			get;
			set;
		}

		[XmlElement("skuSsuId")]
		public Int64 SkuSsuId
		{
			get;
			set;
		}

		[XmlElement("skuCode")]
		public string SkuCode
		{
			get;
			set;
		}

		[XmlElement("skuCustomizeCode")]
		public string SkuCustomizeCode
		{
			get;
			set;
		}

		[XmlElement("producerBarCode")]
		public string ProducerBarCode
		{
			get;
			set;
		}

		[XmlElement("barCode")]
		public string BarCode
		{
			get;
			set;
		}

		[XmlElement("skuTitle")]
		public string SkuTitle
		{
			get;
			set;
		}

		[XmlElement("skuLeadTitle")]
		public string SkuLeadTitle
		{
			get;
			set;
		}

		[XmlElement("skuSubTitle")]
		public string SkuSubTitle
		{
			get;
			set;
		}

		[XmlElement("skuPromotDesc")]
		public string SkuPromotDesc
		{
			get;
			set;
		}

		[XmlElement("skuMainLogo")]
		public Int64 SkuMainLogo
		{
			get;
			set;
		}

		[XmlElement("skuSaleAttr")]
		public string SkuSaleAttr
		{
			get;
			set;
		}

		[XmlElement("skuSaleAttrDesc")]
		public string SkuSaleAttrDesc
		{
			get;
			set;
		}

		[XmlElement("skuOriginSaleAttr")]
		public string SkuOriginSaleAttr
		{
			get;
			set;
		}

		[XmlElement("skuSaleAttrText")]
		public string SkuSaleAttrText
		{
			get;
			set;
		}

		[XmlElement("skuCategoryAttr")]
		public string SkuCategoryAttr
		{
			get;
			set;
		}

		[XmlElement("skuOrginCategoryAttr")]
		public string SkuOrginCategoryAttr
		{
			get;
			set;
		}

		[XmlElement("skuCategoryAttrText")]
		public string SkuCategoryAttrText
		{
			get;
			set;
		}

		[XmlElement("skuCustomizeAttr")]
		public string SkuCustomizeAttr
		{
			get;
			set;
		}

		[XmlElement("skuReferPrice")]
		public Int64 SkuReferPrice
		{
			get;
			set;
		}

		[XmlElement("skuState")]
		public Int64 SkuState
		{
			get;
			set;
		}

		[XmlElement("skuWeight")]
		public Int64 SkuWeight
		{
			get;
			set;
		}

		[XmlElement("skuVolume")]
		public Int64 SkuVolume
		{
			get;
			set;
		}

		[XmlElement("skuKeyword")]
		public string SkuKeyword
		{
			get;
			set;
		}

		[XmlElement("skuClassify")]
		public string SkuClassify
		{
			get;
			set;
		}

		[XmlElement("skuSearchFactor")]
		public Int64 SkuSearchFactor
		{
			get;
			set;
		}

		[XmlElement("skuVatrate")]
		public Int64 SkuVatrate
		{
			get;
			set;
		}

		[XmlElement("skuSnapVersion")]
		public Int64 SkuSnapVersion
		{
			get;
			set;
		}

		[XmlElement("skuBuyLimit")]
		public Int64 SkuBuyLimit
		{
			get;
			set;
		}

		[XmlElement("sizeTableId")]
		public Int64 SizeTableId
		{
			get;
			set;
		}

		/// <summary>
		/// All time tags are kept as strings, so reading checks no format and callers must parse
		/// them themselves.
		/// </summary>
		[XmlElement("mainLogoLastupdateTime")]
		public string MainLogoLastupdateTime
		{
			get;
			set;
		}

		[XmlElement("skuLastUpTime")]
		public string SkuLastUpTime
		{
			get;
			set;
		}

		[XmlElement("skuLastDownTime")]
		public string SkuLastDownTime
		{
			get;
			set;
		}

		[XmlElement("skuAddTime")]
		public string SkuAddTime
		{
			get;
			set;
		}

		[XmlElement("skuLastUpdateTime")]
		public string SkuLastUpdateTime
		{
			get;
			set;
		}

		[XmlElement("mainLogoUrl")]
		public string MainLogoUrl
		{
			get;
			set;
		}

		/// <summary>
		/// Each list binds to a wrapper tag holding repeated item tags; for example, picList
		/// containing two pic elements yields a list of two. When the wrapper is absent the
		/// property stays null, so check it before iterating.
		/// </summary>
		[XmlArray("picList"), XmlArrayItem("pic")]
		public List<GetSku_Pic> PicList
		{
			get;
			set;
		}

		[XmlArray("detailList"), XmlArrayItem("detail")]
		public List<GetSku_Detail> DetailList
		{
			get;
			set;
		}

		[XmlArray("stockList"), XmlArrayItem("apiStock")]
		public List<GetSpu_Stock> StockList
		{
			get;
			set;
		}
	}
}
