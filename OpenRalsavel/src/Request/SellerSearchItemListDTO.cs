/*
 * Carries the paging, filter and ordering values for a seller's item search; every field is
 * nullable so any of them may be left out.
 */
using System;

namespace Open.Ralsavel.Request
{
    public class SellerSearchItemListDTO 
    {
        public int? PageIndex { get; set; }

        public int? PageSize { get; set; }

        public long? SellerUin { get; set; }

        public string ItemName { get; set; }

        public string CategoryId { get; set; }

        public int? ItemState { get; set; }

        /// <summary>
        /// These two nullable times bound the sale-time filter; either end may be left null
        /// independently.
        /// </summary>
        public DateTime? ToSaleTimeBegin { get; set; }

        public DateTime? ToSaleTimeEnd { get; set; }

        public int? ExtendInfo { get; set; }

        public int? OrderType { get; set; }
    }
}
