using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    // The rest of Navigation (NavigationId, title, parentId …, and [Serializable]) is in NavigationChildListResponse.cs.
    public partial class Navigation
    {
        /// <summary>
        /// 分类名称
        /// </summary>
        [XmlElement("navigationName")]
        public string NavigationName { get; set; }

        /// <summary>
        /// 是否是一级分类
        /// </summary>
        [XmlElement("isClass")]
        public long IsClass { get; set; }

        /// <summary>
        ///  分类属性
        /// </summary>
        [XmlElement("navProp")]
        public long NavProp { get; set; }
    }
}
