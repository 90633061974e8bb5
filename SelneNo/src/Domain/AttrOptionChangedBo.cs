using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// AttrOptionChangedBo Data Structure.
    /// </summary>
    [Serializable]
    public class AttrOptionChangedBo
    {
        

        /// <summary>
        /// Get or set attrId
        /// </summary>
        [XmlElement("attrId")]
        public long AttrId { get; set; }
        
        /// <summary>
        /// Get or set createTime
        /// </summary>
        [XmlElement("createTime")]
        public string CreateTime { get; set; }        
        
        /// <summary>
        /// Get or set lastUpdateTime
        /// </summary>
        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }        
        
        /// <summary>
        /// Get or set optionId
        /// </summary>
        [XmlElement("optionId")]
        public long OptionId { get; set; }
        
        /// <summary>
        /// Get or set optionName
        /// </summary>
        [XmlElement("optionName")]
        public string OptionName { get; set; }        
        
        /// <summary>
        /// Get or set state
        /// </summary>
        [XmlElement("state")]
        public string State { get; set; }        
        
        /// <summary>
        /// Get or set version
        /// </summary>
        [XmlElement("version")]
        public long Version { get; set; }
    }
}
