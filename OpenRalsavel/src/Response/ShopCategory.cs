/*
 * Holds one shop category read from XML. The ids and parent id stay strings, while sequence, item
 * count and level are numbers.
 */
using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class ShopCategory
    {
        [XmlElement("categoryId")]
        public string CategoryId { get; set; }
        [XmlElement("categoryCode")]
        public string CategoryCode { get; set; }
        [XmlElement("parentId")]
        public string ParentId { get; set; }
        [XmlElement("sequence")]
        public long Sequence { get; set; }
        [XmlElement("picLink")]
        public string PicLink { get; set; }
        [XmlElement("itemCount")]
        public long ItemCount { get; set; }
        [XmlElement("level")]
        public long Level { get; set; }
        /// <summary>
        /// XmlSerializer accepts only true, false, 1 or 0 for a bool element, and any other text
        /// makes deserialization fail.
        /// </summary>
        [XmlElement("hasLeaf")]
        public bool HasLeaf { get; set; }
        [XmlElement("categoryLink")]
        public string CategoryLink { get; set; }
        [XmlElement("desc")]
        public string Desc { get; set; }
    }
}
