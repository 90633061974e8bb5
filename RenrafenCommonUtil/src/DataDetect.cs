/*
 * Checks the format of values: an absolute http/https URL by pattern, optionally confirmed by a
 * live request that must answer 200, a signed integer of any length, and an 11-digit mobile number
 * starting with 1; every check trims its input first.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 数据格式的检测
    /// </summary>
    public class DataDetect
    {
        /// <summary>
        /// http或https开头的绝对网址，路径只含网址中常见的字符
        /// </summary>
        private const string URL = @"^https?://[\w-]+(\.[\w-]+)*(:\d+)?(/[\w\-./?%&=+#~:,;@!*()$']*)?$";

        /// <summary>
        /// 是否为有效的网址
        /// </summary>
        /// <param name="url">网址</param>
        /// <param name="checkOnline">是否还要访问该网址，能访问到才算有效</param>
        public static bool IsValidUrl(string url, bool checkOnline)
        {
            // Both the pattern match and the live request use the trimmed text.
            if (string.IsNullOrEmpty(url) || !Regex.IsMatch(url.Trim(), URL, RegexOptions.IgnoreCase))
            {
                return false;
            }
            if (!checkOnline)
            {
                return true;
            }
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = WebRequestFactory.GetHttpWebRequest(url.Trim());
                // The value is in milliseconds: 10 seconds for the whole GetResponse call.
                request.Timeout = 10000;
                // An error status makes GetResponse throw WebException, which the catch turns into
                // false. Other success codes such as 204 also give false, because only OK passes.
                response = (HttpWebResponse)request.GetResponse();
                return response.StatusCode == HttpStatusCode.OK;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (response != null)
                {
                    // Closing the response releases its connection, so repeated checks against the
                    // same host do not use up the available connections.
                    response.Close();
                }
            }
        }

        /// <summary>
        /// 是否为整数(文本或其他值的ToString())
        /// </summary>
        public static bool IsInt(object obj)
        {
            // Any number of digits passes, so a match does not mean the value fits int or long;
            // "+007" and "-0" both match.
            return obj != null && Regex.IsMatch(obj.ToString().Trim(), @"^[+-]?\d+$");
        }

        /// <summary>
        /// 是否为手机号码：1开头的11位数字
        /// </summary>
        public static bool IsMobile(string str)
        {
            // Only the shape is checked: exactly 11 digits beginning with 1, e.g. "10000000000"
            // matches and "+8610000000000" does not.
            return !string.IsNullOrEmpty(str) && Regex.IsMatch(str.Trim(), @"^1\d{10}$");
        }
    }
}
