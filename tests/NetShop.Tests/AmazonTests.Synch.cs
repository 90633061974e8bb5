/*
 * Runs Amazon shop work end to end against the database and the MWS local store. Each test seeds
 * rows for one shop, and where needed marketplace orders in the seller's folder. It then hands the
 * shop to the worker, or calls a form or feed builder directly, and checks the resulting rows and
 * the feed files kept in that folder. The constructor creates the configuration, login, user and
 * shop every test needs. Insert writes rows from name/value pairs, RunTask polls a task row until
 * it reaches a final state, and NewProduct and NewUpload build a product and its waiting upload.
 * Dispose resets the paid state, stops the worker and deletes the seller's folder.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DataUtil;
using MarketplaceWebService;
using MarketplaceWebServiceOrders.Model;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using OrderStatusEnum = MarketplaceWebServiceOrders.Model.OrderStatusEnum;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.Synch;
using NetShopEngine;
using Renrafen.ApiClient.Service;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// Amazon shops in the worker: a waiting task run through NetShopSynch's Amazon task classes against the MWS
    /// stand-in's store. The product upload is paid: the test's own call sets the billing stand-in to paid.
    /// </summary>
    [Collection("Configured database")]
    public class AmazonSynchTests : ConfiguredDatabase
    {
        /// <summary>
        /// Ticks make the seller name differ between test instances, so each test's marketplace
        /// orders and feeds sit in a folder of their own, which Dispose deletes. Tests also cut the
        /// last seven characters into order codes, e.g. a seller ending in 1234567 gives
        /// "C02-1234567-01".
        /// </summary>
        private readonly string seller = "A" + DateTime.Now.Ticks;
        /// <summary>
        /// Id of the shop row the constructor inserts. Every task, product and order row of the
        /// tests belongs to it, and RunTask hands it to Worker.Start.
        /// </summary>
        private readonly int shopId;

        public AmazonSynchTests()
        {
            // the installed settings the Amazon path reads (crypt key and IV as the vendor's base data ships them)
            int configId = 1;
            // Writes five sys_sysConfig rows with ids 1 to 5 taken from configId. Each array holds
            // sectionGroup, sectionName, configKey and configValue, in that order.
            foreach (string[] c in new[] { new[] { "AppConfig", "LoginOnLine", "Key", "YOUR_SYMMETRIC_KEY_32_CHARACTERS" },
                new[] { "AppConfig", "LoginOnLine", "IV", "YOUR_16_CHAR_IV_" }, new[] { "AppConfig", "LoginOnLine", "AmazonMarketplaceId", "AAHKV2X7AFYLW" },
                new[] { "Url", "Amazon", "OrderUrl", "" }, new[] { "itemNameFiter", "Amazon", "itemName", "最好,第一" } })
            {
                Insert("sys_sysConfig", "id", configId++, "sectionGroup", c[0], "sectionName", c[1], "configKey", c[2], "configValue", c[3], "del", 0);
            }
            // Login must succeed before the shop is set up. The user name "test" is the
            // renrafenUserName written on every row below.
            Assert.True(LoginOnLine.Login("test", "test123", 0));
            Insert("sys_user", "username", "test");
            // Key and IV are set to the same strings as the LoginOnLine config rows above, so the
            // secrets encrypted for the shop row are made with the configured values.
            RijndaelCrypt.Key = "YOUR_SYMMETRIC_KEY_32_CHARACTERS";
            RijndaelCrypt.IV = "YOUR_16_CHAR_IV_";
            // appSecret is forty 's' characters. Both appSecret and awsSecret are stored as
            // EncryptTo returns them, not as plain text.
            shopId = Insert("sys_shop", "name", "亚马逊店", "sysId", (int)SysInfoEnum.Amazon, "username", seller, "appkey", seller,
                "appSecret", RijndaelCrypt.EncryptTo(new string('s', 40)), "awsSecret", RijndaelCrypt.EncryptTo("AKEY0123456789ABCDEF"),
                "crtDate", DateTime.Now, "renrafenUserName", "test", "isDelete", 0);
        }

        public override void Dispose()
        {
            // Clearing the paid value leaves the next test unpaid, unless it pays again through
            // NewUpload or its own call.
            UserService.SetPaidForTest("test", "RENRAFEN_RALSAVEL", null);
            Worker.Stop();
            // Recursive delete: it removes every order, feed and report the test left in the
            // seller's folder.
            Directory.Delete(MwsLocalStore.SellerFolder(seller), true);
            base.Dispose();
        }

        /// <summary>
        /// Arguments alternate field name and value, so "a", 1, "b", 2 sets two fields. An odd
        /// count throws when fieldsAndValues[i + 1] is read.
        /// </summary>
        private static int Insert(string table, params object[] fieldsAndValues)
        {
            Entity entity = new Entity(table);
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
            {
                entity[(string)fieldsAndValues[i]] = fieldsAndValues[i + 1];
            }
            // Returns the id field of the entity that Insert hands back, so callers can link
            // further rows to it.
            return entity.Insert().GetInt("id");
        }

        /// <summary>
        /// Hands the shop to the worker (Worker.Start) and lets it run until the row of the task reaches one of the
        /// final states; returns that row.
        /// </summary>
        private Entity RunTask(string table, string stateField, int taskId, params int[] finalStates)
        {
            // The worker is started before polling begins.
            Worker.Start(shopId);

            // Limit of 180 seconds. When it passes, the last row read is returned whatever its
            // state, so the caller's Assert.Equal reports the state the task stopped in rather
            // than waiting forever.
            DateTime until = DateTime.Now.AddSeconds(180);
            Entity task;
            do
            {
                System.Threading.Thread.Sleep(50);
                // The row is re-read from the database every 50 ms, so the loop sees states the
                // worker writes.
                task = new Entity(table).FindByKey(taskId);
            }
            while (DateTime.Now < until && !finalStates.Contains(task.GetInt(stateField)));
            return task;
        }

        /// <summary>An Amazon product as the editor saves it, in the category Beauty / BeautyMisc.</summary>
        private int NewProduct(string code)
        {
            // These rows use fixed ids (category 9001, properties 90011 and 90012), and each test
            // calls this at most once. Brand has allowNull false and Ingredients allowNull true.
            // The upload test reads their values back from the feed.
            Insert("sys_sysSort", "id", 9001, "sysId", 5, "keys", "BeautyMisc", "name", "其他美容", "parentId", 9000, "parentKey", "Beauty", "levels", 2, "del", 0);
            Insert("sys_sysProperty", "id", 90011, "sysId", 5, "sortId", 9001, "keys", "Brand", "name", "品牌", "allowNull", false, "parentId", 0, "del", 0);
            Insert("sys_sysProperty", "id", 90012, "sysId", 5, "sortId", 9001, "keys", "Ingredients", "name", "成分", "allowNull", true, "parentId", 0, "del", 0);
            // nums holds the stock as text. The inventory test expects it as Quantity "10".
            int itemId = Insert("sp_item", "name", "玫瑰润肤霜", "code", code, "newOrOld", 1, "price", 59m, "nums", "10", "shopId", shopId, "sysId", 5,
                "crtDate", DateTime.Now, "state", 0, "del", 0, "renrafenUserName", "test");
            // Ties the item to category 9001 for this shop.
            Insert("sp_sysSort", "itemId", itemId, "shopId", shopId, "sysId", 5, "sysSortId", 9001, "sysSortName", "其他美容");
            // The upload test expects standardProductId back as StandardProductID/Value,
            // manufacturer as Manufacturer and browseNodeValue1 as RecommendedBrowseNode. The
            // inventory test expects fulfillment "DEFAULT" to come out as SwitchFulfillmentTo
            // "MFN".
            Insert("amazon_sp_item", "itemId", itemId, "shopId", shopId, "manufacturer", "花城日化", "productIdType", "EAN", "standardProductId", "6901234567892",
                "fulfillment", "DEFAULT", "browseNodeName1", "面霜", "browseNodeValue1", "2133400051");
            Insert("sp_itemContent", "itemId", itemId, "content", "滋润保湿, 适合干性皮肤");
            Insert("sp_property", "itemId", itemId, "shopId", shopId, "sysId", 5, "propertyId", 90011, "propertyKeys", "Brand", "value", "花城");
            Insert("sp_property", "itemId", itemId, "shopId", shopId, "sysId", 5, "propertyId", 90012, "propertyKeys", "Ingredients", "value", "玫瑰精油");
            return itemId;
        }

        /// <summary>A waiting upload task of the shop with one product detail, as the client saves an Amazon upload.</summary>
        private int NewUpload(int itemId, string operateCode, int operateValue, string dataPart)
        {
            // The task row holds contentType as an int, while its detail row holds it as a string.
            // The two rows are linked by uploadTaskId, and both start as WaitingForUpload.
            int taskId = Insert("sys_uploadTaskDetail", "shopId", shopId, "shopName", "亚马逊店", "contentType", (int)ContentTypeEnum.Product,
                "dataName", "亚马逊商品上传", "uploadState", (int)UploadStateEnum.WaitingForUpload, "priority", 3, "createTime", DateTime.Now, "del", 0, "renrafenUserName", "test");
            Insert("sys_uploadTaskDetailList", "shopId", shopId, "shopName", "亚马逊店", "contentType", ((int)ContentTypeEnum.Product).ToString(), "uploadTaskId", taskId,
                "dataOperateCode", operateCode, "dataOperateValue", operateValue, "dataName", "玫瑰润肤霜", "targetId", itemId, "sysId", 5,
                "uploadState", (int)UploadStateEnum.WaitingForUpload, "createTime", DateTime.Now, "del", 0, "dataPart", dataPart, "renrafenUserName", "test");
            // Paying comes after the rows are written. A test that needs the unpaid path therefore
            // clears the value after calling this.
            UserService.SetPaidForTest("test", "RENRAFEN_RALSAVEL", "2");
            return taskId;
        }

        [Fact]
        public void OrderDownload_BringsTheMarketplacesOrderAndItsItemsIntoBillOrder()
        {
            string orderId = "C02-" + seller.Substring(seller.Length - 7) + "-01";
            MwsLocalStore.AddOrder(seller,
                new Order
                {
                    AmazonOrderId = orderId, PurchaseDate = DateTime.UtcNow.AddHours(-3), LastUpdateDate = DateTime.UtcNow.AddHours(-2),
                    OrderStatus = OrderStatusEnum.Unshipped, FulfillmentChannel = FulfillmentChannelEnum.MFN, ShipServiceLevel = "Std CN D2D",
                    ShippingAddress = new Address { Name = "李四", AddressLine1 = "中山路8号", City = "杭州市", County = "西湖区", StateOrRegion = "浙江省", PostalCode = "310000", Phone = "13800000000" },
                    OrderTotal = new Money { CurrencyCode = "CNY", Amount = "35.00" }, PaymentMethod = PaymentMethodEnum.COD, BuyerEmail = "b@example.cn", BuyerName = "李四"
                },
                new List<OrderItem>
                {
                    new OrderItem
                    {
                        ASIN = "B00000TEA1", SellerSKU = "TEA-1", OrderItemId = "41234", Title = "红茶", QuantityOrdered = 2, QuantityShipped = 0,
                        ItemPrice = new Money { CurrencyCode = "CNY", Amount = "30.00" }, ShippingPrice = new Money { CurrencyCode = "CNY", Amount = "5.00" }
                    }
                });
            // The download task starts as WAIT_DOWNLOAD. RunTask stops at Completed or at AllFail.
            int taskId = Insert("sys_downloadTask", "shopId", shopId, "shopName", "亚马逊店", "sysId", (int)SysInfoEnum.Amazon, "contentType", (int)ContentTypeEnum.Order,
                "taskName", "下载订单", "detailCreated", 0, "downloadState", (int)DownloadStateEnum.WAIT_DOWNLOAD, "priority", 3, "del", 0, "createTime", DateTime.Now, "renrafenUserName", "test");

            Entity task = RunTask("sys_downloadTask", "downloadState", taskId, (int)DownloadStateEnum.Completed, (int)DownloadStateEnum.AllFail);

            Assert.Equal((int)DownloadStateEnum.Completed, task.GetInt("downloadState"));
            Entity order = new Entity("bill_order").GetFirstByWhere("shopId={0} and orderCode={1}", shopId, orderId);
            Assert.NotNull(order);
            Assert.Equal("李四", order.GetString("receiverName"));
            // The assertions take payment from OrderTotal (35), postFee from ShippingPrice (5) and
            // totalFee from ItemPrice (30), so 30 + 5 = 35.
            Assert.Equal(35d, order.GetDouble("payment"));
            Assert.Equal(5d, order.GetDouble("postFee"));
            Assert.Equal(30d, order.GetDouble("totalFee"));
            Entity item = new Entity("bill_orderProduct").GetFirstByWhere("bill_order_id={0}", order.GetInt("id"));
            // productGUID holds the SellerSKU. The expected price 15 is the ItemPrice of 30 over
            // QuantityOrdered of 2.
            Assert.Equal("TEA-1", item.GetString("productGUID"));
            Assert.Equal("红茶", item.GetString("productName"));
            Assert.Equal(2, item.GetInt("nums"));
            Assert.Equal(15d, item.GetDouble("price"));
        }

        [Fact]
        public void ProductUpload_SubmitsAFeedWithTheItemsFields_WhichTheMarketplaceAccepts()
        {
            int itemId = NewProduct("ROSE-01");
            // A product_add detail with operate value 1 and dataPart "1".
            int taskId = NewUpload(itemId, "product_add", 1, "1");

            // CONNECT_FAIL is also a final state, so a failure ends the polling early and fails
            // the next assertion.
            Entity task = RunTask("sys_uploadTaskDetail", "uploadState", taskId, (int)UploadStateEnum.UPLOADED, (int)UploadStateEnum.CONNECT_FAIL);

            Assert.Equal((int)UploadStateEnum.UPLOADED, task.GetInt("uploadState"));
            // The task row reaches UPLOADED, and its single detail row must reach 上传成功.
            Assert.Equal((int)UploadStateEnum.上传成功, new Entity("sys_uploadTaskDetailList").GetFirstByWhere("uploadTaskId={0}", taskId).GetInt("uploadState"));
            // the feed the marketplace keeps, and its processing report
            string feedId = task.GetString("feedSubmissionId");
            // The submitted feed is kept as feed_<feedSubmissionId>.xml in the seller's folder.
            // Single() also checks that the feed holds exactly one Product.
            XElement product = XDocument.Load(Path.Combine(MwsLocalStore.SellerFolder(seller), "feed_" + feedId + ".xml")).Root.Descendants("Product").Single();
            Assert.Equal("ROSE-01", (string)product.Element("SKU"));
            Assert.Equal("6901234567892", (string)product.Element("StandardProductID").Element("Value"));
            XElement description = product.Element("DescriptionData");
            Assert.Equal("玫瑰润肤霜", (string)description.Element("Title"));
            Assert.Equal("花城", (string)description.Element("Brand"));
            Assert.Equal("花城日化", (string)description.Element("Manufacturer"));
            Assert.Equal("2133400051", (string)description.Element("RecommendedBrowseNode"));
            Assert.Equal("玫瑰精油", (string)product.Element("ProductData").Element("Beauty").Descendants("Ingredients").Single());
            // The processing report sits beside the feed as .result.xml. One successful message
            // and none in error means the marketplace accepted the product.
            XElement summary = XDocument.Load(Path.Combine(MwsLocalStore.SellerFolder(seller), "feed_" + feedId + ".result.xml")).Root.Descendants("ProcessingSummary").Single();
            Assert.Equal("1", (string)summary.Element("MessagesSuccessful"));
            Assert.Equal("0", (string)summary.Element("MessagesWithError"));
        }

        [Fact]
        public void InventoryFeed_KeepsAnItemTheShopShipsItselfWithTheMerchant_AndSendsItsStock()
        {
            int itemId = NewProduct("ROSE-05");
            Entity detail = new Entity("sys_uploadTaskDetailList");
            detail["targetId"] = itemId;
            detail["dataOperateCode"] = "product_update";
            detail["dataPart"] = "3";

            // GetUploadStream is called directly, with no worker. The detail row and the item rows
            // are passed in dictionaries keyed by item id, every other source is null, and
            // ProductMessageType.Inventory selects the inventory message.
            Stream feed = new NetShop.Amazon.GetRequestFeedContentBiz().GetUploadStream(new List<Entity> { detail },
                new Dictionary<int, Entity> { { itemId, new Entity("sp_item").FindByKey(itemId) } }, null, null,
                new Dictionary<int, Entity> { { itemId, new Entity("amazon_sp_item").GetFirstByWhere("itemId={0}", itemId) } },
                null, null, null, null, null, null, null, ProductMessageType.Inventory);

            XElement inventory = XDocument.Load(feed).Root.Descendants("Inventory").Single();
            Assert.Equal("10", (string)inventory.Element("Quantity"));
            // "MFN" is expected from the amazon_sp_item fulfillment value "DEFAULT".
            Assert.Equal("MFN", (string)inventory.Element("SwitchFulfillmentTo"));
        }

        [Fact]
        public void ProductUpload_Unpaid_IsRefusedByTheBillingCheck_WhoseWhiteListIsEmpty()
        {
            // unpaid: the check reads the vendor's white list (PlatformServer's stand-in, empty)
            global::PlatformServer.PlatformServer.Start();
            int taskId = NewUpload(NewProduct("ROSE-03"), "product_add", 1, "1");
            // NewUpload has just set the paid value, so it is cleared before the worker runs.
            UserService.SetPaidForTest("test", "RENRAFEN_RALSAVEL", null);

            Entity task = RunTask("sys_uploadTaskDetail", "uploadState", taskId, (int)UploadStateEnum.UPLOADED, (int)UploadStateEnum.CONNECT_FAIL);

            Assert.Equal((int)UploadStateEnum.CONNECT_FAIL, task.GetInt("uploadState"));
            // The exact refusal text written to the task row is asserted.
            Assert.Equal("亚马逊上传商品需要订购标准版", task.GetString("uploadFailMsg"));
        }

        [Fact]
        public void FeedErrorReportedByTheMarketplace_FailsTheUploadTask_WithTheMarketplacesMessageOnTheItem()
        {
            // the installed operation type of a product update (the failure is written through it)
            Insert("sys_dataOpeType", "id", 4, "code", "product_update", "contentType", (int)ContentTypeEnum.Product, "opeType", (int)OpeTypeEnum.Upload, "name", "修改商品", "value", 4, "del", 0);
            // The operation type row above must exist before the task runs, since the failure is
            // written through it.
            int itemId = NewProduct("ROSE-02");
            // a new price for a SKU the seller has never listed: the price feed's message is refused
            int taskId = NewUpload(itemId, "product_update", 4, "2");

            Entity task = RunTask("sys_uploadTaskDetail", "uploadState", taskId, (int)UploadStateEnum.UPLOADED, (int)UploadStateEnum.CONNECT_FAIL);

            Assert.Equal((int)UploadStateEnum.CONNECT_FAIL, task.GetInt("uploadState"));
            // "失败1条" in the task message counts the one refused message. The detail row carries
            // the marketplace's own text naming the SKU.
            Assert.Contains("失败1条", task.GetString("uploadFailMsg"));
            Entity detail = new Entity("sys_uploadTaskDetailList").GetFirstByWhere("uploadTaskId={0}", taskId);
            Assert.Equal((int)UploadStateEnum.上传失败, detail.GetInt("uploadState"));
            Assert.Contains("ROSE-02 does not match any SKU", detail.GetString("uploadFailMsg"));
        }

        [Fact]
        public void Shipping_SendsTheCarrierAndWaybillInTheFulfillmentFeed_AndTheOrderIsShipped()
        {
            // Operation type order_consign, id 2 and value 2. The shipping path writes through it.
            Insert("sys_dataOpeType", "id", 2, "code", "order_consign", "contentType", (int)ContentTypeEnum.Order, "opeType", (int)OpeTypeEnum.OPE, "name", "发货", "value", 2, "del", 0);
            string orderCode = "C02-" + seller.Substring(seller.Length - 7) + "-02";
            MwsLocalStore.AddOrder(seller, new Order { AmazonOrderId = orderCode, PurchaseDate = DateTime.UtcNow.AddHours(-3), LastUpdateDate = DateTime.UtcNow.AddHours(-2), OrderStatus = OrderStatusEnum.Unshipped },
                new List<OrderItem> { new OrderItem { ASIN = "B00000TEA1", SellerSKU = "TEA-1", OrderItemId = "41235", QuantityOrdered = 1, QuantityShipped = 0 } });
            // The order starts at state 2 and must end at OrderStatusEnum.Shipped.
            int orderId = Insert("bill_order", "shopId", shopId, "orderCode", orderCode, "state", 2, "del", 0, "renrafenUserName", "test");
            // productSellProperty carries the OrderItemId of the store's order item (41235), which
            // links the local line to the marketplace item.
            Insert("bill_orderProduct", "bill_order_id", orderId, "productSellProperty", "41235", "nums", 1);

            // as the ship form (OrderBatchPostForm) saves a row with a company and waybill, then creates its upload task
            Dictionary<int, UploadStateEnum> started;
            // SaveDelivery takes company id 49 with its name and waybill number, for this shop's
            // name and 5. It returns the data waiting for upload and puts the start states in
            // started.
            List<WaitUploadDataDTO> waiting = new OrderBatchPostPrdController().SaveDelivery(new List<OrderSaveMessageDTO> {
                new OrderSaveMessageDTO { id = orderId.ToString(), logisticsCompanyId = 49, logisticsCompany = "顺丰速运", logisticsNo = "SF1000001" } }, "亚马逊店", 5, out started);
            // BeginExc with ExcCode "save" writes the upload task. The next line finds it as the
            // shop's first task with Order content.
            new UploadTaskController { ExcCode = "save" }.BeginExc(new object[] { waiting });
            int taskId = new Entity("sys_uploadTaskDetail").GetFirstByWhere("shopId={0} and contentType={1}", shopId, (int)ContentTypeEnum.Order).GetInt("id");

            Entity task = RunTask("sys_uploadTaskDetail", "uploadState", taskId, (int)UploadStateEnum.UPLOADED, (int)UploadStateEnum.CONNECT_FAIL);

            Assert.Equal((int)UploadStateEnum.UPLOADED, task.GetInt("uploadState"));
            // CarrierName and ShipperTrackingNumber in FulfillmentData must carry the company name
            // and waybill given to SaveDelivery.
            XElement data = XDocument.Load(Path.Combine(MwsLocalStore.SellerFolder(seller), "feed_" + task.GetString("feedSubmissionId") + ".xml")).Root.Descendants("FulfillmentData").Single();
            Assert.Equal("顺丰速运", (string)data.Element("CarrierName"));
            Assert.Equal("SF1000001", (string)data.Element("ShipperTrackingNumber"));
            Assert.Equal((int)NetShop.OperateUtil.OrderStatusEnum.Shipped, new Entity("bill_order").FindByKey(orderId).GetInt("state"));
        }

        [Fact]
        public void Shipping_WhereTheMarketplaceRefusesOneOrder_QueuesTheInvoiceConfirmationOfTheOrderThatShipped()
        {
            Insert("sys_dataOpeType", "id", 2, "code", "order_consign", "contentType", (int)ContentTypeEnum.Order, "opeType", (int)OpeTypeEnum.OPE, "name", "发货", "value", 2, "del", 0);
            string shippedCode = "C02-" + seller.Substring(seller.Length - 7) + "-04";
            MwsLocalStore.AddOrder(seller, new Order { AmazonOrderId = shippedCode, PurchaseDate = DateTime.UtcNow.AddHours(-3), LastUpdateDate = DateTime.UtcNow.AddHours(-2), OrderStatus = OrderStatusEnum.Unshipped },
                new List<OrderItem> { new OrderItem { ASIN = "B00000TEA1", SellerSKU = "TEA-1", OrderItemId = "41236", QuantityOrdered = 1, QuantityShipped = 0 } });
            // The first order exists in the store, so its message is accepted.
            int shippedId = Insert("bill_order", "shopId", shopId, "orderCode", shippedCode, "state", 2, "del", 0, "renrafenUserName", "test");
            // Both lines carry an invoiceRequirement. Only the order that ships is expected in the
            // invoice task.
            Insert("bill_orderProduct", "bill_order_id", shippedId, "productSellProperty", "41236", "nums", 1, "invoiceRequirement", "个人发票");
            // an order the marketplace does not hold: its message is refused
            int refusedId = Insert("bill_order", "shopId", shopId, "orderCode", "C02-0000000-99", "state", 2, "del", 0, "renrafenUserName", "test");
            // Item 41237 has no counterpart in the store, unlike 41236 above.
            Insert("bill_orderProduct", "bill_order_id", refusedId, "productSellProperty", "41237", "nums", 1, "invoiceRequirement", "个人发票");
            Dictionary<int, UploadStateEnum> started;
            List<WaitUploadDataDTO> waiting = new OrderBatchPostPrdController().SaveDelivery(new List<OrderSaveMessageDTO> {
                new OrderSaveMessageDTO { id = shippedId.ToString(), logisticsCompanyId = 49, logisticsCompany = "顺丰速运", logisticsNo = "SF1000004" },
                new OrderSaveMessageDTO { id = refusedId.ToString(), logisticsCompanyId = 49, logisticsCompany = "顺丰速运", logisticsNo = "SF1000005" } }, "亚马逊店", 5, out started);
            // One save writes a single Order task that covers both orders.
            new UploadTaskController { ExcCode = "save" }.BeginExc(new object[] { waiting });
            int taskId = new Entity("sys_uploadTaskDetail").GetFirstByWhere("shopId={0} and contentType={1}", shopId, (int)ContentTypeEnum.Order).GetInt("id");

            // the report's handling passes through both states before the worker records the failure
            RunTask("sys_uploadTaskDetail", "uploadState", taskId, (int)UploadStateEnum.UPLOADED, (int)UploadStateEnum.CONNECT_FAIL);
            // The failure message can be written after RunTask has already returned on a final
            // state. This loop waits up to 30 seconds for 订单发货部分失败 before asserting.
            DateTime until = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < until && !new Entity("sys_uploadTaskDetail").FindByKey(taskId).GetString("uploadFailMsg").Contains("订单发货部分失败"))
            {
                System.Threading.Thread.Sleep(50);
            }

            Assert.Contains("订单发货部分失败", new Entity("sys_uploadTaskDetail").FindByKey(taskId).GetString("uploadFailMsg"));
            // The accepted order still becomes Shipped, although the other order in the same feed
            // is refused.
            Assert.Equal((int)NetShop.OperateUtil.OrderStatusEnum.Shipped, new Entity("bill_order").FindByKey(shippedId).GetInt("state"));
            // The order_invoice task must exist. Single() below checks that it lists exactly one
            // row, the shipped order, by code and by id, so the refused order must not be in it.
            Entity invoice = new Entity("sys_uploadTaskDetail").GetFirstByWhere("shopId={0} and dataOperateCode={1}", shopId, "order_invoice");
            Assert.NotNull(invoice);
            IList<Entity> invoiced = new Entity("sys_uploadTaskDetailList").FindByWhere("uploadTaskId={0}", invoice.GetInt("id"));
            Assert.Equal(shippedCode, invoiced.Single().GetString("dataName"));
            Assert.Equal(shippedId, invoiced.Single().GetInt("targetId"));
        }

        [Fact]
        public void ExpressBill_WritesTheAmazonCompanyAndWaybillToTheOrder_OnlyOncePaid()
        {
            // the base data (shipping companies, the white list), as every start loads it
            TestDatabase.LoadBaseData();
            // a template of 顺丰速运 (sys_shipCompany 1) on the shipped 快递单.grf (read from the assembly's folder: under the
            // test runner its shadow copy), with the labels the print reads
            Directory.CreateDirectory(AppConfig.CurrentDomainDirectory + "Report");
            // Copies the template from BaseDirectory into CurrentDomainDirectory\Report,
            // overwriting any earlier copy, because the print reads it from there.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "快递单.grf"), AppConfig.CurrentDomainDirectory + "Report\\快递单.grf", true);
            // Template id 10000 on shipCompanyId 1, with five labels taking ids 10000 to 10004,
            // all with show false.
            Insert("sys_shipTemplate", "id", 10000, "shipCompanyId", 1, "shipCompanyName", "快递单", "isBase", 0, "show", true, "del", 0);
            int labelId = 10000;
            foreach (string label in new[] { "商家编码", "商品名称", "数量/总计", "销售属性（仅显示值）", "商品简称" })
            {
                Insert("sys_shipTemplateLable", "id", labelId++, "sys_shipTemplate_id", 10000, "name", label, "show", false);
            }
            // The order starts with no company or waybill.
            int orderId = Insert("bill_order", "shopId", shopId, "orderCode", "C02-1234567-03", "state", 2, "receiverName", "李四", "del", 0, "renrafenUserName", "test");

            // the list's 套打 (AmazonOrderListUCL.tsPrintlogisc_Click) with a printer and the first waybill number; 打印 unpaid, then paid
            NetShop.OrderCommon.OrdersLogisticsPrintForm2 print = new NetShop.OrderCommon.OrdersLogisticsPrintForm2((int)SysInfoEnum.Amazon, shopId, new List<int> { orderId }, false, false);
            print.Show();
            // Reaches private instance fields by name through reflection. Renaming txtPrinter,
            // txtLgstNum or btnPrint_Click in the form makes GetField or GetMethod return null,
            // and the test then fails with a NullReferenceException.
            Func<string, System.Reflection.FieldInfo> field = name => print.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            ((System.Windows.Forms.Control)field("txtPrinter").GetValue(print)).Text = "快递打印机";
            ((System.Windows.Forms.Control)field("txtLgstNum").GetValue(print)).Text = "SF1000003";
            System.Reflection.MethodInfo click = print.GetType().GetMethod("btnPrint_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // The first click runs unpaid, and the order's logisticsNo must stay empty.
            click.Invoke(print, new object[] { null, EventArgs.Empty });
            Assert.Equal("", new Entity("bill_order").FindByKey(orderId).GetString("logisticsNo"));
            UserService.SetPaidForTest("test", "RENRAFEN_RALSAVEL", "2");
            // After paying, the same click must write the company and waybill.
            click.Invoke(print, new object[] { null, EventArgs.Empty });
            print.Close();

            Entity order = new Entity("bill_order").FindByKey(orderId);
            // The order must carry company id 49 and its name, not the template's shipCompanyId 1,
            // together with the waybill typed into txtLgstNum.
            Assert.Equal(49, order.GetInt("logisticsCompanyId"));
            Assert.Equal("顺丰速运", order.GetString("logisticsCompany"));
            Assert.Equal("SF1000003", order.GetString("logisticsNo"));
        }
    }
}
