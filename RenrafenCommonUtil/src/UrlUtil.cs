/*
 * Edits URL query strings as raw text and wraps request creation and browser launch. Nothing is
 * URL-encoded, and a '#fragment' after '?' is handled as part of the query.
 */
using System;
using System.Diagnostics;
using System.Net;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 网址的参数和打开
    /// </summary>
    public class UrlUtil
    {
        /// <summary>
        /// 在网址后加参数name=value。已有同名参数时不替换(需要时先调用RemoveParmFromUrl)
        /// </summary>
        public static string AddParmToUrl(string url, string name, string value)
        {
            string join = "?";
            if (url.IndexOf('?') >= 0)
            {
                // A URL that already ends in '?' or '&' gets no extra separator: "a?x=1&" with (y,
                // 2) gives "a?x=1&y=2", and "a" gives "a?y=2".
                join = (url.EndsWith("?") || url.EndsWith("&")) ? "" : "&";
            }
            // The name and value are appended unencoded, so a value containing '&' or '=' turns
            // into extra parameters.
            return url + join + name + "=" + value;
        }

        /// <summary>
        /// 在网址后加时间参数，使浏览器不取缓存中的页面
        /// </summary>
        public static string AddParmToUrl(string url)
        {
            // Ticks advance every 100 ns, so each call gives a new value; an existing t parameter
            // is kept, so a URL passed twice ends up with two of them.
            return AddParmToUrl(url, "t", DateTime.Now.Ticks.ToString());
        }

        /// <summary>
        /// 去掉网址中的所有参数('?'及其后的部分)
        /// </summary>
        public static string RemoveParmFromUrl(string url)
        {
            int index = url.IndexOf('?');
            // With no '?' the URL comes back unchanged; a fragment after '?' is removed along with
            // the parameters.
            return index < 0 ? url : url.Substring(0, index);
        }

        /// <summary>
        /// 去掉网址中名为name的参数(不分大小写)，其他参数保持原样和顺序
        /// </summary>
        public static string RemoveParmFromUrl(string url, string name)
        {
            int index = url.IndexOf('?');
            if (index < 0)
            {
                return url;
            }
            string query = "";
            // Empty pieces from "&&" or a trailing '&' are dropped. A piece without '=' uses its
            // whole text as its name, e.g. removing "flag" from "a?flag&x=1" gives "a?x=1".
            foreach (string parm in url.Substring(index + 1).Split('&'))
            {
                string parmName = parm.Split('=')[0];
                if (parm.Length == 0 || string.Equals(parmName, name, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                query += (query.Length > 0 ? "&" : "") + parm;
            }
            // When every parameter is removed, the '?' goes too: removing t from "a?t=1" gives
            // "a".
            return url.Substring(0, index) + (query.Length > 0 ? "?" + query : "");
        }

        /// <summary>
        /// 以'.'结尾的网址的Uri。从.NET 4.5起Uri保留路径末尾的'.'，直接构造即可
        /// </summary>
        public static Uri MakeSpecialUri(string url)
        {
            // new Uri throws UriFormatException for relative or malformed text.
            return new Uri(url);
        }

        /// <summary>
        /// 得到一个新的HttpWebRequest对象
        /// </summary>
        public static HttpWebRequest GetHttpWebRequest(string url)
        {
            return WebRequestFactory.GetHttpWebRequest(url);
        }

        /// <summary>
        /// 使用默认浏览器打开网址
        /// </summary>
        public static void OpenUrlUseDefaultBrowser(string url)
        {
            // The URL is passed as the file to start, so the system's handler for its scheme opens
            // it.
            Process.Start(url);
        }
    }
}
