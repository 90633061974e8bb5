using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// 类目Id（Entry 的 categoryId 节点）
    /// </summary>
    [Serializable]
    public class CategoryId
    {
        [XmlText]
        public string Value { get; set; }
    }
}
