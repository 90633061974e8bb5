using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// 库存
    /// </summary>
    [Serializable]
    public class Stock:ObdeVioResponse
    {
        /// <summary>
        /// 商品套装条形码
        /// </summary>
        [XmlElement("barCode")]
        public String BarCode { get; set; }

        /// <summary>
        /// 商品SKUID
        /// </summary>
        [XmlElement("skuId")]
        public long SkuId { get; set; }

        /// <summary>
        /// 库存信息新建时间
        /// </summary>
        [XmlElement("stockAddTime")]
        public long StockAddTime { get; set; }

        /// <summary>
        /// 商品库存编码
        /// </summary>
        [XmlElement("stockCode")]
        public string StockCode { get; set; }

        /// <summary>
        /// 进价
        /// 单位：分
        /// </summary>
        [XmlElement("stockCostPrice")]
        public long StockCostPrice { get; set; }

        /// <summary>
        /// 配送时限
        /// </summary>
        [XmlElement("stockEstimateDispatch")]
        public string  StockEstimateDispatch{ get; set; }

        /// <summary>
        /// 限购地区
        /// </summary>
        [XmlElement("stockLimitArea")]
        public string StockLimitArea { get; set; }

        /// <summary>
        /// 摘要信息
        /// </summary>
        [XmlElement("stockLimitRule")]
        public string StockLimitRule { get; set; }

        /// <summary>
        /// 库存编号
        /// </summary>
        [XmlElement("stockOrgNum")]
        public long StockOrgNum { get; set; }

        /// <summary>
        /// 价格
        /// 单位：分
        /// </summary>
        [XmlElement("stockPrice")]
        public long StockPrice { get; set; }

        /// <summary>
        /// 缓存特征
        /// 0 - 随身购商品
        /// 1 - M站商品
        /// 2 - 外部商品
        /// 4 - 京东头部卖场
        /// 8 - 京东自提卖场
        /// 16 - 京东手机数码卖场
        /// 100 - 京东商城
        /// 1000 - 京东 - 中粮
        /// </summary>
        [XmlElement("stockProperty")]
        public string StockProperty { get; set; }

        /// <summary>
        /// 实际库存数
        /// </summary>
        [XmlElement("stockRealNum")]
        public long StockRealNum { get; set; }

        /// <summary>
        /// 库存的状态     0 正常，9 库存已批发完
        /// </summary>
        [XmlElement("stockState")]
        public long StockState { get; set; }

        /// <summary>
        /// 虚拟库存数
        /// </summary>
        [XmlElement("stockVirtualNum")]
        public long StockVirtualNum { get; set; }

        /// <summary>
        /// 库存仓库ID
        /// </summary>
        [XmlElement("storeHouseId")]
        public long StoreHouseId { get; set; }

        /// <summary>
        /// 批发库存仓库ID
        /// </summary>
        [XmlElement("stockhouseId")]
        public long StockhouseId { get; set; }

        /// <summary>
        /// 商品库存商家编码
        /// </summary>
        [XmlElement("stockLocalcode")]
        public String StockLocalcode { get; set; }

        /// <summary>
        /// 商品库存商家条码
        /// </summary>
        [XmlElement("stockLocalBarcode")]
        public string StockLocalBarcode { get; set; }

        /// <summary>
        /// 商品进价 XXX元
        /// </summary>
        [XmlElement("primeCost")]
        public string PrimeCost { get; set; }

        /// <summary>
        /// 商品单价 XXX元（商品有改价则返回改价后的价格）
        /// </summary>
        [XmlElement("price")]
        public long Price { get; set; }

        /// <summary>
        /// 可供销售库存数量
        /// </summary>
        [XmlElement("stockCount")]
        public long StockCount { get; set; }

        /// <summary>
        /// 已经销售出去但未发货或者没恢复的库存数量
        /// </summary>
        [XmlElement("stockPayedNum")]
        public long StockPayedNum { get; set; }

        /// <summary>
        /// 限购地区
        /// </summary>
        [XmlElement("restrictedAreas")]
        public string RestrictedAreas { get; set; }

        /// <summary>
        /// 库存状态描述
        /// 0 正常， 已满足：
        /// 1 库存已售完
        /// 2 商品已售完
        /// 3 商品已下架
        /// </summary>
        [XmlElement("stockSaleState")]
        public string StockSaleState { get; set; }

        /// <summary>
        ///商品促销活动信息，可以是多个，用分号分割，单个活动之间用|分割
        ///活动文案：一行文字～活动规则一行文字
        /// </summary>
        [XmlElement("stockPromotDesc")]
        public string StockPromotDesc { get; set; }

        /// <summary>
        /// 专票
        /// 0 不支持
        /// 1 支持
        /// </summary>
        [XmlElement("vatInvoice")]
        public long VatInvoice { get; set; }

        /// <summary>
        /// 可用抵用券 取值：0,1（1 代表可用）
        /// </summary>
        [XmlElement("b2b2cCoupon")]
        public long B2b2cCoupon { get; set; }

        /// <summary>
        /// 可用联营商优惠券 取值：0,1（1 代表可用）
        /// </summary>
        [XmlElement("coopertorCoupon")]
        public long CoopertorCoupon { get; set; }

        /// <summary>
        /// 普票 
        /// 0 不支持
        /// 1 支持
        /// </summary>
        [XmlElement("plainInvoice")]
        public long PlainInvoice { get; set; }
    }
}
