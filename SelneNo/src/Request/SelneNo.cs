/*
 * Wraps a set of HTTP API calls and the XML mapping of their results. Each request class names a
 * fixed endpoint URL and turns its properties into a string dictionary keyed by wire parameter
 * names. WebUtils sends such dictionaries as a URL query, a form body or a multipart body and
 * returns the response text. ObdeVioXmlParser reads the first tag name in that text, builds or
 * reuses an XmlSerializer whose root is overridden to that name, and stores the raw text on the
 * result. Domain and response classes carry only XmlElement, XmlArray and XmlArrayItem mappings,
 * so the attribute strings, not the property names, must match the returned XML exactly, including
 * case.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Xml;
using System.Collections;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;

namespace SelneNo.Request
{
    /// <summary>
    /// Bound to DeleteSKUPicByIndexResponse, so the parser deserializes this call's reply into that
    /// type; it sends three numeric parameters to a fixed endpoint.
    /// </summary>
    public class DeleteSKUPicByIndexRequest : ObdeVioRequest<SelneNo.Response.DeleteSKUPicByIndexResponse>
    {
        /// <summary>
        /// Nullable so an unset value stays distinct from zero; the value is handed to
        /// ObdeVioDictionary.Add unchanged, and how a null is treated there is up to that class.
        /// </summary>
        public long? CooperatorId{ get; set; }

        public long? SkuId{ get; set; }

        public long? PicIndex{ get; set; }

        /// <summary>
        /// Returns a complete absolute URL with scheme and path rather than a short method name, so
        /// it can serve directly as the request address.
        /// </summary>
        public override  string  GetApiName() 
          { 
            return "http://api.buy.qq.com/item/deleteSKUPicByIndex.xhtml"; 
         }

        /// <summary>
        /// Builds a fresh dictionary on each call; the key strings are the wire names, so renaming
        /// a property leaves the request unchanged but editing a key string changes what the server
        /// receives.
        /// </summary>
        public override IDictionary<string, string> GetParameters() 
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId); 
            parameters.Add("skuId", this.SkuId); 
            parameters.Add("picIndex", this.PicIndex); 
            return parameters; 
        }
    }
}
namespace SelneNo.Request
{
    /// <summary>
    /// Same shape as the other request classes with two parameters; its response type reads skuId
    /// and itemSkuId back as strings.
    /// </summary>
    public class GetItemIdBySkuIdRequest : ObdeVioRequest<SelneNo.Response.GetItemIdBySkuIdResponse>
    {
        public long? CooperatorId{ get; set; }

        public long? SkuId{ get; set; }

        public override  string  GetApiName() 
          { 
            return "http://api.buy.qq.com/item/getItemIdBySkuId.xhtml"; 
         }

        public override IDictionary<string, string> GetParameters() 
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId); 
            parameters.Add("skuId", this.SkuId); 
            return parameters; 
        }
    }
}
namespace SelneNo.Parser
{
    /// <summary>
    /// Turns a response body into T using a serializer chosen by the body's root element name,
    /// keeping the raw text on the result.
    /// </summary>
    public class ObdeVioXmlParser<T> : IQQBuyParser<T> where T : ObdeVioResponse
    {
        /// <summary>
        /// Serializer cache keyed by root element name. As a static field of a generic class it
        /// exists once per closed T, so two response types whose XML shares a root name each get
        /// their own serializer.
        /// </summary>
        private static Hashtable parsers;
        /// <summary>
        /// Matches '&lt;', a lazy run of word characters, then a space or '&gt;'; the capture is
        /// the tag name. Since '?' and '!' are not word characters, an '&lt;?xml ...?&gt;'
        /// declaration or '&lt;!' markup cannot match and the search moves on to the next tag.
        /// </summary>
        private static readonly Regex regex = new Regex("<(\\w+?)[ >]", RegexOptions.Compiled);

        static ObdeVioXmlParser()
        {
            // The synchronized wrapper makes each lookup and Add thread-safe, which matters
            // because every Parse call for the same T shares this static table.
            parsers = Hashtable.Synchronized(new Hashtable());
        }

        /// <summary>
        /// Throws ObdeVioException when no tag is found, for example on an empty or plain-text body.
        /// </summary>
        private string GetRootElement(string body)
        {
            // Example: for '<?xml version="1.0"?><rsp code="0">' the first match starts at '<rsp
            // ', so group 1 is 'rsp'. A root written as '<rsp/>' does not match because '/' is
            // neither a space nor '>'.
            Match match = regex.Match(body);
            if (!match.Success)
            {
                throw new ObdeVioException("Invalid XML response format!");
            }
            return match.Groups[1].ToString();
        }

        /// <summary>
        /// Finds the root name, fetches or builds a serializer for it, deserializes the body's
        /// UTF-8 bytes and attaches the original text to the result. Exceptions from Deserialize on
        /// malformed XML are not caught here and reach the caller.
        /// </summary>
        public T Parse(string body)
        {
            string rootElement = GetRootElement(body);
            XmlSerializer serializer = parsers[rootElement] as XmlSerializer;

            if (serializer == null)
            {
                // Overriding XmlRoot on T lets one response class accept whatever root element
                // name the service returns, instead of requiring the class name or a fixed XmlRoot
                // attribute.
                XmlAttributes xmlRoot = new XmlAttributes
                {
                    XmlRoot = new System.Xml.Serialization.XmlRootAttribute(rootElement)
                };
                XmlAttributeOverrides xmlOverrides = new XmlAttributeOverrides();
                xmlOverrides.Add(typeof(T), xmlRoot);
                // A serializer built with overrides is expensive to create and is not reused by
                // the framework, which is why the instance is kept in parsers for later calls with
                // the same root name.
                serializer = new XmlSerializer(typeof(T), xmlOverrides);
                // Checking the key first avoids Add throwing on a duplicate key when another call
                // has already stored a serializer for this name; any stored instance deserializes
                // the same way.
                if (!parsers.ContainsKey(rootElement))
                {
                    parsers.Add(rootElement, serializer);
                }
            }

            object dest = null;
            // The body is already a .NET string, so it is re-encoded as UTF-8 for the serializer
            // regardless of the charset the HTTP response used; the using block releases the
            // memory stream.
            using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(body)))
            {
                dest = serializer.Deserialize(stream);
            }
            T rsp = (T)dest;
            // Body keeps the raw response text next to the parsed fields, so callers can inspect
            // elements that have no mapped property.
            if (rsp != null)
            {
                rsp.Body = body;
            }
            return rsp;
        }
    }
}
namespace SelneNo.Domain
{
    /// <summary>
    /// Shop category record read from XML; a missing numeric element leaves its long at 0 and a
    /// missing text element leaves null.
    /// </summary>
    [Serializable]
    public class ShopCategory
    {
        [XmlElement("shopid")]
        public long Shopid{ get; set; }

        [XmlElement("categoryId")]
        public long CategoryId{ get; set; }

        [XmlElement("pcategoryId")]
        public long PcategoryId{ get; set; }

        [XmlElement("sort")]
        public long Sort{ get; set; }

        [XmlElement("group")]
        public long Group{ get; set; }

        [XmlElement("level")]
        public long Level{ get; set; }

        [XmlElement("optype")]
        public long Optype{ get; set; }

        [XmlElement("categoryName")]
        public string CategoryName{ get; set; }

        [XmlElement("categoryPicUrl")]
        public string CategoryPicUrl{ get; set; }

        [XmlElement("shopCategoryUrl")]
        public string ShopCategoryUrl{ get; set; }
     }
}
namespace SelneNo.Response
{
    /// <summary>
    /// The wire list is an attrOptionChangedList wrapper with repeated attrOptionChangedBo items,
    /// although the property is named ChildList; only the attribute names drive deserialization.
    /// </summary>
    public class GetAttrOptionChangedResponse : ObdeVioResponse
    {
        /// <summary>
        /// 返回属性值被修改的信息列表
        ///</summary>
        [XmlArrayItem("attrOptionChangedBo")]
        [XmlArray("attrOptionChangedList")]
        public List<SelneNo.Domain.AttrOptionChangedBo> ChildList{ get; set; }

    }
}
namespace SelneNo.Domain
{
    /// <summary>
    /// Sub-attribute with its option ids and full option records, both read from wrapped lists.
    /// </summary>
    [Serializable]
    public class SubAttr
    {
        [XmlElement("subAttrId")]
        public long SubAttrId{ get; set; }

        /// <summary>
        /// Items are elements named 'long', yet each is read as a string, so callers receive the
        /// digits as text and must parse them for numeric use.
        /// </summary>
        [XmlArrayItem("long")]
        [XmlArray("subAttrOptIds")]
        public List<string> SubAttrOptIds{ get; set; }

        [XmlArrayItem("option")]
        [XmlArray("subAttrOptList")]
        public List<Option> SubAttrOptList{ get; set; }
     }
}
namespace SelneNo.Domain
{
    /// <summary>
    /// Account base record; times stay as the raw strings from the XML, with no conversion to
    /// DateTime.
    /// </summary>
    [Serializable]
    public class BaseInfo
    {
        [XmlElement("uid")]
        public long Uid{ get; set; }

        /// <summary>
        /// The lowercase property names name, type and spid do not affect deserialization, which
        /// goes by the attribute strings.
        /// </summary>
        [XmlElement("name")]
        public string name{ get; set; }

        [XmlElement("legalPerson")]
        public string LegalPerson{ get; set; }

        [XmlElement("address")]
        public string Address{ get; set; }

        [XmlElement("phone")]
        public string Phone{ get; set; }

        [XmlElement("fax")]
        public string Fax{ get; set; }

        [XmlElement("email")]
        public string Email{ get; set; }

        [XmlElement("type")]
        public long type{ get; set; }

        [XmlElement("spid")]
        public string spid{ get; set; }

        [XmlElement("property")]
        public string Property{ get; set; }

        [XmlElement("state")]
        public long State{ get; set; }

        /// <summary>
        /// The sub-accounts come from a subAccountList wrapper with one subAccount element per
        /// entry.
        /// </summary>
        [XmlArrayItem("subAccount")]
        [XmlArray("subAccountList")]
        public List<SubAccount> SubAccountList{ get; set; }

        [XmlElement("addTime")]
        public string AddTime{ get; set; }

        [XmlElement("updateTime")]
        public string UpdateTime{ get; set; }

        [XmlElement("cooperatorAddrDiminutive")]
        public string CooperatorAddrDiminutive{ get; set; }

        /// <summary>
        /// Unlike its neighbours this element name begins with an uppercase letter; XML names are
        /// case-sensitive, so only an element spelled 'CooperatorDiminutive' fills this property.
        /// </summary>
        [XmlElement("CooperatorDiminutive")]
        public string CooperatorDiminutive{ get; set; }

        [XmlElement("customerHotLine")]
        public string CustomerHotLine{ get; set; }
     }
}
namespace SelneNo.Domain
{
    /// <summary>
    /// Identifiers such as tradeId and skuId are strings while the count and both fee amounts are
    /// long; a missing numeric element leaves 0.
    /// </summary>
    [Serializable]
    public class AbnormalGoodsInfo
    {
        [XmlElement("abnormalGoodsId")]
        public string AbnormalGoodsId{ get; set; }

        [XmlElement("tradeId")]
        public string TradeId{ get; set; }

        [XmlElement("abnormalType")]
        public string AbnormalType{ get; set; }

        [XmlElement("abnormalTypeDesc")]
        public string AbnormalTypeDesc{ get; set; }

        [XmlElement("skuId")]
        public string SkuId{ get; set; }

        [XmlElement("abnormalNum")]
        public long AbnormalNum{ get; set; }

        [XmlElement("abnormalDesc")]
        public string AbnormalDesc{ get; set; }

        [XmlElement("refundFlag")]
        public string RefundFlag{ get; set; }

        [XmlElement("needRefundFee")]
        public long NeedRefundFee{ get; set; }

        [XmlElement("refundedFee")]
        public long RefundedFee{ get; set; }

        [XmlElement("abnormalGoodsGenTime")]
        public string AbnormalGoodsGenTime{ get; set; }

        [XmlElement("abnormalGoodsRefundedTime")]
        public string AbnormalGoodsRefundedTime{ get; set; }
     }
}
namespace SelneNo
{
    /// <summary>
    /// Sends HTTP requests and returns response bodies as text. The only instance state is the
    /// timeout, read by GetWebRequest for every request, so a change applies to all later calls on
    /// the same instance.
    /// </summary>
    public sealed class WebUtils
    {
        /// <summary>
        /// Milliseconds, the unit HttpWebRequest.Timeout uses; 100000 is 100 seconds.
        /// </summary>
        private int _timeout = 100000;

        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        /// <summary>
        /// Form-encoded POST: BuildQuery produces the text, its UTF-8 bytes are written as the
        /// body, and the reply is decoded with the encoding named by the response's CharacterSet.
        /// </summary>
        public string DoPost(string url, IDictionary<string, string> parameters, IDictionary<string, IList<string>> multiParameters)
        {
            HttpWebRequest req = GetWebRequest(url, "POST");
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";

            byte[] postData = Encoding.UTF8.GetBytes(BuildQuery(parameters, multiParameters));
            using (Stream reqStream = req.GetRequestStream())
            {
                reqStream.Write(postData, 0, postData.Length);
                reqStream.Close();
            }

            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
            Encoding encoding = Encoding.GetEncoding(rsp.CharacterSet);
            return GetResponseAsString(rsp, encoding);
        }

        /// <summary>
        /// The query is appended only when parameters has entries, so multiParameters alone add
        /// nothing to the URL. An existing '?' makes the query join with '&amp;'; for example
        /// 'p?x=1' with {a:'2'} becomes 'p?x=1&amp;a=2'.
        /// </summary>
        public string DoGet(string url, IDictionary<string, string> parameters, IDictionary<string, IList<string>> multiParameters)
        {
            if (parameters != null && parameters.Count > 0)
            {
                if (url.Contains("?"))
                {
                    url = url + "&" + BuildQuery(parameters, multiParameters);
                }
                else
                {
                    url = url + "?" + BuildQuery(parameters, multiParameters);
                }
            }

            HttpWebRequest req = GetWebRequest(url, "GET");
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";

            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
            Encoding encoding = Encoding.GetEncoding(rsp.CharacterSet);
            return GetResponseAsString(rsp, encoding);
        }

        /// <summary>
        /// Without files this falls back to the form-encoded DoPost. Otherwise each part is written
        /// as a separator followed by its headers and content: text parameters first, then
        /// multi-valued ones, then files, and finally the closing boundary.
        /// </summary>
        public string DoPost(string url, IDictionary<string, string> textParams, IDictionary<string, FileItem> fileParams, IDictionary<string, IList<string>> multiParameters)
        {
            if (fileParams == null || fileParams.Count == 0)
            {
                return DoPost(url, textParams, multiParameters);
            }
            // The boundary is the current tick count in uppercase hex; it must be identical in the
            // Content-Type header and in every separator written below.
            string boundary = DateTime.Now.Ticks.ToString("X");
            HttpWebRequest req = GetWebRequest(url, "POST");
            req.ContentType = "multipart/form-data;charset=utf-8;boundary=" + boundary;

            Stream reqStream = req.GetRequestStream();
            try
            {
                //第一行
                byte[] entryBoundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + boundary + "\r\n");
                //最后一行
                byte[] endBoundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");

                //组装文本请求参数
                string textTemplate = "Content-Disposition:form-data;name=\"{0}\"\r\nContent-Type:text/plain\r\n\r\n{1}";
                // Each separator begins with CRLF, which also ends the previous part's content, so
                // parts need no trailing line break. Text entries with an empty key or value are
                // left out of the body.
                foreach (KeyValuePair<string, string> textEntry in textParams)
                {
                    string textKey = textEntry.Key;
                    string textValue = textEntry.Value;
                    if (!string.IsNullOrEmpty(textKey) && !string.IsNullOrEmpty(textValue))
                    {
                        string textEntryHeader = string.Format(textTemplate, textEntry.Key, textEntry.Value);
                        byte[] textEntryHeaderBytes = Encoding.UTF8.GetBytes(textEntryHeader);
                        reqStream.Write(entryBoundaryBytes, 0, entryBoundaryBytes.Length);
                        reqStream.Write(textEntryHeaderBytes, 0, textEntryHeaderBytes.Length);
                    }
                }

                //组装数组请求参数
                foreach (KeyValuePair<string, IList<string>> entry in multiParameters)
                {
                    string key = entry.Key;
                    // Every value of a multi-valued key becomes its own part with the same field
                    // name; values that are empty are skipped.
                    foreach (string arrayValue in entry.Value)
                    {
                        if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(arrayValue))
                        {
                            String arrayEntryHeader = string.Format(textTemplate, key, arrayValue);
                            byte[] arrayEntryHeaderBytes = Encoding.UTF8.GetBytes(arrayEntryHeader);
                            reqStream.Write(entryBoundaryBytes, 0, entryBoundaryBytes.Length);
                            reqStream.Write(arrayEntryHeaderBytes, 0, arrayEntryHeaderBytes.Length);
                        }
                    }
                }

                //组装文件请求参数
                string fileTemplate = "Content-Disposition:form-data;name=\"{0}\";filename=\"{1}\"\r\nContent-Type:{2}\r\n\r\n";
                foreach (KeyValuePair<string, FileItem> fileEntry in fileParams)
                {
                    string key = fileEntry.Key;
                    FileItem fileItem = fileEntry.Value;
                    // The header carries the field name, the file name and the MIME type reported
                    // by FileItem; the raw bytes follow directly after the blank line ending the
                    // header.
                    string fileEntryHeader = string.Format(fileTemplate, key, fileItem.GetFileName(), fileItem.GetMimeType());
                    byte[] fileEntryHeaderBytes = Encoding.UTF8.GetBytes(fileEntryHeader);

                    reqStream.Write(entryBoundaryBytes, 0, entryBoundaryBytes.Length);
                    reqStream.Write(fileEntryHeaderBytes, 0, fileEntryHeaderBytes.Length);

                    byte[] fileContent = fileItem.GetContent();
                    reqStream.Write(fileContent, 0, fileContent.Length);
                }

                //请求结束标志
                reqStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                // Closing here completes the body before GetResponse is called; the finally block
                // still disposes the stream when a write throws.
                reqStream.Close();
            }
            finally
            {
                if (reqStream != null)
                {
                    reqStream.Dispose();
                }
            }
            // The response is requested only after the whole multipart body has been written and
            // closed.
            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
            Encoding encoding = Encoding.GetEncoding(rsp.CharacterSet);
            return GetResponseAsString(rsp, encoding);
        }

        #region 工具方法

        /// <summary>
        /// Accepts a server certificate only when the validation reported no SSL policy error at
        /// all.
        /// </summary>
        public bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            return errors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Applies the shared settings to a new request. A url containing 'https' anywhere in its
        /// text takes the first branch, which installs CheckValidationResult as the process-wide
        /// ServicePointManager callback, so it then governs every TLS connection in the
        /// application, not just this one.
        /// </summary>
        public HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest req = null;
            if (url.Contains("https"))
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
                req = (HttpWebRequest)WebRequest.CreateDefault(new Uri(url));
            }
            else
            {
                req = (HttpWebRequest)WebRequest.Create(url);
            }
            // With Expect: 100-continue off, a POST body goes out at once instead of waiting for
            // the server's interim reply.
            req.ServicePoint.Expect100Continue = false;
            req.Method = method;
            req.KeepAlive = true;
            req.UserAgent = "renrafen";
            // Each request copies the instance timeout at creation, so changing Timeout later does
            // not affect requests already built.
            req.Timeout = _timeout;
            return req;
        }

        /// <summary>
        /// Reads the whole body with the given encoding. The finally block closes reader, stream
        /// and response whether reading succeeds or throws; the return value is computed before it
        /// runs.
        /// </summary>
        public string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                stream = rsp.GetResponseStream();
                reader = new StreamReader(stream, encoding);
                return reader.ReadToEnd();
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Close();
                }
            }
        }

        /// <summary>
        /// Produces the same URL DoGet would request without sending anything, so both must keep
        /// the same joining rule to stay consistent.
        /// </summary>
        public string BuildGetUrl(string url, IDictionary<string, string> parameters, IDictionary<string, IList<string>> multiParameters)
        {
            if (parameters != null && parameters.Count > 0)
            {
                if (url.Contains("?"))
                {
                    url = url + "&" + BuildQuery(parameters, multiParameters);
                }
                else
                {
                    url = url + "?" + BuildQuery(parameters, multiParameters);
                }
            }
            return url;
        }

        /// <summary>
        /// Joins pairs as key=value with '&amp;' only between pairs, tracked by hasParam. Keys are
        /// written as given and only values are encoded. Text entries with an empty key or value
        /// are dropped, multi-valued entries are not filtered. Example: {a:'1', b:''} with {ids:['x
        /// y','z']} gives 'a=1&amp;ids=x+y&amp;ids=z'.
        /// </summary>
        public string BuildQuery(IDictionary<string, string> parameters, IDictionary<string, IList<string>> multiParameters)
        {
            StringBuilder query = new StringBuilder();
            bool hasParam = false;

            //组装文本请求参数
            foreach (KeyValuePair<string, string> kv in parameters)
            {
                string key = kv.Key;
                string value = kv.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    if (hasParam)
                    {
                        query.Append("&");
                    }
                    query.Append(key);
                    query.Append("=");
                    query.Append(UrlEncode(value, Encoding.UTF8));
                    hasParam = true;
                }
            }

            //组装数组请求参数
            foreach (KeyValuePair<string, IList<string>> item in multiParameters)
            {
                string key = item.Key;
                foreach (string value in item.Value)
                {
                    if (hasParam)
                    {
                        query.Append("&");
                    }
                    query.Append(key);
                    query.Append("=");
                    query.Append(UrlEncode(value, Encoding.UTF8));
                    hasParam = true;
                }
            }

            return query.ToString();
        }

        /// <summary>
        /// Returns null for null input. Every encoded byte is ASCII, so decoding as ASCII yields
        /// the final text; for example 'a b&amp;' becomes 'a+b%26'.
        /// </summary>
        public string UrlEncode(string str, System.Text.Encoding e)
        {
            if (str == null)
                return null;

            return Encoding.ASCII.GetString(UrlEncodeToBytes(str, e));
        }

        public byte[] UrlEncodeToBytes(string str, System.Text.Encoding e)
        {
            if (str == null)
                return null;
            // The string becomes bytes in the given encoding first, so non-ASCII characters are
            // escaped byte by byte: 'é' in UTF-8 is C3 A9 and comes out as '%C3%A9'.
            byte[] bytes = e.GetBytes(str);
            return UrlEncodeBytesToBytesInternal(bytes, 0, bytes.Length, false);
        }

        /// <summary>
        /// Two passes: the first counts spaces and other unsafe bytes to size the output, the
        /// second writes it. When nothing needs escaping and alwaysCreateReturnValue is false, the
        /// input array itself is returned rather than a copy.
        /// </summary>
        private byte[] UrlEncodeBytesToBytesInternal(byte[] bytes, int offset, int count, bool alwaysCreateReturnValue)
        {
            int spaceCount = 0;
            int unsafeCount = 0;
            for (int i = 0; i < count; i++)
            {
                // Each byte is viewed as the char with the same value, so bytes of 0x80 and above
                // are never letters or digits and always count as unsafe.
                char ch = (char)bytes[offset + i];
                if (ch == ' ')
                {
                    spaceCount++;
                }
                else if (!IsSafe(ch))
                {
                    unsafeCount++;
                }
            }
            if (!alwaysCreateReturnValue && (spaceCount == 0) && (unsafeCount == 0))
            {
                return bytes;
            }
            // A space stays one byte while each other unsafe byte grows to three, hence two extra
            // bytes per unsafe byte only. For 'a b&': count 4, unsafeCount 1, buffer length 6,
            // matching 'a+b%26'.
            byte[] buffer = new byte[count + (unsafeCount * 2)];
            int outIndex = 0;
            for (int j = 0; j < count; j++)
            {
                byte byteValue = bytes[offset + j];
                char ch2 = (char)byteValue;
                // The safe test comes first; a space is not safe, so it falls through to the next
                // branch.
                if (IsSafe(ch2))
                {
                    buffer[outIndex++] = byteValue;
                }
                else if (ch2 == ' ')
                {
                    // A space is written as the ASCII code of '+', and the branch below writes the
                    // code of '%' before two hex digits.
                    buffer[outIndex++] = 0x2b;
                }
                else
                {
                    buffer[outIndex++] = 0x25;
                    // High nibble first, then low nibble: byte 0xE9 gives 14 and 9, written as 'E'
                    // and '9'.
                    buffer[outIndex++] = (byte)IntToHex((byteValue >> 4) & 15);
                    buffer[outIndex++] = (byte)IntToHex(byteValue & 15);
                }
            }
            return buffer;
        }

        /// <summary>
        /// Only ASCII letters, digits, '-', '.' and '_' pass; everything else, including '*', '~'
        /// and the space, is escaped by the caller.
        /// </summary>
        internal bool IsSafe(char ch)
        {
            if ((((ch >= 'a') && (ch <= 'z')) || ((ch >= 'A') && (ch <= 'Z'))) || ((ch >= '0') && (ch <= '9')))
            {
                return true;
            }
            switch (ch)
            {
                case '-':
                case '.':
                case '_':
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Expects 0 to 15. Values up to 9 are added to the code of '0', and 10 to 15 are added to
        /// the code of 'a' and upper-cased, so 11 gives 'B'.
        /// </summary>
        internal char IntToHex(int n)
        {
            if (n <= 9)
            {
                return ((char)(n + 0x30)).ToString().ToUpper().ToCharArray()[0];
            }
            return ((char)((n - 10) + 0x61)).ToString().ToUpper().ToCharArray()[0];
        }
        #endregion
    }       
}
namespace SelneNo.Response
{
    /// <summary>
    /// Collocations come from a collocationList wrapper holding repeated collocation elements, the
    /// same mapping QueryCollocationStoreListResponse uses.
    /// </summary>
    public class QueryCollocationStoreByIdResponse : ObdeVioResponse
    {
        /// <summary>
        /// 集合搭配列表
        ///</summary>
        [XmlArrayItem("collocation")]
        [XmlArray("collocationList")]
        public List<SelneNo.Domain.Collocation> CollocationList{ get; set; }
     }
}
namespace SelneNo.Response
{
    /// <summary>
    /// Both returned values are numeric; a missing element leaves 0.
    /// </summary>
    public class AddCollocationStoreResponse : ObdeVioResponse
    {
        /// <summary>
        /// 集合搭配Id
        ///</summary>
        [XmlElement("collocationId")]
        public long CollocationId{ get; set; }

        /// <summary>
        /// 要在哪里上传SKU
        /// 1:仓库;2:在架;
        ///</summary>
        [XmlElement("storeHouseId")]
        public long StoreHouseId{ get; set; }
     }
}
namespace SelneNo.Response
{
    /// <summary>
    /// All four fields are text, including identifiers that look numeric, so values arrive exactly
    /// as written in the XML; each list is read from its own wrapper element.
    /// </summary>
    public class SynSubPackageResponse : ObdeVioResponse
    {
        /// <summary>
        /// 订单id
        ///</summary>
        [XmlElement("dealId")]
        public string DealId{ get; set; }

        /// <summary>
        /// 订单商品项
        ///</summary>
        [XmlArrayItem("tradeId")]
        [XmlArray("tradeIdList")]
        public List<string> TradeIdList{ get; set; }

        /// <summary>
        /// 异常商品项
        ///</summary>
        [XmlArrayItem("abnormalGoodsId")]
        [XmlArray("abnormalGoodsIdList")]
        public List<string> AbnormalGoodsIdList{ get; set; }

        /// <summary>
        /// 同步包裹id列表
        ///</summary>
        [XmlArrayItem("packageId")]
        [XmlArray("packageIdList")]
        public List<string> PackageIdList{ get; set; }

    }
}
namespace SelneNo.Response
{
    /// <summary>
    /// Carries only the deal id, read as a string.
    /// </summary>
    public class CancelWaitShippingDealV2Response : ObdeVioResponse
    {
        /// <summary>
        /// 订单id
        ///</summary>
        [XmlElement("dealId")]
        public string DealId{ get; set; }
     }
}
namespace SelneNo.Response
{
    /// <summary>
    /// Both identifiers are read as strings, although the request sends skuId as a number.
    /// </summary>
    public class GetItemIdBySkuIdResponse : ObdeVioResponse
    {
        /// <summary>
        /// skuId
        ///</summary>
        [XmlElement("skuId")]
        public string SkuId{ get; set; }

        /// <summary>
        /// skuId对应的子skuId
        ///</summary>
        [XmlElement("itemSkuId")]
        public string ItemSkuId{ get; set; }
     }
}
namespace SelneNo.Request
{
    /// <summary>
    /// CId is the only string parameter; the five others are nullable longs passed unchanged to the
    /// dictionary in a fixed order.
    /// </summary>
    public class AddCollocationStoreRequest : ObdeVioRequest<SelneNo.Response.AddCollocationStoreResponse>
    {
        public long? CooperatorId{ get; set; }

        public long? CollocationId{ get; set; }

        public long? StoreHouseId{ get; set; }

        public string CId{ get; set; }

        public long? DeltaPrice{ get; set; }

        public long? Num{ get; set; }

        public override  string  GetApiName() 
          { 
            return "http://api.buy.qq.com/promotion/addCollocationStore.xhtml"; 
         }

        public override IDictionary<string, string> GetParameters() 
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId); 
            parameters.Add("collocationId", this.CollocationId); 
            parameters.Add("storeHouseId", this.StoreHouseId); 
            parameters.Add("cId", this.CId); 
            parameters.Add("deltaPrice", this.DeltaPrice); 
            parameters.Add("num", this.Num); 
            return parameters; 
        }
    }
}
namespace SelneNo.Request
{
    /// <summary>
    /// DealId, SubPackageInfo and NoStockInfo are sent as text as they stand; any structure inside
    /// the two info strings has to be composed by the caller.
    /// </summary>
    public class SynSubPackageRequest : ObdeVioRequest<SelneNo.Response.SynSubPackageResponse>
    {
        public long? CooperatorId{ get; set; }

        public string DealId{ get; set; }

        public long? SubPackageVersion{ get; set; }

        public string SubPackageInfo{ get; set; }

        public long? IsNoStock{ get; set; }

        public string NoStockInfo{ get; set; }

        public override  string  GetApiName() 
          { 
            return "http://api.buy.qq.com/deal/synSubPackage.xhtml"; 
         }

        public override IDictionary<string, string> GetParameters() 
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId); 
            parameters.Add("dealId", this.DealId); 
            parameters.Add("subPackageVersion", this.SubPackageVersion); 
            parameters.Add("subPackageInfo", this.SubPackageInfo); 
            parameters.Add("isNoStock", this.IsNoStock); 
            parameters.Add("noStockInfo", this.NoStockInfo); 
            return parameters; 
        }
    }
}
namespace SelneNo.Request
{
    /// <summary>
    /// Sends the cooperator and shop ids; the reply is bound to GetShopCategoryResponse.
    /// </summary>
    public class GetShopCategoryRequest : ObdeVioRequest<SelneNo.Response.GetShopCategoryResponse>
    {
        public long? CooperatorId{ get; set; }

        public long? ShopId{ get; set; }

        public override  string  GetApiName() 
          { 
            return "http://api.buy.qq.com/shop/getShopCategory.xhtml"; 
         }

        public override IDictionary<string, string> GetParameters() 
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId); 
            parameters.Add("shopId", this.ShopId); 
            return parameters; 
        }
    }
}
namespace SelneNo.Domain
{
    /// <summary>
    /// Picture index, picture id, SKU id and type are numeric; the two time fields stay as raw
    /// strings.
    /// </summary>
    [Serializable]
    public class GetSku_Pic
    {
        [XmlElement("skuPicIndex")]
        public long SkuPicIndex{ get; set; }

        [XmlElement("skuPicId")]
        public long SkuPicId{ get; set; }

        [XmlElement("skuId")]
        public long SkuId{ get; set; }

        [XmlElement("skuPicType")]
        public long SkuPicType{ get; set; }

        [XmlElement("skuPicUploadTime")]
        public string SkuPicUploadTime{ get; set; }

        [XmlElement("skuPicLastUpdateTime")]
        public string SkuPicLastUpdateTime{ get; set; }
     }
}
namespace SelneNo.Domain
{
    /// <summary>
    /// State is text here while Version is numeric, so a missing version element reads as 0.
    /// </summary>
    [Serializable]
    public class AttrChangedBo
    {
        [XmlElement("attrId")]
        public long AttrId{ get; set; }

        [XmlElement("attrName")]
        public string AttrName{ get; set; }

        [XmlElement("createTime")]
        public string CreateTime{ get; set; }

        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime{ get; set; }

        [XmlElement("state")]
        public string State{ get; set; }

        [XmlElement("version")]
        public long Version{ get; set; }
     }
}
namespace SelneNo.Domain
{
    /// <summary>
    /// SKU record from a list reply; price, weight, volume and buy limit are long, and times stay
    /// as raw strings.
    /// </summary>
    [Serializable]
    public class SkuList_Sku
    {
        [XmlElement("cooperatorId")]
        public long CooperatorId{ get; set; }

        [XmlElement("cooperatorName")]
        public string CooperatorName{ get; set; }

        [XmlElement("interCode")]
        public string InterCode{ get; set; }

        [XmlElement("title")]
        public string Title{ get; set; }

        [XmlElement("categoryId")]
        public long CategoryId{ get; set; }

        [XmlElement("itemId")]
        public long ItemId{ get; set; }

        [XmlElement("addTime")]
        public string AddTime{ get; set; }

        [XmlElement("customizeAttr")]
        public string CustomizeAttr{ get; set; }

        /// <summary>
        /// The lowercase property name state is mapped by its attribute like every other field.
        /// </summary>
        [XmlElement("state")]
        public string state{ get; set; }

        [XmlElement("volume")]
        public long Volume{ get; set; }

        [XmlElement("skuId")]
        public long SkuId{ get; set; }

        [XmlElement("attr")]
        public string Attr{ get; set; }

        [XmlElement("buyLimit")]
        public long BuyLimit{ get; set; }

        [XmlElement("price")]
        public long Price{ get; set; }

        [XmlElement("weight")]
        public long Weight{ get; set; }

        [XmlElement("spuId")]
        public long SpuId{ get; set; }

        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime{ get; set; }

        [XmlElement("saleAttr")]
        public string SaleAttr{ get; set; }

        [XmlElement("imageUrl")]
        public string ImageUrl{ get; set; }

        /// <summary>
        /// The invoice and refund flags are strings, not booleans, so their literal XML values
        /// reach the caller unchanged.
        /// </summary>
        [XmlElement("hasInvoice")]
        public string HasInvoice{ get; set; }

        [XmlElement("hasVatInvoice")]
        public string HasVatInvoice{ get; set; }

        [XmlElement("canRefund")]
        public string CanRefund{ get; set; }
     }
}
namespace SelneNo.Response
{
    /// <summary>
    /// Full category paths arrive as an entryList wrapper with repeated entry elements.
    /// </summary>
    public class GetBatchFullPathResponse : ObdeVioResponse
    {
        /// <summary>
        /// 商品类目ID对应在类目树结构里的全路径
        ///</summary>
        [XmlArrayItem("entry")]
        [XmlArray("entryList")]
        public List<SelneNo.Domain.Entry> EntryList{ get; set; }
     }
}
namespace SelneNo.Response
{
    /// <summary>
    /// Same wrapper and item names as QueryCollocationStoreByIdResponse; attribute order does not
    /// affect the mapping.
    /// </summary>
    public class QueryCollocationStoreListResponse : ObdeVioResponse
    {
        /// <summary>
        /// 集合
        ///</summary>
        [XmlArray("collocationList")]
        [XmlArrayItem("collocation")]
        public List<SelneNo.Domain.Collocation> CollocationList{ get; set; }
     }
}
