/*
 * Carries child pages: a count from childCount and the entries from navigation elements within
 * childList, each read independently of the other.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    public class GetNavigationChildListResponse : ObdeVioResponse
    {
        /// <summary>
        /// 子页面个数
        /// </summary>
        [XmlElement("childCount")]
        public int ChildCount { get; set; }
        /// <summary>
        /// 子页面内容
        /// </summary>
        [XmlArray("childList"), XmlArrayItem("navigation")]
        public List<NavigationCat> ChildList { get; set; }
    }
}
