/*
 * XML-mapped description of one product attribute. Each property is bound by XmlElement to a
 * camelCase element name, and the attribute's options are read from an optionList element whose
 * children are named option.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class Attribute
    {
        [XmlElement("attrId")]
        public long AttrId
        {
            get;
            set;
        }

        [XmlElement("attrName")]
        public string AttrName
        {
            get;
            set;
        }

        /// <summary>
        /// KeyAttr, Necessary and SaleAttr are bytes, so their XML text must be an integer from 0
        /// to 255 or deserialization fails.
        /// </summary>
        [XmlElement("keyAttr")]
        public byte KeyAttr
        {
            get;
            set;
        }

        [XmlElement("necessary")]
        public byte Necessary
        {
            get;
            set;
        }

        [XmlElement("saleAttr")]
        public byte SaleAttr
        {
            get;
            set;
        }

        [XmlElement("useType")]
        public string UseType
        {
            get;
            set;
        }

        /// <summary>
        /// The two hidden flags are int rather than byte, so they accept any 32-bit integer text.
        /// </summary>
        [XmlElement("c2cHidden")]
        public int C2cHidden
        {
            get;
            set;
        }

        [XmlElement("b2cHidden")]
        public int B2cHidden
        {
            get;
            set;
        }

        /// <summary>
        /// With no initializer, the list stays null when optionList is missing from the XML, so
        /// callers must check it before iterating.
        /// </summary>
        [XmlArray("optionList")]
        [XmlArrayItem("option")]
        public List<Option> OptionList
        {
            get;
            set;
        }
    }
}
