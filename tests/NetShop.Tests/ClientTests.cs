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
            Assert.Equal("用户名或密码错误", msg);
            DataTable users;
            string site;
            controller.Load(out users, out site);
            Assert.True(users == null || users.Rows.Count == 0);

            controller.Login(new LoginDTO { UserName = "test", UserPwd = "test123", IsRememberPwd = true }, out success, out msg);
            Assert.True(success);
            Assert.Equal("test", LoginOnLine.CurLoginUser.UserName);
            Assert.False(string.IsNullOrEmpty(LoginOnLine.CurLoginUser.Sequence));
            // the account is kept for the next start's list
            controller.Load(out users, out site);
            Assert.Equal("test", users.Rows[0]["username"]);
            Assert.Equal("true", controller.GetUserConfig("AppConfig", "Login", "RememberPwd", "false", "test"));
        }

        [Fact]
        public void TheNextSignInFillsARememberedPasswordAsTyped()
        {
            bool success;
            string msg;
            new LoginController().Login(new LoginDTO { UserName = "test", UserPwd = "test123", IsRememberPwd = true }, out success, out msg);
            Assert.True(success);
            using (NetShop.Client.LoginForm form = new NetShop.Client.LoginForm())
            {
                form.Show();
                Application.DoEvents();
                Control pwd = (Control)typeof(NetShop.Client.LoginForm).GetField("txtPwd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal("test123", pwd.Text);
            }
        }
    }
}
