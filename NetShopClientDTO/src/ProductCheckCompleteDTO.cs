namespace NetShop.Client.DTO
{
    /// <summary>
    /// Valid is an int flag, and InvalidReason explains why a product was marked invalid.
    /// </summary>
    public class ProductCheckCompleteDTO
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public int ProductId { get; set; }
        /// <summary>
        /// 商品标题
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 作废标志
        /// </summary>
        public int Valid { get; set; }
        /// <summary>
        /// 作废原因
        /// </summary>
        public string InvalidReason { get; set; }
        /// <summary>
        /// 店铺Id
        /// </summary>
        public int ShopId { get; set; }


    }
}
