// Stand-in for the vendor's client library Renrafen.ApiClient: Upgrade.UpgradeService, the vendor's
// upgrade check. There is no upgrade server here: it answers that there is no update.
namespace Renrafen.ApiClient.Upgrade
{
    public static class UpgradeService
    {
        public static string Domain { get; set; }

        public static bool NeedUpdate(string proCode, string curVer, string exePath, out bool mustUpgrade, out string response)
        {
            mustUpgrade = false;
            response = string.Empty;
            return false;
        }
    }
}
