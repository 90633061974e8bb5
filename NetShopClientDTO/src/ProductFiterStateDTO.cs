namespace NetShop.Client.DTO
{
    /// <summary>
    /// 商品列表查询DTO
    /// </summary>
    public class ProductFiterStateDTO
    {
        /// <summary>
        /// 主商品状态
        /// </summary>
        public int ProductState { get; set; }
        /// <summary>
        /// 主商品分类
        /// </summary>
        public string SortId { get; set; }
    }
}
