using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 获取用户基本信息响应
    /// </summary>
    [Serializable]
    public class GetUserInfoResponse : RalsaVelResponse
    {
        /// <summary>
        /// 用户财付通QQ
        /// </summary>
        [XmlElement("uin")]
        public string Uin { get; set; }

        /// <summary>
        /// 用户内部昵称
        /// </summary>
        [XmlElement("nickName")]
        public string NickName { get; set; }

        /// <summary>
        /// 买家信用
        /// </summary>
        [XmlElement("buyerCredit")]
        public string BuyerCredit { get; set; }

        /// <summary>
        /// 卖家信用
        /// </summary>
        [XmlElement("sellerCredit")]
        public string SellerCredit { get; set; }
    }
}
