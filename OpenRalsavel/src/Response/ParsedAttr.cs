using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    ///  类目属性 ”分类属性“
    /// </summary>
    [System.Serializable]
    public class ParsedAttr
    {
        /// <summary>
        ///  属性编号
        /// </summary>
        [XmlElement("attrId")]
        public long AttrId { get; set; }

        /// <summary>
        ///  属性名称
        /// </summary>
        [XmlElement("attrName")]
        public string AttrName { get; set; }

        /// <summary>
        ///  可选属性  ”attrOption“
        /// </summary>
        [XmlArray("attrOptionList")]
        [XmlArrayItem("attrOption")]
        public List<AttrOption> AttrOptionList { get; set; }
    }
}
