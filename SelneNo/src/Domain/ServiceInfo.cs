using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// One after-sales record. ServiceState and ServiceType are strings holding codes ("1", "3",
    /// "0"; "A", "B"), so compare them as text. The long fields stay 0 when their element is
    /// missing from the reply, and the times are kept as unparsed "yyyy-MM-dd HH:mm:ss" strings.
    /// </summary>
    [Serializable]
    public class ServiceInfo
    {
        /// <summary>
        /// 售后订单号
        /// </summary>
        [XmlElement("serviceId")]
        public long ServiceId { get; set; }

        /// <summary>
        /// 售后状态 1有效 3 处理中 0撤销
        /// </summary>
        [XmlElement("serviceState")]
        public string ServiceState { get; set; }

        /// <summary>
        /// 服务类型  退货 A  换货B
        /// </summary>
        [XmlElement("serviceType")]
        public string ServiceType { get; set; }

        /// <summary>
        /// 是否强制售后
        /// </summary>
        [XmlElement("isStress")]
        public string IsStress { get; set; }

        /// <summary>
        /// 买家id
        /// </summary>
        [XmlElement("buyerId")]
        public long BuyerId { get; set; }

        /// <summary>
        /// 批发外部订单号
        /// </summary>
        [XmlElement("disWdealId")]
        public string DisWdealId { get; set; }

        /// <summary>
        /// 批发商编码
        /// </summary>
        [XmlElement("disTradeId")]
        public string DisTradeId { get; set; }

        /// <summary>
        /// SKUID
        /// </summary>
        [XmlElement("itemSkuId")]
        public long ItemSkuId { get; set; }

        /// <summary>
        /// 商品标题
        /// </summary>
        [XmlElement("itemTitle")]
        public string ItemTitle { get; set; }

        /// <summary>
        /// 商品数量
        /// </summary>
        [XmlElement("refundNum")]
        public long RefundNum { get; set; }

        /// <summary>
        /// 计划售后创建时间，
        /// 格式：yyyy-MM-dd HH:mm:ss
        /// </summary>
        [XmlElement("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 计划售后最后修改时间
        /// 格式：yyyy-MM-dd HH:mm:ss
        /// </summary>
        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }
    }
}
