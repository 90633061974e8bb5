using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// 订单包裹信息
    /// </summary>
    [Serializable]
    public class PackageInfo
    {
        /// <summary>
        /// 包裹运费（分）
        /// </summary>
        [XmlElement("shippingFee")]
        public long ShippingFee { get; set; }
    }
}
