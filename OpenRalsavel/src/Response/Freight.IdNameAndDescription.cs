using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// A freight template entry. All three fields are strings, so any text the server sends
    /// deserializes without a parse failure.
    /// </summary>
    [Serializable]
    public partial class Freight
    {
        /// <summary>
        /// 运费 0-不需要 1-需要
        /// </summary>
        [XmlElement("freightId")]
        public string FreightId { get; set; }

        /// <summary>
        /// 运费名称；仅用于方便用户区分，不显示给客户
        /// </summary>
        [XmlElement("freightName")]
        public string FreightName { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [XmlElement("desc")]
        public string Desc { get; set; }

    }
}
