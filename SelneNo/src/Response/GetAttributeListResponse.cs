using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// 获取商品类目属性列表返回
    /// </summary>
    public class GetAttributeListResponse : ObdeVioResponse
    {
        /// <summary>
        /// 商品类目id信息
        /// </summary>
        [XmlElement("classId")]
        public string classId { get; set; }

        /// <summary>
        /// 商品类目名称信息
        /// </summary>
        [XmlElement("className")]
        public string className { get; set; }

        /// <summary>
        /// 属性列表元素个数
        /// </summary>
        [XmlElement("attrCount")]
        public int attrCount { get; set; }

        /// <summary>
        /// 属性列表
        /// </summary>
        [XmlArray("attrList"), XmlArrayItem("attr")]
        public List<Attributes> AttrList { get; set; }
    }
}
