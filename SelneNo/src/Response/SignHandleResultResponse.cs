/*
 * Holds the service id the call returns, read from the serviceId element.
 */
using System.Xml.Serialization;

namespace SelneNo.Response
{
    public class SignHandleResultResponse : ObdeVioResponse
    {
        /// <summary>
        /// 售后服务ID
        /// </summary>
        [XmlElement("serviceId")]
        public long ServiceId { get; set; }
    }
}
