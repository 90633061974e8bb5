using System.Collections.Generic;
using System.Xml.Serialization;
using System;


namespace SelneNo.Domain 
{
    /// <summary>
    /// Entry Data Structure.
    /// </summary>
    [Serializable]
   
    public class Entry 
    {
   

        /// <summary>
        /// 符合XPath表达式的节点的位置
        /// </summary>
        [XmlElement("categoryId")]
        public CategoryId CategoryId { get; set; }

        /// <summary>
        /// 当前节点位置
        /// </summary>
        [XmlArray("navList"),XmlArrayItem("navEntry")]
        public List<NavEntry> NavList { get; set; }


    }
}
