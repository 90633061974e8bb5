using System;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShopEngine;
using Xunit;

namespace NetShop.Tests
{
    // ShopController, on the database ControllerTests makes.
    public partial class ControllerTests
    {
        private static int NewShop(string name)
        {
            string error;
            int shopId;
            new ShopController().SaveShop(new ShopDTO { SysId = 1, Name = name, UserName = name + "-nick" }, out error, out shopId);
            Assert.Equal(string.Empty, error);
            return shopId;
        }

        [Fact]
        public void ShopSavedIsListedForItsUserOnly()
        {
            int shopId = NewShop("店铺一");
            Assert.True(shopId > 0);

            ShopController controller = new ShopController();
            Assert.Equal("店铺一", controller.OnGetShopInfo(shopId).Name);
            Assert.Contains(controller.GetShopList(), shop => shop.GetInt("id") == shopId && shop.GetString("username") == "店铺一-nick");
            Assert.Equal(1, controller.GetAllShopInfo().Rows.Count);
            // the synch settings a new shop gets
            Assert.Equal(2, new Entity("sys_ShopSynch").GetCountByWhere("shopId={0}", shopId));

            LoginOnLine.CurLoginUser = new LoginUser("other", "", "", "", "");
            Assert.Empty(new BaseController().GetShopList());
            Assert.Null(controller.GetShopEntityByShopId(shopId));
        }
    }
}
