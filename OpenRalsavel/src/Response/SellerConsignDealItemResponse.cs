/*
 * Response to the shipping request, carrying back the order code from the dealCode element.
 */
using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class SellerConsignDealItemResponse : RalsaVelResponse
    {
        [XmlElement("dealCode")]
        public string DealCode
        {
            get;
            set;
        }
    }
}
