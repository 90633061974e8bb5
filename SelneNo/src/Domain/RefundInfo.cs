using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// RefundInfo Data Structure.
    /// </summary>
    [Serializable]
    public class RefundInfo
    {
        
        /// <summary>
        /// 服务单Id。服务单Id，用来唯一标识一笔服务单
        /// </summary>
        [XmlElement("serviceId")]
        public string ServiceId { get; set; }

    }
}
