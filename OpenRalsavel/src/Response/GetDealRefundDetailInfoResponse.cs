/*
 * Deserializes the refund detail reply for one deal: its code, a detail link, and one ItemDetail
 * per itemInfo element under itemList. XmlSerializer reads it even without the Serializable
 * attribute its neighbours carry.
 */
using System.Xml;
using System.Collections.Generic;
using Open.Ralsavel.Response;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    public class GetDealRefundDetailInfoResponse : RalsaVelResponse
    {
        /// <summary>
        /// 订单号
        /// </summary>
        [XmlElement("dealCode")]
        public string DealCode { get; set; }
        /// <summary>
        /// 订单详情链接
        /// </summary>
        [XmlElement("dealDetailLink")]
        public string DealDetailLink { get; set; }
        /// <summary>
        /// 子订单中商品的退款详情
        /// </summary>
        [XmlArray("itemList"), XmlArrayItem("itemInfo")]
        public List<ItemDetail> ItemList { get; set; }
    }
}
