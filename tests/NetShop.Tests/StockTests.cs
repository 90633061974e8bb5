/*
 * Runs the inventory controllers and screens against the configured database, with each test
 * starting from a logged-in user marked as paid. The constructor logs in, inserts that user's
 * sys_user row and sets the paid mark, and Dispose clears the mark again. NewItem seeds a kc_item2
 * row and Nums reads its on-hand count back. The tests save stock checks through a controller,
 * check them, and compare the resulting counts, rows or report figures with values worked out from
 * the seeded quantities and prices. Sharing an xUnit collection makes these tests run one after
 * another, never alongside each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.Stock.Client;
using NetShop.Stock.Controller;
using NetShop.Stock.DTO;
using NetShopEngine;
using Renrafen.ApiClient.Service;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The inventory mode through its controllers on the configured database file, entered
    /// behind the billing check as the client enters it: the test's own call sets the billing stand-in
    /// to paid for its user, and the check must then let it in.
    /// </summary>
    [Collection("Configured database")]
    public class StockTests : ConfiguredDatabase
    {
        public StockTests()
        {
            // Login has to succeed before the user row and the paid mark are written.
            Assert.True(LoginOnLine.Login("test", "test123", 0));
            Entity user = new Entity("sys_user");
            user["username"] = "test";
            user.Insert();
            // the standard edition (version 2) is what the intermediate check asks for
            UserService.SetPaidForTest("test", "RENRAFEN_RALSAVEL", "2");
            // Confirms the setup took effect: with the paid mark set, the intermediate check must
            // report that no payment is needed.
            Assert.False(ChargeController.NeedPayIntermediate());
        }

        public override void Dispose()
        {
            // The paid mark is cleared before the base cleanup, so each test's own constructor
            // call is what lets it past the check.
            UserService.SetPaidForTest("test", "RENRAFEN_RALSAVEL", null);
            base.Dispose();
        }

        /// <summary>
        /// Inserts an item whose on-hand and available counts both start at nums, at a cost price
        /// of 6 that the profit test relies on. Returns the new row's id, which the check lines
        /// below use as their first element.
        /// </summary>
        private static int NewItem(string code, int nums)
        {
            Entity item = new Entity("kc_item2");
            item["code"] = code;
            item["name"] = "商品" + code;
            item["nums"] = nums;
            item["availabeNums"] = nums;
            item["costPrice"] = 6m;
            item["del"] = 0;
            item["renrafenUserName"] = "test";
            return item.Insert().GetInt("id");
        }

        private static int Nums(int itemId)
        {
            // Reads the stored row afresh by key, so it shows what Check wrote.
            return new Entity("kc_item2").FindByKey(itemId).GetInt("nums");
        }

        [Fact]
        public void EveryStockScreenOpensBehindTheBillingCheck()
        {
            NewItem("A1", 3);
            List<Exception> errors = new List<Exception>();
            // While the handler is attached, exceptions thrown on the UI thread during a screen's
            // Load go to Application.ThreadException instead of ending the run. They are collected
            // here for the final assert.
            ThreadExceptionEventHandler caught = (sender, e) => errors.Add(e.Exception);
            Application.ThreadException += caught;
            try
            {
                using (Form host = new Form())
                {
                    // the main window's panel holds MainUCL; its Load (the start-up work) is not for a test, so a plain form shows it
                    MainForm.GetMainForm();
                    MainUCL main = MainUCL.GetMainUCL();
                    main.Dock = DockStyle.Fill;
                    host.Controls.Add(main);
                    host.Show();
                    // the stock tree and start pages open their tabs through StockLeftSpineUCL.CreateNewOrUpdateTab
                    foreach (NodeStockTypeEnum type in Enum.GetValues(typeof(NodeStockTypeEnum)).Cast<NodeStockTypeEnum>().Distinct())
                    {
                        // Enum.GetValues gives an aliased value once per name, so Distinct limits
                        // each stock type to one call. DoEvents then pumps the queued messages, so
                        // each tab's Load runs while the handler is attached.
                        StockLeftSpineUCL.GetSingleInstance().CreateNewOrUpdateTab(new NodeInfoDTO
                        { nodeTypeEnum = NodeTypeEnum.进销存, nodeStockTypeEnum = type, ShopSortName = type.ToString() });
                        Application.DoEvents();
                    }
                    // 35 is the number of tabs expected once every distinct type has been opened.
                    Assert.Equal(35, main.faTabStrip.Items.Count);
                    // The sales-out tab is looked up by its type, and its first child must be the
                    // sale-check control.
                    Assert.IsType<kcSaleCheckUCL>(main.GetFaTabStripItemHasSameShopOptType(NodeStockTypeEnum.SalesOut).Controls[0]);
                    // Each edit and setup form is shown, given one message pump so its Load runs,
                    // and closed again.
                    foreach (Form form in new Form[] { new AddOrEditPurchaseCheckForm(0, ""), new AddOrEditPurchaseReturnForm(0, ""),
                        new AddOrEditSaleCheckForm(0, ""), new AddOrEditSaleReturnForm(0, ""), new StockInitForm(), new InitialDatabaseForm(), new SystemSettingForm() })
                    {
                        form.Show();
                        Application.DoEvents();
                        form.Close();
                    }
                    // Clears the static instance, whose control the host form disposes when the
                    // using block ends, so a later GetMainUCL call does not return a disposed
                    // control.
                    MainUCL.mainUCL = null;
                }
            }
            finally
            {
                // Detached even when an assert throws, so it cannot collect errors from other
                // tests.
                Application.ThreadException -= caught;
            }
            // Checked after the host form is gone, so errors raised while closing are counted as
            // well.
            Assert.Empty(errors);
        }

        [Fact]
        public void CheckedPurchaseRaisesAndCheckedSaleLowersTheStockOfItsItems()
        {
            int a = NewItem("A1", 0);
            int b = NewItem("B1", 5);
            StockCheckController controller = new StockCheckController();

            // Each line is {item id, quantity, price}. Saving alone leaves the stock untouched, as
            // the next assert shows.
            int purchase = controller.Save(0, StockCheckTypeEnum.PurchaseCheckIn, 0, 0, "",
                new List<decimal[]> { new decimal[] { a, 10, 6m }, new decimal[] { b, 3, 6m } });
            Assert.Equal(0, Nums(a));
            // Check applies the purchase: a goes from 0 to 0+10=10, and b goes from 5 to 5+3=8.
            controller.Check(purchase);
            Assert.Equal(10, Nums(a));
            Assert.Equal(8, Nums(b));

            int sale = controller.Save(0, StockCheckTypeEnum.SaleCheckOut, 0, 0, "",
                new List<decimal[]> { new decimal[] { a, 4, 9m } });
            // The same sale is checked twice but must apply only once: a goes 10−4=6, not 2.
            controller.Check(sale);
            controller.Check(sale);
            Assert.Equal(6, Nums(a));
            // The warehouse row for a holds the same count as the item.
            Assert.Equal(6, new Entity("kc_warehouseItem").GetFirstByWhere("itemId={0}", a).GetInt("nums"));
            // Three change rows: two for the purchase lines and one for the sale line, so the
            // repeated Check records nothing.
            Assert.Equal(3, new Entity("kc_stockChanges").GetCountByWhere("1=1"));
        }

        [Fact]
        public void StartPageCountsAnUncheckedPurchase()
        {
            int a = NewItem("A1", 0);
            StockCheckController controller = new StockCheckController();
            int purchase = controller.Save(0, StockCheckTypeEnum.PurchaseCheckIn, 0, 0, "",
                new List<decimal[]> { new decimal[] { a, 1, 6m } });

            // The unchecked purchase is counted under the first page name. After Check the count
            // under the second name is 0.
            Assert.Equal(1, new StarPageController().GetCount("首页").UnCheckedPurchaseCheckCount);
            controller.Check(purchase);
            Assert.Equal(0, new StarPageController().GetCount("采购").UnCheckedPurchaseCheckCount);
        }

        [Fact]
        public void SaleProfitReportsTheCheckedSalesOfThePeriod()
        {
            int a = NewItem("A1", 10);
            StockCheckController controller = new StockCheckController();
            // Two checked sales of item a: 2 at 9, then 1 at 10.
            controller.Check(controller.Save(0, StockCheckTypeEnum.SaleCheckOut, 0, 0, "",
                new List<decimal[]> { new decimal[] { a, 2, 9m } }));
            controller.Check(controller.Save(0, StockCheckTypeEnum.SaleCheckOut, 0, 0, "",
                new List<decimal[]> { new decimal[] { a, 1, 10m } }));
            // This sale is saved but never checked, so the report must leave out its 5 units.
            controller.Save(0, StockCheckTypeEnum.SaleCheckOut, 0, 0, "",
                new List<decimal[]> { new decimal[] { a, 5, 10m } });

            // The period runs from today to tomorrow, which covers the checks just made.
            DataTable dt = new ReportController().SaleProfit(DateTime.Today, DateTime.Today.AddDays(1));
            // Both checked sales are of one item, so they fold into a single row.
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(3, Convert.ToInt32(dt.Rows[0]["saleNums"]));
            // saleAmount is 2×9 + 1×10 = 28, and profit is 28 − 3×6 cost = 10.
            Assert.Equal(28m, Convert.ToDecimal(dt.Rows[0]["saleAmount"]));
            Assert.Equal(10m, Convert.ToDecimal(dt.Rows[0]["profit"]));
        }
        [Fact]
        public void PrintedDeliveryChecksOutTheOrdersSaleCheckOnce()
        {
            int a = NewItem("A1", 10);
            SaleCheckController controller = new SaleCheckController();
            int sale = controller.Save(0, StockCheckTypeEnum.SaleCheckOut, 0, 0, "",
                new List<decimal[]> { new decimal[] { a, 2, 9m } });
            // made from an order, whose download already took the available stock
            Entity check = controller.Get(sale);
            // A non-empty sourceIds marks the check as made from an order.
            check["sourceIds"] = "1";
            check.UpdateByKey();
            Entity order = new Entity("bill_order");
            order["kcSaleCheckCode"] = check.GetString("code");

            // The first call also passes an empty code with no orders, and it must still complete.
            // The second call delivers the same order again.
            controller.CreateSaleInfo(new Dictionary<string, List<Entity>> { { check.GetString("code"), new List<Entity> { order } }, { "", new List<Entity>() } });
            controller.CreateSaleInfo(new Dictionary<string, List<Entity>> { { check.GetString("code"), new List<Entity> { order } } });

            Entity item = new Entity("kc_item2").FindByKey(a);
            // On-hand falls only once, 10−2=8, across both calls. Available stays at 10, matching
            // the order download having already taken it.
            Assert.Equal(8, item.GetInt("nums"));
            Assert.Equal(10, item.GetInt("availabeNums"));
            // The check ends Approved with printed set to "1".
            Assert.Equal(StockCheckController.Approved, controller.Get(sale).GetInt("state"));
            Assert.Equal("1", controller.Get(sale).GetString("printed"));
        }
    }
}
