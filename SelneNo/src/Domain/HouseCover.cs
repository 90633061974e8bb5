using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// HouseCover Data Structure.
    /// </summary>
    [Serializable]
    public class HouseCover
    {
        
        /// <summary>
        /// 区域编码
        /// </summary>
        [XmlElement("value")]
        public string Value { get; set; }

    }
}
