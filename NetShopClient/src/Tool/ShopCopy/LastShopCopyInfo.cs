/*
 * Holds the log of the most recent shop-to-shop item copy as an XML-serializable record. It has
 * the source and target shop IDs, an item count, a modify time kept as a plain string, and the
 * copied items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NetShop.Client.Tool.ShopCopy
{
    /// <summary>
    /// 最近一次的店铺商品复制的日志信息
    /// </summary><remarks>
    /// <code>
    /// <shopCopy>
    ///     <sourceShopId>101</sourceShopId>
    ///     <targetShopId>331</targetShopId>
    ///     <itemsCount>4</itemsCount>
    ///     <items>
    ///         <item>第1条商品的内存ID</item>
    ///         <item>第2条商品的内存ID</item>
    ///         <item>。。。</item>
    ///         <item>最后一条</item>
    ///     </items>
    /// </shopCopy>
    /// </code>
    /// </remarks>
    [Serializable]
    [XmlRoot("shopCopy")]
    public class LastShopCopyInfo
    {
        [XmlElement("sourceShopId")]
        public Int32 SourceShopId { get; set; }
        [XmlElement("targetShopId")]
        public Int32 TargetShopId { get; set; }
        [XmlElement("itemsCount")]
        public Int32 ItemsCount { get; set; }
        [XmlElement("modifytime")]
        public string Modifytime { get; set; }

        /// <summary>
        /// Serialized as an items wrapper with one item element per ItemInfo; ItemsCount is its own
        /// element and is not derived from this list here.
        /// </summary>
        [XmlArray("items")]
        [XmlArrayItem("item")]
        public List<ItemInfo> LstItemInfo { get; set; }
    }
}
