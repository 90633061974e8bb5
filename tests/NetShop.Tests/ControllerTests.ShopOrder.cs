using System;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using NetShopEngine;
using Xunit;

namespace NetShop.Tests
{
    // ShopController and OrderListController, on the database ControllerTests makes.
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

        [Fact]
        public void OrderListQueryTakesTheShopAndOrderState()
        {
            int shopId = NewShop("店铺四");
            int otherShop = NewShop("店铺五");
            foreach (object[] order in new[]
            {
                new object[] { shopId, "O-1", (int)OnlineOrderState.WaitSendGoods },
                new object[] { shopId, "O-2", (int)OnlineOrderState.SendGoods },
                new object[] { otherShop, "O-3", (int)OnlineOrderState.WaitSendGoods },
            })
            {
                Entity bill = new Entity("bill_order");
                bill["shopId"] = order[0];
                bill["orderCode"] = order[1];
                bill["state"] = order[2];
                bill["billType"] = (int)BillTypeEnum.OnLine;
                bill["payment"] = 20;
                bill["isDelete"] = 0;
                bill["renrafenUserName"] = "tester";
                bill["crtDate"] = DateTime.Now;
                bill.Insert();
            }

            OrderListDTO query = new OrderListDTO { ShopId = shopId, OrderType = OrderTypeEnum.Online, OnlineOrderType = OnlineOrderTypeEnum.OrderPay };
            OrderListController controller = new OrderListController();
            controller.ExcCode = "GetBindingGrid";
            controller.BeginExc(new object[] { query });

            Assert.True(controller.ExcResult.ExcSuc);
            DataTable orders = (DataTable)controller.ExcResult.ResultList[0];
            Assert.Equal(1, orders.Rows.Count);
            Assert.Equal("O-1", orders.Rows[0]["orderCode"]);
            Assert.Equal("店铺四", orders.Rows[0]["shopName"]);
            Assert.Equal(1, controller.GetOrderByOrderListDTOCount(query));
        }
    }
}
