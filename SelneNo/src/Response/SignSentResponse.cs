using System.Xml.Serialization;

namespace SelneNo.Response
{
    /// <summary>
    /// SignSentResponse Data Structure.
    /// </summary>
    public class SignSentResponse : ObdeVioResponse
    {

        /// <summary>
        /// 360 service id
        /// </summary>
        [XmlElement("serviceId")]
        public long ServiceId { get; set; }

    }
}
