using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 获取属性值选项响应
    /// </summary>
    [Serializable]
    public class Option1
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        [XmlElement("attrOptionID")]
        public long AttrOptionId { get; set; }
        /// <summary>
        /// 属性值
        /// </summary>
        [XmlElement("attrOptionValue")]
        public string AttrOptionValue { get; set; }
    }
}
