using System.Xml.Serialization;
using System;


namespace SelneNo.Domain 
{
    /// <summary>
    /// MetaclassChangedBo Data Structure.
    /// </summary>
    [Serializable]
   
    public class MetaclassChangedBo 
    {
   

        /// <summary>
        /// 入库时间
        /// </summary>
        [XmlElement("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }

        /// <summary>
        /// 类目id
        /// </summary>
        [XmlElement("metaclassId")]
        public long MetaclassId { get; set; }

        /// <summary>
        /// 类目名称
        /// </summary>
        [XmlElement("metaclassName")]
        public string MetaclassName { get; set; }

        /// <summary>
        /// 类目状态，1:未审核，2:通过。
        /// </summary>
        [XmlElement("state")]
        public string State { get; set; }

        /// <summary>
        /// 类目版本
        /// </summary>
        [XmlElement("version")]
        public long Version { get; set; }


    }
}
