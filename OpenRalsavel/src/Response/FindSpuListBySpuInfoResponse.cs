/*
 * Maps a product-lookup reply to a total count plus a list of Spu entries, each wrapped in a "spu"
 * element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class FindSpuListBySpuInfoResponse : RalsaVelResponse
    {
        /// <summary>
        /// Non-nullable, so a missing count reads as 0; it is read separately from SpuList and is
        /// never checked against that list's length.
        /// </summary>
        [XmlElement("spuListCount")]
        public long SpuListCount { get; set; }

        [XmlArray("spuList"), XmlArrayItem("spu")]
        public List<Spu> SpuList { get; set; }
    }
}
