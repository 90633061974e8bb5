/*
 * Maps the XML reply for a single order's detail onto a response object derived from
 * RalsaVelResponse. Compared with Deal, it adds descriptive text fields, invoice, refund, seller
 * and logistics data, and types more amounts as nullable longs. Each XmlElement name must match
 * the reply's tag exactly for the value to be read.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    public class DealDetailResponse : RalsaVelResponse
    {
        [XmlElement("buyerName")]
        public string BuyerName { get; set; }

        /// <summary>
        /// BuyerUin is a nullable long here, whereas Deal keeps the same tag as a string, so the
        /// same input can parse in one class and be rejected in the other.
        /// </summary>
        [XmlElement("buyerUin")]
        public long? BuyerUin { get; set; }

        [XmlElement("buyerRemark")]
        public string BuyerRemark { get; set; }

        [XmlElement("comboInfo")]
        public string ComboInfo { get; set; }
        
        [XmlElement("dealCode")]
        public string DealCode { get; set; }

        /// <summary>
        /// Several codes come paired with a "Desc" field, such as DealState with DealStateDesc; the
        /// two are read independently and nothing here checks that they agree.
        /// </summary>
        [XmlElement("dealDesc")]
        public string DealDesc { get; set; }

        [XmlElement("dealDetailLink")]
        public string DealDetailLink { get; set; }

        [XmlElement("dealNoteType")]
        public string DealNoteType { get; set; }

        [XmlElement("dealNote")]
        public string DealNote { get; set; }

        [XmlElement("dealState")]
        public string DealState { get; set; }

        [XmlElement("dealStateDesc")]
        public string DealStateDesc { get; set; }

        [XmlElement("dealType")]
        public string DealType { get; set; }

        [XmlElement("dealTypeDesc")]
        public string DealTypeDesc { get; set; }

        [XmlElement("dealPayType")]
        public string DealPayType { get; set; }

        [XmlElement("dealPayTypeDesc")]
        public string DealPayTypeDesc { get; set; }

        [XmlElement("dealRateState")]
        public string DealRateState { get; set; }

        [XmlElement("dealRateStateDesc")]
        public string DealRateStateDesc { get; set; }

        /// <summary>
        /// All timestamps here stay as unparsed strings, unlike the DateTime used in
        /// SellerGetLeaveWordFromDealResponse.
        /// </summary>
        [XmlElement("createTime")]
        public string CreateTime { get; set; }

        [XmlElement("dealEndTime")]
        public string DealEndTime { get; set; }

        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }

        [XmlElement("payTime")]
        public string PayTime { get; set; }

        [XmlElement("payReturnTime")]
        public string PayReturnTime { get; set; }

        [XmlElement("recvfeeReturnTime")]
        public string RecvfeeReturnTime { get; set; }

        [XmlElement("recvfeeTime")]
        public string RecvfeeTime { get; set; }

        [XmlElement("sellerConsignmentTime")]
        public string SellerConsignmentTime { get; set; }

        /// <summary>
        /// Nullable, so a reply without this tag leaves it null rather than 0.
        /// </summary>
        [XmlElement("hasInvoice")]
        public long? HasInvoice { get; set; }

        [XmlElement("invoiceTitle")]
        public string InvoiceTitle { get; set; }
        
        /// <summary>
        /// Only the "itemList" form is mapped here; Deal also reads "itemListNew".
        /// </summary>
        [XmlArray("itemList"), XmlArrayItem("itemInfo")]
        public List<ItemDetail> ItemList { get; set; }

        [XmlElement("tenpayCode")]
        public string TenpayCode { get; set; }

        [XmlElement("transportType")]
        public string TransportType { get; set; }

        [XmlElement("transportTypeDesc")]
        public string TransportTypeDesc { get; set; }

        /// <summary>
        /// Like the other nullable numbers, this stays null when the tag is missing.
        /// </summary>
        [XmlElement("whoPayShippingfee")]
        public long? WhoPayShippingfee { get; set; }

        [XmlElement("wuliuId")]
        public string WuliuId { get; set; }

        [XmlElement("receiverAddress")]
        public string ReceiverAddress { get; set; }

        [XmlElement("receiverMobile")]
        public string ReceiverMobile { get; set; }

        [XmlElement("receiverName")]
        public string ReceiverName { get; set; }

        [XmlElement("receiverPhone")]
        public string ReceiverPhone { get; set; }

        [XmlElement("receiverPostcode")]
        public string ReceiverPostcode { get; set; }

        /// <summary>
        /// The fee and refund fields from here through TotalCash are nullable longs, so a missing
        /// tag stays null rather than becoming 0.
        /// </summary>
        [XmlElement("sellerRecvRefund")]
        public long? SellerRecvRefund { get; set; }

        [XmlElement("buyerRecvRefund")]
        public long? BuyerRecvRefund { get; set; }

        [XmlElement("couponFee")]
        public long? CouponFee { get; set; }

        [XmlElement("dealPayFeePoint")]
        public long? DealPayFeePoint { get; set; }

        [XmlElement("dealPayFeeTicket")]
        public long? DealPayFeeTicket { get; set; }

        [XmlElement("dealPayFeeTotal")]
        public long? DealPayFeeTotal { get; set; }

        /// <summary>
        /// Freight is a nullable long here but a string in Deal.
        /// </summary>
        [XmlElement("freight")]
        public long? Freight { get; set; }

        /// <summary>
        /// Shipping-fee calculation text is kept as a string, not a number.
        /// </summary>
        [XmlElement("shippingfeeCalc")]
        public string ShippingfeeCalc { get; set; }

        [XmlElement("totalCash")]
        public long? TotalCash { get; set; }

        [XmlElement("sellerCrm")]
        public string SellerCrm { get; set; }

        [XmlElement("sellerName")]
        public string SellerName { get; set; }

        /// <summary>
        /// SellerUin stays a string here, while GetShopInfoResponse maps the same tag to a
        /// non-nullable long.
        /// </summary>
        [XmlElement("sellerUin")]
        public string SellerUin { get; set; }

        [XmlElement("wuliuCompany")]
        public string WuliuCompany { get; set; }

        [XmlElement("wuliuCode")]
        public string WuliuCode { get; set; }

        [XmlElement("wuliuDesc")]
        public string WuliuDesc { get; set; }
        
    }
}
