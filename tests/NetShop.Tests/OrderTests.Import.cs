/*
 * Tests importing orders and reading them back from the test database. A CSV of three order lines
 * is written to the temp folder and imported. An order with a nameless product is saved and must
 * leave no row behind. Waiting-to-send goods of one outer code are counted over a waiting order
 * and a shipped one, and a product link is built from a shop's system row. All of these use the
 * class's shopId and NewOrder helper.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using Xunit;

namespace NetShop.Tests
{
    public partial class OrderTests
    {
        [Fact]
        public void OrdersAreImportedFromACsvFile()
        {
            // the columns of the order export, one line per order product; O-2 has two products
            string csv = Path.Combine(Path.GetTempPath(), "orders-import.csv");
            // The header name 收货人手机，电话 holds a full-width comma, not a separator, so it stays one
            // column. Encoding.UTF8 makes File.WriteAllText put a byte order mark before the
            // header.
            File.WriteAllText(csv,
                "订单编号,订单状态,收货人姓名,收货人详细地址,收货人手机，电话,商品名称,数量,单价,运费\r\n" +
                "O-1,等待卖家发货,张三,人民路1号,13800000001,红色连衣裙,1,100,5\r\n" +
                "O-2,等待卖家发货,李四,中山路2号,13800000002,蓝色衬衫,2,50,5\r\n" +
                "O-2,等待卖家发货,李四,中山路2号,13800000002,白色帽子,1,30,5\r\n", Encoding.UTF8);

            // Three lines give two orders, because O-2's two lines are expected to merge into one
            // order, so ImportOrders returns 2.
            Assert.Equal(2, new CsvParseController().ImportOrders(1, shopId, csv));

            Entity order = new Entity("bill_order").GetFirstByWhere("orderCode={0} and shopId={1}", "O-2", shopId);
            Assert.Equal("李四", order.GetString("receiverName"));
            Assert.Equal("13800000002", order.GetString("receiverMobile"));
            // O-2's freight is taken from both of its lines: 5 + 5 = 10.
            Assert.Equal(10m, Renrafen.CommonUtil.DataConvert.ToDecimal(order["postFee"]));
            // Both products of O-2 are expected on the one order row.
            Assert.Equal(2, new Entity("bill_orderProduct").GetCountByWhere("bill_order_id={0}", order.GetInt("id")));
        }

        [Fact]
        public void OrderThatFailsToSaveIsNotReportedAsSaved()
        {
            // an order whose one product came without a name
            OrderPropertyDTO order = new OrderPropertyDTO { orderCode = "O-3", shopId = shopId, receiverName = "王五", renrafenUserName = "tester" };
            order.orderProducts = new List<OrderProductPropertyDTO> { new OrderProductPropertyDTO { orderCode = "O-3", nums = 1, price = 20m } };

            // The product has no productName, so AddNewOrder is expected to return false.
            Assert.False(new OrderDetailService().AddNewOrder(DbHelperFactory.GetDbHelper(), new List<OrderPropertyDTO> { order }));
            // No bill_order row for O-3 may stay after the failed save, so no order is left half
            // saved.
            Assert.Equal(0, new Entity("bill_order").GetCountByWhere("orderCode={0} and shopId={1}", "O-3", shopId));
        }

        [Fact]
        public void WaitingToSendCountTakesTheOrdersNotYetShipped()
        {
            int waiting = NewOrder("O-4", "赵六");
            int shipped = NewOrder("O-5", "钱七");
            Entity order = new Entity("bill_order").FindByKey(shipped);
            // Only the second order leaves WaitSendGoods.
            order["state"] = (int)NetShop.OperateUtil.OrderStatusEnum.WaitReceiving;
            order.UpdateByKey();
            // Each pair is an order id and a quantity of outer code BK-1: 3 on the waiting order
            // and 5 on the shipped one.
            foreach (int[] line in new[] { new[] { waiting, 3 }, new[] { shipped, 5 } })
            {
                Entity product = new Entity("bill_orderProduct");
                product["bill_order_id"] = line[0];
                product["outerCode"] = "BK-1";
                product["nums"] = line[1];
                product.Insert();
            }

            // Only the waiting order's 3 count and the shipped order's 5 is left out, so the
            // result is 3, not 8.
            Assert.Equal(3, new ImportPellevoBkInfoService().GetWaitSendNums("BK-1"));
        }

        [Fact]
        public void PinjuOrderProductUrlTakesTheOnlineKey()
        {
            Entity shop = new Entity("sys_shop").FindByKey(shopId);
            shop["sysId"] = 6; // a Pinju shop, whose product link has the {onlineKey} place
            shop.UpdateByKey();
            // The system row with id 6 supplies the link pattern that the shop's sysId points at.
            Entity sys = new Entity("sys_sysInfo");
            sys["id"] = 6;
            sys["orderProductUrl"] = "http://item.example/{onlineKey}.html";
            sys["del"] = 0;
            sys.Insert();

            int orderShopId;
            // GetProducturl is expected to replace {onlineKey} in the pattern with K-1 and to
            // return the order's shop id through the out parameter.
            Assert.Equal("http://item.example/K-1.html", new OrderDetailService().GetProducturl(NewOrder("P-1", "孙八"), "K-1", out orderShopId));
            Assert.Equal(shopId, orderShopId);
            // the order screen's product link (双击 a product of the order)
            Assert.Equal("http://item.example/K-1.html", new NetShop.OrderCommon.BatchOrderUCL("P-1", "6").Geturl(shopId, "K-1"));
        }
    }
}
