/*
 * Deserializes the reply to a deal evaluation: the seller uin kept as text, and each evalResult
 * element under result read into a list of Result objects.
 */
using System;
using Open.Ralsavel;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class EvaluateDealResponse : RalsaVelResponse
    {
        /// <summary>
        /// 卖家UIN
        /// </summary>
        [XmlElement("sellerUin")]
        public string SellerUin { get; set; }
        /// <summary>
        /// 操作结果对象数组
        /// </summary>
        [XmlArray("result"), XmlArrayItem("evalResult")]
        public List<Result> EvalResult { get; set; }
    }
}
