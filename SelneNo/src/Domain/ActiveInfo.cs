using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// 活动详情 base64转码编码结果
    /// </summary>
    [Serializable]
    public class ActiveInfo
    {

        /// <summary>
        /// 活动 ID
        /// </summary>
        [XmlElement("activeId")]
        public long ActiveId { get; set; }
        /// <summary>
        /// 活动类型
        /// 1:试用、2:抢购、3:特价、4:降价、5:赠品
        /// </summary>
        [XmlElement("activeType")]
        public string ActiveType { get; set; }
        /// <summary>
        /// 活动规则 ID
        /// </summary>
        [XmlElement("activeRuleId")]
        public long ActiveRuleId { get; set; }
        /// <summary>
        /// 活动描述
        /// </summary>
        [XmlElement("activeDesc")]
        public string ActiveDesc { get; set; }
        /// <summary>
        /// *活动前的价格
        /// </summary>
        [XmlElement("preActivePrice")]
        public string PreActivePrice { get; set; }
        /// <summary>
        /// Unlike the fee fields of DetailDealInfo, which are long counts of fen, this amount
        /// arrives as text and is never parsed here. A missing element leaves it null, so it must
        /// be checked and parsed before any arithmetic.
        /// </summary>
        [XmlElement("favorFee")]
        public string FavorFee { get; set; }
        /// <summary>
        /// * 活动人数上限
        /// </summary>
        [XmlElement("activeParam1")]
        public string ActiveParam1 { get; set; }
        /// <summary>
        /// 活动保留字段2，特价（专享价）、试用（试用价）、降价（降价的金额、降价后的价格）
        /// </summary>
        [XmlElement("activeParam2")]
        public string ActiveParam2 { get; set; }
        /// <summary>
        /// *活动有效期时间戳 格式:2012-12-07(year-month-day) hour:minute,精确到小时
        /// </summary>
        [XmlElement("activeParam3")]
        public string ActiveParam3 { get; set; }
        /// <summary>
        /// 活动保留字段3
        /// </summary>
        [XmlElement("activeParam4")]
        public string ActiveParam4 { get; set; }
        /// <summary>
        /// 活动保留字段4
        /// </summary>
        [XmlElement("activeParam5")]
        public string ActiveParam5 { get; set; }
    }
}
