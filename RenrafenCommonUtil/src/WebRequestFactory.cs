/*
 * Creates WebRequest objects from URL strings. URLs ending in a dot go through
 * UrlUtil.MakeSpecialUri, and all others through the plain Uri constructor.
 */
using System;
using System.Net;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// WebRequest和HttpWebRequest工厂
    /// </summary>
    public class WebRequestFactory
    {
        /// <summary>
        /// 得到一个新的WebRequest对象
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static WebRequest GetWebRequest(string url)
        {
            Uri uri = null;
            // A null url throws here before any Uri is built. A malformed URL makes the Uri
            // constructor throw UriFormatException.
            if (!url.EndsWith("."))
            {
                uri = new Uri(url);
            }
            else
            {
                uri = UrlUtil.MakeSpecialUri(url);
            }
            return WebRequest.Create(uri);
        }

        /// <summary>
        /// 得到一个新的HttpWebRequest对象
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static HttpWebRequest GetHttpWebRequest(string url)
        {
            // The cast throws InvalidCastException when the URL's scheme produces a request that
            // is not an HttpWebRequest, such as an ftp address.
            return (HttpWebRequest)GetWebRequest(url);
        }
    }
}
