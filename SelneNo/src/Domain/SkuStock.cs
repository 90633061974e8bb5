using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
	/// <summary>
	/// SkuStock Data Structure.
	/// </summary>
	[Serializable]
	public class SkuStock 
	{

        ///<summary>
        ///库位ID
        ///</summary>
        [XmlElement("stockhouseId")]
        public long StockhouseId { get; set; }

        ///<summary>
        ///供应商SKU编码
        ///</summary>
        [XmlElement("stockLocalcode")]
        public string StockLocalcode { get; set; }

        ///<summary>
        ///供应商SKU条码
        ///</summary>
        [XmlElement("stockLocalBarcode")]
        public string StockLocalBarcode { get; set; }

        ///<summary>
        ///供应商SKU成本价
        ///</summary>
        [XmlElement("primeCost")]
        public string PrimeCost { get; set; }

        ///<summary>
        ///价格（成交价）
        ///</summary>
        [XmlElement("price")]
        public long Price { get; set; }

        ///<summary>
        ///库存数量（实时变化）
        ///</summary>
        [XmlElement("stockCount")]
        public long StockCount { get; set; }

        ///<summary>
        ///已使用的库存数量
        ///</summary>
        [XmlElement("stockPayedNum")]
        public long StockPayedNum { get; set; }

        ///<summary>
        ///屏蔽省份
        ///</summary>
        [XmlElement("restrictedAreas")]
        public string RestrictedAreas { get; set; }

        ///<summary>
        ///销售状态：下架0，正常1（计算运费用），缺货2，预售5，预约6
        ///</summary>
        [XmlElement("stockSaleState")]
        public string StockSaleState { get; set; }

        ///<summary>
        ///预计发货
        ///</summary>
        [XmlElement("stockestimatedispatch")]
        public string Stockestimatedispatch { get; set; }

        ///<summary>
        ///优惠描述
        ///</summary>
        [XmlElement("stockPromotDesc")]
        public string StockPromotDesc { get; set; }

        ///<summary>
        ///发票供应商提供标识
        ///</summary>
        [XmlElement("vatInvoice")]
        public long VatInvoice { get; set; }

        ///<summary>
        ///是否支持B2B2C优惠券
        ///</summary>
        [XmlElement("b2b2cCoupon")]
        public long B2b2cCoupon { get; set; }

        ///<summary>
        ///是否支持商家优惠券
        ///</summary>
        [XmlElement("coopertorCoupon")]
        public long CoopertorCoupon { get; set; }

        ///<summary>
        ///电子发票标识
        ///</summary>
        [XmlElement("plainInvoice")]
        public long PlainInvoice { get; set; }
	}
}
