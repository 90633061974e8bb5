using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 根据uin查询用户详细信息
    /// </summary>
    [Serializable]
    public class GetUserDetailInfoResponse : RalsaVelResponse
    {
        /// <summary>
        /// 用户uin
        /// </summary>
        [XmlElement("uin")]
        public string Uin { get; set; }

        /// <summary>
        /// 用户昵称
        /// </summary>
        [XmlElement("nickName")]
        public string NickName { get; set; }

        /// <summary>
        /// 用户性别
        /// </summary>
        [XmlElement("sex")]
        public string Sex { get; set; }
    }
}
