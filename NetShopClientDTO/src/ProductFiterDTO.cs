/*
 * Filter criteria for products: a single integer shop id plus a list of state filter entries.
 */
using System.Collections.Generic;
using NetShop.OperateUtil;
namespace NetShop.Client.DTO {
    public class ProductFiterDTO {
        /// <summary>
        /// 商铺ID集
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 状态列表
        /// </summary>
        public IList<ProductFiterStateDTO> stateDTO { get; set; }
    }
}
