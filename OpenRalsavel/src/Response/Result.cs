using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 订单操作结果
    /// </summary>
    public class Result : RalsaVelResponse
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        [XmlElement("dealCode")]
        public string DealCode { get; set; }

        /// <summary>
        /// 返回码
        /// </summary>
        [XmlElement("retCode")]
        public string RetCode { get; set; }
    }
}
