using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 属性值选项
    /// </summary>
    [Serializable]
    public class Option
    {
        /// <summary>
        /// 选项值类型ID
        /// </summary>
        [XmlElement("optionId")]
        public long OptionId { get; set; }
        /// <summary>
        /// 属性值选项
        /// </summary>
        [XmlElement("optionValue")]
        public string OptionValue { get; set; }
        /// <summary>
        /// 是否有子孙属性值类型
        /// </summary>
        [XmlElement("hasChild")]
        public long HasChild { get; set; }
    }
}
