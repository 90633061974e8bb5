/*
 * Maps one page of a seller's item search: the total and page counts, plus the items on this page.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class SellerSearchItemListResponse : RalsaVelResponse
    {
        /// <summary>
        /// Paging values are plain longs, so a missing tag reads as 0 rather than null.
        /// </summary>
        [XmlElement("countTotal")]
        public long CountTotal { get; set; }

        [XmlElement("pageIndex")]
        public long PageIndex { get; set; }

        [XmlElement("pageSize")]
        public long PageSize { get; set; }

        [XmlElement("pageTotal")]
        public long PageTotal { get; set; }

        /// <summary>
        /// Entries are read from "item" elements inside "itemList".
        /// </summary>
        [XmlArray("itemList"), XmlArrayItem("item")]
        public List<Item> ItemList { get; set; }
    }
}
