using System;
using System.Xml.Serialization;

namespace NetShop.Amazon.Response
{
	/// <summary>
	/// Needed so XmlSerializer can map the MessageID and ProcessingReport child elements when
	/// reading feed submission responses.
	/// </summary>
	[Serializable]
	public class Message
	{
        /// <summary>
        /// Kept as a string, so the value is used as read from the XML.
        /// </summary>
        [XmlElement("MessageID")]
        public string MessageID { get; set; }
        /// <summary>
        /// The ProcessingReport element contains detailed information about the products successfully processed, with errors, or which were ignored by Amazon.
        /// </summary>
        [XmlElement("ProcessingReport")]
        public ProcessingReport ProcessingReport { get; set; }
	}
}
