/*
 * A response holding the subscription list read from the appUserSubscribeList element, with each
 * entry taken from an appUserSubscribe element.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class GetSubscribeListResponse : RalsaVelResponse
    {
        [XmlArray("appUserSubscribeList")]
        [XmlArrayItem("appUserSubscribe")]
        public List<AppUserSubscribe> AppUserSubscribeList { get; set; }
    }
}
