using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// 按普通订单状态及时间戳查询订单ID接口返回值
    /// </summary>
    public class QueryDealListV2Response : ObdeVioResponse
    {
        /// <summary>
        /// 当前页码
        /// </summary>
        [XmlElement("pageIndex")]
        public long PageIndex { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        [XmlElement("pageTotal")]
        public long PageTotal { get; set; }

        /// <summary>
        /// 总记录数
        /// </summary>
        [XmlElement("countTotal")]
        public long CountTotal { get; set; }

        /// <summary>
        /// 订单列表
        /// </summary>
        [XmlArray("dealList"), XmlArrayItem("dealInfo")]
        public List<DealInfo> DealList { get; set; }
    }
}
