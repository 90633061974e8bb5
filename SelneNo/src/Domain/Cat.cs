using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// Attribute Data Structure.
    /// </summary>
    [Serializable]
    public class Cat : ObdeVioResponse
    {

        /// <summary>
        ///属性数量
        /// </summary>
        [XmlElement("attrCount")]
        public int attrCount { get; set; }

        /// <summary>
        ///属性列表
        /// </summary>
        [XmlArray("attrList")]
        [XmlArrayItem("attribute")]
        public List<Attributes> AttrList { get; set; }

        /// <summary>
        ///属性Id
        /// </summary>
        [XmlElement("attrId")]
        public string attrId { get; set; }

        /// <summary>
        ///叶子类目Id
        /// </summary>
        [XmlElement("classId")]
        public string classId { get; set; }

        /// <summary>
        ///类目名称
        /// </summary>
        [XmlElement("className")]
        public string className { get; set; }

        /// <summary>
        ///属性Id
        /// </summary>
        [XmlElement("optionId")]
        public string optionId { get; set; }
    }
}
