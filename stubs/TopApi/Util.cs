// Stand-in for Top.Api.Util (Taobao open-platform client library): FileItem, TopDictionary,
// TopUtils.DecodeTopParams and WebUtils.DoPost, only as the project calls them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;

namespace Top.Api.Util
{
    /// <summary>
    /// A file sent with a request: read from a path, or given as bytes with its name.
    /// </summary>
    public class FileItem
    {
        private readonly string fileName;
        private readonly string filePath;
        private readonly byte[] content;

        public FileItem(string filePath)
        {
            this.filePath = filePath;
            this.fileName = Path.GetFileName(filePath);
        }

        public FileItem(string fileName, byte[] content)
        {
            this.fileName = fileName;
            this.content = content;
        }

        internal string FileName
        {
            get { return this.fileName; }
        }

        internal byte[] GetContent()
        {
            return this.content ?? File.ReadAllBytes(this.filePath);
        }
    }

    /// <summary>
    /// Request parameters by name.
    /// </summary>
    public class TopDictionary : Dictionary<string, string>
    {
    }

    public static class TopUtils
    {
        /// <summary>
        /// Decodes the top_parameters of an authorisation callback: Base64 (possibly URL-encoded)
        /// of a query string such as "visitor_nick=abc&amp;w2_expires_in=86400".
        /// </summary>
        public static IDictionary<string, string> DecodeTopParams(string topParams)
        {
            IDictionary<string, string> result = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(topParams))
            {
                return result;
            }
            string base64 = HttpUtility.UrlDecode(topParams);
            string query = Encoding.UTF8.GetString(Convert.FromBase64String(base64));
            foreach (string pair in query.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? string.Empty : HttpUtility.UrlDecode(pair.Substring(eq + 1), Encoding.UTF8);
                result[name] = value;
            }
            return result;
        }
    }

    /// <summary>
    /// Posts to the relay in front of the platform. The one thing the project posts there is a
    /// session refresh (refresh_token); the local store answers it as the relay does, in JSON.
    /// </summary>
    public class WebUtils
    {
        public string DoPost(string url, IDictionary<string, string> parameters)
        {
            string token;
            parameters.TryGetValue("refresh_token", out token);
            return TopStore.RefreshSession(token);
        }
    }
}
