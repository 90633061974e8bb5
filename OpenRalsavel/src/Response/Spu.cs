using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// SPU结构体
    /// </summary>
    [Serializable]
    public class Spu
    {
        /// <summary>
        /// SPU-Id
        /// </summary>
        [XmlElement("productId")]
        public string ProductId { get; set; }

        /// <summary>
        /// 外部标识
        /// </summary>
        [XmlElement("productCode")]
        public string ProductCode { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [XmlElement("price")]
        public long Price { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [XmlElement("productState")]
        public long ProductState { get; set; }

        /// <summary>
        /// 分类id
        /// </summary>
        [XmlElement("metaclassId")]
        public string MetaclassId { get; set; }

        /// <summary>
        /// 结构化详情数据
        /// </summary>
        [XmlElement("detailFile")]
        public string DetailFile { get; set; }

        /// <summary>
        /// 是否隐藏详情
        /// </summary>
        [XmlElement("private")]
        public string Private { get; set; }

        /// <summary>
        /// 决定此SPU下SKU个数的属性组合
        /// </summary>
        [XmlElement("keyAttr")]
        public string KeyAttr { get; set; }

        /// <summary>
        /// 	level属性组合
        /// </summary>
        [XmlElement("stockAttr")]
        public string StockAttr { get; set; }

        /// <summary>
        /// 商品属性
        /// </summary>
        [XmlElement("productAttr")]
        public string ProductAttr { get; set; }

        /// <summary>
        /// 类目属性列表
        /// </summary>
        [XmlArray("parsedAttrList")]
        [XmlArrayItem("attr")]
        public List<Attr2> ParsedAttrList { get; set; }

        /// <summary>
        /// 类目自定义属性列表
        /// </summary>
        [XmlElement("customAttr")]
        public string CustomAttr { get; set; }

        /// <summary>
        /// 商品大图列表
        /// </summary>
        [XmlArray("picList")]
        [XmlArrayItem("pic")]
        public List<Pic> PicList { get; set; }

        /// <summary>
        /// 创建者帐户Id
        /// </summary>
        [XmlElement("creatorUin")]
        public string CreatorUin { get; set; }

        /// <summary>
        /// 创建着帐户名称
        /// </summary>
        [XmlElement("creatorName")]
        public string CreatorName { get; set; }

        /// <summary>
        /// 扩展信息
        /// </summary>
        [XmlElement("extData")]
        public string ExtData { get; set; }

        /// <summary>
        /// 保留字段
        /// </summary>
        [XmlElement("bizData")]
        public string BizData { get; set; }

        /// <summary>
        /// 商品审核原因
        /// </summary>
        [XmlElement("productAuditReason")]
        public string ProductAuditReason { get; set; }

        /// <summary>
        /// 商品备注
        /// </summary>
        [XmlElement("comment")]
        public string Comment { get; set; }
    }
}
