/*
 * XML-mapped product returned by the single-product lookup, with the shared response fields
 * inherited from RalsaVelResponse. Most values, IDs and the creator number among them, are kept as
 * strings, while price and state are longs. The key, stock and product attributes arrive as raw
 * strings, and a parsed attribute list is bound separately from attrList. Pictures come from
 * picList.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class GetSpuResponse : RalsaVelResponse
    {
        [XmlElement("productId")]
        public string ProductId
        {
            get;
            set;
        }

        [XmlElement("productCode")]
        public string ProductCode
        {
            get;
            set;
        }

        [XmlElement("name")]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Price and ProductState are non-nullable longs, so a missing element reads as 0 and text
        /// that is not an integer fails deserialization.
        /// </summary>
        [XmlElement("price")]
        public long Price
        {
            get;
            set;
        }

        [XmlElement("productState")]
        public long ProductState
        {
            get;
            set;
        }

        [XmlElement("metaclassId")]
        public string MetaclassId
        {
            get;
            set;
        }

        [XmlElement("detailFile")]
        public string DetailFile
        {
            get;
            set;
        }

        /// <summary>
        /// The property name differs from the element name only in case; binding follows the
        /// attribute, not the property name.
        /// </summary>
        [XmlElement("private")]
        public string Private
        {
            get;
            set;
        }

        /// <summary>
        /// Raw attribute text is kept as received; nothing here parses it into the list below.
        /// </summary>
        [XmlElement("keyAttr")]
        public string KeyAttr
        {
            get;
            set;
        }

        [XmlElement("stockAttr")]
        public string StockAttr
        {
            get;
            set;
        }

        [XmlElement("productAttr")]
        public string ProductAttr
        {
            get;
            set;
        }

        /// <summary>
        /// Bound from attrList even though the property is called ParsedAttrList, so renaming the
        /// property leaves the XML mapping unchanged.
        /// </summary>
        [XmlArray("attrList")]
        [XmlArrayItem("attr")]
        public List<Attr1> ParsedAttrList
        {
            get;
            set;
        }

        [XmlElement("customAttr")]
        public string CustomAttr
        {
            get;
            set;
        }

        /// <summary>
        /// Like the attribute list, this stays null when its wrapper element is absent.
        /// </summary>
        [XmlArray("picList")]
        [XmlArrayItem("pic")]
        public List<Pic> PicList
        {
            get;
            set;
        }

        /// <summary>
        /// This is a string here, while the search filter takes the creator number as long?, so
        /// converting between them is up to the caller.
        /// </summary>
        [XmlElement("creatorUin")]
        public string CreatorUin
        {
            get;
            set;
        }

        [XmlElement("creatorName")]
        public string CreatorName
        {
            get;
            set;
        }

        [XmlElement("extData")]
        public string ExtData
        {
            get;
            set;
        }

        [XmlElement("bizData")]
        public string BizData
        {
            get;
            set;
        }

        [XmlElement("productAuditReason")]
        public string ProductAuditReason
        {
            get;
            set;
        }

        [XmlElement("comment")]
        public string Comment
        {
            get;
            set;
        }
    }
}
