/*
 * Holds the fixed endpoints, date format and a password constant used for remote API calls. It
 * also exposes the app key and secret, which are read from LoginOnLine on every access rather than
 * stored here.
 */
using System.Web;

namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// Abstract with no abstract members, so it is never instantiated; every member is a constant
    /// or a static property.
    /// </summary>
    public abstract class TopConfig
    {
        /// <summary>
        /// A 24-hour, zero-padded pattern, so 9:05:03 in the evening prints as "21:05:03" in the
        /// time part.
        /// </summary>
        public const string DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        public const string TOP_AUTH_URL = "http://container.open.taobao.com/container?authcode=";
        public const string TOP_REST_URL = "http://gw.api.taobao.com/router/rest";
        public const string TOP_REST_TRANS_URL =
            "http://api.relay.example/Handlers/TopApiDefaultTopClientHandler.ashx";
        public const string TOP_REST_TRANSPIC_URL = "http://pic.relay.example/Handlers/TopApiDefaultTopClientHandler.ashx";
        public const string SSZGPASSWORD = "YOUR_RELAY_PASSWORD";
        /// <summary>
        /// AppKey
        /// </summary>
        public static string AppKey{get{return LoginOnLine.TbAppKey;}}
        /// <summary>
        /// AppSecret
        /// </summary>
        public static string AppSecret{get { return LoginOnLine.TbAppSecret; }}
    }
}
