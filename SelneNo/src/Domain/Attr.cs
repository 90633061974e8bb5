/*
 * Holds one attribute and its chosen option as read from XML, with each property bound to a
 * lower-camel element of the same name.
 */
using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    [Serializable]
    public class Attr
    {
        [XmlElement("attrId")]
        public long AttrId { get; set; }

        [XmlElement("attrName")]
        public string AttrName { get; set; }

        [XmlElement("optionId")]
        public long OptionId { get; set; }

        [XmlElement("optionName")]
        public string OptionName { get; set; }

    }
}
