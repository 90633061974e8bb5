using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
	/// <summary>
	/// Collocation Data Structure.
	/// </summary>
	[Serializable]
	public class Collocation 
	{

        ///<summary>
        ///搭配ID
        ///</summary>
        [XmlElement("collocationId")]
        public long CollocationId { get; set; }

        ///<summary>
        ///搭配类型，1普通，2背柜，3高价，4本店，5配件
        ///</summary>
        [XmlElement("type")]
        public string Type { get; set; }

        ///<summary>
        ///状态
        ///</summary>
        [XmlElement("state")]
        public string State { get; set; }

        ///<summary>
        ///主SKU
        ///</summary>
        [XmlElement("mainSkuId")]
        public long MainSkuId { get; set; }

        ///<summary>
        ///副SKU和配件
        ///</summary>
        [XmlElement("viceSkuId")]
        public long ViceSkuId { get; set; }

        ///<summary>
        ///添加时间
        ///</summary>
        [XmlElement("addTime")]
        public DateTime AddTime { get; set; }

        ///<summary>
        ///删除时间
        ///</summary>
        [XmlElement("deleteTime")]
        public DateTime DeleteTime { get; set; }

        ///<summary>
        ///最近修改时间
        ///</summary>
        [XmlElement("lastEditTime")]
        public DateTime LastEditTime { get; set; }

        ///<summary>
        /// StoreInfo array.
        ///</summary>
        [XmlArray("storeList")]
        [XmlArrayItem("storeInfo")]
        public List<PromotionStoreInfo> StoreList { get; set; }
	}
}
