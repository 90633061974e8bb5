// Stand-in of the shop platforms' servers (see PlatformServer.cs): one request as the stand-in reads it,
// the fields of its query, of its form (url-encoded or multipart, UTF-8) and its uploaded files.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace PlatformServer
{
    internal class UploadedFile
    {
        public string FileName;
        public byte[] Data;
    }

    internal class FormRequest
    {
        public readonly NameValueCollection Fields = new NameValueCollection();

        public readonly Dictionary<string, UploadedFile> Files = new Dictionary<string, UploadedFile>();

        /// <summary>The body as text (the SOAP envelope of a web service call).</summary>
        public readonly string Body;

        /// <summary>http://host:port/ of this server, as the caller reached it.</summary>
        public readonly string ServerRoot;

        public FormRequest(HttpListenerRequest request)
        {
            ServerRoot = request.Url.GetLeftPart(System.UriPartial.Authority) + "/";
            ReadUrlEncoded(request.Url.Query.TrimStart('?'));
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            Body = Encoding.UTF8.GetString(body);
            string contentType = request.ContentType ?? "";
            Match boundary = Regex.Match(contentType, "boundary=([^;]+)");
            if (contentType.Contains("multipart/form-data") && boundary.Success)
            {
                ReadMultipart(body, boundary.Groups[1].Value.Trim());
            }
            else if (contentType.Contains("application/x-www-form-urlencoded"))
            {
                ReadUrlEncoded(Body);
            }
        }

        /// <summary>The field's value, or null (an empty field is none, as the platforms read it); several values of one name come joined by ','.</summary>
        public string this[string name]
        {
            get { return string.IsNullOrEmpty(Fields[name]) ? null : Fields[name]; }
        }

        /// <summary>name=value&amp;... (not System.Web's parser: under mono, in an app domain other than the
        /// default one, as in the tests, System.Web swaps the process's configuration for a web one.)</summary>
        private void ReadUrlEncoded(string text)
        {
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                Fields.Add(System.Uri.UnescapeDataString(name.Replace('+', ' ')), System.Uri.UnescapeDataString(value.Replace('+', ' ')));
            }
        }

        private void ReadMultipart(byte[] body, string boundary)
        {
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            byte[] headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            int pos = IndexOf(body, delimiter, 0);
            while (pos >= 0)
            {
                int start = pos + delimiter.Length;
                int dataStart = IndexOf(body, headerEnd, start);
                int next = dataStart < 0 ? -1 : IndexOf(body, delimiter, dataStart + 4);
                if (next < 0)
                {
                    break;
                }
                string headers = Encoding.UTF8.GetString(body, start, dataStart - start);
                dataStart += 4;
                int dataEnd = next - 2;
                byte[] data = new byte[dataEnd - dataStart];
                System.Array.Copy(body, dataStart, data, 0, data.Length);
                string name = Regex.Match(headers, "\\bname=\"([^\"]*)\"").Groups[1].Value;
                Match fileName = Regex.Match(headers, "filename=\"([^\"]*)\"");
                if (fileName.Success)
                {
                    Files[name] = new UploadedFile { FileName = fileName.Groups[1].Value, Data = data };
                }
                else
                {
                    Fields.Add(name, Encoding.UTF8.GetString(data));
                }
                pos = next;
            }
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                {
                    j++;
                }
                if (j == pattern.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
