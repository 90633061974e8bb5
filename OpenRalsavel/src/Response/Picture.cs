/*
 * XML-mapped album picture whose element names are capitalized and whose every field, size and
 * dimensions included, is kept as the XML string.
 */
using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class Picture
    {
        [XmlElement("SequenceNumber")]
        public string SequenceNumber
        {
            get;
            set;
        }

        [XmlElement("PictureType")]
        public string PictureType
        {
            get;
            set;
        }

        /// <summary>
        /// Size, height and width must be parsed by the caller; a missing element leaves null.
        /// </summary>
        [XmlElement("FileSize")]
        public string FileSize
        {
            get;
            set;
        }

        [XmlElement("Height")]
        public string Height
        {
            get;
            set;
        }

        [XmlElement("Width")]
        public string Width
        {
            get;
            set;
        }

        [XmlElement("URL")]
        public string URL
        {
            get;
            set;
        }
    }
}
