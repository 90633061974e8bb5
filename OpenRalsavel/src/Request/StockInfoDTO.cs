/*
 * Plain holder for one stock entry's fields with no logic of its own; every numeric field is
 * nullable, so an unset value stays null rather than zero.
 */
namespace Open.Ralsavel.Request
{
    public class StockInfoDTO
    {
        public long? ItemId { get; set; }
        public string Attr { get; set; }
        public string Desc { get; set; }
        public long? SellerUin { get; set; }
        public long? SoldNum { get; set; }
        public long? Price { get; set; }
        public long? Num { get; set; }
        public long? SkuId { get; set; }
        
        public string StockId { get; set; }
        public long? Status { get; set; }
        public string SaleAttr { get; set; }
        public string SpecAttr { get; set; }

        public string Pic { get; set; }

    }
}
