using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Open.Zenlelia;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The picture services through their client code, with the stand-in server (stubs/PlatformServer) as the
    /// platform: Zenlelia (OpenZenlelia). The shop platforms' downloads are run by the worker in SynchTests.Platforms.cs.
    /// </summary>
    public partial class PlatformTests
    {
        private static readonly byte[] Jpeg = { 0xFF, 0xD8, 0xFF, 0xE0, 0, 1, 2, 250, 13, 10 };

        public PlatformTests()
        {
            global::PlatformServer.PlatformServer.Start();
        }

        /// <summary>Adds records to a collection of a platform's store.</summary>
        internal static void Store(string platform, string collection, params XElement[] records)
        {
            string folder = Path.Combine(global::PlatformServer.PlatformServer.StoreFolder, platform);
            System.IO.Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, collection + ".xml");
            XElement root = File.Exists(file) ? XElement.Load(file) : new XElement(collection);
            root.Add(records);
            root.Save(file);
        }

        private static long NewId()
        {
            return DateTime.Now.Ticks % 1000000000000;
        }

        [Fact]
        public void Zenlelia_Upload_AnswersAnAddressGivingTheSameBytes()
        {
            string user = "u" + NewId();
            Store("zenlelia", "users", new XElement("user", new XElement("name", user), new XElement("password", "pw"), new XElement("spaceSize", 1024), new XElement("expirationDate", DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"))));
            // the web service proxy runs in an app domain of its own: under mono, outside the default domain,
            // System.Web.Services swaps the domain's configuration for a web one (the settings read empty after it)
            AppDomain domain = AppDomain.CreateDomain("zenlelia", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                ZenleliaClient client = (ZenleliaClient)domain.CreateInstanceAndUnwrap(typeof(ZenleliaClient).Assembly.FullName, typeof(ZenleliaClient).FullName);
                string[] result = client.Run(user, System.Configuration.ConfigurationManager.AppSettings["PlatformServerUrl"] + "zenlelia/Service.asmx");

                Assert.Equal("用户名或密码错误", result[0]);
                Assert.Equal("", result[1]);
                Assert.Equal("", result[2]);
                Assert.Equal(Jpeg, new WebClient().DownloadData(result[3]));
                Assert.Contains(user + "/2014", result);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public class ZenleliaClient : MarshalByRefObject
        {
            /// <summary>Wrong then right sign-in, an upload (error, address) and the picture folders.</summary>
            public string[] Run(string user, string serviceUrl)
            {
                // mono's settings provider reads the test runner's own config: give the proxy the programs' setting
                System.Configuration.SettingsBase settings = (System.Configuration.SettingsBase)Type.GetType("Open.Zenlelia.Properties.Settings, OpenZenlelia").GetProperty("Default").GetValue(null);
                settings["ZenleliaSDK_com_myzcm_hz_Service"] = serviceUrl;
                string wrong = ZenleliaService.UserLogin(user, "wrong");
                string right = ZenleliaService.UserLogin(user, "pw");
                string error;
                string url = ZenleliaService.fileUPLoad(user + "/2014/05/", "a.jpg", Jpeg, out error);
                return new[] { wrong, right, error, url }.Concat(ZenleliaService.GetPicDirs().Select(d => d.FullPath)).ToArray();
            }
        }
    }
}
