/*
 * Maps a shop-profile XML reply onto a response object derived from RalsaVelResponse. Its numeric
 * fields are plain longs, so a missing tag reads as 0 and cannot be told apart from a real zero.
 */
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    public class GetShopInfoResponse : RalsaVelResponse
    {
        /// <summary>
        /// Non-nullable, unlike the nullable seller fields in the request classes, so an absent
        /// value shows up as 0.
        /// </summary>
        [XmlElement("sellerUin")]
        public long SellerUin { get; set; }

        [XmlElement("shopName")]
        public string ShopName { get; set; }

        [XmlElement("mainBusiness")]
        public string MainBusiness { get; set; }

        [XmlElement("sellerLocation")]
        public long SellerLocation { get; set; }

        [XmlElement("sellerLevelCount")]
        public long SellerLevelCount { get; set; }

        [XmlElement("guaranteeCompensation")]
        public long GuaranteeCompensation { get; set; }

        /// <summary>
        /// The string fields here, from Property onward, are kept as text, and a missing tag leaves
        /// them null.
        /// </summary>
        [XmlElement("property")]
        public string Property { get; set; }

        [XmlElement("itemCountOnSale")]
        public long ItemCountOnSale { get; set; }

        /// <summary>
        /// These three scores and the three evaluation counts that follow are plain longs and
        /// default to 0 when their tags are absent.
        /// </summary>
        [XmlElement("goodDescriptionMatch")]
        public long GoodDescriptionMatch { get; set; }

        [XmlElement("attitudeOfService")]
        public long AttitudeOfService { get; set; }

        [XmlElement("speedOfDelivery")]
        public long SpeedOfDelivery { get; set; }

        [XmlElement("goodEval")]
        public long GoodEval { get; set; }

        [XmlElement("normalEval")]
        public long NormalEval { get; set; }

        [XmlElement("badEval")]
        public long BadEval { get; set; }

        [XmlElement("sigTencent")]
        public string SigTencent { get; set; }

        [XmlElement("sigRalsavel")]
        public string SigRalsavel { get; set; }

        [XmlElement("promotions")]
        public string Promotions { get; set; }

        [XmlElement("concernNum")]
        public string ConcernNum { get; set; }
    }
}
