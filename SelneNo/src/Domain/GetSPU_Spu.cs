using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// Buy.spu.getSPU V1版本域名
    /// </summary>
    [Serializable]
    public class GetSPU_Spu
    {
        /// <summary>
        /// 类目ID
        /// </summary>
        [XmlElement("categoryId")]
        public string CategoryId { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        [XmlElement("spuId")]
        public long SpuId { get; set; }
        /// <summary>
        /// 产品明细信息
        /// </summary>
        [XmlElement("spuDesc")]
        public string SpuDesc { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [XmlElement("spuTitle")]
        public string SpuTitle { get; set; }
        /// <summary>
        /// 商品指导价格
        /// </summary>
        [XmlElement("spuUnifyPrice")]
        public long SpuUnifyPrice { get; set; }
        /// <summary>
        /// 参考价格
        /// </summary>
        [XmlElement("spuReferPrice")]
        public string SpuReferPrice { get; set; }
        /// <summary>
        /// 销售参数
        /// </summary>
        [XmlElement("spuSaleAttr")]
        public string SpuSaleAttr { get; set; }
        /// <summary>
        /// 关键参数
        /// </summary>
        [XmlElement("spuKeyAttr")]
        public string SpuKeyAttr { get; set; }
        /// <summary>
        /// 产品状态 (0 已删除  1 未删除)
        /// </summary>
        [XmlElement("spuState")]
        public long SpuState { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        [XmlElement("spuAddTime")]
        public string SpuAddTime { get; set; }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        [XmlElement("spuLastUpdateTime")]
        public string SpuLastUpdateTime { get; set; }
        /// <summary>
        /// skuList
        /// </summary>
        [XmlArray("skuList"), XmlArrayItem("apiSku")]
        public List<GetSPU_Sku> SkuList { get; set; }
    }
}
