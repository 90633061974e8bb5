using System.Data;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using NetShopEngine;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The shop tree's data (LeftSpine over LeftSpineController).
    /// </summary>
    public partial class ClientTests
    {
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
