// Stand-in for the part of the Paipai open platform's client library that RalsaVelDefaultClient sends
// every request through (ApiClient): it keeps the caller's credentials and the text and file fields,
// posts them as one multipart form to the platform and keeps the reply text. The platform's own host is
// never called: the requests go to the address in appSettings key "RalsavelApiUrl" (the platform
// stand-in of stubs/PlatformServer on this machine), followed by the business path ("/item/getItem.xhtml").
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace Open.Ralsavel.Util
{
    public class ApiClient
    {
        private readonly List<FormField> fields = new List<FormField>();

        private string responseString;

        public void SetSKey(string sKey)
        {
            // the secret key only signs on the real platform; the stand-in sends no signature
        }

        public void SetSpid(string spid)
        {
            addParamInStringField("spid", spid);
        }

        public void SetToken(string token)
        {
            addParamInStringField("accessToken", token);
        }

        public void SetUin(long uin)
        {
            addParamInStringField("uin", uin.ToString());
        }

        public void addParamInStringField(string key, string value)
        {
            fields.Add(new StringField(key, value));
        }

        public void addParamInFileField(string key, RalsaVelFileInfo fileInfo)
        {
            fields.Add(new FileField(key, fileInfo));
        }

        /// <summary>
        /// Posts the fields to the business path; false when the platform cannot be reached or answers
        /// with an HTTP error.
        /// </summary>
        public bool invokeApi(string apiPath)
        {
            string boundary = DateTime.Now.Ticks.ToString("x");
            MemoryStream body = new MemoryStream();
            foreach (FormField field in fields)
            {
                FileField file = field as FileField;
                string head = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.getKey() + "\""
                    + (file != null ? "; filename=\"" + file.FileInfo.FileName + "\"\r\nContent-Type: application/octet-stream" : "")
                    + "\r\n\r\n";
                Write(body, head);
                if (file != null)
                {
                    byte[] data = file.FileInfo.FileData ?? new byte[0];
                    body.Write(data, 0, data.Length);
                }
                else
                {
                    Write(body, field.getValue() ?? "");
                }
                Write(body, "\r\n");
            }
            Write(body, "--" + boundary + "--\r\n");

            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["RalsavelApiUrl"].TrimEnd('/') + apiPath);
                req.Method = "POST";
                req.ContentType = "multipart/form-data; boundary=" + boundary;
                byte[] bytes = body.ToArray();
                req.ContentLength = bytes.Length;
                using (Stream s = req.GetRequestStream())
                {
                    s.Write(bytes, 0, bytes.Length);
                }
                using (WebResponse rsp = req.GetResponse())
                using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
                {
                    responseString = reader.ReadToEnd();
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public string getResponseString()
        {
            return responseString;
        }

        private static void Write(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.Write(b, 0, b.Length);
        }
    }
}
