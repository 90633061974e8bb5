using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
	/// <summary>
	/// NavEntry Data Structure.
	/// </summary>
	[Serializable]
	public class NavEntry 
	{

        ///<summary>
        ///导航NavId
        ///</summary>
        [XmlElement("NavId")]
        public long NavId { get; set; }

        ///<summary>
        ///IMASTER的MAP ID
        ///</summary>
        [XmlElement("MapId")]
        public long MapId { get; set; }

        ///<summary>
        ///父节点NavId
        ///</summary>
        [XmlElement("PNavId")]
        public long PNavId { get; set; }

        ///<summary>
        ///类目节点的名称
        ///</summary>
        [XmlElement("Name")]
        public string Name { get; set; }

        ///<summary>
        ///类目节点区分叶子节点和非叶子节点标志,1,叶子；2,非叶子
        ///</summary>
        [XmlElement("Type")]
        public long Type { get; set; }

        ///<summary>
        ///类目节点区分各个导航的标志。1搜索导航，2前台标准类目导航，3商家自定义店铺类目导航，4非标准前台类目导航，5平台营销互动类目 6.csa标准类目
        ///</summary>
        [XmlElement("Catalog")]
        public long Catalog { get; set; }

        ///<summary>
        ///类目备注
        ///</summary>
        [XmlElement("Note")]
        public string Note { get; set; }

        ///<summary>
        ///类目排序
        ///</summary>
        [XmlElement("Order")]
        public long Order { get; set; }

        ///<summary>
        ///类目属性
        ///</summary>
        [XmlElement("PropertyStr")]
        public string PropertyStr { get; set; }

        ///<summary>
        ///限定条件
        ///</summary>
        [XmlElement("SearchCond")]
        public string SearchCond { get; set; }

        ///<summary>
        ///是否有属性
        ///</summary>
        [XmlElement("HasAttr")]
        public long HasAttr { get; set; }

        ///<summary>
        ///自定义字符串
        ///</summary>
        [XmlElement("CustomStr1")]
        public string CustomStr1 { get; set; }

        ///<summary>
        ///自定义字符串2
        ///</summary>
        [XmlElement("CustomStr2")]
        public string CustomStr2 { get; set; }

        ///<summary>
        ///自定义数值
        ///</summary>
        [XmlElement("CustomUint1")]
        public long CustomUint1 { get; set; }

        ///<summary>
        ///自定义数值2
        ///</summary>
        [XmlElement("CustomUint2")]
        public long CustomUint2 { get; set; }
	}
}
