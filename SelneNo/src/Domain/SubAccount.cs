using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// 合作商的子账号
    /// </summary>
    [Serializable]
    public class SubAccount
    {
        /// <summary>
        /// 子账号Id
        /// </summary>
        [XmlElement("subId")]
        public string SubId { get; set; }
    }
}
