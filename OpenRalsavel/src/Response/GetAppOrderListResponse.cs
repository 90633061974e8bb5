/*
 * Deserializes one page of the app order list. TotalNum, PageIndex and PageSize are nullable, so
 * they stay null when their elements are absent, and each AppOrder element under orderList becomes
 * one entry in OrderList.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace Open.Ralsavel.Response
{
    [Serializable]
    public class GetAppOrderListResponse : RalsaVelResponse
    {
        /// <summary>
        /// 符合条件的订单条数
        /// </summary>
        [XmlElement("totalNum")]
        public long? TotalNum { get; set; }
        /// <summary>
        /// 分页索引
        /// </summary>
        [XmlElement("pageIndex")]
        public long? PageIndex { get; set; }
        /// <summary>
        /// 分页数
        /// </summary>
        [XmlElement("pageSize")]
        public long? PageSize { get; set; }

        /// <summary>
        /// 订单数组
        /// </summary>
        [XmlArray("orderList"), XmlArrayItem("AppOrder")]
        public List<AppOrder> OrderList { get; set; }

    }
}
