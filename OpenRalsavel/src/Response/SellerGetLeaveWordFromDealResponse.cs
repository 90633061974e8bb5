/*
 * Maps one buyer message on an order, together with its reply details, onto a response object.
 */
using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class SellerGetLeaveWordFromDealResponse : RalsaVelResponse
    {
        [XmlElement("wordId")]
        public string WordId { get; set; }

        /// <summary>
        /// Typed as DateTime, so XmlSerializer must find a valid xs:dateTime value in this tag or
        /// reading the response fails.
        /// </summary>
        [XmlElement("leaveTime")]
        public DateTime LeaveTime { get; set; }

        [XmlElement("leaveWord")]
        public string LeaveWord { get; set; }

        /// <summary>
        /// Both numeric fields are non-nullable, so a message without a reply leaves ReplierUin at
        /// 0.
        /// </summary>
        [XmlElement("leaveUin")]
        public long LeaveUin { get; set; }

        [XmlElement("leaveNick")]
        public string LeaveNick { get; set; }

        [XmlElement("replierUin")]
        public long ReplierUin { get; set; }

        [XmlElement("replierNick")]
        public string ReplierNick { get; set; }
    }
}
