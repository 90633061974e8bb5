using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// Extra field definition. ExtendValue takes the "key:value" forms listed for each ExtendCode,
    /// and the value is left out when not filled. A missing extendCode reads as 0.
    /// </summary>
    [Serializable]
    public class Extend
    {
        /// <summary>
        /// 扩展字段编号
        /// </summary>
        [XmlElement("extendCode")]
        public long ExtendCode { get; set; }
        /// <summary>
        /// 扩展字段名称
        /// </summary>
        [XmlElement("extendName")]
        public string ExtendName { get; set; }
        /// <summary>
        /// 扩展提示信息
        /// </summary>
        [XmlElement("showMeg")]
        public string ShowMeg { get; set; }
        /// <summary>
        /// 扩展字段值 扩展字段编号=1 扩展字段值范围是MCI_1:00000500358334994 MCI_23:ABcV 限制：填写这个扩展字段的卖家都同意 查看详情  扩展字段编号=2 扩展字段值范围是2:12345678 1:邮箱地址 限制：填写这个扩展字段的卖家都同意 查看详情  扩展字段编号=3 扩展字段值范围是1101:00000500358334994 1101:aaa 1101:bbb 1104:00000500358334994 1104:123354 限制：填写这个扩展字段的卖家都同意 查看详情 不填写不传
        /// </summary>
        [XmlElement("extendValue")]
        public string ExtendValue { get; set; }
    }
}
