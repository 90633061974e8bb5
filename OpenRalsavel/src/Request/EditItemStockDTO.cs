/*
 * Plain data holder for one stock edit. Every numeric field is nullable, so an unset value can be
 * told apart from zero.
 */
namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 修改一条库存的数据：商品由 ItemCode 或 ItemLocalCode 指定，库存由 StockId/SkuId、StockLocalCode 或 StockAttr 指定；价格以分为单位
    /// </summary>
    public class EditItemStockDTO
    {
        public long? SellerUin { get; set; }
        public string ItemCode { get; set; }
        public string ItemLocalCode { get; set; }
        public string StockId { get; set; }
        public long? SkuId { get; set; }
        public string StockLocalCode { get; set; }
        public string StockAttr { get; set; }
        /// <summary>
        /// Because the price is in fen, 12.50 yuan is stored as 1250.
        /// </summary>
        public long? StockPrice { get; set; }
        public long? StockCount { get; set; }
        public string StockRemark { get; set; }
    }
}
