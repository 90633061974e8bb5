/*
 * Runs downloads, and some uploads, of Paipai (SysInfoEnum.Ralsavel), QQ and Pinju shops end to
 * end. Each test writes a seller's records into a PlatformServer store with PlatformTests.Store,
 * creates a shop and a waiting sys_downloadTask through NewDownload, runs the task with RunTask,
 * and then checks the rows left in the local tables. QQ tests call UseQQCooperator before
 * encrypting the shop's token, because that call sets the RijndaelCrypt key and IV the token is
 * encrypted with. Seller and cooperator numbers come from nick plus an offset, which differs
 * between tests that write to the same store. A finished task is run again after its state is set
 * back to WAIT_DOWNLOAD and detailCreated to 0.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// Downloads of the Paipai, QQ and Pinju shops run by the worker as for Taobao, with the platform
    /// stand-ins (stubs/PlatformServer, stubs/OpenPinju) as the platforms and a seller's records in their stores.
    /// </summary>
    public partial class SynchTests
    {
        /// <summary>A shop of the platform and a waiting download of it; returns the task's id.</summary>
        private static int NewDownload(SysInfoEnum sys, string username, string authCode, ContentTypeEnum content, out int shopId)
        {
            // The task gets a new shop of the same platform; its shopName repeats the shop name
            // NewShop builds from sys followed by 店.
            shopId = NewShop(sys, username, authCode);
            Entity task = new Entity("sys_downloadTask");
            task["shopId"] = shopId;
            task["shopName"] = sys + "店";
            task["sysId"] = (int)sys;
            task["contentType"] = (int)content;
            task["taskName"] = "下载";
            task["detailCreated"] = 0;
            // WAIT_DOWNLOAD with detailCreated 0 is the state a new task starts in; tests that
            // re-run a task write these two values back to get the same start.
            task["downloadState"] = (int)DownloadStateEnum.WAIT_DOWNLOAD;
            task["priority"] = 3;
            task["del"] = 0;
            task["createTime"] = DateTime.Now;
            task["renrafenUserName"] = "synch";
            // Insert hands back the saved row, and the generated id is read from it.
            return task.Insert().GetInt("id");
        }

        /// <summary>A shop of the platform, with its platform stand-in started; returns its id.</summary>
        private static int NewShop(SysInfoEnum sys, string username, string authCode)
        {
            // The platform server is started for every new shop, before any task of that shop can
            // call it.
            global::PlatformServer.PlatformServer.Start();
            Entity shop = new Entity("sys_shop");
            shop["name"] = sys + "店";
            shop["sysId"] = (int)sys;
            shop["username"] = username;
            shop["authCode"] = authCode;
            shop["crtDate"] = DateTime.Now.AddDays(30);
            // expiresDate lies 30 days ahead, so the shop's authorization has not run out while
            // the test runs.
            shop["expiresDate"] = DateTime.Now.AddDays(30);
            shop["renrafenUserName"] = "synch";
            shop["del"] = 0;
            return shop.Insert().GetInt("id");
        }

        [Fact]
        public void PaipaiProductDownload_BringsTheSellersStoredItemsIntoSpItem()
        {
            // Taking nick modulo 1000000000 keeps the seller number under one billion; this test
            // and the Paipai order test both use offset 0, but one writes to the items store and
            // the other to deals.
            long seller = nick % 1000000000;
            // Paipai calls need the app id and secret on LoginOnLine, and each Paipai test sets
            // them itself rather than relying on an earlier test.
            LoginOnLine.PpAppId = "pp-app";
            LoginOnLine.PpSecretKey = "pp-secret";
            // Only items A and B carry this seller's uin; C belongs to seller + 1. The download is
            // therefore expected to bring two rows, and the in-store item B is one of them.
            PlatformTests.Store("ralsavel", "items",
                new XElement("item", new XElement("itemCode", "A" + seller), new XElement("itemName", "红茶"), new XElement("itemState", "IS_FOR_SALE"),
                    new XElement("sellerUin", seller), new XElement("itemPrice", 1250), new XElement("stockCount", 5), new XElement("detailInfo", "好茶"), new XElement("payType", "PT_TENPAY")),
                new XElement("item", new XElement("itemCode", "B" + seller), new XElement("itemName", "绿茶"), new XElement("itemState", "IS_IN_STORE"), new XElement("sellerUin", seller), new XElement("payType", "PT_COD")),
                new XElement("item", new XElement("itemCode", "C" + seller), new XElement("itemName", "花茶"), new XElement("itemState", "IS_FOR_SALE"), new XElement("sellerUin", seller + 1)));
            int shopId;
            int taskId = NewDownload(SysInfoEnum.Ralsavel, seller.ToString(), "pp-token", ContentTypeEnum.Product, out shopId);

            Entity task = RunTask(shopId, taskId);

            Assert.Equal((int)DownloadStateEnum.Completed, task.GetInt("downloadState"));
            Assert.Equal(2, new Entity("sp_item").GetCountByWhere("shopId={0}", shopId));
            // onlineKey holds the platform's itemCode, here "A" followed by the seller number.
            Entity item = new Entity("sp_item").GetFirstByWhere("shopId={0} and onlineKey={1}", shopId, "A" + seller);
            Assert.Equal("红茶", item.GetString("name"));
            // The download also leaves exactly one picture category with the queried
            // photoSpaceType for the shop.
            Assert.Equal(1, new Entity("sys_pictureCategory").GetCountByWhere("shopId={0} and photoSpaceType=3", shopId));
        }

        [Fact]
        public void PaipaiItemChangedAndUploaded_KeepsItsPriceAndCountWhenDownloadedAgain()
        {
            long seller = nick % 1000000000 + 2;
            LoginOnLine.PpAppId = "pp-app";
            LoginOnLine.PpSecretKey = "pp-secret";
            // the Paipai categories and editor codes, as every start loads them
            TestDatabase.LoadBaseData();
            // classId 20102 points into the Paipai categories loaded just above; sellerPayFreight
            // 2 is the value expected back in shipWay at the end.
            PlatformTests.Store("ralsavel", "items",
                new XElement("item", new XElement("itemCode", "P" + seller), new XElement("itemName", "乌龙茶"), new XElement("itemState", "IS_FOR_SALE"), new XElement("sellerUin", seller),
                    new XElement("classId", 20102), new XElement("itemPrice", 1250), new XElement("stockCount", 5), new XElement("sellerPayFreight", 2), new XElement("detailInfo", "好茶"), new XElement("payType", "PT_TENPAY")));
            int shopId;
            int taskId = NewDownload(SysInfoEnum.Ralsavel, seller.ToString(), "pp-token", ContentTypeEnum.Product, out shopId);
            Entity download = RunTask(shopId, taskId);
            Entity item = new Entity("sp_item").GetFirstByWhere("shopId={0} and onlineKey={1}", shopId, "P" + seller);
            // The local edit sets price 95 and count 18. These differ from the stored 1250 and 5,
            // so the final assertions can tell which side was kept.
            item["price"] = 95;
            item["nums"] = 18;
            item.UpdateByKey();
            // The product_update upload has to end UPLOADED before the download runs again.
            Assert.Equal((int)UploadStateEnum.UPLOADED, RunTask(shopId, NewProductUpload(shopId, item.GetInt("id"), "product_update"), true).GetInt("uploadState"));

            // download is the task row already run once; resetting its state and detailCreated
            // lets RunTask process it again under the same id.
            download["downloadState"] = (int)DownloadStateEnum.WAIT_DOWNLOAD;
            download["detailCreated"] = 0;
            download.UpdateByKey();
            Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, taskId).GetInt("downloadState"));

            item = new Entity("sp_item").FindByKey(item.GetInt("id"));
            // The second download is expected to leave the edited price and count in place rather
            // than write the store's values over them.
            Assert.Equal(95, item.GetDouble("price"));
            Assert.Equal(18, item.GetInt("nums"));
            // shipWay still matches the stored sellerPayFreight of 2.
            Assert.Equal(2, item.GetInt("shipWay"));
        }

        [Fact]
        public void PaipaiOnSaleItemWithBuyersFees_UploadedAsANewItem_GoesUpForSaleWithItsFees()
        {
            long seller = nick % 1000000000 + 4;
            LoginOnLine.PpAppId = "pp-app";
            LoginOnLine.PpSecretKey = "pp-secret";
            TestDatabase.LoadBaseData();
            PlatformTests.Store("ralsavel", "items",
                new XElement("item", new XElement("itemCode", "F" + seller), new XElement("itemName", "普洱"), new XElement("itemState", "IS_FOR_SALE"), new XElement("sellerUin", seller),
                    new XElement("classId", 20102), new XElement("itemPrice", 1250), new XElement("stockCount", 5), new XElement("sellerPayFreight", 2), new XElement("mailPrice", 600),
                    new XElement("expressPrice", 1000), new XElement("emsPrice", 2000), new XElement("detailInfo", "好茶"), new XElement("payType", "PT_TENPAY")));
            int shopId;
            int taskId = NewDownload(SysInfoEnum.Ralsavel, seller.ToString(), "pp-token", ContentTypeEnum.Product, out shopId);
            // This first run brings item F into sp_item; its result is only used through the row
            // it leaves.
            RunTask(shopId, taskId);
            // the downloaded item (立即上架, buyer pays) goes up again as a new item, as its copy does
            Assert.Equal((int)UploadStateEnum.UPLOADED, RunTask(shopId, NewProductUpload(shopId, new Entity("sp_item").GetFirstByWhere("shopId={0}", shopId).GetInt("id"), "product_add"), true).GetInt("uploadState"));

            // The new item is picked from the store file as the one record of this seller whose
            // itemCode is not F. Single fails if the upload left none, or more than one.
            XElement added = XElement.Load(Path.Combine(global::PlatformServer.PlatformServer.StoreFolder, "ralsavel", "items.xml")).Elements("item")
                .Single(i => (string)i.Element("sellerUin") == seller.ToString() && (string)i.Element("itemCode") != "F" + seller);
            // The added item is up for sale, and its mailPrice is the 600 it was downloaded with.
            Assert.Equal("IS_FOR_SALE", (string)added.Element("itemState"));
            Assert.Equal("600", (string)added.Element("mailPrice"));
        }

        [Fact]
        public void PaipaiOrderDownload_BringsTheSellersStoredDealsIntoBillOrder()
        {
            long seller = nick % 1000000000;
            LoginOnLine.PpAppId = "pp-app";
            LoginOnLine.PpSecretKey = "pp-secret";
            // One dealInfo with one itemInfo should give one bill_order row, keyed by dealCode,
            // and one bill_orderProduct line.
            PlatformTests.Store("ralsavel", "deals",
                new XElement("dealInfo", new XElement("dealCode", "D" + seller), new XElement("dealState", "DS_WAIT_SELLER_DELIVERY"), new XElement("sellerUin", seller),
                    new XElement("buyerName", "买家乙"), new XElement("buyerUin", 4242), new XElement("createTime", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss")),
                    new XElement("receiverName", "李四"), new XElement("receiverAddress", "文二路2号"), new XElement("dealPayFeeTotal", 1250),
                    new XElement("itemList", new XElement("itemInfo", new XElement("dealSubCode", "D" + seller + "-1"), new XElement("itemCode", "A" + seller), new XElement("itemName", "红茶"),
                        new XElement("itemDealPrice", 1250), new XElement("itemDealCount", 1), new XElement("tradePropertymask", "16384")))));
            int shopId;
            int taskId = NewDownload(SysInfoEnum.Ralsavel, seller.ToString(), "pp-token", ContentTypeEnum.Order, out shopId);

            Entity task = RunTask(shopId, taskId);

            Assert.Equal((int)DownloadStateEnum.Completed, task.GetInt("downloadState"));
            // orderCode holds the dealCode, and buyerNick holds the buyerName.
            Entity order = new Entity("bill_order").GetFirstByWhere("shopId={0} and orderCode={1}", shopId, "D" + seller);
            Assert.NotNull(order);
            Assert.Equal("买家乙", order.GetString("buyerNick"));
            Assert.Equal(1, new Entity("bill_orderProduct").GetCountByWhere("bill_order_id={0}", order.GetInt("id")));
        }

        /// <summary>
        /// The cooperator in the QQ stand-in's store, and the QQ app's keys: a shop's access token is kept encrypted
        /// with the installed keys.
        /// </summary>
        private static void UseQQCooperator(long cooperator)
        {
            // The cooperator record uses the same number for uid, cooperatorId and its single
            // sub-account.
            PlatformTests.Store("qq", "cooperators", new XElement("baseInfo", new XElement("uid", cooperator), new XElement("cooperatorId", cooperator), new XElement("name", "QQ店"),
                new XElement("subAccountList", new XElement("subAccount", new XElement("subId", cooperator)))));
            // the shop's token is read with the first Key and IV rows: the base data's, once it is loaded
            if (new Entity("sys_sysConfig").GetFirstByWhere("configKey={0}", "Key") == null)
            {
                // Key and IV rows are added only when no Key row exists yet, so a later call, or a
                // call after the base data is loaded, reuses the rows already there.
                Entity key = new Entity("sys_sysConfig");
                key["sectionGroup"] = "AppConfig";
                key["sectionName"] = "LoginOnLine";
                key["configKey"] = "Key";
                key["configValue"] = "0123456789abcdef0123456789abcdef";
                key.Insert();
                key["configKey"] = "IV";
                key["configValue"] = "0123456789abcdef";
                key.Insert();
            }
            LoginOnLine.QQAppOAuthID = "qq-app";
            LoginOnLine.QQSecretOAuthKey = "qq-secret";
            // RijndaelCrypt takes its key and IV from these configuration rows. EncryptTo in the
            // calling test must therefore run after this method, or the token would be encrypted
            // with other keys.
            RijndaelCrypt.Key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "Key");
            RijndaelCrypt.IV = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "IV");
        }

        [Fact]
        public void NewQQShopsFirstTasks_BringItsPublishableCategoriesAndWarehouses()
        {
            long cooperator = nick % 1000000000 + 1;
            // One publishable category, 7001, and one warehouse, 杭州仓, are stored for this
            // cooperator; the two first tasks are expected to bring them down.
            PlatformTests.Store("qq", "precedences", new XElement("precedence", new XElement("cooperatorId", cooperator), new XElement("categoryId", 7001)));
            PlatformTests.Store("qq", "stores", new XElement("storeInfo", new XElement("cooperatorId", cooperator), new XElement("storeHouseId", 11), new XElement("storeHouseName", "杭州仓")));
            UseQQCooperator(cooperator);
            // The authCode is the token encrypted with the key and IV that UseQQCooperator has
            // just set.
            int shopId = NewShop(SysInfoEnum.QQ, cooperator.ToString(), RijndaelCrypt.EncryptTo("qq-token"));

            // as 新建网店 makes them for a QQ shop: 可发布类目 and 仓库
            new NetShop.Client.Service.ShopService().CreateDownloadTaskAfterNewShop(shopId, false, false);

            // Exactly two tasks are expected, and each is run in the order the table returns it
            // and must end Completed.
            System.Data.DataTable tasks = new Entity("sys_downloadTask").FindDtByWhere("shopId={0}", shopId);
            Assert.Equal(2, tasks.Rows.Count);
            foreach (System.Data.DataRow created in tasks.Rows)
            {
                Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, Convert.ToInt32(created["id"])).GetInt("downloadState"));
            }
            // The category id is kept in keys as the text "7001", and the warehouse is matched by
            // its name.
            Assert.Equal(1, new Entity("qq_precedence").GetCountByWhere("shopId={0} and keys={1}", shopId, "7001"));
            Assert.Equal(1, new Entity("qq_stockInfo").GetCountByWhere("shopId={0} and storeHouseName={1}", shopId, "杭州仓"));
        }

        [Fact]
        public void QQProductDownload_BringsTheCooperatorsStoredSkusIntoQQItem()
        {
            long cooperator = nick % 1000000000;
            // Spu 5001 is the sku's parent. The sku's id, cooperator % 100000, is the value later
            // looked up in qq_item.
            PlatformTests.Store("qq", "spus", new XElement("spu", new XElement("spuId", 5001), new XElement("cooperatorId", cooperator), new XElement("spuKeyAttr", "2:茶")));
            PlatformTests.Store("qq", "skus",
                new XElement("sku", new XElement("skuId", cooperator % 100000), new XElement("cooperatorId", cooperator), new XElement("skuTitle", "红茶"), new XElement("spuId", 5001), new XElement("skuSaleAttr", "1:红"),
                    new XElement("lastUpdateTime", "2014-05-02 10:00:00"),
                    new XElement("stockList", new XElement("stock", new XElement("stockLocalcode", "S1"), new XElement("stockCount", 3), new XElement("stockSaleState", "STOCK_STATE_SELLING")))));
            UseQQCooperator(cooperator);
            int shopId;
            int taskId = NewDownload(SysInfoEnum.QQ, cooperator.ToString(), RijndaelCrypt.EncryptTo("qq-token"), ContentTypeEnum.Product, out shopId);

            Entity task = RunTask(shopId, taskId);

            Assert.Equal((int)DownloadStateEnum.Completed, task.GetInt("downloadState"));
            // The qq_item row is found by the platform skuId, and its skuTitle is copied from the
            // stored sku.
            Entity item = new Entity("qq_item").GetFirstByWhere("shopId={0} and skuId={1}", shopId, cooperator % 100000);
            Assert.NotNull(item);
            Assert.Equal("红茶", item.GetString("skuTitle"));
        }

        [Fact]
        public void QQProductDownloadOfTwoSpusWithoutKnownKeyProperties_KeepsEachSkuUnderItsOwnSpusParent()
        {
            long cooperator = nick % 1000000000 + 8;
            // The two skus use skuId and skuId + 1, one under each spu.
            long skuId = cooperator % 100000;
            // key attributes of no category the base data has, so neither spu gives a key-property text
            PlatformTests.Store("qq", "spus", new XElement("spu", new XElement("spuId", 5007), new XElement("cooperatorId", cooperator), new XElement("spuKeyAttr", "2:茶")),
                new XElement("spu", new XElement("spuId", 5008), new XElement("cooperatorId", cooperator), new XElement("spuKeyAttr", "2:咖啡")));
            PlatformTests.Store("qq", "skus",
                new XElement("sku", new XElement("skuId", skuId), new XElement("cooperatorId", cooperator), new XElement("skuTitle", "红茶"), new XElement("spuId", 5007), new XElement("skuSaleAttr", "1:红"),
                    new XElement("lastUpdateTime", "2014-05-02 10:00:00")),
                new XElement("sku", new XElement("skuId", skuId + 1), new XElement("cooperatorId", cooperator), new XElement("skuTitle", "咖啡"), new XElement("spuId", 5008), new XElement("skuSaleAttr", "1:黑"),
                    new XElement("lastUpdateTime", "2014-05-02 10:00:00")));
            UseQQCooperator(cooperator);
            int shopId;
            int taskId = NewDownload(SysInfoEnum.QQ, cooperator.ToString(), RijndaelCrypt.EncryptTo("qq-token"), ContentTypeEnum.Product, out shopId);

            Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, taskId).GetInt("downloadState"));
            foreach (long sku in new[] { skuId, skuId + 1 })
            {
                Entity child = new Entity("qq_item").GetFirstByWhere("shopId={0} and skuId={1}", shopId, sku);
                // Each sku's parentId row must carry that sku's spuId, so two skus put under one
                // shared parent would fail for one of them.
                Assert.Equal(child.GetLong("spuId"), new Entity("qq_item").FindByKey(child.GetInt("parentId")).GetLong("spuId"));
            }
        }

        [Fact]
        public void QQSkuPicturesDownloadedAsMainPictures_PassTheUploadsPictureCheck()
        {
            long cooperator = nick % 1000000000 + 7;
            long skuId = cooperator % 100000;
            PlatformTests.Store("qq", "spus", new XElement("spu", new XElement("spuId", 5005), new XElement("cooperatorId", cooperator), new XElement("spuKeyAttr", "2:茶")));
            PlatformTests.Store("qq", "skus", new XElement("sku", new XElement("skuId", skuId), new XElement("cooperatorId", cooperator), new XElement("skuTitle", "红茶"), new XElement("spuId", 5005),
                new XElement("skuSaleAttr", "1:红"), new XElement("lastUpdateTime", "2014-05-02 10:00:00")));
            // as the platform gives them: picType 0, 主图 (the kind of picture), with a url
            PlatformTests.Store("qq", "skuPics", Enumerable.Range(0, 4).Select(i => new XElement("skuPic", new XElement("cooperatorId", cooperator), new XElement("skuId", skuId), new XElement("picIndex", i),
                new XElement("picType", 0), new XElement("url", "http://127.0.0.1:8766/files/qq/" + i + ".jpg"))).ToArray());
            // The four stored pictures belong to the sku's id and are indexed 0 to 3.
            UseQQCooperator(cooperator);
            int shopId;
            int taskId = NewDownload(SysInfoEnum.QQ, cooperator.ToString(), RijndaelCrypt.EncryptTo("qq-token"), ContentTypeEnum.Product, out shopId);
            Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, taskId).GetInt("downloadState"));

            // the qq_itemPic rows as the upload loads them for its CheckQQItem
            int itemId = new Entity("qq_item").GetFirstByWhere("shopId={0} and skuId={1}", shopId, skuId).GetInt("id");
            string check = string.Empty;
            // ValidatorMainPicture writes any complaint about the main pictures into check, given
            // "&" as its separator; an empty check after the call means the downloaded pictures
            // pass.
            new NetShop.Common.CheckProductOfObdeVio().ValidatorMainPicture(new Entity("qq_itemPic").FindByWhere("itemId = {0}", itemId), ref check, "&");
            Assert.Equal(string.Empty, check);
        }

        [Fact]
        public void QQNewProductWithADownloadedSpusKeyProperties_FindsThatSpuInTheFormsOrder()
        {
            long cooperator = nick % 1000000000 + 5;
            // the QQ category 茶叶 (20002) and its properties 1 品牌, 2 产地, 3 规格, as every start loads them
            TestDatabase.LoadBaseData();
            // The spu's key attributes 1:102|2:龙坞 use the category's properties 1 and 2, and its
            // one sku carries the sale attribute 3:301.
            PlatformTests.Store("qq", "spus", new XElement("spu", new XElement("spuId", 5002), new XElement("cooperatorId", cooperator), new XElement("classId", 20002), new XElement("spuKeyAttr", "1:102|2:龙坞"),
                new XElement("skuList", new XElement("apiSku", new XElement("skuId", cooperator % 100000), new XElement("spuId", 5002), new XElement("skuSaleAttr", "3:301")))));
            PlatformTests.Store("qq", "skus", new XElement("sku", new XElement("skuId", cooperator % 100000), new XElement("cooperatorId", cooperator), new XElement("skuTitle", "龙井"),
                new XElement("classId", 20002), new XElement("spuId", 5002), new XElement("skuSaleAttr", "3:301"), new XElement("lastUpdateTime", "2014-05-02 10:00:00")));
            UseQQCooperator(cooperator);
            int shopId;
            int taskId = NewDownload(SysInfoEnum.QQ, cooperator.ToString(), RijndaelCrypt.EncryptTo("qq-token"), ContentTypeEnum.Product, out shopId);
            Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, taskId).GetInt("downloadState"));

            // 新建 ▸ 茶叶 ▸ 品牌 狮峰, 产地 龙坞: the form sends its key properties in its own order
            int tea = new Entity("sys_sysSort").GetFirstByWhere("sysId=8 and keys={0}", "20002").GetInt("id");
            NetShop.Client.Controller.ObdeVioEditKeyPropertyController controller = new NetShop.Client.Controller.ObdeVioEditKeyPropertyController { ExcCode = "GetQQSpuSalesAttr" };
            // BeginExc gets the category id, the key properties as names and as codes, and the
            // shop. The codes 2:龙坞|1:102 come in the reverse order of the spu's 1:102|2:龙坞, and
            // spu 5002 must still be found.
            controller.BeginExc(new object[] { tea, "产地:龙坞|品牌:狮峰", "2:龙坞|1:102", shopId });

            // The first result is expected empty and the second to be the downloaded spu.
            Assert.Equal(string.Empty, controller.ExcResult.ResultList[0]);
            Assert.Equal(5002, ((SelneNo.Domain.Spu)controller.ExcResult.ResultList[1]).SpuId);
        }

        [Fact]
        public void QQSkusDownloadedUnderOneSpu_KeepTheSpusKeyAndTheirSaleAttributesOutOfTheirOwnProperties()
        {
            long cooperator = nick % 1000000000 + 15;
            long skuId = cooperator % 100000;
            TestDatabase.LoadBaseData();
            // Both skus share spu 5009. Each attr adds one sale pair, 3:301 or 3:302, to the spu's
            // key pairs 1:102 and 2:龙坞.
            PlatformTests.Store("qq", "spus", new XElement("spu", new XElement("spuId", 5009), new XElement("cooperatorId", cooperator), new XElement("classId", 20002), new XElement("spuKeyAttr", "1:102|2:龙坞")));
            // the second sku reuses the parent the first one made
            PlatformTests.Store("qq", "skus", new[] { "3:301", "3:302" }.Select((sale, i) => new XElement("sku", new XElement("skuId", skuId + i), new XElement("cooperatorId", cooperator),
                new XElement("skuTitle", "龙井"), new XElement("classId", 20002), new XElement("spuId", 5009), new XElement("attr", "1:102|2:龙坞|" + sale), new XElement("skuSaleAttr", sale),
                new XElement("lastUpdateTime", "2014-05-02 10:00:00"))).ToArray());
            UseQQCooperator(cooperator);
            int shopId;
            int taskId = NewDownload(SysInfoEnum.QQ, cooperator.ToString(), RijndaelCrypt.EncryptTo("qq-token"), ContentTypeEnum.Product, out shopId);
            Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, taskId).GetInt("downloadState"));

            // the key pairs are the parent's key properties, the sale pair the sku's sell property; nothing is left for the sku itself
            foreach (long sku in new[] { skuId, skuId + 1 })
            {
                // Zero qq_itemProperty rows are expected for each sku, since the key pairs and the
                // sale pair are kept elsewhere.
                Assert.Equal(0, new Entity("qq_itemProperty").GetCountByWhere("itemId={0}", new Entity("qq_item").GetFirstByWhere("shopId={0} and skuId={1}", shopId, sku).GetInt("id")));
            }
        }

        [Fact]
        public void QQSkuAddedUnderADownloadedSpuAndUploaded_KeepsItsStockThroughDownloads_WithOneDetailAndSellPropertyRowPerSku()
        {
            long cooperator = nick % 1000000000 + 6;
            long skuId = cooperator % 100000;
            TestDatabase.LoadBaseData();
            // Spu 5003 lists the sku that will be edited, with sale attribute 3:301. Spu 5004 has
            // the same category but brand 1:101, so its sku is a separate child that the last loop
            // also checks.
            PlatformTests.Store("qq", "spus", new XElement("spu", new XElement("spuId", 5003), new XElement("cooperatorId", cooperator), new XElement("classId", 20002), new XElement("spuKeyAttr", "1:102|2:龙坞"),
                new XElement("skuList", new XElement("apiSku", new XElement("skuId", skuId), new XElement("spuId", 5003), new XElement("skuSaleAttr", "3:301")))),
                new XElement("spu", new XElement("spuId", 5004), new XElement("cooperatorId", cooperator), new XElement("classId", 20002), new XElement("spuKeyAttr", "1:101|2:龙坞")));
            PlatformTests.Store("qq", "skus",
                new XElement("sku", new XElement("skuId", skuId), new XElement("cooperatorId", cooperator), new XElement("skuTitle", "龙井"), new XElement("classId", 20002), new XElement("spuId", 5003),
                    new XElement("skuSaleAttr", "3:301"), new XElement("skuLocalCode", "V12"), new XElement("marketPrice", 12000), new XElement("skuDetail", "好茶"), new XElement("lastUpdateTime", "2014-05-02 10:00:00"),
                    new XElement("stockList", new XElement("stock", new XElement("stockhouseId", 1012), new XElement("stockLocalcode", "V12-LW1-S"), new XElement("price", 4800), new XElement("stockCount", 3),
                        new XElement("stockSaleState", "STOCK_STATE_SELLING"), new XElement("stockestimatedispatch", "2-3")))),
                // a sku of another spu, never opened in the editor
                new XElement("sku", new XElement("skuId", skuId + 1), new XElement("cooperatorId", cooperator), new XElement("skuTitle", "龙井"), new XElement("classId", 20002), new XElement("spuId", 5004),
                    new XElement("skuSaleAttr", "3:301"), new XElement("lastUpdateTime", "2014-05-02 10:00:00")));
            // The four pictures are stored only for the sku that will be edited.
            PlatformTests.Store("qq", "skuPics", Enumerable.Range(0, 4).Select(i => new XElement("skuPic", new XElement("cooperatorId", cooperator), new XElement("skuId", skuId), new XElement("picIndex", i),
                new XElement("url", "http://127.0.0.1:8766/files/qq/" + i + ".jpg"))).ToArray());
            UseQQCooperator(cooperator);
            int shopId;
            int taskId = NewDownload(SysInfoEnum.QQ, cooperator.ToString(), RijndaelCrypt.EncryptTo("qq-token"), ContentTypeEnum.Product, out shopId);
            Entity download = RunTask(shopId, taskId);
            // 新增规格 on the downloaded sku: 250克, 6 at 95.00, 库存编码 V12-LW2-S ▸ 保存 ▸ 上传
            NetShop.Client.Controller.ObdeVioProductInfoController controller = new NetShop.Client.Controller.ObdeVioProductInfoController();
            // The edit view is loaded for the downloaded sku. Its stock list is then replaced by
            // one new sell property, 3:302, with a single stock of 6 at price 9500 in house 1012.
            NetShop.Client.DTO.ObdeVio.ObdeVioItemEntityDTO view = controller.GetEditItemViewEntity(new Entity("qq_item").GetFirstByWhere("shopId={0} and skuId={1}", shopId, skuId).GetInt("id"));
            view.DicStockInfoList = new System.Collections.Generic.Dictionary<NetShop.Client.DTO.ObdeVioItemSellPropertyDTO, System.Collections.Generic.IList<NetShop.Client.DTO.ObdeVio.StockInfoDTO>>
            {
                { new NetShop.Client.DTO.ObdeVioItemSellPropertyDTO { SkuSaleAttr = "3:302", SkuSaleInfo = "规格:250克", State = 2 },
                  new[] { new NetShop.Client.DTO.ObdeVio.StockInfoDTO { StockHouseId = 1012, SaleState = "STOCK_STATE_SELLING", Count = 6, Price = 9500, LocalCode = "V12-LW2-S", EstimateDispatch = "2-3" } } }
            };
            // GetQQItemTables turns the view into table rows, and SaveChildItem writes them. The
            // new child is then read back as the shop's first qq_item with state 2.
            Assert.True(controller.SaveChildItem(controller.GetQQItemTables(view)));
            int added = new Entity("qq_item").GetFirstByWhere("shopId={0} and state=2", shopId).GetInt("id");
            // The new child goes up as a new product and has to end UPLOADED before the downloads
            // run.
            Assert.Equal((int)UploadStateEnum.UPLOADED, RunTask(shopId, NewProductUpload(shopId, added, "product_add"), true).GetInt("uploadState"));

            // Two more runs of the same task check that repeated downloads neither drop the added
            // sku's stock nor add rows to it.
            for (int i = 0; i < 2; i++)
            {
                download["downloadState"] = (int)DownloadStateEnum.WAIT_DOWNLOAD;
                download["detailCreated"] = 0;
                download.UpdateByKey();
                Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, taskId).GetInt("downloadState"));
            }

            // After the downloads the added child has state 1 instead of the 2 it was saved with.
            Assert.Equal(1, new Entity("qq_item").FindByKey(added).GetInt("state"));
            Entity stock = new Entity("qq_itemStock").GetFirstByWhere("itemId={0}", added);
            // Price, count and local code are compared as one text, 9500/6/V12-LW2-S, the values
            // entered in the edit.
            Assert.Equal("9500/6/V12-LW2-S", stock.GetInt("price") + "/" + stock.GetInt("stockCount") + "/" + stock.GetString("stockLocalcode"));
            // Every child sku of the shop, the sku of spu 5004 included, must keep exactly one
            // qq_itemDetail row and one qq_sellProperty row after three downloads.
            foreach (Entity sku in new Entity("qq_item").FindByWhere("shopId={0} and isParent=0", shopId))
            {
                Assert.Equal(1, new Entity("qq_itemDetail").GetCountByWhere("itemId={0}", sku.GetInt("id")));
                Assert.Equal(1, new Entity("qq_sellProperty").GetCountByWhere("childItemId={0}", sku.GetInt("id")));
            }
        }

        [Fact]
        public void PinjuOrderDownload_BringsTheShopsStoredOrdersIntoBillOrder()
        {
            // The Pinju store is kept per account, under pinju/ followed by the account name, and
            // the account name includes nick.
            string account = "pinju" + nick;
            long orderId = nick % 1000000000;
            PlatformTests.Store("pinju/" + account, "orders", new XElement("Order", new XElement("OrderId", orderId), new XElement("OrderState", 2),
                new XElement("Created", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss")), new XElement("BuyerNick", "买家丙"), new XElement("PriceAmountByYuan", "12.5"),
                new XElement("logistics", new XElement("FullName", "王五"), new XElement("Address", "文三路3号")),
                new XElement("orderItemlist", new XElement("OrderItem", new XElement("ItemId", 77), new XElement("ItemTitle", "红茶"), new XElement("BuyNum", 1),
                    new XElement("OriginalPriceByYuan", "12.5"), new XElement("TotalAmountByYuan", "12.5")))));
            int shopId;
            int taskId = NewDownload(SysInfoEnum.Pinju, account, null, ContentTypeEnum.Order, out shopId);

            Entity task = RunTask(shopId, taskId);

            Assert.Equal((int)DownloadStateEnum.Completed, task.GetInt("downloadState"));
            // orderCode holds OrderId as text, and buyerNick holds BuyerNick.
            Entity order = new Entity("bill_order").GetFirstByWhere("shopId={0} and orderCode={1}", shopId, orderId.ToString());
            Assert.NotNull(order);
            Assert.Equal("买家丙", order.GetString("buyerNick"));
            Assert.Equal(1, new Entity("bill_orderProduct").GetCountByWhere("bill_order_id={0}", order.GetInt("id")));
        }

        [Fact]
        public void PinjuOrderWithTwoVariantsOfOneItem_DownloadedTwice_KeepsOneRowPerVariant()
        {
            string account = "pinjuv" + nick;
            long orderId = nick % 1000000000 + 1;
            // variant builds an OrderItem of item 78 that differs only by colour in
            // ItemSkuAttributes, so the order holds two lines of one item.
            Func<string, XElement> variant = colour => new XElement("OrderItem", new XElement("ItemId", 78), new XElement("ItemTitle", "T恤"),
                new XElement("ItemSkuAttributes", "颜色:" + colour), new XElement("BuyNum", 1),
                new XElement("OriginalPriceByYuan", "30"), new XElement("TotalAmountByYuan", "30"));
            PlatformTests.Store("pinju/" + account, "orders", new XElement("Order", new XElement("OrderId", orderId), new XElement("OrderState", 2),
                new XElement("Created", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss")), new XElement("BuyerNick", "买家丁"), new XElement("PriceAmountByYuan", "60"),
                new XElement("logistics", new XElement("FullName", "赵六"), new XElement("Address", "文四路4号")),
                new XElement("orderItemlist", variant("红"), variant("绿"))));
            int shopId;
            int taskId = NewDownload(SysInfoEnum.Pinju, account, null, ContentTypeEnum.Order, out shopId);
            Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, taskId).GetInt("downloadState"));

            // the same order downloaded again by a second task of the shop
            Entity again = new Entity("sys_downloadTask").FindByKey(taskId);
            // Inserting the loaded task after resetting its state adds a second task row for the
            // shop, so the order arrives again under a new task id.
            again["detailCreated"] = 0;
            again["downloadState"] = (int)DownloadStateEnum.WAIT_DOWNLOAD;
            Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, again.Insert().GetInt("id")).GetInt("downloadState"));

            Entity order = new Entity("bill_order").GetFirstByWhere("shopId={0} and orderCode={1}", shopId, orderId.ToString());
            // Sorting ordinally makes the check independent of the order the rows come back in.
            // Exactly one row per colour shows that the second download neither merged nor doubled
            // the variants.
            Assert.Equal(new[] { "颜色:红", "颜色:绿" }, new Entity("bill_orderProduct").FindByWhere("bill_order_id={0}", order.GetInt("id"))
                .Select(p => p.GetString("productSellProperty")).OrderBy(p => p, StringComparer.Ordinal).ToArray());
        }

        [Fact]
        public void PaipaiItemWithAStockWhoseSaleValueHasNoAlias_IsDownloadedWithItsStock()
        {
            long seller = nick % 1000000000 + 5;
            LoginOnLine.PpAppId = "pp-app";
            LoginOnLine.PpSecretKey = "pp-secret";
            // The stock's saleAttr is kept exactly as stored, and stockAttr names the colour. No
            // base data is loaded, yet one sp_sellProperty row is expected for the item.
            PlatformTests.Store("ralsavel", "items",
                new XElement("item", new XElement("itemCode", "S" + seller), new XElement("itemName", "围巾"), new XElement("itemState", "IS_FOR_SALE"),
                    new XElement("sellerUin", seller), new XElement("itemPrice", 3000), new XElement("stockCount", 2), new XElement("payType", "PT_TENPAY"),
                    new XElement("stockList", new XElement("stock", new XElement("stockId", 1), new XElement("saleAttr", "12:34?"),
                        new XElement("stockAttr", "颜色:红"), new XElement("stockPrice", 3000), new XElement("stockCount", 2)))));
            int shopId;
            int taskId = NewDownload(SysInfoEnum.Ralsavel, seller.ToString(), "pp-token", ContentTypeEnum.Product, out shopId);

            Entity task = RunTask(shopId, taskId);

            Assert.Equal((int)DownloadStateEnum.Completed, task.GetInt("downloadState"));
            Entity item = new Entity("sp_item").GetFirstByWhere("shopId={0} and onlineKey={1}", shopId, "S" + seller);
            Assert.Equal(1, new Entity("sp_sellProperty").GetCountByWhere("itemId={0}", item.GetInt("id")));
        }

        [Fact]
        public void QQOrderWithTwoLinesOfOneSku_DownloadedAgain_KeepsBothLines()
        {
            long cooperator = nick % 1000000000 + 13;
            // The dealId is also the orderCode the order is looked up by.
            string dealId = "Q" + cooperator;
            // Both trades carry skuId 3001 and differ only in tradeId, count and fee, so merging
            // lines by sku would lose one of them.
            PlatformTests.Store("qq", "deals",
                new XElement("dealInfo", new XElement("dealId", dealId), new XElement("cooperatorId", cooperator), new XElement("dealState", "STATE_WAIT_SHIPPING"),
                    new XElement("dealGenTime", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss")), new XElement("recvName", "赵六"), new XElement("recvAddress", "浙江省 杭州市 文四路4号"),
                    new XElement("tradeList",
                        new XElement("tradeInfo", new XElement("tradeId", 9101), new XElement("skuId", 3001), new XElement("itemTitle", "红茶"), new XElement("itemSoldPrice", "1250"),
                            new XElement("buyNum", 1), new XElement("totalFee", 1250), new XElement("tradePayType", "PAY_ONLINE")),
                        new XElement("tradeInfo", new XElement("tradeId", 9102), new XElement("skuId", 3001), new XElement("itemTitle", "红茶"), new XElement("itemSoldPrice", "1250"),
                            new XElement("buyNum", 2), new XElement("totalFee", 2500), new XElement("tradePayType", "PAY_ONLINE")))));
            UseQQCooperator(cooperator);
            int shopId;
            int taskId = NewDownload(SysInfoEnum.QQ, cooperator.ToString(), RijndaelCrypt.EncryptTo("qq-token"), ContentTypeEnum.Order, out shopId);
            Entity download = RunTask(shopId, taskId);
            Assert.Equal((int)DownloadStateEnum.Completed, download.GetInt("downloadState"));

            // the same order downloaded again
            download["downloadState"] = (int)DownloadStateEnum.WAIT_DOWNLOAD;
            download["detailCreated"] = 0;
            download.UpdateByKey();
            Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, taskId).GetInt("downloadState"));

            Entity order = new Entity("bill_order").GetFirstByWhere("shopId={0} and orderCode={1}", shopId, dealId);
            // Each line is written as productId:nums, with productId expected to hold the tradeId:
            // 9101 with 1 and 9102 with 2.
            System.Collections.Generic.List<string> lines = new Entity("bill_orderProduct").FindByWhere("bill_order_id={0}", order.GetInt("id"))
                .Select(l => l.GetString("productId") + ":" + l.GetInt("nums")).OrderBy(l => l).ToList();
            Assert.Equal(new[] { "9101:1", "9102:2" }, lines);
        }

        [Fact]
        public void QQOrderSplitIntoPackages_IsDownloadedWithThePackagesPostage()
        {
            long cooperator = nick % 1000000000 + 14;
            // The deal's own dealShippingFee is 1000, while its two packages charge 800 and 400.
            PlatformTests.Store("qq", "deals",
                new XElement("dealInfo", new XElement("dealId", "P" + cooperator), new XElement("cooperatorId", cooperator), new XElement("dealState", "STATE_WAIT_SHIPPING"),
                    new XElement("dealGenTime", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss")), new XElement("recvName", "赵六"), new XElement("recvAddress", "浙江省 杭州市 文四路4号"),
                    new XElement("dealShippingFee", 1000), new XElement("subPackFlag", 1),
                    new XElement("packageList", new XElement("packageInfo", new XElement("shippingFee", 800)), new XElement("packageInfo", new XElement("shippingFee", 400))),
                    new XElement("tradeList", new XElement("tradeInfo", new XElement("tradeId", 9201), new XElement("skuId", 3001), new XElement("itemTitle", "红茶"),
                        new XElement("itemSoldPrice", "1250"), new XElement("buyNum", 2), new XElement("totalFee", 2500), new XElement("tradePayType", "PAY_ONLINE")))));
            UseQQCooperator(cooperator);
            int shopId;
            int taskId = NewDownload(SysInfoEnum.QQ, cooperator.ToString(), RijndaelCrypt.EncryptTo("qq-token"), ContentTypeEnum.Order, out shopId);

            Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, taskId).GetInt("downloadState"));

            // The expected 12 follows the packages: 800 + 400 = 1200, and 1200 / 100 = 12. The
            // deal's 1000 would have given 10.
            Assert.Equal(12, new Entity("bill_order").GetFirstByWhere("shopId={0} and orderCode={1}", shopId, "P" + cooperator).GetDouble("postFee"));
        }
    }
}
