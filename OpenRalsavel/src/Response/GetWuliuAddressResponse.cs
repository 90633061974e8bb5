using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 得到物流地址响应类
    /// </summary>
    [Serializable]
    public class GetWuliuAddressResponse : RalsaVelResponse
    {
        /// <summary>
        /// 累计数量
        /// </summary>
        [XmlElement("totalNum")]
        public long TotalNum { get; set; }

        /// <summary>
        /// 地址列表
        /// </summary>
        [XmlArray("addressList")]
        [XmlArrayItem("address")]
        public List<Address> AddressList { get; set; }
    }
}
