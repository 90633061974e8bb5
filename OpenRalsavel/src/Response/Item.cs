using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// One item as the platform returns it, bound by XmlSerializer through the XmlElement names.
    /// ItemPrice, StockCount, MailPrice and ExpressPrice are decimal. SellerPayFreight, FreightId,
    /// StateCode, WindowItem and ValidDuration are long. If one of these elements is present but
    /// empty or not a number, deserializing throws, and Parse returns its error result. If one of
    /// them is absent, it stays 0. Money fields marked 分 are in fen, so an itemPrice of 1999 means
    /// 19.99 yuan. Every other field is a string and keeps the reply text unchanged. The times, for
    /// example "2005-04-26 16:06:04", are not turned into DateTime. Weight stays text such as "0.5"
    /// kilograms. PicLink and Attr hold several values separated by ';'.
    /// </summary>
    [Serializable]
    public class Item
    {
        /// <summary>
        /// 商品拍拍编码
        /// </summary>
        [XmlElement("itemCode")]
        public string ItemCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        [XmlElement("itemName")]
        public string ItemName { get; set; }
        /// <summary>
        /// 商品本地编码
        /// </summary>
        [XmlElement("itemLocalCode")]
        public string ItemLocalCode { get; set; }
        /// <summary>
        /// 状态编码
        /// </summary>
        [XmlElement("itemState")]
        public string ItemState { get; set; }
        /// <summary>
        /// 状态描述
        /// </summary>
        [XmlElement("stateDesc")]
        public string StateDesc { get; set; }
        /// <summary>
        /// 用法见附表1-商品属性
        /// </summary>
        [XmlElement("itemProperty")]
        public string ItemProperty { get; set; }
        /// <summary>
        /// 商品类目Id	
        /// </summary>
        [XmlElement("categoryId")]
        public string CategoryId { get; set; }
        /// <summary>
        /// 商品叶子类目Id 
        /// </summary>
        [XmlElement("classId")]
        public string ClassId { get; set; }
        /// <summary>
        /// 商品属性 该串包含的多个数值数据必须使用英文格式的分号";"予以分隔    由自定义属性串和系统属性串组成，长度不超过100
        /// </summary>
        [XmlElement("attr")]
        public string Attr { get; set; }
        /// <summary>
        /// 商品属性2串，目前主要用于二手的商品新旧程度属性
        /// </summary>
        [XmlElement("attr2")]
        public string Attr2 { get; set; }
        /// <summary>
        /// 自定义属性
        /// </summary>
        [XmlElement("customAttr")]
        public string CustomAttr { get; set; }
        /// <summary>
        /// 简易支付  0-买家确认收货后10天内支付给卖家(默认)  1-买家拍下商品后10天内支付给卖家
        /// </summary>
        [XmlElement("payType")]
        public string PayType { get; set; }
        /// <summary>
        /// 商品市场价
        /// </summary>
        [XmlElement("marketPrice")]
        public string MarketPrice { get; set; }
        /// <summary>
        /// 商品拍拍价（单位：分）
        /// </summary>
        [XmlElement("itemPrice")]
        public decimal ItemPrice { get; set; }
        /// <summary>
        /// QQvip专享价  0-代表普通商品
        /// </summary>
        [XmlElement("qqvipItem")]
        public string QQvipItem { get; set; }
        /// <summary>
        /// 专享价打折数（单位：分）
        /// </summary>
        [XmlElement("qqvipDiscount")]
        public string QQvipDiscount { get; set; }
        /// <summary>
        /// 商品库存
        /// </summary>
        [XmlElement("stockCount")]
        public decimal StockCount { get; set; }
        /// <summary>
        /// 卖家名称
        /// </summary>
        [XmlElement("sellerName")]
        public string SellerName { get; set; }
        /// <summary>
        /// 买家付运费  0-买家  1-卖家  2-没使用物流工具
        /// </summary>
        [XmlElement("sellerPayFreight")]
        public long SellerPayFreight { get; set; }
        /// <summary>
        /// 运费模版ID
        /// </summary>
        [XmlElement("freightId")]
        public long FreightId { get; set; }
        /// <summary>
        /// 商品的状态编码，对应状态照片
        /// </summary>
        [XmlElement("stateCode")]
        public long StateCode { get; set; }
        /// <summary>
        /// 商品的重量，为公斤为单位的小数
        /// </summary>
        [XmlElement("weight")]
        public string Weight { get; set; }
        /// <summary>
        /// 平邮费用(单位：分）
        /// </summary>
        [XmlElement("mailPrice")]
        public decimal MailPrice { get; set; }
        /// <summary>
        /// 快递费用(单位：分）
        /// </summary>
        [XmlElement("expressPrice")]
        public decimal ExpressPrice { get; set; }
        /// <summary>
        /// 国家ID
        /// </summary>
        [XmlElement("countryId")]
        public string CountryId { get; set; }
        /// <summary>
        /// 省份ID
        /// </summary>
        [XmlElement("provinceId")]
        public string ProvinceId { get; set; }
        /// <summary>
        /// 城市ID
        /// </summary>
        [XmlElement("cityId")]
        public string CityId { get; set; }
        /// <summary>
        /// 二手商品
        /// </summary>
        [XmlElement("secondHandItem")]
        public string SecondHandItem { get; set; }
        /// <summary>
        /// 推荐商品
        /// </summary>
        [XmlElement("recommendItem")]
        public string RecommendItem { get; set; }
        /// <summary>
        /// 橱窗推荐
        /// </summary>
        [XmlElement("windowItem")]
        public long WindowItem { get; set; }
        /// <summary>
        /// 发票
        /// </summary>
        [XmlElement("invoiceItem")]
        public string InvoiceItem { get; set; }
        /// <summary>
        /// 退货承诺
        /// </summary>
        [XmlElement("guaranteeCompensation")]
        public string GuaranteeCompensation { get; set; }
        /// <summary>
        /// 14天无理由退货
        /// </summary>
        [XmlElement("guarantee14Days")]
        public string Guarantee14Days { get; set; }
        /// <summary>
        /// 7天无理由退货
        /// </summary>
        [XmlElement("guarantee7Days")]
        public string Guarantee7Days { get; set; }
        /// <summary>
        /// 三包商品
        /// </summary>
        [XmlElement("guaranteeRepair")]
        public string GuaranteeRepair { get; set; }
        /// <summary>
        /// 拍拍贷支付
        /// </summary>
        [XmlElement("supportTenpay")]
        public string SupportTenpay { get; set; }
        /// <summary>
        /// 商品限购数量，0为不限购
        /// </summary>
        [XmlElement("buyLimit")]
        public string BuyLimit { get; set; }
        /// <summary>
        /// 商品有效期（7、15、30天）
        /// </summary>
        [XmlElement("validDuration")]
        public long ValidDuration { get; set; }
        /// <summary>
        /// 促销主题 例：“店庆6折”
        /// </summary>
        [XmlElement("theme")]
        public string Theme { get; set; }
        /// <summary>
        /// 促销主题Id
        /// </summary>
        [XmlElement("themeId")]
        public string ThemeId { get; set; }
        /// <summary>
        /// 尺寸说明
        /// </summary>
        [XmlElement("sizeTableId")]
        public string SizeTableId { get; set; }
        /// <summary>
        /// 图片链接（所有商品图片使用英文格式的分号进行分隔）
        /// </summary>
        [XmlElement("picLink")]
        public string PicLink { get; set; }
        /// <summary>
        /// 自动重发次数
        /// </summary>
        [XmlElement("reloadCount")]
        public string ReloadCount { get; set; }
        /// <summary>
        /// 访问次数
        /// </summary>
        [XmlElement("visitCount")]
        public string VisitCount { get; set; }
        /// <summary>
        /// 商品创建时间，格式："2005-04-26 16:06:04"
        /// </summary>
        [XmlElement("createTime")]
        public string CreateTime { get; set; }
        /// <summary>
        /// 商品修改时间，格式："2005-04-26 16:06:04"
        /// </summary>
        [XmlElement("lastModifyTime")]
        public string LastModifyTime { get; set; }
        /// <summary>
        /// 商品上架时间，格式："2005-04-26 16:06:04"
        /// </summary>
        [XmlElement("lastToSaleTime")]
        public string LastToSaleTime { get; set; }
        /// <summary>
        /// 商品入库时间，格式："2005-04-26 16:06:04"
        /// </summary>
        [XmlElement("lastToStoreTime")]
        public string LastToStoreTime { get; set; }
    }
}
