/*
 * Turns an XML response body into a response object of type T, using the name of the body's first
 * element as the XmlRoot so that one T can read bodies with any root name. Serializers are cached
 * by root name in a synchronized Hashtable that is shared by every parser of the same closed type
 * T. Parsing is tried twice: first after control characters are replaced, then again after stray
 * ampersands are neutralized. If both tries fail, Parse returns a new T that carries the altered
 * body and the exception message instead of throwing.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Open.Ralsavel.Response;

namespace Open.Ralsavel.Parser
{
    /// <summary>
    /// 拍拍Xml解析器
    /// </summary>
    /// <typeparam name="T">响应的类型</typeparam>
    public class RalsaVelXmlParser<T> : IRalsaVelParser<T> where T : RalsaVelResponse
    {
        /// <summary>
        /// 用于提取根元素名称的正则表达式
        /// </summary>
        private static readonly Regex regex = new Regex(@"<(\w+?)[ >]", RegexOptions.Compiled);

        /// <summary>
        /// 用于缓存已经创建的解析器
        /// </summary>
        private static readonly Hashtable parsers = Hashtable.Synchronized(new Hashtable());

        #region IRalsaVelParser<T> 成员

        /// <summary>
        /// 解析
        /// </summary>
        public T Parse(string body)
        {
            //获得元素的名称
            string element = GetRootElement(body);

            //如果根元素名称为空，则返回空对象
            if (string.IsNullOrEmpty(element)) return default(T);

            //从帮助器中尝试获得响应的解析器
            XmlSerializer serializer = parsers[element] as XmlSerializer;

            //如果没有找到相应的解析器
            if (serializer == null)
            {
                // The override replaces T's root element name with the one found in the body, so
                // one serializer per root name is built and kept in the cache.
                XmlAttributes attributes = new XmlAttributes();
                attributes.XmlRoot = new XmlRootAttribute(element);
                XmlAttributeOverrides attributeOverrides = new XmlAttributeOverrides();
                attributeOverrides.Add(typeof(T), attributes);
                serializer = new XmlSerializer(typeof(T), attributeOverrides);

                // Two threads can both miss the cache and build a serializer; this check keeps the
                // later Add from throwing on a duplicate key, and that thread still uses its own
                // serializer for this call.
                if (!parsers.ContainsKey(element))
                    parsers.Add(element, serializer);
            }

            object response = null;

            #region stream
            try
            {
                // Characters 0x00-0x08, 0x0B, 0x0C and 0x0E-0x1F are not allowed in XML 1.0, so
                // each one becomes '*'; tab, line feed and carriage return are kept. Because body
                // is reassigned, the Body stored on the result holds this altered text.
                body = Regex.Replace(body, "[\\x00-\\x08\\x0b-\\x0c\\x0e-\\x1f]", "*");

                using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(body)))
                {
                    //通过帮助器解析响应
                    response = serializer.Deserialize(stream);
                }
            }
            catch (Exception) //忽略XML解析异常
            {
                // This is the second attempt. Every '&' becomes '*' except those in "&amp;", which
                // the placeholder protects. Other entities such as "&lt;" also turn into "*lt;".
                try
                {
                    //处理特殊符号
                    body = body.Replace("&amp;", "XmLaMpHoLdEr");
                    body = body.Replace('&', '*');
                    body = body.Replace("XmLaMpHoLdEr", "&amp;");

                    using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(body)))
                    {
                        //通过帮助器解析响应
                        response = serializer.Deserialize(stream);
                    }

                }
                catch (Exception xmlException)
                {
                    // When the retry also fails, an empty T is built instead of throwing. ErrCode
                    // and ErrMsg carry the failure, and Body holds the text as altered by both
                    // passes.
                    T tt = Activator.CreateInstance<T>();
                    tt.Body = body;
                    tt.ErrCode = "00";
                    tt.ErrMsg = xmlException.Message;

                    return tt;
                }
            } 
            #endregion


            //类型转化
            T t = (T)response;

            //设置返回内容
            if (t != null)
                t.Body = body;

            //返回响应
            return t;
        }

        #endregion

        /// <summary>
        /// 获得根元素的名称
        /// </summary>
        private string GetRootElement(string body)
        {
            // For example, with a body of <?xml version="1.0"?><dealList count="2">, the
            // declaration is skipped because '?' is not a word character, and the match yields
            // "dealList".
            Match match = regex.Match(body);

            if (match.Success)
            {
                return match.Groups[1].ToString();
            }

            // An empty name makes Parse return default(T), which is null because T is a class.
            return string.Empty;
        }
    }
}
