using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Open.Ralsavel.Util;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 查询卖家交易列表响应
    /// </summary>
    [Serializable]
    public class SellerSearchDealListResponse : RalsaVelResponse
    {

        /// <summary>
        /// 交易笔数总数
        /// </summary>
        [XmlElement("countTotal")]
        public long CountTotal { get; set; }
        /// <summary>
        /// 页索引
        /// </summary>
        [XmlElement("pageIndex")]
        public long PageIndex { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        [XmlElement("pageTotal")]
        public long PageTotal { get; set; }
        /// <summary>
        /// 交易客列表 
        /// </summary>
        [XmlArray("dealList")]
        [XmlArrayItem("dealInfo")]
        public List<Deal> DealList { get; set; }
    }
}
