using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// StockArray
    /// </summary>
    [Serializable]
    public class Stock
    {
        /// <summary>
        /// 商品库存ID
        /// </summary>
        [XmlElement("stockId")]
        public long StockId { get; set; }
        /// <summary>
        /// 自定义商品编码
        /// </summary>
        [XmlElement("stockLocalCode")]
        public string StockLocalCode { get; set; }
        /// <summary>
        /// 库存属性 用法见附表1-库存属性
        /// </summary>
        [XmlElement("stockAttr")]
        public string StockAttr { get; set; }
        /// <summary>
        /// These fields have no doc in this class.
        /// </summary>
        [XmlElement("stockDesc")]
        public string StockDesc { get; set; }
        [XmlElement("soldCount")]
        public long SoldCount { get; set; }
        /// <summary>
        /// stockPrice, soldCount and stockCount are long. An empty or non-integer element makes
        /// deserializing throw, and a missing element leaves 0.
        /// </summary>
        [XmlElement("stockPrice")]
        public long StockPrice { get; set; }
        [XmlElement("stockCount")]
        public long StockCount { get; set; }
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
        /// SKU ID
        /// </summary>
        [XmlElement("skuId")]
        public long SkuId { get; set; }
        /// <summary>
        /// 上下架状态 0：下架 1：上架
        /// </summary>
        [XmlElement("status")]
        public long Status { get; set; }
        /// <summary>
        /// 销售属性
        /// </summary>
        [XmlElement("saleAttr")]
        public string SaleAttr { get; set; }
        /// <summary>
        /// 图片链接
        /// </summary>
        [XmlElement("pic")]
        public string Pic { get; set; }
    }
}
