using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 我创建的运费模板列表响应
    /// </summary>
    [Serializable]
    public class FreightListResponse:RalsaVelResponse
    {
        /// <summary>
        /// 累计数量
        /// </summary>
        [XmlElement("totalCount")]
        public long TotalCount { get; set; }

        /// <summary>
        /// 返回列表
        /// </summary>
        [XmlArray("freightList")]
        [XmlArrayItem("freight")]
        public List<Freight> FreightList { get; set; }
    }
}
