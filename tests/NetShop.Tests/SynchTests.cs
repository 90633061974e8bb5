/*
 * Integration tests for the sync worker and the stock check. Most tests build a seller's data on
 * the platform side, either as an XML file under TopStore or through PlatformTests.Store. They
 * then insert the matching sys_shop and task rows and call RunTask. RunTask hands the shop to the
 * worker through Worker.Start and polls the task row until it reaches a final state, and the test
 * asserts on the rows the worker wrote. The two stock tests skip the worker and call
 * CheckStockPresenter.CheckStockAvailabeNums directly. LoginOnLine, nick and Worker's form are
 * static and shared across tests, and Dispose has to stop the worker before the base class removes
 * the database.
 */
using System;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DataUtil;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Pinju;
using NetShop.Synch;
using NetShopEngine;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The worker (NetShopSynch): a shop handed to it as the Watch does, and its waiting task run through the
    /// Taobao stand-in.
    /// </summary>
    [Collection("Configured database")]
    public partial class SynchTests : ConfiguredDatabase
    {
        /// <summary>
        /// Path of the seller XML that NewTaobaoShop writes under TopStore in the base directory;
        /// Dispose deletes it after each test.
        /// </summary>
        private readonly string sellerFile;
        // one seller for the run: the worker keeps a shop's platform session once it has it
        private static readonly long nick = DateTime.Now.Ticks;

        /// <summary>
        /// The base constructor runs first and has already emptied and built the database;
        /// LoginOnLine's fields are static, so every test sets them again.
        /// </summary>
        public SynchTests()
        {
            LoginOnLine.CurLoginUser = new LoginUser { UserName = "synch" };
            LoginOnLine.TbAppKey = "synch-app";
            LoginOnLine.TbAppSecret = "synch-secret";
            // For example, nick 638412345678901234 gives TopStore/synch638412345678901234.xml.
            sellerFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TopStore", "synch" + nick + ".xml");
        }

        /// <summary>
        /// Stopping the worker comes first so its tasks end while the database file still exists;
        /// base.Dispose then closes connections and restores or deletes the file.
        /// </summary>
        public override void Dispose()
        {
            Worker.Stop();
            File.Delete(sellerFile);
            base.Dispose();
        }

        /// <summary>A Taobao seller with one trade (and what else is given) on the platform, and its shop in sys_shop.</summary>
        private int NewTaobaoShop(long tid, params XElement[] more)
        {
            // The folder is created here because XElement.Save fails when the folder is missing.
            Directory.CreateDirectory(Path.GetDirectoryName(sellerFile));
            // The seller has session "s"+nick and a user_id of nick % 100000, which is 1234 for
            // nick ...01234. It has one trade waiting to ship, created a day ago, with one order
            // whose oid is tid+1. Any elements passed in more become further children of shop.
            new XElement("shop",
                new XElement("session", "s" + nick),
                new XElement("user", new XElement("user_id", nick % 100000), new XElement("nick", "n" + nick)),
                new XElement("trades", new XElement("trade",
                    new XElement("tid", tid), new XElement("status", "WAIT_SELLER_SEND_GOODS"),
                    new XElement("created", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss")),
                    new XElement("buyer_nick", "买家甲"), new XElement("payment", "12.50"),
                    new XElement("shipping_type", "express"),
                    new XElement("receiver_name", "张三"), new XElement("receiver_address", "文一路1号"),
                    new XElement("orders", new XElement("order", new XElement("oid", tid + 1), new XElement("num_iid", 1001),
                        new XElement("title", "红茶"), new XElement("price", "12.50"), new XElement("num", 1),
                        new XElement("status", "WAIT_SELLER_SEND_GOODS"), new XElement("refund_status", "NO_REFUND"))))),
                more)
                .Save(sellerFile);
            // The shop's username "n"+nick and authCode "s"+nick match the nick and session
            // written into the XML above, and those values link the row to that seller. Insert
            // returns the stored row, from which the new id is read.
            Entity shop = new Entity("sys_shop");
            shop["name"] = "淘宝店";
            shop["sysId"] = (int)SysInfoEnum.Taobao;
            shop["username"] = "n" + nick;
            shop["authCode"] = "s" + nick;
            shop["crtDate"] = DateTime.Now.AddDays(30);
            shop["expiresDate"] = DateTime.Now.AddDays(30);
            shop["renrafenUserName"] = "synch";
            shop["del"] = 0;
            return shop.Insert().GetInt("id");
        }

        /// <summary>A waiting download of the shop (orders unless said), for one order when orderCode is given.</summary>
        private int NewOrderDownload(int shopId, string orderCode, ContentTypeEnum contentType = ContentTypeEnum.Order)
        {
            // The row starts in WAIT_DOWNLOAD with detailCreated 0, and the download test later
            // asserts that the worker set detailCreated.
            Entity task = new Entity("sys_downloadTask");
            task["shopId"] = shopId;
            task["shopName"] = "淘宝店";
            task["sysId"] = (int)SysInfoEnum.Taobao;
            task["contentType"] = (int)contentType;
            task["taskName"] = "下载订单";
            task["detailCreated"] = 0;
            task["downloadState"] = (int)DownloadStateEnum.WAIT_DOWNLOAD;
            task["priority"] = 3;
            task["del"] = 0;
            task["createTime"] = DateTime.Now;
            task["renrafenUserName"] = "synch";
            int taskId = task.Insert().GetInt("id");
            // With a null orderCode no condition row is written and the task covers the whole
            // shop; otherwise a single orderCode condition names the trade to fetch.
            if (orderCode != null)
            {
                Entity condition = new Entity("sys_downloadTaskCondition");
                condition["downloadTaskId"] = taskId;
                condition["conditionCode"] = "orderCode";
                condition["conditionValue"] = orderCode;
                condition.Insert();
            }
            return taskId;
        }

        /// <summary>A waiting product upload task of the shop for one item, as the client queues it.</summary>
        private static int NewProductUpload(int shopId, int itemId, string operateCode)
        {
            // Only a sys_uploadTaskDetail row is written, keyed to the item through
            // uploadEntityId, and its operation code is passed in, for example product_update.
            Entity task = new Entity("sys_uploadTaskDetail");
            task["shopId"] = shopId;
            task["contentType"] = (int)ContentTypeEnum.Product;
            task["dataOperateCode"] = operateCode;
            task["uploadEntityId"] = itemId;
            task["uploadState"] = (int)UploadStateEnum.WAIT_UPLOAD;
            task["priority"] = 3;
            task["del"] = 0;
            return task.Insert().GetInt("id");
        }

        /// <summary>
        /// Hands the shop to the worker (Worker.Start) and lets it run until the task reaches a final state; returns the
        /// task row (of sys_uploadTaskDetail for an upload).
        /// </summary>
        private static Entity RunTask(int shopId, int taskId, bool upload = false)
        {
            // Every call inserts a new DistributeShopCmd, even when the worker thread already
            // exists.
            Worker.Start(shopId);

            // Polling every 50 ms stops after 60 seconds, so a stuck task returns its last,
            // non-final row and the assertions fail instead of the test hanging.
            DateTime until = DateTime.Now.AddSeconds(60);
            Entity task;
            do
            {
                System.Threading.Thread.Sleep(50);
                task = new Entity(upload ? "sys_uploadTaskDetail" : "sys_downloadTask").FindByKey(taskId);
            }
            // An upload counts as finished once uploadState is at or above UPLOADED in enum order.
            // A download finishes only on Completed or AllFail, so Fail and other states keep it
            // polling.
            while (DateTime.Now < until && (upload ? task.GetInt("uploadState") < (int)UploadStateEnum.UPLOADED
                : task.GetInt("downloadState") != (int)DownloadStateEnum.Completed && task.GetInt("downloadState") != (int)DownloadStateEnum.AllFail));
            return task;
        }

        [Fact]
        public void OrderDownloadOfADistributedShop_EndsCompleted_WithTheTradeInBillOrder()
        {
            // Taking nick modulo 10^9 keeps its last nine digits, so nick 638412345678901234 gives
            // tid 678901234.
            long tid = nick % 1000000000;
            int shopId = NewTaobaoShop(tid);
            int taskId = NewOrderDownload(shopId, null);

            // No order code is given, so the task downloads every trade the seller has.
            Entity task = RunTask(shopId, taskId);

            Assert.Equal((int)DownloadStateEnum.Completed, task.GetInt("downloadState"));
            Assert.True(task.GetBoolean("detailCreated"));
            // The order is found by shop and trade id, where orderCode holds tid as a string. The
            // single product row comes from the trade's single order element.
            Entity order = new Entity("bill_order").GetFirstByWhere("shopId={0} and orderCode={1}", shopId, tid.ToString());
            Assert.NotNull(order);
            Assert.Equal("买家甲", order.GetString("buyerNick"));
            Assert.Equal(1, new Entity("bill_orderProduct").GetCountByWhere("bill_order_id={0}", order.GetInt("id")));
        }

        [Fact]
        public void OrderThePlatformDoesNotHave_EndsFailed_WithThePlatformsMessageKept()
        {
            long tid = nick % 1000000000;
            int shopId = NewTaobaoShop(tid);
            // The task asks for tid+7, which the seller's XML does not hold, so the platform
            // returns an error for that trade.
            int taskId = NewOrderDownload(shopId, (tid + 7).ToString());

            Entity task = RunTask(shopId, taskId);

            // With its only detail failed, the whole task ends as AllFail. The platform's message
            // is copied into the detail's downloadFailMsg, and no bill_order row is written.
            Assert.Equal((int)DownloadStateEnum.AllFail, task.GetInt("downloadState"));
            Entity detail = new Entity("sys_downloadTaskDetail").GetFirstByWhere("downloadTaskId={0}", taskId);
            Assert.Equal((int)DownloadStateEnum.Fail, detail.GetInt("downloadState"));
            Assert.Contains("交易不存在", detail.GetString("downloadFailMsg"));
            Assert.Equal(0, new Entity("bill_order").GetCountByWhere("shopId={0}", shopId));
        }

        [Fact]
        public void AddressWhoseAreaIsNotInTheDistrictTable_IsStillDownloaded()
        {
            // The shop's address list is appended through more, and area_id 999901 is the area the
            // test name says the district table lacks.
            int shopId = NewTaobaoShop(nick % 1000000000, new XElement("addresses", new XElement("address_result",
                new XElement("contact_id", 502), new XElement("contact_name", "王五"), new XElement("area_id", 999901),
                new XElement("addr", "文四路4号"))));

            // This task has content type Address and no order condition.
            Entity task = RunTask(shopId, NewOrderDownload(shopId, null, ContentTypeEnum.Address));

            Assert.Equal((int)DownloadStateEnum.Completed, task.GetInt("downloadState"));
            // Single requires exactly one address row for the shop, with contact taken from
            // contact_name.
            Assert.Equal("王五", new Entity("bill_deliveryAddress").FindByWhere("shopId={0}", shopId).Single().GetString("contact"));
        }

        [Fact]
        public void PaipaiOrderWhoseItemHasTwoRefunds_IsDownloadedWithBothRefunds()
        {
            // The offsets +8 here and +10 below give the two Paipai tests different sellers,
            // because they share nick.
            long seller = nick % 1000000000 + 8;
            LoginOnLine.PpAppId = "pp-app";
            LoginOnLine.PpSecretKey = "pp-secret";
            // a refund the buyer cancelled, then a new one, on the deal's one item
            PlatformTests.Store("ralsavel", "deals",
                new XElement("dealInfo", new XElement("dealCode", "R" + seller), new XElement("dealState", "DS_WAIT_SELLER_DELIVERY"), new XElement("sellerUin", seller),
                    new XElement("buyerName", "买家丁"), new XElement("buyerUin", 4444), new XElement("createTime", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss")),
                    new XElement("receiverName", "孙七"), new XElement("receiverAddress", "文二路2号"), new XElement("dealPayFeeTotal", 1250),
                    new XElement("itemList", new XElement("itemInfo", new XElement("dealSubCode", "R" + seller + "-1"), new XElement("itemCode", "A" + seller), new XElement("itemName", "红茶"),
                        new XElement("itemDealPrice", 1250), new XElement("itemDealCount", 1), new XElement("tradePropertymask", "16384"),
                        new XElement("refundInfoList",
                            new XElement("refundInfo", new XElement("dealSubCode", "R" + seller + "-1"), new XElement("refundId", 71), new XElement("refundState", "DS_REFUND_CANCEL")),
                            new XElement("refundInfo", new XElement("dealSubCode", "R" + seller + "-1"), new XElement("refundId", 72), new XElement("refundState", "DS_REFUND_WAIT_SELLER_AGREE")))))));
            // another shop first, so this one has an id of its own: the worker keeps a Paipai shop's token, and fetches its
            // base data once, by shop id for the whole run
            Entity other = new Entity("sys_shop");
            other["id"] = 80;
            other["name"] = "其它网店";
            other.Insert();
            int shopId;
            // The shop is made for Ralsavel with the seller uin and token "pp-token", and an order
            // download task is queued for it; the new shop's id comes back through shopId.
            int taskId = NewDownload(SysInfoEnum.Ralsavel, seller.ToString(), "pp-token", ContentTypeEnum.Order, out shopId);

            Entity task = RunTask(shopId, taskId);

            Assert.Equal((int)DownloadStateEnum.Completed, task.GetInt("downloadState"));
            Entity order = new Entity("bill_order").GetFirstByWhere("shopId={0} and orderCode={1}", shopId, "R" + seller);
            // The refund codes are sorted before comparing, since FindByWhere fixes no order. Both
            // refunds must be present, including the cancelled one.
            Assert.Equal(new[] { "71", "72" }, new Entity("bill_refundment").FindByWhere("bill_order_id={0}", order.GetInt("id"))
                .Select(r => r.GetString("refundCode")).OrderBy(c => c).ToArray());
        }

        [Fact]
        public void PaipaiItemWithAStockAtAFractionalPrice_GoesUpWithThatPriceInFen()
        {
            long seller = nick % 1000000000 + 10;
            LoginOnLine.PpAppId = "pp-app";
            LoginOnLine.PpSecretKey = "pp-secret";
            TestDatabase.LoadBaseData();
            // The platform item is priced 1999, and the assertion below expects that same number
            // for a stock priced 19.99.
            PlatformTests.Store("ralsavel", "items",
                new XElement("item", new XElement("itemCode", "S" + seller), new XElement("itemName", "白茶"), new XElement("itemState", "IS_FOR_SALE"), new XElement("sellerUin", seller),
                    new XElement("classId", 20102), new XElement("itemPrice", 1999), new XElement("stockCount", 3), new XElement("sellerPayFreight", 2), new XElement("detailInfo", "好茶"), new XElement("payType", "PT_TENPAY")));
            // another shop first, so this one has an id of its own: the worker keeps a Paipai shop's token, and fetches its
            // base data once, by shop id for the whole run
            Entity other = new Entity("sys_shop");
            other["id"] = 90;
            other["name"] = "其它网店";
            other.Insert();
            int shopId;
            // The first run downloads the product, so the sp_item row exists before it is flagged
            // and given a stock.
            int taskId = NewDownload(SysInfoEnum.Ralsavel, seller.ToString(), "pp-token", ContentTypeEnum.Product, out shopId);
            RunTask(shopId, taskId);
            Entity item = new Entity("sp_item").GetFirstByWhere("shopId={0} and onlineKey={1}", shopId, "S" + seller);
            item["isRalsavelNewStock"] = 1;
            item.UpdateByKey();
            Entity stock = new Entity("sp_sellProperty");
            stock["itemId"] = item.GetInt("id");
            stock["shopId"] = shopId;
            stock["sysId"] = (int)SysInfoEnum.Ralsavel;
            // The stock price is 19.99; multiplied by 100 it is the 1999 the assertion expects.
            stock["price"] = 19.99;
            stock["nums"] = 3;
            stock["code"] = "S1";
            stock.Insert();

            // Passing true makes RunTask poll sys_uploadTaskDetail and wait until uploadState
            // reaches UPLOADED or above.
            RunTask(shopId, NewProductUpload(shopId, item.GetInt("id"), "product_update"), true);

            // The item is read back from the platform server's items.xml, and Single requires
            // exactly one entry with this itemCode.
            XElement uploaded = XElement.Load(Path.Combine(global::PlatformServer.PlatformServer.StoreFolder, "ralsavel", "items.xml")).Elements("item")
                .Single(i => (string)i.Element("itemCode") == "S" + seller);
            // The comma right after 1999 means a value such as 1999.0 or 19.99 would not match.
            Assert.Contains("\"price\":1999,", (string)uploaded.Element("stockJsonList"));
        }

        [Fact]
        public void PaidOrderTakenFromStock_CountsTheSaleToTheBuyersCustomer()
        {
            // Both settings are set before the check, and the order's payTime of now falls inside
            // the 30 days.
            UserConfig.SetUserConfig("NetShopStock", "Basic", "autoUpdateStockCount", "true");
            UserConfig.SetUserConfig("NetShopStock", "Basic", "updateOrderStockDays", "30");
            // These shop rows use isDelete, where NewTaobaoShop sets del.
            Entity shop = new Entity("sys_shop");
            shop["name"] = "淘宝店";
            shop["sysId"] = (int)SysInfoEnum.Taobao;
            shop["renrafenUserName"] = "synch";
            shop["isDelete"] = 0;
            int shopId = shop.Insert().GetInt("id");
            // The item and its sku share code K1, which is the skuOuterCode the order product
            // names below.
            Entity row = new Entity("kc_item2");
            row["code"] = "K1";
            row["renrafenUserName"] = "synch";
            row["del"] = 0;
            int itemId = row.Insert().GetInt("id");
            row = new Entity("kc_itemSku");
            row["itemId"] = itemId;
            row["code"] = "K1";
            row["del"] = 0;
            int skuId = row.Insert().GetInt("id");
            row = new Entity("kc_warehouse");
            row["name"] = "仓库";
            int warehouseId = row.Insert().GetInt("id");
            // The warehouse holds 5 of the sku, all available.
            row = new Entity("kc_warehouseItem");
            row["warehouseId"] = warehouseId;
            row["itemId"] = itemId;
            row["itemSkuId"] = skuId;
            row["nums"] = 5;
            row["availabeNums"] = 5;
            row.Insert();
            // The customer's name equals the order's buyerAccount, and the assertions expect the
            // sale to be recorded against this customer.
            row = new Entity("kc_customer");
            row["name"] = "买家甲";
            int customerId = row.Insert().GetInt("id");
            Entity order = new Entity("bill_order");
            order["shopId"] = shopId;
            order["orderCode"] = "T1";
            order["state"] = (int)OrderStateEnum.PAID;
            order["payTime"] = DateTime.Now;
            order["buyerAccount"] = "买家甲";
            order["totalFee"] = 12.5;
            order = order.Insert();
            row = new Entity("bill_orderProduct");
            row["bill_order_id"] = order.GetInt("id");
            row["skuOuterCode"] = "K1";
            row["nums"] = 1;
            row["price"] = 12.5;
            row.Insert();

            // The worker is not involved here; the inserted order entity is passed straight to the
            // stock check.
            CheckStockPresenter.CheckStockAvailabeNums(order);

            Assert.Equal(1, new Entity("kc_customer").FindByKey(customerId).GetInt("totalbuyTimes"));
            Entity buy = new Entity("kc_customerBuyRecord").FindByWhere("orderNo={0}", "T1").Single();
            // Customer id and sku id are joined as "customerId/skuId" so one assertion checks both
            // fields of the buy record.
            Assert.Equal(customerId + "/" + skuId, buy.GetInt("customerId") + "/" + buy.GetInt("itemSkuId"));
        }

        [Fact]
        public void PaidOrderOfAShopAddedWhileTheWorkerRuns_IsTakenFromStockUnderItsShopName()
        {
            UserConfig.SetUserConfig("NetShopStock", "Basic", "autoUpdateStockCount", "true");
            UserConfig.SetUserConfig("NetShopStock", "Basic", "updateOrderStockDays", "30");
            Entity row = new Entity("kc_item2");
            row["code"] = "K1";
            row["renrafenUserName"] = "synch";
            row["del"] = 0;
            int itemId = row.Insert().GetInt("id");
            row = new Entity("kc_itemSku");
            row["itemId"] = itemId;
            row["code"] = "K1";
            row["del"] = 0;
            row["availabeNums"] = 5;
            // This test also sets availabeNums on the sku row, and the final assertion reads it
            // there.
            int skuId = row.Insert().GetInt("id");
            row = new Entity("kc_warehouse");
            row["name"] = "仓库";
            int warehouseId = row.Insert().GetInt("id");
            row = new Entity("kc_warehouseItem");
            row["warehouseId"] = warehouseId;
            row["itemId"] = itemId;
            row["itemSkuId"] = skuId;
            row["nums"] = 5;
            row["availabeNums"] = 5;
            row.Insert();
            // a paid order of the first shop, then a shop made in 网店设置 while the worker runs and an order of it
            foreach (string name in new[] { "淘宝店", "新开淘宝店" })
            {
                Entity shop = new Entity("sys_shop");
                shop["name"] = name;
                shop["sysId"] = (int)SysInfoEnum.Taobao;
                shop["renrafenUserName"] = "synch";
                shop["isDelete"] = 0;
                // The second shop is inserted only after the first order's stock check has run,
                // which is the case the test name describes.
                int shopId = shop.Insert().GetInt("id");
                Entity order = new Entity("bill_order");
                order["shopId"] = shopId;
                // The order code carries the shop id, for example T-2 for shop 2, so each reduce
                // record can be looked up on its own.
                order["orderCode"] = "T-" + shopId;
                order["state"] = (int)OrderStateEnum.PAID;
                order["payTime"] = DateTime.Now;
                order["totalFee"] = 12.5;
                order = order.Insert();
                row = new Entity("bill_orderProduct");
                row["bill_order_id"] = order.GetInt("id");
                row["skuOuterCode"] = "K1";
                row["nums"] = 1;
                row["price"] = 12.5;
                row.Insert();

                CheckStockPresenter.CheckStockAvailabeNums(order);

                // Each reduce record must carry the name of its own shop, including the one added
                // after the first check.
                Assert.Equal(name, new Entity("kc_stockReduceByOrder").GetFirstByWhere("orderNo={0}", "T-" + shopId).GetString("shopName"));
            }
            // The count starts at 5 and two orders take one each, leaving 3.
            Assert.Equal(3, new Entity("kc_itemSku").FindByKey(skuId).GetInt("availabeNums"));
        }
    }

    /// <summary>
    /// The worker in the test process, on a UI thread of its own as SynchForm has it: its task controller and
    /// Pinju's sign-in timer tick in that thread's message loop.
    /// </summary>
    internal static class Worker
    {
        /// <summary>
        /// The form is created once per test process and kept across tests, so later Start calls
        /// reuse its thread.
        /// </summary>
        private static Form ui;

        /// <summary>
        /// Hands the shop to the worker as the Watch does (a DistributeShopCmd row for this process in sys_cmd) and
        /// starts the task controller and then the command reader, as SynchForm's Load does.
        /// </summary>
        public static void Start(int shopId)
        {
            // The command is addressed to this process's id and left unexecuted (excState 0), sent
            // under the name the accepter below reads for.
            Entity cmd = new Entity("sys_cmd");
            cmd["acceptProcessId"] = Process.GetCurrentProcess().Id;
            cmd["commandText"] = "DistributeShopCmd(SHOPID:" + shopId + ")";
            cmd["excState"] = 0;
            cmd["senderProcessName"] = "NetShopWatch";
            cmd["createTime"] = DateTime.Now;
            cmd.Insert();
            if (ui == null)
            {
                // Start blocks on this event until the form's handle exists and Pinju is
                // initialised, because Invoke needs a created handle.
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    ui = new Form();
                    // Reading Handle creates the window on this thread, which binds the form to
                    // this thread so Invoke runs delegates here.
                    IntPtr handle = ui.Handle;
                    // as AppUtil.StartAppForm gives the program's form to the sign-in of Pinju's shops
                    PinjuClientFactory.Initial(ui);
                    ready.Set();
                    // Application.DoEvents every 20 ms pumps the thread's messages without end, so
                    // the controller and the sign-in timer can tick. The thread is a background
                    // one so it does not keep the process alive.
                    while (true)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                });
                thread.IsBackground = true;
                thread.Start();
                ready.WaitOne();
            }
            // Invoke runs the start on the form's thread and waits for it to finish.
            ui.Invoke((MethodInvoker)(() => DownloadAndUploadTaskController.GetDownloadAndUploadTaskController().StartDownloadAndUpload()));
            ProcessSycnCmdAccepter.GetAccepter("NetShopWatch").Start(new ProcessSycnCmdOperater(null), "NetShopWatch");
        }

        /// <summary>Stops the command reader and the task controller (its tasks end) before the test's database goes.</summary>
        public static void Stop()
        {
            // If no test in this process has started the worker, ui is null, and only the accepter
            // is stopped.
            ProcessSycnCmdAccepter.GetAccepter("NetShopWatch").Stop();
            if (ui != null)
            {
                ui.Invoke((MethodInvoker)(() => DownloadAndUploadTaskController.GetDownloadAndUploadTaskController().StopDownloadAndUpload()));
            }
        }
    }
}
