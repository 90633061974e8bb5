/*
 * Checks the pay check, base-data loading, the Amazon shop key check and the property download
 * against the test account's data. The constructor builds the database, tests log in as test when
 * they need a user, and Dispose closes all pooled connections. Tests that change shared state undo
 * it in finally blocks. The pay test clears the paid flag it set through UserService, and the key
 * check test deletes the seller folder for its seller id.
 */
using System.Reflection;
using DataUtil;
using NetShop.Common;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using Renrafen.ApiClient.Service;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The pay check and the base-data jobs, against the vendor stand-ins in stubs/
    /// (test account "test"/"test123" from stubs/RenrafenApiClient/accounts.xml; base data from
    /// stubs/VendorWebServices/BaseData).
    /// </summary>
    [Collection("ProgramDatabase")]
    public class VendorTests : System.IDisposable
    {
        public VendorTests()
        {
            TestDatabase.Build();
        }

        public void Dispose()
        {
            SqlCeConnectionPool.CloseAllConnection();
        }

        [Fact]
        public void PayCheckAnswersUnpaid()
        {
            Assert.True(LoginOnLine.Login("test", "test123", 0));
            // The Amazon WhiteListName setting is inserted, empty, only when it is missing. This
            // lets the test run whether or not the database already has it.
            if (new Entity("sys_sysConfig").GetFirstByWhere("sectionGroup={0} and sectionName={1} and configKey={2}", "AppConfig", "Amazon", "WhiteListName") == null)
            {
                Entity config = new Entity("sys_sysConfig");
                config["sectionGroup"] = "AppConfig";
                config["sectionName"] = "Amazon";
                config["configKey"] = "WhiteListName";
                config["configValue"] = "";
                config["del"] = 0;
                config.Insert();
            }

            // With no paid flag set for the user, the check with argument 5 must answer that
            // payment is needed.
            Assert.True(ChargeController.NeedPayPrimary(5));

            // The answer comes from the billing service: once it says paid, the check passes.
            UserService.SetPaidForTest("test", "RENRAFEN_RALSAVEL", "1");
            try
            {
                Assert.False(ChargeController.NeedPayPrimary(5));
            }
            finally
            {
                // Setting null clears the flag again even when the assertion fails, so later tests
                // see the account unpaid.
                UserService.SetPaidForTest("test", "RENRAFEN_RALSAVEL", null);
            }
        }

        [Fact]
        public void BaseDataUpdateLoadsTheShippedRows()
        {
            Assert.True(LoginOnLine.Login("test", "test123", 0));
            // Fills the base tables. Sort 2 and district 2 are then looked up by key.
            TestDatabase.LoadBaseData();

            Assert.Equal("连衣裙", new Entity("sys_sysSort").FindByKey(2).GetString("name"));
            Assert.Equal("杭州市", new Entity("sys_sysDistrict").FindByKey(2).GetString("district"));
        }

        [Fact]
        public void NewAmazonShopsKeyCheck_PassesOnTheShippedBaseData()
        {
            // Calls the base-data test first to log in and load the base data, which holds the Key
            // and IV read next.
            BaseDataUpdateLoadsTheShippedRows();
            // The crypt key and IV come from the loaded config, so the values encrypted below use
            // the same settings as that config.
            RijndaelCrypt.Key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "Key");
            RijndaelCrypt.IV = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "IV");
            MethodInfo check = typeof(NetShop.Client.ShopDialog).GetMethod("CheckAmazon", BindingFlags.NonPublic | BindingFlags.Instance);
            // A seller id, an encrypted 20-character access key, an encrypted 40-character secret,
            // and slot 3, which receives the message the check writes back.
            object[] args = { "A1KEYCHECK", RijndaelCrypt.EncryptTo("AKEY0123456789ABCDEF"), RijndaelCrypt.EncryptTo(new string('s', 40)), "" };
            try
            {
                Assert.True((bool)check.Invoke(new NetShop.Client.ShopDialog(), args));
                // One character shorter, 19 characters: the check must fail and put its message
                // into args[3].
                args[1] = RijndaelCrypt.EncryptTo("AKEY0123456789ABCDE");
                Assert.False((bool)check.Invoke(new NetShop.Client.ShopDialog(), args));
                Assert.Equal("输入的AWS访问密钥有误", args[3]);
            }
            finally
            {
                // The seller folder for A1KEYCHECK is deleted with its contents, even when an
                // assertion failed.
                System.IO.Directory.Delete(MarketplaceWebService.MwsLocalStore.SellerFolder("A1KEYCHECK"), true);
            }
        }

        [Fact]
        public void PropertyDownloadLoadsACategorysPropertiesAndValues()
        {
            Assert.True(LoginOnLine.Login("test", "test123", 0));
            // Downloads the properties of category 2. The counts below expect 4 properties and 6
            // values recorded under sortId 2.
            new PropertyAndValueDownload().DownloadPropertyInfoBySysSortId(2, false, true);

            Assert.Equal(4, new Entity("sys_sysProperty").FindByWhere("sortId={0}", 2).Count);
            Assert.Equal(6, new Entity("sys_sysPropertyValue").FindByWhere("sortId={0}", 2).Count);
        }
    }
}
