using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    ///  类目可选属性 一个属性对象类属性变量名为 attrOptionList ”可选属性列表“
    /// </summary>
    [System.Serializable]
    public class AttrOption
    {
        /// <summary>
        ///  可选属性Id
        /// </summary>
        [XmlElement("attrOptionId")]
        public long AttrOptionId { get; set; }

        /// <summary>
        ///  可选属性名称
        /// </summary>
        [XmlElement("attrOptionName")]
        public string AttrOptionName { get; set; }
    }
}
