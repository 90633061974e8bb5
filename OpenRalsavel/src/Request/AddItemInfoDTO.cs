/*
 * Holds every field a caller can fill in to describe a new item for listing. It has no XML
 * attributes and no methods, so whatever code builds the outgoing call decides how these
 * properties become parameters. Almost every numeric field is a nullable long, which lets a caller
 * leave a value unset (null) as distinct from sending 0.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    public class AddItemInfoDTO
    {
        /// <summary>
        /// Null means the caller supplied no value; reference-typed strings behave the same way
        /// when left unassigned.
        /// </summary>
        public long? SellerUin { get; set; }

        public string ItemName { get; set; }

        public string SellType { get; set; }

        public long? CityId { get; set; }

        public long? ProvinceId { get; set; }

        public long? CountryId { get; set; }

        public string Attr { get; set; }

        public string CategoryId { get; set; }

        public long? ClassId { get; set; }

        public string Theme { get; set; }

        public long? ValidDuration { get; set; }

        public long? AutoReload { get; set; }

        public string ItemState { get; set; }

        public string SaleTime { get; set; }

        public long? BuyLimit { get; set; }

        public string DetailInfo { get; set; }

        public long? SellerPayFreight { get; set; }

        public long? FreightId { get; set; }

        public long? MailPrice { get; set; }

        public long? ExpressPrice { get; set; }

        public long? EmsPrice { get; set; }

        public string ProductCode { get; set; }

        public string ItemLocalCode { get; set; }

        public long? SecondHandItem { get; set; }

        public long? WarrantyItem { get; set; }

        public long? InvoiceItem { get; set; }

        public long? GuaranteeCompensation { get; set; }

        public long? Guarantee7Days { get; set; }

        public long? Guarantee14Days { get; set; }

        public long? MarketPrice { get; set; }

        public long? WindowItem { get; set; }

        /// <summary>
        /// StockInfo carries stock entries as plain strings, while StockJsonList below carries them
        /// as structured objects; nothing in this class keeps the two lists consistent with each
        /// other.
        /// </summary>
        public IList<string> StockInfo { get; set; }

        public IList<StockInfoDTO> StockJsonList { get; set; }

        public long? SizeTableId { get; set; }

        public long? RelatedItems { get; set; }

        public long? WomanItem { get; set; }

        public long? VirtualItem { get; set; }
    }
}
