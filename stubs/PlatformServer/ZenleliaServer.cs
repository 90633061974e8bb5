// Stand-in of Zenlelia's picture space web service (Service.asmx, SOAP 1.1, namespace "Typhoto Service"),
// which OpenZenlelia's Service proxy calls (path zenlelia/Service.asmx), on the store PlatformStore\zenlelia\:
//   users.xml   <user> records (name, password, spaceSize, expirationDate yyyy-MM-dd, domain)
//   space\      the pictures, under the folder path the caller names ("<user>/2014/05/13/<file>")
// UserLogin answers "0" for a wrong name or password, "3" past the expiration date, else
// name`spaceSize`usedSpaceSize(KB)`expirationDate`address of space\ on this machine`version`domain.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PlatformServer
{
    internal class ZenleliaServer
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private static readonly XNamespace Ns = "Typhoto Service";

        private readonly FormRequest request;

        private readonly XmlStore store = new XmlStore("zenlelia");

        private readonly string space;

        public ZenleliaServer(FormRequest request)
        {
            this.request = request;
            space = Path.Combine(Path.Combine(PlatformServer.StoreFolder, "zenlelia"), "space");
        }

        public string Handle()
        {
            XElement call = XDocument.Parse(request.Body).Root.Element(Soap + "Body").Elements().First();
            string method = call.Name.LocalName;
            Func<string, string> arg = name => (string)call.Element(Ns + name);
            XElement user = store.Load("users").Elements("user").FirstOrDefault(u => XmlStore.Value(u, "name") == arg("user"));
            object result;
            switch (method)
            {
                case "UserLogin":
                    result = Login(user, arg("password"));
                    break;
                case "GetUserDomain":
                    result = user == null ? "" : XmlStore.Value(user, "domain") ?? XmlStore.Value(user, "name");
                    break;
                case "DirSummary":
                    string folder = Path.Combine(space, arg("path") ?? "");
                    string[] dirs = Directory.Exists(folder) ? Directory.GetDirectories(folder) : new string[0];
                    result = new object[]
                    {
                        new XElement(Ns + "TotalCount", dirs.Length), new XElement(Ns + "ResultCountpath", dirs.Length),
                        new XElement(Ns + "ResultElements", dirs.Select((d, i) => new XElement(Ns + "FileDetail",
                            new XElement(Ns + "ID", i + 1), new XElement(Ns + "FileName", Path.GetFileName(d)), new XElement(Ns + "Size", 0),
                            new XElement(Ns + "Cdate", Directory.GetCreationTime(d).ToString("yyyy-MM-dd HH:mm:ss")), new XElement(Ns + "Path", arg("path")))))
                    };
                    break;
                case "fileUPLoad2":
                    if (user == null)
                    {
                        result = 1;
                        break;
                    }
                    string target = Path.Combine(Path.Combine(space, arg("path") ?? ""), arg("fileName"));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    using (FileStream fs = File.Create(target))
                    {
                        foreach (XElement part in call.Element(Ns + "attachment").Elements())
                        {
                            byte[] data = Convert.FromBase64String(part.Value);
                            fs.Write(data, 0, data.Length);
                        }
                    }
                    result = 0;
                    break;
                default:
                    // Unlike an ASP.NET .asmx web service, which answers a call to a method it
                    // does not define with a SOAP fault, this stub throws NotSupportedException.
                    throw new NotSupportedException(method);
            }
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName),
                new XElement(Soap + "Body", new XElement(Ns + (method + "Response"), new XElement(Ns + (method + "Result"), result)))).ToString(SaveOptions.DisableFormatting);
        }

        private string Login(XElement user, string password)
        {
            if (user == null || XmlStore.Value(user, "password") != password)
            {
                return "0";
            }
            DateTime expiration = DateTime.Parse(XmlStore.Value(user, "expirationDate"));
            if (expiration < DateTime.Today)
            {
                return "3";
            }
            string name = XmlStore.Value(user, "name");
            string mine = Path.Combine(space, name);
            long used = Directory.Exists(mine) ? Directory.GetFiles(mine, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length) / 1024 : 0;
            return string.Join("`", name, XmlStore.Value(user, "spaceSize"), used, expiration.ToString("yyyy-MM-dd"),
                PlatformServer.FileUrl(request, "zenlelia/space/"), "1", XmlStore.Value(user, "domain") ?? name);
        }
    }
}
