/*
 * Maps one attribute element from an XML response to its id and name. The option children under
 * optionList are deserialized by XmlSerializer into Option1 items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class Attr1
    {
        /// <summary>
        /// 属性id
        /// </summary>
        [XmlElement("attrID")]
        public long AttrId { get; set; }
        /// <summary>
        /// 属性名称
        /// </summary>
        [XmlElement("attrName")]
        public string AttrName { get; set; }

        /// <summary>
        /// 属性选项列表
        /// </summary>
        [XmlArray("optionList"), XmlArrayItem("option")]
        public List<Option1> AttrOptionList { get; set; }
    }
}
