/*
 * XML-serializable envelope root holding Header, MessageType, PurgeAndReplace and Message
 * elements. It also carries an xsi:noNamespaceSchemaLocation attribute that defaults to
 * "amzn-envelope.xsd".
 */
namespace NetShop.Amazon.Response {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <remarks/>
    [SerializableAttribute()]
    public class AmazonEnvelope {

        /// <remarks/>
        [XmlElementAttribute("Header")]
        public Header Header {
            get;
            set;
        }

        /// <remarks/>
        [XmlElementAttribute("MessageType")]
        public string MessageType {
            get;
            set;
        }

        /// <remarks/>
        [XmlElementAttribute("PurgeAndReplace")]
        public bool PurgeAndReplace {
            // As a plain bool with no Specified companion, this element is always written by
            // XmlSerializer, as false unless it is set.
            get;
            set;
        }

        /// <remarks/>
        [XmlElementAttribute("Message")]
        public Message Message {
            get;
            set;
        }

        /// <remarks/>
        [XmlAttributeAttribute("noNamespaceSchemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string noNamespaceSchemaLocation = "amzn-envelope.xsd";

    }
}
