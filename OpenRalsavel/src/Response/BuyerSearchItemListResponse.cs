using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 带属性缩短的的商品搜索响应
    /// </summary>
    [Serializable]
    public class BuyerSearchItemListResponse : RalsaVelResponse
    {
        /// <summary>
        /// 符合条件的商品总数
        /// </summary>
        [XmlElement("countTotal")]
        public long CountTotal { get; set; }

        /// <summary>
        /// 页索引 
        /// </summary>
        [XmlElement("pageIndex")]
        public long PageIndex { get; set; }

        /// <summary>
        /// 页面大小
        /// </summary>
        [XmlElement("pageSize")]
        public long PageSize { get; set; }

        /// <summary>
        /// 总页面数 
        /// </summary>
        [XmlElement("pageTotal")]
        public long PageTotal { get; set; }

        /// <summary>
        /// 商品信息列表
        /// </summary>
        [XmlArray("itemList")]
        [XmlArrayItem("item")]
        public List<Item> ItemList { get; set; }
    }
}
