/*
 * XML-mapped album folder entry. Unlike most response types here, its element names are
 * capitalized, and every field, counts included, is kept as the raw string from the XML.
 */
using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class Directory
    {
        /// <summary>
        /// Element names are matched case-sensitively, so a lowercase "name" element would not
        /// bind.
        /// </summary>
        [XmlElement("Name")]
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// 修改或创建时间，格式为yyyy-mm-dd hh24:mi:ss
        /// </summary>
        [XmlElement("ModifyTime")]
        public string ModifyTime
        {
            get;
            set;
        }
        /// <summary>
        /// The ID is kept as text, so it is compared as a string, not as a number.
        /// </summary>
        [XmlElement("ID")]
        public string ID
        {
            get;
            set;
        }
        /// <summary>
        /// 子文件夹个数
        /// </summary>
        [XmlElement("SubDirNum")]
        public string SubDirNum
        {
            // Both counts are strings, so callers must parse them; a missing element leaves null
            // rather than 0.
            get;
            set;
        }
        /// <summary>
        /// 子文件个数
        /// </summary>
        [XmlElement("FileNum")]
        public string FileNum
        {
            get;
            set;
        }

    }
}
