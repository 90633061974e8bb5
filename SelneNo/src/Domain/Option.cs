/*
 * Extends the attribute option with a list of sub attributes, read from repeated subAttr elements
 * inside subAttrList.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    [Serializable]
    public class Option:AttrOption
    {
        /// <summary>
        /// 属性对象
        /// </summary>
        [XmlArray("subAttrList"), XmlArrayItem("subAttr")]
        public List<SubAttr> SubAttrList { get; set; }
    }
}
