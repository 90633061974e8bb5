using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 买家收货地址信息列表响应
    /// </summary>
    [Serializable]
    public class ReceiverAddressListResponse : RalsaVelResponse
    {
        /// <summary>
        /// 买家Uin  
        /// </summary>
        [XmlElement("buyerUin")]
        public long BuyerUin { get; set; }

        /// <summary>
        /// 收货人地址列表 
        /// </summary>
        [XmlArray("receiverAddressList")]
        [XmlArrayItem("receiverAddress")]
        public List<ReceiverAddress> ReceiverAddressList { get; set; }
    }
}
