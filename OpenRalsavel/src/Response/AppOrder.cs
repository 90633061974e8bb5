using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// Every field is nullable or a reference type, so an element missing from the reply stays null
    /// instead of turning into 0.
    /// </summary>
    [Serializable]
    public class AppOrder
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        [XmlElement("orderId")]
        public long? OrderId { get; set; }
        /// <summary>
        /// APP ID
        /// </summary>
        [XmlElement("appId")]
        public long? AppId { get; set; }
        /// <summary>
        /// APP名称
        /// </summary>
        [XmlElement("appName")]
        public string AppName { get; set; }
        /// <summary>
        /// 财付通帐号
        /// </summary>
        [XmlElement("spUin")]
        public long? SpUin { get; set; }
        /// <summary>
        /// 用户QQ号(充值的帐号)
        /// </summary>
        [XmlElement("userUin")]
        public long? UserUin { get; set; }
        /// <summary>
        /// 充值项目ID
        /// </summary>
        [XmlElement("chargeItemId")]
        public long? ChargeItemId { get; set; }
        /// <summary>
        /// 充值项目名称
        /// </summary>
        [XmlElement("chargeItemName")]
        public string ChargeItemName { get; set; }
        /// <summary>
        /// 生效月份数
        /// </summary>
        [XmlElement("effectiveMonth")]
        public long? EffectiveMonth { get; set; }
        /// <summary>
        /// 支付金额(分)
        /// </summary>
        [XmlElement("payAmount")]
        public long? PayAmount { get; set; }
        /// <summary>
        /// 订单类型：1-交易顶单，2-易infoo定制页面
        /// </summary>
        [XmlElement("orderType")]
        public long? OrderType { get; set; }
        /// <summary>
        /// 订单状态：1-已支付未处理,2-处理成功,3-处理失败
        /// </summary>
        [XmlElement("status")]
        public long? Status { get; set; }
        /// <summary>
        /// 生效时间
        /// </summary>
        [XmlElement("effectiveTime")]
        public string EffectiveTime { get; set; }
        /// <summary>
        /// 失效时间
        /// </summary>
        [XmlElement("expireTime")]
        public string ExpireTime { get; set; }
    }
}
