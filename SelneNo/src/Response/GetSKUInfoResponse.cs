using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// 商品_SKU基本信息查询接口返回值
    /// </summary>
    public class GetSKUInfoResponse : ObdeVioResponse
    {

        /// <summary>
        /// Public, as the XML parser and QQAPIService.CheckRequest create it. Prices are in fen, so a MarketPrice of 12900 is 129.00
        /// yuan. The flag fields are longs where 1 means the restriction or feature applies and 0
        /// means it does not; a missing element reads as 0. Size and Weight take effect only as a
        /// pair.
        /// </summary>
        public GetSKUInfoResponse() { }

        /// <summary>
        /// SKU的ID号
        /// 例子：5990200
        /// 限制：long
        /// </summary>
        [XmlElement("skuId")]
        public String SkuId { get; set; }

        /// <summary>
        /// 商品标题
        /// </summary>
        [XmlElement("skuTitle")]
        public String SkuTitle { get; set; }

        /// <summary>
        /// SKU的前台展示标题
        /// 用于覆盖对应的SPU的商品标题，做灵活的商品标题适配
        /// 例子：绿联 绿联 USB2.0_延长线－3米 10310
        /// 限制：长度大于0字节，小于3000字节
        /// </summary>
        [XmlElement("skufrontTitle")]
        public String SkufrontTitle { get; set; }

        /// <summary>
        /// sku的子标题
        /// </summary>
        [XmlElement("skuSubtitle")]
        public String SkuSubtitle { get; set; }

        /// <summary>
        /// 属性
        /// </summary>
        [XmlElement("attr")]
        public String Attr { get; set; }

        /// <summary>
        /// 商品类目ID
        /// </summary>
        [XmlElement("classId")]
        public String ClassId { get; set; }

        /// <summary>
        /// 购买限制
        /// 0为不限
        /// 1为限购
        /// 2为已下架
        /// </summary>
        [XmlElement("buyLimit")]
        public long BuyLimit { get; set; }

        /// <summary>
        /// 卖家承担运费标记位
        /// </summary>
        [XmlElement("sellerPayFreight")]
        public long SellerPayFreight { get; set; }

        /// <summary>
        /// 商品"商家编码"
        /// </summary>
        [XmlElement("skuLocalCode")]
        public String SkuLocalCode { get; set; }

        /// <summary>
        /// 厂方商品条形码
        /// </summary>
        [XmlElement("producerBarCode")]
        public String ProducerBarCode { get; set; }

        /// <summary>
        /// 商家SKU商品条码
        /// </summary>
        [XmlElement("skuBarcode")]
        public String SkuBarcode { get; set; }

        /// <summary>
        /// 市场价格（单位：分）
        /// </summary>
        [XmlElement("marketPrice")]
        public long MarketPrice { get; set; }

        /// <summary>
        /// （注：必须和weight匹配才生效）
        /// SKU商品长宽高尺寸体积，单位：立方米
        /// 体积 大于0且小于10000000000 立方米
        /// </summary>
        [XmlElement("size")]
        public long Size { get; set; }

        /// <summary>
        /// SKU商品重量重量
        /// （kg）（注：必须和size匹配才生效）
        /// 重量＞0 ，如果小于1kg修改为1
        /// 重量所属区间"小件物品"，＜2 kg
        /// 重量所属区间"中件物品"，2kg—5kg
        /// 重量所属区间"大件物品"，＞5kg
        /// </summary>
        [XmlElement("weight")]
        public long Weight { get; set; }

        /// <summary>
        /// sku热度因子
        /// 用于表示sku热度，沉底优先
        /// 为长度64的int类型数字，数值越大，排序越靠后
        /// </summary>
        [XmlElement("skuSearchfactor")]
        public long SkuSearchfactor { get; set; }

        /// <summary>
        /// 商品税率，目前支持0和17
        /// </summary>
        [XmlElement("skuVatrate")]
        public long SkuVatrate { get; set; }

        /// <summary>
        /// 是否赠品0为不是搭赠品，1为搭赠品
        /// </summary>
        [XmlElement("present")]
        public long Present { get; set; }

        /// <summary>
        /// 商品_SPU的ID号
        /// </summary>
        [XmlElement("spuId")]
        public long SpuId { get; set; }

        /// <summary>
        /// 商品在商户中的扩展属性
        /// 多个ID用“;”隔开
        /// 长度&gt;0，&lt;256个字符
        /// </summary>
        [XmlElement("shopCategoryAttr")]
        public string ShopCategoryAttr { get; set; }

        /// <summary>
        /// 最近更新时间
        /// </summary>
        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }

        /// <summary>
        /// 是否不支持退货,0:支持退货,1:不支持退货
        /// </summary>
        [XmlElement("cannotReturned")]
        public long CannotReturned { get; set; }

        /// <summary>
        /// 是否不支持换货,0:支持换货,1:不支持换货
        /// </summary>
        [XmlElement("cannotChange")]
        public long CannotChange { get; set; }

        /// <summary>
        /// 是否二手,0:是全新,1:是二手
        /// </summary>
        [XmlElement("secondhand")]
        public long Secondhand { get; set; }

        /// <summary>
        /// 是否不包邮
        /// 0：包邮，1：不包邮
        /// </summary>
        [XmlElement("noPostage")]
        public long NoPostage { get; set; }

        /// <summary>
        /// 普通发票支持标识
        /// 0：不支持，1：支持
        /// </summary>
        [XmlElement("plainInvoiceFlag")]
        public long PlainInvoiceFlag { get; set; }

        /// <summary>
        /// 增票支持标识
        /// 0：不支持，1：支持
        /// </summary>
        [XmlElement("vatInvoiceFlag")]
        public long VatInvoiceFlag { get; set; }

        /// <summary>
        /// 库存列表
        /// </summary>
        [XmlArray("stockList"), XmlArrayItem("stock")]
        public List<SkuStock> StockList { get; set; }
    }
}
