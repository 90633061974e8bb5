/*
 * Maps one order element in an XML response to a C# object. Each XmlElement name must match the
 * response's camelCase tag exactly, so renaming a property is harmless but changing an attribute
 * string breaks binding. Times and most money fields are kept as raw strings, not parsed.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class Deal
    {
        [XmlElement("dealCode")]
        public string DealCode { get; set; }

        [XmlElement("dealDetailLink")]
        public string DealDetailLink { get; set; }

        [XmlElement("buyerRemark")]
        public string BuyerRemark { get; set; }

        [XmlElement("dealPayType")]
        public string DealPayType { get; set; }

        [XmlElement("tenpayCode")]
        public string TenpayCode { get; set; }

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

        [XmlElement("buyerName")]
        public string BuyerName { get; set; }

        /// <summary>
        /// BuyerUin is a string here, whereas DealDetailResponse maps the same tag to a nullable
        /// long.
        /// </summary>
        [XmlElement("buyerUin")]
        public string BuyerUin { get; set; }

        /// <summary>
        /// Unlike Freight and TotalCash, which stay strings, these two amount fields are parsed
        /// into nullable longs.
        /// </summary>
        [XmlElement("dealPayFeeTotal")]
        public long? DealPayFeeTotal { get; set; }

        [XmlElement("freight")]
        public string Freight { get; set; }

        [XmlElement("transportType")]
        public string TransportType { get; set; }

        [XmlElement("totalCash")]
        public string TotalCash { get; set; }

        [XmlElement("comboInfo")]
        public string ComboInfo { get; set; }

        [XmlElement("couponFee")]
        public long? CouponFee { get; set; }

        [XmlElement("dealState")]
        public string DealState { get; set; }

        [XmlElement("dealStateDesc")]
        public string DealStateDesc { get; set; }

        /// <summary>
        /// Every time field in this class stays a string, so no date format is enforced when the
        /// XML is read.
        /// </summary>
        [XmlElement("createTime")]
        public string CreateTime { get; set; }

        [XmlElement("dealEndTime")]
        public string DealEndTime { get; set; }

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

        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }

        [XmlElement("dealNoteType")]
        public string DealNoteType { get; set; }

        [XmlElement("dealNote")]
        public string DealNote { get; set; }

        /// <summary>
        /// Both lists wrap their entries in "itemInfo" elements, differing only in the enclosing
        /// tag, "itemList" or "itemListNew".
        /// </summary>
        [XmlArray("itemList"), XmlArrayItem("itemInfo")]
        public List<ItemDetail> ItemList { get; set; }

        [XmlArray("itemListNew"), XmlArrayItem("itemInfo")]
        public List<ItemDetail> ItemListNew { get; set; }

        [XmlElement("dealRateState")]
        public string DealRateState { get; set; }
    }
}
