/*
 * Holds one attribute option as an id and value pair, both bound to XML elements.
 */
using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    [Serializable]
    public class AttrOption
    {
        /// <summary>
        /// 属性值Id
        /// </summary>
        [XmlElement("optionId")]
        public string OptionId { get; set; }

        [XmlElement("optionValue")]
        public string OptionValue { get; set; }
    }
}
