// Stand-in of the vendor's white list of the billing check (User/Hanlder/UpgradeUserList.ashx under the
// address of setting SvrUrl/WhiteList, path whitelist/ here), which ChargeController downloads: the
// white-listed account names, separated by commas. Nobody is white-listed: the list is always empty.
using System;

namespace PlatformServer
{
    internal static class WhiteListServer
    {
        public static string Handle(string path)
        {
            if (path != "User/Hanlder/UpgradeUserList.ashx")
            {
                throw new NotSupportedException(path);
            }
            return string.Empty;
        }
    }
}
