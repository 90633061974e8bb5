/*
 * Holds a parsed attribute result: the category id, the raw attribute string and its breakdown
 * into Attr items.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// 商品类目属性解析返回
    /// </summary>
    public class ParseAttrResponse : ObdeVioResponse
    {
        /// <summary>
        /// 所属类目ID
        /// </summary>
        [XmlElement("classId")]
        public long ClassId { get; set; }

        [XmlElement("attr")]
        public string Attr { get; set; }

        /// <summary>
        /// Each attr element inside attrList becomes one Attr, while a top-level attr element fills
        /// the string property instead.
        /// </summary>
        [XmlArray("attrList"), XmlArrayItem("attr")]
        public List<Attr> AttrList { get; set; }
    }
}
