using System.Collections.Generic;
using DataUtil;

namespace NetShop.Client.DTO.ObdeVio
{
    /// <summary>
    /// QQbuy商品操作实体DTO
    /// </summary>
    public class ObdeVioItemEntityDTO
    {
        /// <summary>
        /// 主商品列表
        /// </summary>
        public Entity QQItem{ get; set; }
        /// <summary>
        /// 店铺内商品分类列表
        /// </summary>
        public IList<Entity> ShopSortList { get; set; }
        /// <summary>
        /// 商品属性列表
        /// </summary>
        public List<PropertyItemDTO> PropertyList { get; set; }
        /// <summary>
        /// 商城平台商品分类
        /// </summary>
        public int SysSortId { get; set; }
        /// <summary>
        /// 商品库存信息列表
        /// </summary>
        public IList<StockInfoDTO> StockInfoList { get; set; }
        /// <summary>
        /// 库存和属性对应关系的结合
        /// </summary>
        public Dictionary<ObdeVioItemSellPropertyDTO, IList<StockInfoDTO>> DicStockInfoList { get; set; }
        /// <summary>
        /// 商品图片列表
        /// </summary>
        public string[] ItemPictures { get; set; }
        /// <summary>
        /// 商品详细属性
        /// </summary>
        public Entity ItemDetail { get; set; }
        /// <summary>
        /// 销售属性
        /// </summary>
        public Entity QQSellProperty { get; set; }
    }
}
