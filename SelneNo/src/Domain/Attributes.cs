using System.Collections.Generic;
using System.Xml.Serialization;
using System;


namespace SelneNo.Domain 
{
    /// <summary>
    /// Attributes Data Structure.
    /// </summary>
    [Serializable]
   
    public class Attributes 
    {
   

        /// <summary>
        /// 属性的编码 
        /// </summary>
        [XmlElement("attrId")]
        public string AttrId { get; set; }

        /// <summary>
        /// 属性名称 
        /// </summary>
        [XmlElement("attrName")]
        public string AttrName { get; set; }

        /// <summary>
        /// 是否关键属性，1是，0否 
        /// </summary>
        [XmlElement("keyAttr")]
        public byte KeyAttr { get; set; }

        /// <summary>
        /// 是否销售属性，1是，0否 
        /// </summary>
        [XmlElement("saleAttr")]
        public byte SaleAttr { get; set; }

        /// <summary>
        /// 是否必填，1是，0否 
        /// </summary>
        [XmlElement("necessary")]
        public byte Necessary { get; set; }

        /// <summary>
        /// 属性值填写方式，
        /// ListText 对应下拉框选项
        /// SelectText可下拉或输入其它值
        /// DirectInput 可任意填写及任意字数
        /// </summary> 
        [XmlElement("useType")]
        public string UseType { get; set; }

        /// <summary>
        /// 父属性id
        /// </summary>
        [XmlElement("parAttrId")]
        public long ParAttrId { get; set; }

        /// <summary>
        /// 父属性选项id
        /// </summary>
        [XmlElement("parOptId")]
        public long ParOptId { get; set; }

        /// <summary>
        /// 属性enum值
        /// </summary>
        [XmlArray("optionList"),XmlArrayItem("option")]
        public List<Option> OptionList { get; set; }


    }
}
