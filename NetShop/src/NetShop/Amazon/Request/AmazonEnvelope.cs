/*
 * XML shape of an envelope: a schema-location attribute, a header, a message type, a
 * purge-and-replace flag and a list of messages, which XmlSerializer writes out as elements in
 * declaration order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace NetShop.Amazon.Request
{
    [Serializable]
    public class AmazonEnvelope
    {
        /// <summary>
        /// Emitted in the XML Schema instance namespace so the envelope names its schema without a
        /// target namespace.
        /// </summary>
        [XmlAttribute("noNamespaceSchemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string noNamespaceSchemaLocation = "amzn-envelope.xsd";

        [XmlElement("Header")]
        public Header Header { get; set; }

        [XmlElement("MessageType")]
        public string MessageType { get; set; }

        [XmlElement("PurgeAndReplace")]
        public bool PurgeAndReplace { get; set; }

        /// <summary>
        /// Wraps every item of the list in a Message element inside one Messages element.
        /// </summary>
        [XmlArray("Messages"), XmlArrayItem("Message")]
        public List<Message> Messages { get; set; }
    }
}
