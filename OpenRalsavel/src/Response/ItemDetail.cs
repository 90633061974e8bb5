/*
 * XML-mapped order line in the detail view. Codes, names, links and states are strings; prices,
 * fees and the count are nullable numbers; refunds come from a refundInfoList of RefundInfo
 * entries. It shares its element names with ItemList and adds itemDealState, tradePropertymask and
 * the refund list, but here the money fields are nullable and split between decimal and long.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class ItemDetail
    {
        [XmlElement("dealSubCode")]
        public string DealSubCode
        {
            get;
            set;
        }

        [XmlElement("itemCode")]
        public string ItemCode
        {
            get;
            set;
        }

        [XmlElement("itemCodeHistory")]
        public string ItemCodeHistory
        {
            get;
            set;
        }

        [XmlElement("itemLocalCode")]
        public string ItemLocalCode
        {
            get;
            set;
        }

        [XmlElement("stockLocalCode")]
        public string StockLocalCode
        {
            get;
            set;
        }

        [XmlElement("stockAttr")]
        public string StockAttr
        {
            get;
            set;
        }

        [XmlElement("itemDetailLink")]
        public string ItemDetailLink
        {
            get;
            set;
        }

        [XmlElement("itemName")]
        public string ItemName
        {
            get;
            set;
        }

        [XmlElement("itemPic80")]
        public string ItemPic80
        {
            get;
            set;
        }

        /// <summary>
        /// The deal price is decimal while the adjusted price and discount are long, so they must
        /// be converted to one type before being combined.
        /// </summary>
        [XmlElement("itemDealPrice")]
        public decimal? ItemDealPrice
        {
            get;
            set;
        }

        /// <summary>
        /// Being nullable, a missing element reads as null instead of 0, so an absent value can be
        /// told apart from a real zero.
        /// </summary>
        [XmlElement("itemAdjustPrice")]
        public long? ItemAdjustPrice
        {
            get;
            set;
        }

        [XmlElement("itemDiscountFee")]
        public long? ItemDiscountFee
        {
            get;
            set;
        }

        /// <summary>
        /// The count is nullable here, unlike in ItemList, where a missing count reads as 0.
        /// </summary>
        [XmlElement("itemDealCount")]
        public long? ItemDealCount
        {
            get;
            set;
        }

        [XmlElement("itemDealState")]
        public string ItemDealState
        {
            get;
            set;
        }

        [XmlElement("account")]
        public string Account
        {
            get;
            set;
        }

        [XmlElement("refundState")]
        public string RefundState
        {
            get;
            set;
        }

        [XmlElement("refundStateDesc")]
        public string RefundStateDesc
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as raw text; nothing here interprets it.
        /// </summary>
        [XmlElement("tradePropertymask")]
        public string TradePropertymask
        {
            get;
            set;
        }

        /// <summary>
        /// The property shares its item type's name RefundInfo; the list is null when
        /// refundInfoList is absent.
        /// </summary>
        [XmlArray("refundInfoList")]
        [XmlArrayItem("refundInfo")]
        public List<RefundInfo> RefundInfo
        {
            get;
            set;
        }
    }
}
