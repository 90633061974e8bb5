using System.Collections.Generic;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Client.DTO.ObdeVio {
    /// <summary>
    /// Raw entity rows for one item, grouped by table. DicItemStockList keys stock rows by sell
    /// property, so the key type's equality decides the grouping.
    /// </summary>
    public class QQItemTablesDTO  {
        /// <summary>
        /// 商品一级属性表
        /// </summary>
        public Entity Item { get; set; }
        /// <summary>
        /// 商品详细表
        /// </summary>
        public Entity ItemDetail{ get; set; }
        /// <summary>
        /// 商品图片表
        /// </summary>
        public IList<Entity> ItemPicList{ get; set; }
        /// <summary>
        /// 商品自定义属性表
        /// </summary>
        public IList<Entity> ItemPropertyList { get; set; }
        /// <summary>
        /// 商品分类表
        /// </summary>
        public IList<Entity> ItemSellerSortList { get; set; }
        /// <summary>
        /// 商品s操作库存表
        /// </summary>
        public IList<Entity> ItemStockList { get; set; }
        /// <summary>
        /// 商品销售属性操作表
        /// </summary>
        public Dictionary<ObdeVioItemSellPropertyDTO, IList<Entity>> DicItemStockList { get; set; }
    }
}
