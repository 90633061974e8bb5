using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// 获取商品信息列表对象
    /// </summary>
    [Serializable]
    public class GetSkuListBytime_Sku
    {
        /// <summary>
        /// 商品_SKU的ID号
        /// </summary>
        [XmlElement("skuId")]
        public long SkuId { get; set; }

        /// <summary>
        /// 商品标题
        /// </summary>
        [XmlElement("skuTitle")]
        public string SkuTitle { get; set; }

        /// <summary>
        /// 规格属性
        /// </summary>
        [XmlElement("attr")]
        public string Attr { get; set; }

        /// <summary>
        /// 商品类目ID
        /// </summary>
        [XmlElement("classId")]
        public long ClassId { get; set; }

        /// <summary>
        /// 购买限制值为：2
        /// </summary>
        [XmlElement("buyLimit")]
        public long BuyLimit { get; set; }

        /// <summary>
        /// 商品“商家编码”
        /// </summary>
        [XmlElement("skuLocalCode")]
        public string SkuLocalCode { get; set; }

        /// <summary>
        /// 厂方商品条形码
        /// </summary>
        [XmlElement("producerBarCode")]
        public string ProducerBarCode { get; set; }

        /// <summary>
        /// 商家SKU商品条码
        /// </summary>
        [XmlElement("skuBarcode")]
        public string SkuBarcode { get; set; }

        /// <summary>
        /// 市场价格
        /// </summary>
        [XmlElement("marketPrice")]
        public long MarketPrice { get; set; }

        /// <summary>
        /// SKU商品重量
        /// </summary>
        [XmlElement("weight")]
        public long Weight { get; set; }

        /// <summary>
        /// 商品_SPU的ID
        /// </summary>
        [XmlElement("spuId")]
        public long SpuId { get; set; }

        /// <summary>
        /// 商品在商户中的扩展属性
        /// </summary>
        [XmlElement("shopCategoryAttr")]
        public string ShopCategoryAttr { get; set; }

        /// <summary>
        /// 最后一次更新时间
        /// </summary>
        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }

        /// <summary>
        /// 销售属性
        /// </summary>
        [XmlElement("itemAttr")]
        public string ItemAttr { get; set; }

        /// <summary>
        /// SPU销售属性
        /// </summary>
        [XmlElement("skuSaleAttr")]
        public string SkuSaleAttr { get; set; }

        /// <summary>
        /// 商品在有效期内为0，已下架为：1
        /// </summary>
        [XmlElement("skuState")]
        public long SkuState { get; set; }

        /// <summary>
        /// 库存列表
        /// </summary>
        [XmlArray("stockList"), XmlArrayItem("stock")]
        public List<GetSkuListBytime_Stock> StockList { get; set; }
    }
}
