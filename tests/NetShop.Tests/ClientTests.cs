using System;
using System.Data;
using System.IO;
using System.Xml;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The client's start (issue 15): the account sign-in of LoginForm through LoginController over the sign-in
    /// stand-in (accounts.xml: test / test123), and the shop tree's data from LeftSpineController, on the
    /// program's database made here with the tables of UpdateSql.
    /// </summary>
    [Collection("ProgramDatabase")]
    public class ClientTests : IDisposable
    {
        public ClientTests()
        {
            SqlCeConnectionPool.CloseAllConnection();
            string file = AppConfig.SqlServerCeDataSource.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, new byte[0]);
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(UpdateSql.UPDATE_SQL);
            foreach (XmlNode sql in doc.SelectNodes("root/version/sql"))
            {
                helper.ExecuteNonQuery(sql.InnerText);
            }
        }

        public void Dispose()
        {
            SqlCeConnectionPool.CloseAllConnection();
        }

        [Fact]
        public void SignInRefusesAWrongPasswordAndTakesTheRightOne()
        {
            LoginController controller = new LoginController();
            bool success;
            string msg;

            controller.Login(new LoginDTO { UserName = "test", UserPwd = "wrong", IsRememberPwd = false }, out success, out msg);
            Assert.False(success);
            Assert.False(string.IsNullOrEmpty(msg));
            DataTable users;
            string site;
            controller.Load(out users, out site);
            Assert.True(users == null || users.Rows.Count == 0);

            controller.Login(new LoginDTO { UserName = "test", UserPwd = "test123", IsRememberPwd = true }, out success, out msg);
            Assert.True(success);
            Assert.Equal("test", LoginOnLine.CurLoginUser.UserName);
            Assert.False(string.IsNullOrEmpty(LoginOnLine.CurLoginUser.Sequence));
            // the account is kept for the next start's list, its password base16-coded
            controller.Load(out users, out site);
            Assert.Equal("test", users.Rows[0]["username"]);
            Assert.Equal("true", controller.GetUserConfig("AppConfig", "Login", "RememberPwd", "false", "test"));
        }

        [Fact]
        public void ShopTreeGetsTheSignedInUsersShopsDefaultFirst()
        {
            LoginOnLine.CurLoginUser = new LoginUser("tester", "", "", "", "");
            NewShop("tester", "店铺一", 0, 0);
            NewShop("tester", "店铺二", 1, 0);
            NewShop("tester", "已删除", 0, 1);
            NewShop("other", "别人的", 0, 0);

            DataTable shops = new LeftSpineController().GetShopDt();

            Assert.Equal(2, shops.Rows.Count);
            Assert.Equal("店铺二", shops.Rows[0]["name"]);
            Assert.Equal("店铺一", shops.Rows[1]["name"]);
        }

        private static void NewShop(string user, string name, int isDefault, int isDelete)
        {
            Entity shop = new Entity("sys_shop");
            shop["sysId"] = 1;
            shop["name"] = name;
            shop["userName"] = name + "-nick";
            shop["renrafenUserName"] = user;
            shop["isDefault"] = isDefault;
            shop["isDelete"] = isDelete;
            shop.Insert();
        }
    }
}
