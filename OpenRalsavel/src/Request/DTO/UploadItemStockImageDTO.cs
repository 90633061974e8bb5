/*
 * Pairs an item code and stock string with raw picture bytes.
 */
namespace Open.Ralsavel.Request.DTO
{
    public class UploadItemStockImageDTO
    {
        public string ItemCode { get; set; }
        public string StockStr { get; set; }
        public byte[] Pic { get; set; }
    }
}
