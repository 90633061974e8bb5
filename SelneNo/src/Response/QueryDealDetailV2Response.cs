using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// 按订单ID查询订单详细信息接口返回值（包含每个包裹信息）
    /// </summary>
    public class QueryDealDetailV2Response : ObdeVioResponse
    {
        /// <summary>
        /// 订单详细信息
        /// </summary>
        [XmlElement("dealInfo")]
        public DetailDealInfo DetailDealInfo { get; set; }
    }
}
