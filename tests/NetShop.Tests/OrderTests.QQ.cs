/*
 * Tests the order screens of a second shop. NewQQOrder adds a shop with sysId 8 and moves a fresh
 * order onto it. The tests run the list query through OrderListController's ExcCode and BeginExc,
 * count orders under two tab criteria and bind the detail panel from OrderDetailController's
 * DataSet. They also refresh a grid row from a table with no total fee and switch the stock tabs
 * on a shown form, building the WinForms controls directly.
 */
using System;
using System.Data;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client.ObdeVio.Trade.UCL;
using NetShop.OperateUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The QQ shop's order list (QQOrderListUCL: QQOrderListGridUCL's query, QQOrderDetailUCL).
    /// </summary>
    public partial class OrderTests
    {
        /// <summary>
        /// Returns the id of the new shop, not the order's. The order is first made on the class's
        /// shopId by NewOrder and then moved, so callers look it up by its code.
        /// </summary>
        private int NewQQOrder(string orderCode)
        {
            Entity shop = new Entity("sys_shop");
            shop["name"] = "QQ店";
            shop["sysId"] = 8;
            shop["isDelete"] = 0;
            shop["renrafenUserName"] = "tester";
            // Insert returns the saved row, and the generated id is read from it.
            int qqShopId = shop.Insert().GetInt("id");
            int orderId = NewOrder(orderCode, "王五");
            Entity order = new Entity("bill_order").FindByKey(orderId);
            order["shopId"] = qqShopId;
            order.UpdateByKey();
            return qqShopId;
        }

        [Fact]
        public void QQOrderListShowsTheOrdersOfTheQQShop()
        {
            // T-1 stays on the class's own shop and must not appear in the list of the second
            // shop.
            NewOrder("T-1", "张三");
            int qqShopId = NewQQOrder("QQ-1");

            OrderListController controller = new OrderListController();
            controller.ExcCode = "GetBindingGridForQQ"; // as QQOrderListGridUCL.BindingGrid runs it
            // BeginExc takes its arguments as an object array and puts its result, or any
            // exception it caught, into ExcResult.
            controller.BeginExc(new object[] { new OrderListDTO { ShopId = qqShopId, OrderType = OrderTypeEnum.Sale } });

            // A caught exception would be in Ex, and null means the query ran.
            Assert.Null(controller.ExcResult.Ex);
            DataTable orders = (DataTable)controller.ExcResult.ResultList[0];
            Assert.Equal(1, orders.Rows.Count);
            // Only the moved order QQ-1 is listed, so the query filters by the given ShopId.
            Assert.Equal("QQ-1", orders.Rows[0]["orderCode"]);
        }

        [Fact]
        public void QQOrderTabsCountOnlyTheirOrders()
        {
            int qqShopId = NewQQOrder("QQ-3"); // 等待卖家发货
            OrderListController controller = new OrderListController();

            // as QQOrderListTabUCL counts its 待发货 and 交易成功 tabs
            Assert.Equal(1, controller.GetOrderByOrderListDTOCount(new OrderListDTO { ShopId = qqShopId, OrderType = OrderTypeEnum.Sale, OnlineOrderType = OnlineOrderTypeEnum.WaitSellerConfirm }, true));
            // The new order is in WaitSendGoods, so it counts under WaitSellerConfirm (1) and not
            // under TradeFinished (0).
            Assert.Equal(0, controller.GetOrderByOrderListDTOCount(new OrderListDTO { ShopId = qqShopId, OrderType = OrderTypeEnum.Sale, OnlineOrderType = OnlineOrderTypeEnum.TradeFinished }, true));
        }

        [Fact]
        public void QQOrderDetailNamesTheStateOfTheOrder()
        {
            NewQQOrder("QQ-2");
            DataSet detail;
            // BindDetail takes the order id as text and fills the DataSet that the panel binds.
            new OrderDetailController().BindDetail(new Entity("bill_order").GetFirstByWhere("orderCode={0}", "QQ-2").GetString("id"), out detail);

            QQOrderDetailUCL detailUCL = new QQOrderDetailUCL();
            detailUCL.BindOrder(detail); // the order row has no orderStateName column

            Assert.Equal("QQ-2", detailUCL.txtOrderCode.Text);
            // The state name is expected to be built from the order's state value, giving 等待卖家发货.
            Assert.Equal("等待卖家发货", detailUCL.txtState.Text);
        }

        [Fact]
        public void QQOrderRefreshTakesAnOrderWithNoTotalFee()
        {
            // an order as the QQ list shows it, then the same order refreshed (RefreshSpecialRows) with no total fee
            DataTable shown = new DataTable();
            // The columns are added in the order that the Rows.Add calls below fill them: id,
            // totalFee, then the ten text columns.
            shown.Columns.Add("id", typeof(int));
            shown.Columns.Add("totalFee", typeof(decimal));
            foreach (string column in new string[] { "operateTypes", "state", "isPrinted", "isDeliveryPrinted", "sellerMessage", "buyerMessage", "deliveryPrintNo", "logisticsNo", "logisticsCompanyId", "logisticsCompany" })
            {
                shown.Columns.Add(column);
            }
            // Clone copies the columns but no rows, so both tables share one schema.
            DataTable refreshed = shown.Clone();
            // Only id, totalFee, operateTypes and state are given and the other columns stay
            // DBNull; order 7 is shown with 35.5.
            DataRow row = shown.Rows.Add(7, 35.5m, "", (int)OrderStatusEnum.WaitSendGoods);
            // The refreshed copy of order 7 carries DBNull in totalFee.
            refreshed.Rows.Add(7, DBNull.Value, "", (int)OrderStatusEnum.WaitSendGoods);

            using (NetShop.Client.QQOrderListGridUCL grid = new NetShop.Client.QQOrderListGridUCL())
            {
                // The shown DataRow is put in the grid row's Tag, where the refresh is expected to
                // find it by id 7.
                grid.dgvBillList.Rows[grid.dgvBillList.Rows.Add()].Tag = row;
                grid.AfterRefresh(refreshed);

                // With no total fee, the cell becomes null and the shown row takes DBNull instead
                // of keeping 35.5.
                Assert.Null(grid.dgvBillList.Rows[0].Cells["totalFee"].Value);
                Assert.Equal(DBNull.Value, row["totalFee"]);
            }
        }

        [Fact]
        public void QQOrderStockTabsShowTheOrderGridOnTheChosenTab()
        {
            NewQQOrder("QQ-4");
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            {
                QQOrderStockTabUCL tabs = new QQOrderStockTabUCL();
                form.Controls.Add(tabs);
                // Show creates the control handles, so selecting a tab raises its events as on
                // screen.
                form.Show();
                // The first child control of the tab set is taken to be its TabControl.
                System.Windows.Forms.TabControl tabControl = (System.Windows.Forms.TabControl)tabs.Controls[0];

                tabControl.SelectedIndex = 1; // 已发货
                // The one order grid is expected to move onto the chosen page, so its Parent
                // becomes page 1.
                Assert.Same(tabControl.TabPages[1], tabs.orderListGridUCL.Parent);
            }
        }
    }
}
