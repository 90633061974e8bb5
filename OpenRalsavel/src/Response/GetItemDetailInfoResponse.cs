/*
 * Holds the item detail text read from the detailInfo XML element.
 */
using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class GetItemDetailInfoResponse : RalsaVelResponse
    {
        /// <summary>
        /// 商品详情
        /// </summary>
        [XmlElement("detailInfo")]
        public string DetailInfo { get; set; }
    }
}
