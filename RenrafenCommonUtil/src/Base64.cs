/*
 * Converts strings to and from Base64 through a chosen text encoding. ToBase64 encodes the
 * string's bytes and FromBase64 decodes them back to text. Both use UTF-8 when no encoding, or a
 * null one, is given.
 */
using System;
using System.Text;

namespace Renrafen.CommonUtil {
    /// <summary>
    /// 编码/解码
    /// </summary>
    public class Base64
    {
        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="str"></param>
        /// <returns>解码后的字符串，Encoding=Utf-8</returns>
        public static string FromBase64(string str) 
        {
            return FromBase64(str, Encoding.UTF8);
        }

        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="str"></param>
        /// <param name="encoder">编码方式</param>
        /// <returns></returns>
        public static string FromBase64(string str, Encoding encoder)
        {
            if (String.IsNullOrEmpty(str))
            {
                // Null and empty input are returned unchanged, so null stays null rather than
                // becoming empty text.
                return str;
            }
            if (encoder == null)
            {
                encoder = Encoding.UTF8;
            }
            // Input that is not valid Base64 makes Convert.FromBase64String throw FormatException,
            // which is not caught here.
            Byte[] b = Convert.FromBase64String(str);
            return encoder.GetString(b);
        }

        /// <summary>
        /// 转换为Base64码
        /// </summary>
        /// <param name="str"></param>
        /// <returns>Encoding=Utf-8</returns>
        public static string ToBase64(string str) 
        {
            return ToBase64(str, Encoding.UTF8);
        }

        /// <summary>
        /// 转换为Base64码
        /// </summary>
        /// <param name="str"></param>
        /// <param name="encoder"></param>
        /// <returns></returns>
        public static string ToBase64(string str, Encoding encoder)
        {
            if (String.IsNullOrEmpty(str))
            {
                return str;
            }
            if (encoder == null)
            {
                encoder = Encoding.UTF8;
            }
            // Example: "ab" in UTF-8 is the bytes 0x61 0x62, which encode to YWI=.
            byte[] b = encoder.GetBytes(str);
            return Convert.ToBase64String(b);
        }
    }
}
