/*
 * XML-mapped attribute option pairing an ID with its text, read from the attrOptionID element
 * (capital ID) and the attrOptionValue element.
 */
using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class Option2
    {
        [XmlElement("attrOptionID")]
        public long AttrOptionId
        {
            get;
            set;
        }

        [XmlElement("attrOptionValue")]
        public string AttrOptionValue
        {
            get;
            set;
        }
    }
}
