/*
 * Describes one store house record read from XML: ids, name, province and city codes, description,
 * cover entries, state, and add and modify times. Ids and times stay strings, while province, city
 * and state are longs, so a non-numeric value in those elements fails deserialization. Cover
 * entries come from repeated code elements nested inside storeHouseCover.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// Marked Serializable so the type can also pass through runtime serialization, which
    /// XmlSerializer itself does not require.
    /// </summary>
    [Serializable]
    public class StoreInfo
    {
        /// <summary>
        /// 最新图片库ID
        /// </summary>
        [XmlElement("storeHouseId")]
        public string StoreHouseId { get; set; }
        /// <summary>
        /// 合作商ID
        /// </summary>
        [XmlElement("cooperatorId")]
        public string CooperatorId { get; set; }
        /// <summary>
        /// 图片库名
        /// </summary>
        [XmlElement("storeHouseName")]
        public string StoreHouseName { get; set; }
        /// <summary>
        /// 省，可通过帞QQ网购地域类目接口江苏（18s）.
        /// </summary>
        [XmlElement("storeHouseProvince")]
        public long StoreHouseProvince { get; set; }
        /// <summary>
        /// 城市，可通过帞QQ网购地域类目接口江苏/南京（45s）.
        /// </summary>
        [XmlElement("storeHouseCity")]
        public long StoreHouseCity { get; set; }
        /// <summary>
        /// 图片库描述
        /// </summary>
        [XmlElement("storeHouseDesc")]
        public string StoreHouseDesc { get; set; }
        /// <summary>
        /// 封面
        /// </summary>
        [XmlArray("storeHouseCover"), XmlArrayItem("code")]
        public List<HouseCover> StoreHouseCover { get; set; }
        /// <summary>
        /// 图片库状态， 0: 正常使用，可使用的状态1：图片库已被删除
        /// </summary>
        [XmlElement("storeHouseState")]
        public long StoreHouseState { get; set; }
        /// <summary>
        /// 图片库添加时间戳
        /// </summary>
        [XmlElement("storeHouseAddTime")]
        public string StoreHouseAddTime { get; set; }
        /// <summary>
        /// 图片库修改时间
        /// </summary>
        [XmlElement("storeHouseLastModifyTime")]
        public string StoreHouseLastModifyTime { get; set; }
    }
}
