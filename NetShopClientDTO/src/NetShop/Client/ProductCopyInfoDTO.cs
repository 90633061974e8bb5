namespace NetShop.Client
{
    /// <summary>
    /// 用于店铺间复制商品的HTTP-Data
    /// </summary>
    public class ProductCopyInfoDTO
    {
        /// <summary>
        /// 店铺Id
        /// </summary>
        public int FromShopId { get; set; }

        /// <summary>
        /// 商品信息ID
        /// </summary>
        public int SpItemId { get; set; }

        /// <summary>
        /// 是否拷贝暂存商品
        /// </summary>
        public bool isTmp { get; set; }
    }
}
