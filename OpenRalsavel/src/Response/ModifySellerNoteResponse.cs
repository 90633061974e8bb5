/*
 * Holds the deal code returned after a seller note is changed.
 */
using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class ModifySellerNoteResponse : RalsaVelResponse
    {
        /// <summary>
        /// 交易单号
        /// </summary>
        [XmlElement("dealCode")]
        public string DealCode { get; set; }
    }
}
