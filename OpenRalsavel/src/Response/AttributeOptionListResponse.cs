/*
 * Describes one attribute and its option list, filled from XML through the element and array names
 * given in the attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Open.Ralsavel.Response
{
    /// <summary>
    /// OptionCount is read from its own element, so it may differ from the number of entries in
    /// OptionList.
    /// </summary>
    [Serializable]
    public class AttributeOptionListResponse : RalsaVelResponse
    {
        /// <summary>
        /// 属性id
        /// </summary>
        [XmlElement("attrId")]
        public Int64 AttrId { get; set; }

        /// <summary>
        /// 属性名
        /// </summary>
        [XmlElement("attrName")]
        public String AttrName { get; set; }

        /// <summary>
        /// 选项总数
        /// </summary>
        [XmlElement("optionCount")]
        public Int64 OptionCount { get; set; }

        /// <summary>
        /// 选项列表
        /// </summary>
        [XmlArray("optionList"), XmlArrayItem("option")]
        public List<Option> OptionList { get; set; }
    }
}
