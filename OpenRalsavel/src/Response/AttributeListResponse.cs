using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 获取商品叶子类目属性列表响应类
    /// </summary>
    [Serializable]
    public class AttributeListResponse : RalsaVelResponse
    {
        /// <summary>
        /// 商品类目ID
        /// </summary>
        [XmlElement("classId")]
        public long ClassId { get; set; }
        /// <summary>
        /// 商品类目名称
        /// </summary>
        [XmlElement("className")]
        public string ClassName { get; set; }
        /// <summary>
        /// 属性个数
        /// </summary>
        [XmlElement("attrCount")]
        public long AttrCount { get; set; }
        /// <summary>
        /// 属性列表
        /// </summary>
        [XmlArray("attrList")]
        [XmlArrayItem("attribute")]
        public List<Attribute> AttrList { get; set; }
    }
}
