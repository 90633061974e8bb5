/*
 * Response listing a category's children: a count and a list of Navigation entries read from
 * childList/navigation elements. Each entry gives its ID, title, parent and top-level IDs, type
 * and leaf flag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class NavigationChildListResponse : RalsaVelResponse
    {
        /// <summary>
        /// 商品子类目个数
        /// </summary>
        [XmlElement("childCount")]
        public long ChildCount
        {
            // Read from its own element and not computed from ChildList, so the two can disagree
            // if the XML does.
            get;
            set;
        }

        /// <summary>
        /// 类目列表
        /// </summary>
        [XmlArray("childList")]
        [XmlArrayItem("navigation")]
        public List<Navigation> ChildList
        {
            // Null when childList is absent, so check it before iterating.
            get;
            set;
        }

    }

    [Serializable]
    public partial class Navigation
    {
        /// <summary>
        /// 类目Id
        /// </summary>
        [XmlElement("navigationId")]
        public long NavigationId
        {
            // IDs are long, matching NavigationChildListRequest.NavigationId, so a child's ID can
            // be passed back to fetch the next level down.
            get;
            set;
        }
        /// <summary>
        /// 类例名称
        /// </summary>
        [XmlElement("title")]
        public string Title
        {
            get;
            set;
        }
        /// <summary>
        /// 父类目ID
        /// </summary>
        [XmlElement("parentId")]
        public long ParentId
        {
            get;
            set;
        }
        /// <summary>
        /// 一级类目ID
        /// </summary>
        [XmlElement("topId")]
        public long TopId
        {
            get;
            set;
        }
        /// <summary>
        /// 类目类型
        /// </summary>
        [XmlElement("globalType")]
        public long GlobalType
        {
            get;
            set;
        }
        /// <summary>
        /// 类目是否是直接终级类型,如果为true则没有子类目
        /// </summary>
        [XmlElement("isLeaf")]
        public bool IsLeaf
        {
            // XmlSerializer reads a bool only from "true", "false", "1" or "0"; any other text
            // makes deserialization fail.
            get;
            set;
        }
    }
}
