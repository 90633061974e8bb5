using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// Several fields that hold numeric-looking values are strings: MarketPrice (in fen),
    /// SellerUin, CategoryId, ItemState and the time fields. They are passed through as text and
    /// are not parsed. The Int64 fields behave differently. When the element is absent, the field
    /// stays 0. When the element is present but empty or non-numeric, XmlSerializer fails the whole
    /// deserialization. Prices are in fen, so an ItemPrice of 1999 means 19.99 yuan. The flag
    /// fields use 0 for no and 1 for yes. The list properties (ParsedAttrList, ExtendInfoList,
    /// StockList) stay null when their wrapping element is missing, so check them before iterating.
    /// StockJsonList and StockList can both carry stock data, one as JSON text and one as parsed
    /// elements.
    /// </summary>
    [Serializable]
    public class GetItemResponse : RalsaVelResponse
    {
        /// <summary>
        /// 商品编码
        /// </summary>
        [XmlElement("itemCode")]
        public string ItemCode { get; set; }

        /// <summary>
        /// 商品路径
        /// </summary>
        [XmlElement("itemLocalCode")]
        public string ItemLocalCode { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [XmlElement("itemName")]
        public string ItemName { get; set; }

        /// <summary>
        /// 商品状态 5-下架，6-超卖下架，7-库存为0下架，8-删除，9-发布不成功,10-发布中,21-预发
        /// </summary>
        [XmlElement("itemState")]
        public string ItemState { get; set; }

        /// <summary>
        /// 商品状态码
        /// </summary>
        [XmlElement("stateCode")]
        public Int64 StateCode{get;set;}

        /// <summary>
        /// 状态描述
        /// </summary>
        [XmlElement("stateDesc")]
        public string StateDesc { get; set; }

        /// <summary>
        /// 商品是否有关联搭配
        /// </summary>
        [XmlElement("relatedItems")]
        public string RelatedItems { get; set; }

        /// <summary>
        /// 商品特征
        /// </summary>
        [XmlElement("itemProperty")]
        public Int64 ItemProperty { get; set; }

        /// <summary>
        /// 属性标识
        /// </summary>
        [XmlElement("properties")]
        public string Properties { get; set; }

        /// <summary>
        /// 库存 itemProperty=0或1时为available数量之和
        /// </summary>
        [XmlElement("stockCount")]
        public Int64 StockCount { get; set; }

        /// <summary>
        /// 商品售价，单位为分
        /// </summary>
        [XmlElement("itemPrice")]
        public Int64 ItemPrice { get; set; }

        /// <summary>
        /// 市场价（单位为分）
        /// </summary>
        [XmlElement("marketPrice")]
        public string MarketPrice { get; set; }

        /// <summary>
        /// 快递价
        /// </summary>
        [XmlElement("expressPrice")]
        public Int64 ExpressPrice { get; set; }

        /// <summary>
        /// EMS 价
        /// </summary>
        [XmlElement("emsPrice")]
        public Int64 EmsPrice { get; set; }

        /// <summary>
        /// 平邮价
        /// </summary>
        [XmlElement("mailPrice")]
        public Int64 MailPrice { get; set; }

        /// <summary>
        /// 商品分类
        /// </summary>
        [XmlElement("categoryId")]
        public string CategoryId { get; set; }

        /// <summary>
        /// 商品所在分类
        /// </summary>
        [XmlElement("classId")]
        public Int64 ClassId { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        [XmlElement("cityId")]
        public Int64 CityId { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        [XmlElement("provinceId")]
        public Int64 ProvinceId { get; set; }

        /// <summary>
        /// 国
        /// </summary>
        [XmlElement("countryId")]
        public Int64 CountryId { get; set; }

        /// <summary>
        /// 便捷交易
        /// </summary>
        [XmlElement("quick")]
        public string Quick { get; set; }

        /// <summary>
        /// 包退货运费
        /// </summary>
        [XmlElement("freeReturn")]
        public string FreeReturn { get; set; }

        /// <summary>
        /// 商品属性列表
        /// </summary>
        [XmlElement("attr")]
        public string Attr { get; set; }

        /// <summary>
        /// 商品属性列表
        /// </summary>
        [XmlElement("attr2")]
        public string Attr2 { get; set; }

        /// <summary>
        /// 自定义属性
        /// </summary>
        [XmlElement("customAttr")]
        public string CustomAttr { get; set; }

        /// <summary>
        /// 解析后的attrId attrName optionId optionValue组装成的列表
        /// </summary>
        [XmlArray("parsedAttrList"), XmlArrayItem("parsedAttr")]
        public List<ParsedAttr> ParsedAttrList { get; set; }

        /// <summary>
        /// 扩展信息列表
        /// </summary>
        [XmlArray("extendList"), XmlArrayItem("extendInfo")]
        public List<Extend> ExtendInfoList { get; set; }

        /// <summary>
        /// 限购数量
        /// </summary>
        [XmlElement("buyLimit")]
        public Int64 BuyLimit { get; set; }

        /// <summary>
        /// 商品详情
        /// </summary>
        [XmlElement("detailInfo")]
        public string DetailInfo { get; set; }

        /// <summary>
        /// 移动端详情
        /// </summary>
        [XmlElement("mobileInfo")]
        public string MobileInfo { get; set; }

        /// <summary>
        /// 运费模板ID
        /// </summary>
        [XmlElement("freightId")]
        public Int64 FreightId { get; set; }

        /// <summary>
        /// codId
        /// </summary>
        [XmlElement("codId")]
        public string CodId { get; set; }

        /// <summary>
        /// 是否提供14天包退（0: 否；1: 是）
        /// </summary>
        [XmlElement("guarantee14Days")]
        public Int64 Guarantee14Days { get; set; }

        /// <summary>
        /// 是否提供7天包换（0: 否；1: 是）
        /// </summary>
        [XmlElement("guarantee7Days")]
        public Int64 Guarantee7Days { get; set; }

        /// <summary>
        /// 是否提供假一赔三（0: 否；1: 是）
        /// </summary>
        [XmlElement("guaranteeCompensation")]
        public Int64 GuaranteeCompensation { get; set; }

        /// <summary>
        /// 是否提供保修退换（0: 否；1: 是）
        /// </summary>
        [XmlElement("guaranteeRepair")]
        public Int64 GuaranteeRepair { get; set; }

        /// <summary>
        /// 是否提供发票（0: 否；1: 是）
        /// </summary>
        [XmlElement("invoiceItem")]
        public Int64 InvoiceItem { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [XmlElement("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        [XmlElement("lastModifyTime")]
        public string LastModifyTime { get; set; }

        /// <summary>
        /// 最后上架时间
        /// </summary>
        [XmlElement("lastToSaleTime")]
        public string LastToSaleTime { get; set; }

        /// <summary>
        /// 最后入库时间
        /// </summary>
        [XmlElement("lastToStoreTime")]
        public string LastToStoreTime { get; set; }

        /// <summary>
        /// 商品的支付方式 多选项 分别表示
        /// </summary>
        [XmlElement("payType")]
        public string PayType { get; set; }

        /// <summary>
        /// 售卖类型（新品/二手/特价）
        /// </summary>
        [XmlElement("sellType")]
        public string SellType { get; set; }

        /// <summary>
        /// 商品图片1链接，默认大小 180x180
        /// </summary>
        [XmlElement("picLink")]
        public string PicLink { get; set; }

        /// <summary>
        /// 商品图片1链接，约24x24
        /// </summary>
        [XmlElement("picLink1")]
        public string PicLink1 { get; set; }

        /// <summary>
        /// 商品图片2链接，约50x50
        /// </summary>
        [XmlElement("picLink2")]
        public string PicLink2 { get; set; }

        /// <summary>
        /// 商品图片3链接， 约100x100
        /// </summary>
        [XmlElement("picLink3")]
        public string PicLink3 { get; set; }

        /// <summary>
        /// 商品图片4链接，默认大小 180x180
        /// </summary>
        [XmlElement("picLink4")]
        public string PicLink4 { get; set; }

        /// <summary>
        /// 商品是否开通QQ会员折扣
        /// </summary>
        [XmlElement("qqvipDiscount")]
        public Int64 QQvipDiscount { get; set; }

        /// <summary>
        /// 商品是否QQ会员专享
        /// </summary>
        [XmlElement("qqvipItem")]
        public Int64 QQvipItem { get; set; }

        /// <summary>
        /// 拍拍搜索是否强力推荐
        /// </summary>
        [XmlElement("recommendItem")]
        public Int64 RecommendItem { get; set; }

        /// <summary>
        /// 商品发货地区 多个地区逗号隔开
        /// </summary>
        [XmlElement("regionInfo")]
        public string RegionInfo { get; set; }

        /// <summary>
        /// 商品重新发布次数
        /// </summary>
        [XmlElement("reloadCount")]
        public Int64 ReloadCount { get; set; }

        /// <summary>
        /// 是否二手商品 0-非二手，1-二手 可以通过sellType商品售卖类型（新品/二手/特价）来覆盖此字段
        /// </summary>
        [XmlElement("secondHandItem")]
        public Int64 SecondHandItem { get; set; }

        /// <summary>
        /// 是否卖家承担运费（0：否；1：是）
        /// </summary>
        [XmlElement("sellerPayFreight")]
        public Int64 SellerPayFreight { get; set; }

        /// <summary>
        /// 商品卖家昵称
        /// </summary>
        [XmlElement("sellerName")]
        public string SellerName { get; set; }

        /// <summary>
        /// 商品卖家uin
        /// </summary>
        [XmlElement("sellerUin")]
        public string SellerUin { get; set; }

        /// <summary>
        /// 商品主题标识
        /// </summary>
        [XmlElement("theme")]
        public string Theme { get; set; }

        /// <summary>
        /// 商品有效期
        /// </summary>
        [XmlElement("validDuration")]
        public Int64 ValidDuration { get; set; }

        /// <summary>
        /// 商品访问次数
        /// </summary>
        [XmlElement("visitCount")]
        public Int64 VisitCount { get; set; }

        /// <summary>
        /// 出售量
        /// </summary>
        [XmlElement("soldCount")]
        public Int64 SoldCount { get; set; }

        /// <summary>
        /// 总出售量
        /// </summary>
        [XmlElement("soldTotalCount")]
        public Int64 SoldTotalCount { get; set; }

        /// <summary>
        /// 出售次数
        /// </summary>
        [XmlElement("soldTimes")]
        public Int64 SoldTimes { get; set; }

        /// <summary>
        /// 总出售次数
        /// </summary>
        [XmlElement("soldTotalTimes")]
        public Int64 SoldTotalTimes { get; set; }

        /// <summary>
        /// 成交数量
        /// </summary>
        [XmlElement("buyNum")]
        public Int64 BuyNum { get; set; }

        /// <summary>
        /// 商品总成交数量
        /// </summary>
        [XmlElement("totalBuyNum")]
        public Int64 TotalBuyNum { get; set; }

        /// <summary>
        /// 商品重量，单位g
        /// </summary>
        [XmlElement("weight")]
        public Int64 Weight { get; set; }

        /// <summary>
        /// 是否橱窗商品（0：否；1：是）
        /// </summary>
        [XmlElement("windowItem")]
        public Int64 WindowItem { get; set; }

        /// <summary>
        /// 商品尺码表Id
        /// </summary>
        [XmlElement("sizeTableId")]
        public string SizeTableId { get; set; }

        /// <summary>
        /// 下柜条码
        /// </summary>
        [XmlElement("stockJsonList")]
        public string StockJsonList { get; set; }

        /// <summary>
        /// 下柜条码
        /// </summary>
        [XmlArray("stockList"), XmlArrayItem("stock")]
        public List<Stock> StockList { get; set; }
    }
}
