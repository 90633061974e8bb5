/*
 * Checks the client's start-up: sign-in through LoginController, a remembered password filled into
 * LoginForm, the role functions ticked by RoleFunctionsForm, and ExportCsvService's shop sort
 * mask. The constructor calls TestDatabase.Build and Dispose calls
 * SqlCeConnectionPool.CloseAllConnection. Because xUnit makes a new class instance for each test,
 * every test, including those in the shop tree's half of this partial class, starts on a newly
 * built database.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShopEngine;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The client's start: the account sign-in of LoginForm through LoginController over the sign-in
    /// stand-in (accounts.xml: test / test123), and the shop tree's data from LeftSpineController, on the
    /// program's database made here with the tables of UpdateSql.
    /// </summary>
    public partial class ClientTests : IDisposable
    {
        public ClientTests()
        {
            TestDatabase.Build();
        }

        public void Dispose()
        {
            // Runs after every test, so no connection from one test stays open into the next
            // test's build.
            SqlCeConnectionPool.CloseAllConnection();
        }

        [Fact]
        public void SignInRefusesAWrongPasswordAndTakesTheRightOne()
        {
            LoginController controller = new LoginController();
            bool success;
            string msg;

            // A wrong password must fail with 用户名或密码错误 and leave nothing stored: Load afterwards
            // gives no users, either null or an empty table.
            controller.Login(new LoginDTO { UserName = "test", UserPwd = "wrong", IsRememberPwd = false }, out success, out msg);
            Assert.False(success);
            Assert.Equal("用户名或密码错误", msg);
            DataTable users;
            string site;
            controller.Load(out users, out site);
            Assert.True(users == null || users.Rows.Count == 0);

            // The right password with IsRememberPwd true succeeds and sets CurLoginUser, whose
            // Sequence must be non-empty.
            controller.Login(new LoginDTO { UserName = "test", UserPwd = "test123", IsRememberPwd = true }, out success, out msg);
            Assert.True(success);
            Assert.Equal("test", LoginOnLine.CurLoginUser.UserName);
            Assert.False(string.IsNullOrEmpty(LoginOnLine.CurLoginUser.Sequence));
            // the account is kept for the next start's list
            controller.Load(out users, out site);
            // The remembered account is listed first, and the RememberPwd setting stored for that
            // user reads "true".
            Assert.Equal("test", users.Rows[0]["username"]);
            Assert.Equal("true", controller.GetUserConfig("AppConfig", "Login", "RememberPwd", "false", "test"));
        }

        [Fact]
        public void TheNextSignInFillsARememberedPasswordAsTyped()
        {
            bool success;
            string msg;
            // A remembered sign-in comes first, so the form shown next has a saved password to
            // fill in.
            new LoginController().Login(new LoginDTO { UserName = "test", UserPwd = "test123", IsRememberPwd = true }, out success, out msg);
            Assert.True(success);
            using (NetShop.Client.LoginForm form = new NetShop.Client.LoginForm())
            {
                form.Show();
                Application.DoEvents();
                // txtPwd is private and read by reflection. Its text must equal the typed password
                // exactly.
                Control pwd = (Control)typeof(NetShop.Client.LoginForm).GetField("txtPwd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal("test123", pwd.Text);
            }
        }

        [Fact]
        public void ThemeSettingsTickJustTheFunctionsOfTheChosenRole()
        {
            // two shop functions, and a role of another type that holds only the second
            foreach (string name in new string[] { "宝贝管理", "订单管理" })
            {
                // Both functions get type 2, the type this test expects to appear in the
                // FlpNetShop panel.
                Entity function = new Entity("sys_functions");
                function["name"] = name;
                function["type"] = 2;
                function["del"] = 0;
                function.Insert();
            }
            Entity role = new Entity("sys_role");
            role["roleName"] = "客服";
            role["roleCode"] = "NetRole";
            role["roleType"] = 0;
            // functionsIds holds only the id of 订单管理, as text.
            role["functionsIds"] = new Entity("sys_functions").GetFirstByWhere("name={0}", "订单管理").GetString("id");
            role["del"] = 0;
            role.Insert();

            // 主题设置: the role chosen in the list
            using (NetShop.Client.RoleFunctionsForm form = new NetShop.Client.RoleFunctionsForm())
            {
                form.Show();
                Application.DoEvents();
                ListView roles = (ListView)typeof(NetShop.Client.RoleFunctionsForm).GetField("myListView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Selecting the first role and pumping events runs the handler that fills the
                // function panels.
                roles.Items[0].Selected = true;
                Application.DoEvents();

                Control shopFunctions = (Control)typeof(NetShop.Client.RoleFunctionsForm).GetField("FlpNetShop", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // One check box per type-2 function, two here. Only the box for 订单管理, the role's
                // single function, may be checked.
                Assert.Equal(2, shopFunctions.Controls.Count);
                foreach (CheckBox box in shopFunctions.Controls)
                {
                    Assert.Equal(box.Text == "订单管理", box.Checked);
                }
            }
        }

        [Fact]
        public void AShopSortKeyedZeroIsSkippedInThePlatform2SortMask()
        {
            // a product in two shop sorts, keyed 3 and 0
            string sortIds = ",";
            foreach (string key in new[] { "3", "0" })
            {
                Entity sort = new Entity("sys_shopSort");
                sort["keyInShop"] = key;
                // Insert returns the row with its new id, which is appended to the list.
                sortIds += sort.Insert().GetInt("id") + ",";
            }
            Entity item = new Entity("sp_item");
            item["shopSortIds"] = sortIds;
            // The mask query takes the item's id as text and platform 2, and reads the sort keys
            // through shopSortIds.
            int itemId = item.Insert().GetInt("id");

            // key 3 is bit 2 (4); key 0 is left out
            Assert.Equal("4", new NetShop.Client.Service.ExportCsvService().GetKeyInshopByPrdId(itemId.ToString(), 2));
        }
    }
}
