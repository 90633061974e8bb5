using System.Xml.Serialization;
using System;


namespace SelneNo.Domain {
    /// <summary>
    /// AddSpu_Spu Data Structure.
    /// </summary>
    [Serializable]
   
    public class AddSpu_Spu {
   

        /// <summary>
        /// 类目Id
        /// </summary>
        [XmlElement("categoryId")]
        public string CategoryId { get; set; }

        /// <summary>
        /// SPU信息
        /// </summary>
        [XmlElement("spuId")]
        public long SpuId { get; set; }

        /// <summary>
        /// spu的描述
        /// </summary>
        [XmlElement("spuDesc")]
        public string SpuDesc { get; set; }

        /// <summary>
        /// spu的标题
        /// </summary>
        [XmlElement("spuTitle")]
        public string SpuTitle { get; set; }

        /// <summary>
        /// spu的统一价格 
        /// </summary>
        [XmlElement("spuUnifyPrice")]
        public long SpuUnifyPrice { get; set; }

        /// <summary>
        /// spu的参考价格
        /// </summary>
        [XmlElement("spuReferPrice")]
        public long SpuReferPrice { get; set; }

        /// <summary>
        /// SPU的SaleAttr 属性，如果多个用“|”分开
        /// </summary>
        [XmlElement("spuSaleAttr")]
        public string SpuSaleAttr { get; set; }

        /// <summary>
        /// spu的状态，1：正常，2：已删除
        /// </summary>
        [XmlElement("spuState")]
        public string SpuState { get; set; }

        /// <summary>
        /// spu的加入时间
        /// </summary>
        [XmlElement("spuAddTime")]
        public string SpuAddTime { get; set; }

        /// <summary>
        /// spu的最后更新时间
        /// </summary>
        [XmlElement("spuLastUpdateTime")]
        public string SpuLastUpdateTime { get; set; }


    }
}
