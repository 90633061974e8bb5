/*
 * Maps one XML attribute element: its id, its name, and an optionList wrapper whose option
 * children deserialize into Option2 entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class Attr2
    {
        [XmlElement("attrId")]
        public long AttrId { get; set; }
        [XmlElement("attrName")]
        public string AttrName { get; set; }
        [XmlArray("optionList"), XmlArrayItem("option")]
        public List<Option2> AttrOptionList { get; set; }
    }
}
