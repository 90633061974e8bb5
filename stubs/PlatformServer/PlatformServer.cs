// Stand-in of the shop platforms' servers, which can't be had here: Paipai's open API (path ralsavel/),
// the QQ buy API (qq/), Zenlelia's picture space web service (zenlelia/Service.asmx), and the picture
// addresses of all platform stand-ins (files/, the files of the store). One HttpListener on the address
// of appSettings key PlatformServerUrl (http://127.0.0.1:8766/); the store is the folder named by
// appSettings key PlatformStore (relative to the program's folder), one sub-folder per platform.
// It also serves the billing check's white list of the vendor (path whitelist/, always empty).
// Started by `mono bin/PlatformServer.exe` (runs until stopped) or, in tests, by PlatformServer.Start().
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace PlatformServer
{
    public static class PlatformServer
    {
        private static readonly object gate = new object();

        private static HttpListener listener;

        /// <summary>The store's folder (setting PlatformStore).</summary>
        public static string StoreFolder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["PlatformStore"];
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            }
        }

        public static void Main(string[] args)
        {
            Start();
            Console.WriteLine("Platform stand-in listening on " + ConfigurationManager.AppSettings["PlatformServerUrl"] + ", store " + StoreFolder);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts listening on the address of setting PlatformServerUrl, once.</summary>
        public static void Start()
        {
            lock (gate)
            {
                if (listener != null)
                {
                    return;
                }
                listener = new HttpListener();
                listener.Prefixes.Add(ConfigurationManager.AppSettings["PlatformServerUrl"]);
                listener.Start();
                listener.BeginGetContext(OnContext, listener);
            }
        }

        private static void OnContext(IAsyncResult ar)
        {
            HttpListener l = (HttpListener)ar.AsyncState;
            HttpListenerContext context;
            try
            {
                context = l.EndGetContext(ar);
                l.BeginGetContext(OnContext, l);
            }
            catch (Exception)
            {
                return;
            }
            ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
        }

        private static void Serve(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string path = context.Request.Url.AbsolutePath.TrimStart('/');
                int slash = path.IndexOf('/');
                string platform = slash < 0 ? path : path.Substring(0, slash);
                string rest = slash < 0 ? "" : path.Substring(slash + 1);
                if (platform == "files")
                {
                    ServeFile(response, rest);
                    return;
                }
                FormRequest request = new FormRequest(context.Request);
                string reply;
                lock (gate)
                {
                    switch (platform)
                    {
                        case "ralsavel":
                            reply = new RalsavelServer(request).Handle(rest);
                            break;
                        case "qq":
                            reply = new QQServer(request).Handle(rest);
                            break;
                        case "zenlelia":
                            reply = new ZenleliaServer(request).Handle();
                            break;
                        case "whitelist":
                            reply = WhiteListServer.Handle(rest);
                            break;
                        default:
                            response.StatusCode = 404;
                            response.Close();
                            return;
                    }
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                response.ContentType = "text/xml; charset=utf-8";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                response.StatusCode = 500;
                response.Close();
            }
        }

        /// <summary>The picture addresses: files/&lt;path under the store&gt;.</summary>
        private static void ServeFile(HttpListenerResponse response, string relativePath)
        {
            string file = Path.Combine(StoreFolder, Uri.UnescapeDataString(relativePath));
            if (!File.Exists(file))
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }
            byte[] bytes = File.ReadAllBytes(file);
            response.ContentType = "application/octet-stream";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        /// <summary>The address under which a file of the store is served.</summary>
        internal static string FileUrl(FormRequest request, string relativePath)
        {
            return request.ServerRoot + "files/" + relativePath.Replace('\\', '/');
        }
    }
}
