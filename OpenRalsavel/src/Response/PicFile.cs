/*
 * Maps one picture file element from XML. Every scalar, including the count and the size, is kept
 * as the raw string, and the picture elements under Pictures become Picture objects.
 */
using System;
using System.Collections.Generic;
using Open.Ralsavel;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class PicFile
    {
        [XmlElement("Name")]
        public string Name { get; set; }
        [XmlElement("ModifyTime")]
        public string ModifyTime { get; set; }
        [XmlElement("ID")]
        public string ID { get; set; }
        [XmlElement("PicNum")]
        public string PicNum { get; set; }
        /// <summary>
        /// Unlike the capitalized names above, this one is lower-case; XmlSerializer matches
        /// element names case-sensitively, so the spelling must stay exact.
        /// </summary>
        [XmlElement("fileSize")]
        public string FileSize { get; set; }
        [XmlArray("Pictures"), XmlArrayItem("picture")]
        public List<Picture> Pictures { get; set; }
    }
}
