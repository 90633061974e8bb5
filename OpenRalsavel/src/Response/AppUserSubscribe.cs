using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 订购信息实体
    /// </summary>
    [Serializable]
    public class AppUserSubscribe
    {
        /// <summary>
        /// 用户普通列表商品容量
        /// </summary>
        [XmlElement("chargeItemId")]
        public long ChargeItemId { get; set; }

        /// <summary>
        /// 订购结束时间
        /// </summary>
        [XmlElement("deadline")]
        public DateTime Deadline { get; set; }
    }
}
