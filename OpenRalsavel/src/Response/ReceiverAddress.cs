using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 收货地址
    /// </summary>
    [Serializable]
    public class ReceiverAddress
    {
        /// <summary>
        /// 地址ID
        /// </summary>
        [XmlElement("addressId")]
        public long AddressId { get; set; }

        /// <summary>
        /// 收货人姓名
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        [XmlElement("address")]
        public string Address { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        [XmlElement("mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// 地区/县Id
        /// </summary>
        [XmlElement("regionId")]
        public long RegionId { get; set; }
    }
}
