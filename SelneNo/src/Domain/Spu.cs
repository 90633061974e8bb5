using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// api.Spu object data.
    /// </summary>
    [Serializable]
    public class Spu
    {
        

        /// <summary>
        /// Get or set apiSpu info
        /// </summary>
        [XmlElement("spuId")]
        public long SpuId { get; set; }

        /// <summary>
        /// Get or set 商品叶子类目id
        /// </summary>
        [XmlElement("categoryId")]
        public string CategoryId { get; set; }

        /// <summary>
        ///  Get or set 商品类目属性
        /// </summary>
        [XmlElement("spuCategoryAttr")]
        public string SpuCategoryAttr { get; set; }
        

        /// <summary>
        /// Get or set 商品属性分类
        /// </summary>
        [XmlElement("spuClassify")]
        public string SpuClassify { get; set; }

        /// <summary>
        /// Get or set spuCreaterId
        /// </summary>
        [XmlElement("spuCreaterId")]
        public long SpuCreaterId { get; set; }

        /// <summary>
        /// Get or set 优先属性：新建SPU时指定的参与组合的类目属性（注：此处的优先仅针对某个自行指定的操作）
        /// </summary>
		[XmlElement("spuKeyAttr")]
        public string SpuKeyAttr { get; set; }

        /// <summary>
        /// Get or set SPU图片关键词
        /// </summary>
		[XmlElement("spuKeyword")]
        public string SpuKeyword { get; set; }

        /// <summary>
        /// Get or set  商品名称。
        /// </summary>
		[XmlElement("spuLeadTitle")]
        public string  SpuLeadTitle { get; set; }
        
        /// <summary>
        /// Get or set  商品推荐词，(格式：推荐词|首页推贺位置ID)
        /// </summary>
		[XmlElement("spuPromotDesc")]
        public string  SpuPromotDesc { get; set; }

        /// <summary>
        /// Get or set  通用属性, 如{品牌:花王;原产地：中国；emark standar_X:C}..
        /// </summary>
		[XmlElement("spuProperty")]
        public string  SpuProperty { get; set; }

        /// <summary>
        /// Get or set  建议零售价格
        /// </summary>
		[XmlElement("spuReferPrice")]
        public string SpuReferPrice { get; set; }

        /// <summary>
        /// Get or set  销售属性
        /// </summary>
		[XmlElement("spuSaleAttr")]
        public string  SpuSaleAttr { get; set; }
        
        /// <summary>
        /// Get or set  spu状态 0-草稿 1-编辑完成 2-上架 3-下架 
        /// </summary>
		[XmlElement("spuState")]
        public long  SpuState { get; set; }
        
        /// <summary>
        /// Get or set  商品副标题
        /// </summary>
		[XmlElement("spuSubTitle")]
        public string  SpuSubTitle { get; set; }

        /// <summary>
        /// Get or set  spu统一售价
        /// </summary>
		[XmlElement("spuUnifyPrice")]
        public long  SpuUnifyPrice { get; set; }
        
        /// <summary>
        /// Get or set SKU List
        /// </summary>
		[XmlArray("skuList")]
		[XmlArrayItem("apiSku")]
        public List<SpuSku> SkuList { get; set; }

    }
}
