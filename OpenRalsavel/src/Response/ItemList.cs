/*
 * XML-mapped order line in list form, using the same element names as ItemDetail but with
 * non-nullable money and count fields. A missing money element therefore reads as 0 and cannot be
 * told apart from a real zero. Codes such as account and refundState stay strings, so they must be
 * compared as exact text, such as "00" or "COD", and not as numbers.
 */
using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class ItemList
    {
        /// <summary>
        /// 子订单号
        /// </summary>
        [XmlElement("dealSubCode")]
        public string DealSubCode
        {
            get;
            set;
        }


        /// <summary>
        /// 系统商品ID或SKU
        /// </summary>
        [XmlElement("itemCode")]
        public string ItemCode
        {
            get;
            set;
        }

        /// <summary>
        /// 系统旧商品Id
        /// </summary>
        [XmlElement("itemCodeHistory")]
        public string ItemCodeHistory
        {
            get;
            set;
        }
        /// <summary>
        /// 业务商品ID即商家编码
        /// </summary>
        [XmlElement("itemLocalCode")]
        public string ItemLocalCode
        {
            get;
            set;
        }
        /// <summary>
        /// 库存内部编码
        /// </summary>
        [XmlElement("stockLocalCode")]
        public string StockLocalCode
        {
            get;
            set;
        }
        /// <summary>
        /// 子订单商品属性如123:123:1*456:456:1代表颜色123的商品尺码456:1件
        /// </summary>
        [XmlElement("stockAttr")]
        public string StockAttr
        {
            // Kept as the raw encoded string; nothing here splits it into its parts.
            get;
            set;
        }
        /// <summary>
        /// 商品URL
        /// </summary>
        [XmlElement("itemDetailLink")]
        public string ItemDetailLink
        {
            get;
            set;
        }
        /// <summary>
        /// 子订单名称
        /// </summary>
        [XmlElement("itemName")]
        public string ItemName
        {
            get;
            set;
        }
        /// <summary>
        /// 子订单详情url
        /// </summary>
        [XmlElement("itemPic80")]
        public string ItemPic80
        {
            get;
            set;
        }
        /// <summary>
        /// 子订单价格，精确到分
        /// </summary>
        [XmlElement("itemDealPrice")]
        public decimal ItemDealPrice
        {
            // No scaling is done: the decimal holds the text as written, e.g. "12.34" reads as
            // 12.34.
            get;
            set;
        }
        /// <summary>
        /// 子订单调后价格，精确到分
        /// </summary>
        [XmlElement("itemAdjustPrice")]
        public decimal ItemAdjustPrice
        {
            // Decimal here, while ItemDetail maps the same element to long?, so the two classes
            // accept different text for it.
            get;
            set;
        }
        /// <summary>
        /// 子订单优惠金额，精确到分
        /// </summary>
        [XmlElement("itemDiscountFee")]
        public decimal ItemDiscountFee
        {
            get;
            set;
        }
        /// <summary>
        /// 子订单商品数量
        /// </summary>
        [XmlElement("itemDealCount")]
        public long ItemDealCount
        {
            // Being a long, text with a decimal point such as "1.0" fails to parse.
            get;
            set;
        }
        /// <summary>
        /// 计费方式，00：拍拍余额支付，01：信用卡网关，COD：货到付款，09：卖家直接结算
        /// </summary>
        [XmlElement("account")]
        public string Account
        {
            // Codes like "00" and "01" keep their leading zeros only because the field is a
            // string.
            get;
            set;
        }
        /// <summary>
        /// 退款状态码，只有在退款完结并结算完才会清0，1：买家发起退款申请，2：卖家接受申请，3：买家发回货物单号，4:卖家审核通过（无需退货），5：卖家审核不通过，6：仲裁趋势为:退款，7：客服打回由卖家重新审核，8：退款完结
        /// </summary>
        [XmlElement("refundState")]
        public string RefundState
        {
            // Stored as text, so a state such as 8 arrives as "8" and must be compared as a
            // string.
            get;
            set;
        }
        /// <summary>
        /// 退款状态描述
        /// </summary>
        [XmlElement("refundStateDesc")]
        public string RefundStateDesc
        {
            get;
            set;
        }
    }
}
