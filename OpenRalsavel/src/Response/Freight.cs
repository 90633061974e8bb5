using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// Its elements are mapped by name through XmlElement.
    /// </summary>
    public partial class Freight
    {
        /// <summary>
        /// 卖家QQ
        /// </summary>
        [XmlElement("sellerUin")]
        public long SellerUin { get; set; }

        /// <summary>
        /// 配送方式
        /// </summary>
        [XmlElement("dest")]
        public string Dest { get; set; }

        /// <summary>
        ///  模板属性
        /// </summary>
        [XmlElement("templateProperty")]
        public long TemplateProperty { get; set; }

        /// <summary>
        /// 模板ID
        /// </summary>
        [XmlElement("templateId")]
        public long TemplateId { get; set; }

        /// <summary>
        /// 规则
        /// </summary>
        [XmlArray("rulelList")]
        [XmlArrayItem("rule")]
        public List<Rule> RulelList { get; set; } 
    }

    /// <summary>
    /// This class has no XmlElement attributes, so the serializer expects elements named exactly
    /// like the properties, such as "Dest" and "ArriveDays".
    /// </summary>
    public class Rule
    {
        /// <summary>
        /// 指定区域
        /// </summary>
        public string Dest { get; set; }

        /// <summary>
        /// 公共配送属性
        /// </summary>
        public long Property { get; set; }

        /// <summary>
        /// 配送生效时间
        /// </summary>
        public long ArriveDays { get; set; }

        /// <summary>
        /// 货到付款收费
        /// </summary>
        public long CodPrice { get; set; }

        /// <summary>
        /// 超出起送数量后的计价
        /// </summary>
        public long StartCount { get; set; }
    }
}
