// Stand-in for the vendor's client library Renrafen.ApiClient: where the stand-in keeps what the
// vendor's servers would keep. Shipped settings (accounts.xml) are read from VendorStandIn\ under the
// output folder; state (sign-ins, user shops, records) goes to XML files under the folder named by
// appSettings key "VendorStandInData" (default VendorStandIn\State under the output folder).
using System;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Xml.Linq;

namespace Renrafen.ApiClient
{
    internal static class StandInStore
    {
        internal static string ShippedFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VendorStandIn"); }
        }

        internal static string StateFolder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["VendorStandInData"];
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(ShippedFolder, "State");
                }
                else if (!Path.IsPathRooted(folder))
                {
                    folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                }
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        internal static XElement LoadShipped(string fileName)
        {
            return XElement.Load(Path.Combine(ShippedFolder, fileName));
        }

        internal static XElement Load(string name)
        {
            XElement root = null;
            Update(name, r => root = r);
            return root;
        }

        /// <summary>
        /// Reads the state file, lets change alter it and writes it back, holding the file locked
        /// so that the client, the watch and the workers do not overwrite each other.
        /// </summary>
        internal static void Update(string name, Action<XElement> change)
        {
            string path = Path.Combine(StateFolder, name + ".xml");
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                    {
                        XElement root = fs.Length > 0 ? XElement.Load(fs) : new XElement(name);
                        string before = root.ToString();
                        change(root);
                        if (root.ToString() != before || fs.Length == 0)
                        {
                            fs.SetLength(0);
                            root.Save(fs);
                        }
                        return;
                    }
                }
                catch (IOException)
                {
                    if (attempt >= 50)
                    {
                        throw;
                    }
                    Thread.Sleep(100);
                }
            }
        }
    }
}
