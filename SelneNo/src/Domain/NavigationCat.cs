using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// Navigation category entry. IsClass is an int holding 1 or 2, while IsPreDel is a string
    /// holding "0" or "1", so the two flags are compared differently.
    /// </summary>
    [Serializable]
    public class NavigationCat
    {
        /// <summary>
        /// 导航分类ID
        /// </summary>
        [XmlElement("navigationId")]
        public string NavigationId { get; set; }

        /// <summary>
        /// 导航分类名称
        /// </summary>
        [XmlElement("navigationName")]
        public string NavigationName { get; set; }

        /// <summary>
        /// 是否是class商品
        /// 1.是   2.不是
        /// </summary>
        [XmlElement("isClass")]
        public int IsClass { get; set; }

        /// <summary>
        /// 可删除标志
        /// 0.不可删除   1.可删除
        /// </summary>
        [XmlElement("isPreDel")]
        public string IsPreDel { get; set; }

        /// <summary>
        /// 导航属性
        /// </summary>
        [XmlElement("navProp")]
        public string NavProp { get; set; }
    }
}
