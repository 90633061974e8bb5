using System.Xml.Serialization;

namespace SelneNo.Response
{
    /// <summary>
    /// 标记订单为已发货（支持拆分）接口返回值
    /// </summary>
    public class SignShipV2Response : ObdeVioResponse
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        [XmlElement("dealId")]
        public string DealId { get; set; }

        /// <summary>
        /// 包裹ID
        /// </summary>
        [XmlElement("packageId")]
        public string PackageId { get; set; }
    }
}
