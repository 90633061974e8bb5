// Stand-in for the vendor's web services: where they read the shipped base data
// (VendorStandIn\BaseData under the output folder) and keep their state (the folder named by
// appSettings key "VendorStandInData", default VendorStandIn\State under the output folder).
using System;
using System.Configuration;
using System.IO;

namespace NetShop.OperateUtil
{
    internal static class StandInFolders
    {
        internal static string BaseData
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VendorStandIn"), "BaseData"); }
        }

        internal static string State(string subFolder)
        {
            string folder = ConfigurationManager.AppSettings["VendorStandInData"];
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VendorStandIn"), "State");
            }
            else if (!Path.IsPathRooted(folder))
            {
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            }
            folder = Path.Combine(folder, subFolder);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
