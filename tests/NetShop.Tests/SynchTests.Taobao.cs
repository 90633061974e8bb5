/*
 * Runs the worker's Taobao download and upload tasks and the client's sync and product calls end
 * to end, then checks what they leave behind. Most tests build a shop with NewTaobaoShop, which
 * takes the shared nick reduced modulo 1000000000 and, optionally, the seller's XML data. They
 * insert the local rows a task needs, run it with RunTask and check the returned task's
 * downloadState or uploadState. They also check the rows written to the database or the items
 * stored in sellerFile. Picture tests write an 8×8 JPEG into AppConfig.CurrentDomainDirectory, and
 * tests whose pictures are fetched by address start PlatformServer first.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The worker's Taobao product tasks (NetShopSynch's TaoBaoApiDownloadOfProduct and its detail, TaoBaoApiUploadOfProduct) and the
    /// client's download of a Tmall seller's products (ShopController) on the stand-in's store.
    /// </summary>
    public partial class SynchTests
    {
        [Fact]
        public void ProductDownloadOfADistributedShop_BringsTheSellersItemIntoSpItem()
        {
            // The seller has one item with num_iid 1001, so the check below looks for onlineKey
            // "1001", a string, even though num_iid was given as a number.
            int shopId = NewTaobaoShop(nick % 1000000000, new XElement("items", new XElement("item",
                new XElement("num_iid", 1001), new XElement("title", "西湖龙井"), new XElement("cid", 50010850),
                new XElement("approve_status", "onsale"), new XElement("num", 5), new XElement("price", "88.00"),
                new XElement("outer_id", "LJ-1"), new XElement("desc", "明前茶"), new XElement("stuff_status", "new"))));
            // NewOrderDownload returns the id of a new download task for the shop; the null second
            // argument and ContentTypeEnum.Product make it a product download.
            int taskId = NewOrderDownload(shopId, null, ContentTypeEnum.Product);

            // RunTask runs the task and hands back its row, whose downloadState is checked next.
            Entity task = RunTask(shopId, taskId);

            Assert.Equal((int)DownloadStateEnum.Completed, task.GetInt("downloadState"));
            Entity item = new Entity("sp_item").GetFirstByWhere("shopId={0} and onlineKey={1}", shopId, "1001");
            Assert.NotNull(item);
            Assert.Equal("西湖龙井", item.GetString("name"));
            // The item's num of 5 arrives in the nums column.
            Assert.Equal(5, item.GetInt("nums"));
            // 全新 as the base data's xjcd item and the upload read it
            Assert.Equal(5, item.GetInt("newOrOld"));
            // The item's desc is not kept on sp_item: it lands in a separate sp_itemContent row
            // keyed by the item's id.
            Assert.Equal("明前茶", new Entity("sp_itemContent").GetFirstByWhere("itemId={0}", item.GetInt("id")).GetString("content"));
        }

        [Fact]
        public void InventoryDownloadOfShowcaseItems_BringsTheSellersShowcaseItem()
        {
            // The item is instock, not onsale, and has has_showcase set, so it fits both
            // conditions added below.
            int shopId = NewTaobaoShop(nick % 1000000000, new XElement("items", new XElement("item",
                new XElement("num_iid", 1001), new XElement("title", "西湖龙井"), new XElement("approve_status", "instock"),
                new XElement("num", 5), new XElement("has_showcase", true))));
            int taskId = NewOrderDownload(shopId, null, ContentTypeEnum.Product);
            // 下载 ▸ 新建's 仓库中 and 橱窗推荐 choices
            foreach (string[] choice in new[] { new[] { "productState", "0" }, new[] { "productRecommended", "1" } })
            {
                // Each condition row ties one code and value pair to the task through
                // downloadTaskId, and all of them are inserted before RunTask so the task reads
                // them.
                Entity condition = new Entity("sys_downloadTaskCondition");
                condition["downloadTaskId"] = taskId;
                condition["conditionCode"] = choice[0];
                condition["conditionValue"] = choice[1];
                condition.Insert();
            }

            Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, taskId).GetInt("downloadState"));
            Assert.NotNull(new Entity("sp_item").GetFirstByWhere("shopId={0} and onlineKey={1}", shopId, "1001"));
        }

        [Fact]
        public void AddressDownloadRunAgain_KeepsTheShopsAddress()
        {
            // The address has area_id 330106, which is the districtCode of the 西湖区 row inserted
            // below.
            int shopId = NewTaobaoShop(nick % 1000000000, new XElement("addresses", new XElement("address_result",
                new XElement("contact_id", 501), new XElement("contact_name", "李四"), new XElement("area_id", 330106),
                new XElement("addr", "文三路3号"))));
            // the area and its city as the base data's sys_sysDistrict has them
            foreach (object[] district in new[] { new object[] { 2, "杭州市", "330100", 0 }, new object[] { 3, "西湖区", "330106", 2 } })
            {
                // The ids are set by hand so that the district's parentId of 2 points at the 杭州市
                // row.
                Entity row = new Entity("sys_sysDistrict");
                row["id"] = district[0];
                row["sysid"] = (int)SysInfoEnum.Taobao;
                row["district"] = district[1];
                row["districtCode"] = district[2];
                row["parentId"] = district[3];
                row.Insert();
            }

            // 新建网店's address task, then the same download again from 下载 ▸ 新建
            foreach (ContentTypeEnum address in new[] { ContentTypeEnum.Address, ContentTypeEnum.ShipAddress })
            {
                // Both content types run against the same shop in turn, so the Single below fails
                // if the second run adds another address row instead of keeping the first.
                Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, NewOrderDownload(shopId, null, address)).GetInt("downloadState"));
            }
            Assert.Equal("李四", new Entity("bill_deliveryAddress").FindByWhere("shopId={0}", shopId).Single().GetString("contact"));
        }

        [Fact]
        public void ItemStateSyncPlan_RunsItsTaskToCompleted_AndListsTheItemThePlatformNoLongerHas()
        {
            int shopId = NewTaobaoShop(nick % 1000000000, new XElement("items", new XElement("item",
                new XElement("num_iid", 1001), new XElement("title", "西湖龙井"), new XElement("approve_status", "onsale"))));
            // 1001 exists both here and on the platform, while 1002 exists only locally, so 碧螺春 is
            // the one item the sync should list.
            foreach (string[] local in new[] { new[] { "1001", "西湖龙井" }, new[] { "1002", "碧螺春" } })
            {
                Entity item = new Entity("sp_item");
                item["shopId"] = shopId;
                item["sysId"] = (int)SysInfoEnum.Taobao;
                item["onlineKey"] = local[0];
                item["name"] = local[1];
                item.Insert();
            }
            // The plan row's remark of 22 is the same value passed to OpenSynchDownload and
            // GetSynchDeleteData below.
            Entity synch = new Entity("sys_shopSynch");
            synch["shopId"] = shopId;
            synch["state"] = 1;
            synch["synchName"] = "仅同步商品状态";
            synch["remark"] = 22;
            int synchId = synch.Insert().GetInt("id");
            SynchDataService service = new SynchDataService();
            // The test expects OpenSynchDownload to return an empty string for this shop and plan.
            Assert.Equal("", service.OpenSynchDownload(new Entity("sys_shop").FindByKey(shopId), 22, synchId));

            // OpenSynchDownload leaves a sys_downloadTask row carrying the plan's synchId, which
            // is looked up here to get the task to run.
            Entity task = RunTask(shopId, new Entity("sys_downloadTask").GetFirstByWhere("synchId={0}", synchId).GetInt("id"));

            Assert.Equal((int)DownloadStateEnum.Completed, task.GetInt("downloadState"));
            // GetSynchDeleteData returns a DataTable whose Content column names the listed items,
            // and exactly one row is expected.
            Assert.Equal("碧螺春", service.GetSynchDeleteData(shopId, 22).Rows.Cast<System.Data.DataRow>().Single()["Content"]);
        }

        [Fact]
        public void ExpiredShopSortConfirmedForDeletion_IsGoneAndNoLongerOffered()
        {
            // The shop is inserted directly rather than through NewTaobaoShop, since this test
            // runs no platform task.
            Entity shop = new Entity("sys_shop");
            shop["name"] = "淘宝店";
            shop["sysId"] = (int)SysInfoEnum.Taobao;
            int shopId = shop.Insert().GetInt("id");
            // as a shop-sort sync leaves them: 春装 came back from the platform, 冬装 did not
            int[] sortIds = new int[2];
            // Each entry holds the index into sortIds, the sort name and its synchState: 1 for 春装
            // and 0 for 冬装.
            foreach (object[] local in new[] { new object[] { 0, "春装", 1 }, new object[] { 1, "冬装", 0 } })
            {
                Entity sort = new Entity("sys_shopSort");
                sort["shopId"] = shopId;
                sort["sortName"] = local[1];
                sort["synchState"] = local[2];
                sortIds[(int)local[0]] = sort.Insert().GetInt("id");
            }
            Entity item = new Entity("sp_item");
            item["shopId"] = shopId;
            item["name"] = "风衣";
            // The ids are written as a comma-wrapped list, for example ",5,6," for ids 5 and 6,
            // alongside the matching names "春装,冬装".
            item["shopSortIds"] = "," + sortIds[0] + "," + sortIds[1] + ",";
            item["shopSortNames"] = "春装,冬装";
            int itemId = item.Insert().GetInt("id");
            SynchDataController controller = new SynchDataController();
            SynchDataService service = new SynchDataService();
            // Only the sort left with synchState 0 is expected in this list.
            System.Data.DataTable offered = service.GetSynchDeleteData(shopId, (int)ContentTypeEnum.ShopSort);
            Assert.Equal("冬装", offered.Rows.Cast<System.Data.DataRow>().Single()["Content"]);

            // 数据同步 ▸ 同步删除: the listed sort ticked and 删除
            controller.DeleteExpiredData(offered.Rows.Cast<System.Data.DataRow>().Select(r => (int)r["Id"]).ToList(), shopId, (int)ContentTypeEnum.ShopSort);

            // After the deletion nothing is offered any more, the 冬装 row is gone, and the item's
            // shopSortNames is trimmed to 春装 alone.
            Assert.Equal(0, service.GetSynchDeleteData(shopId, (int)ContentTypeEnum.ShopSort).Rows.Count);
            Assert.Null(new Entity("sys_shopSort").FindByKey(sortIds[1]));
            Assert.Equal("春装", new Entity("sp_item").FindByKey(itemId).GetString("shopSortNames"));
        }

        [Fact]
        public void ProductUploadOfADistributedShop_StoresTheItemOnThePlatform()
        {
            // No seller XML is given, so the platform's store holds no items until the upload adds
            // one.
            int shopId = NewTaobaoShop(nick % 1000000000);
            Entity sort = new Entity("sys_sysSort");
            // a category of the vendor's base data (stubs/VendorWebServices/BaseData), one without properties
            sort["id"] = 3;
            sort["keys"] = "1003";
            sort["name"] = "半身裙";
            sort["sysId"] = (int)SysInfoEnum.Taobao;
            sort.Insert();
            Entity item = new Entity("sp_item");
            // All values are set as strings; newOrOld 5 is the same value the product download
            // test expects for 全新.
            foreach (string[] field in new[] { new[] { "name", "百褶半身裙" }, new[] { "newOrOld", "5" }, new[] { "price", "88.00" },
                new[] { "province", "浙江" }, new[] { "city", "杭州" }, new[] { "sellType", "b" }, new[] { "nums", "5" },
                new[] { "validDate", "7" }, new[] { "shipWay", "2" }, new[] { "onSell", "0" }, new[] { "code", "BQ-1" } })
            {
                item[field[0]] = field[1];
            }
            item["shopId"] = shopId;
            item["sysId"] = (int)SysInfoEnum.Taobao;
            int itemId = item.Insert().GetInt("id");
            // This row links the item to category 3.
            Entity itemSort = new Entity("sp_sysSort");
            itemSort["itemId"] = itemId;
            itemSort["sysId"] = (int)SysInfoEnum.Taobao;
            itemSort["sysSortId"] = 3;
            itemSort.Insert();
            Entity content = new Entity("sp_itemContent");
            content["itemId"] = itemId;
            content["content"] = "春款";
            content.Insert();
            // a picture only in the program's folder (the assembly's folder: under the test runner its shadow copy), where
            // the item check and the picture upload read it
            new Bitmap(8, 8).Save("synch-upload.jpg", ImageFormat.Jpeg);
            File.Copy("synch-upload.jpg", AppConfig.CurrentDomainDirectory + "synch-upload.jpg", true);
            File.Delete("synch-upload.jpg");
            Entity picture = new Entity("sp_pictures");
            picture["itemId"] = itemId;
            picture["picIndex"] = 0;
            picture["localPath"] = "synch-upload.jpg";
            picture.Insert();
            // NewProductUpload creates an upload task for the item with the action product_add.
            Entity task = RunTask(shopId, NewProductUpload(shopId, itemId, "product_add"), true);

            Assert.Equal((int)UploadStateEnum.UPLOADED, task.GetInt("uploadState"));
            // Single requires the seller's store to hold exactly one item after the upload.
            XElement stored = XElement.Load(sellerFile).Element("items").Elements("item").Single();
            Assert.Equal("百褶半身裙", (string)stored.Element("title"));
            Assert.Equal("1003", (string)stored.Element("cid"));
            Assert.Single(stored.Element("item_imgs").Elements("item_img"));
            // The num_iid the platform assigned is written back to the local item as its
            // onlineKey.
            Assert.Equal((string)stored.Element("num_iid"), new Entity("sp_item").FindByKey(itemId).GetString("onlineKey"));
            // the next product download fetches the uploaded picture from its address and keeps the item's picture row
            global::PlatformServer.PlatformServer.Start();
            Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, NewOrderDownload(shopId, null, ContentTypeEnum.Product)).GetInt("downloadState"));
            // The count stays at 1, so the download reused the existing picture row instead of
            // adding a second one.
            Assert.Equal(1, new Entity("sp_pictures").GetCountByWhere("itemId={0}", itemId));
        }

        [Fact]
        public void ProductUpdateWithAColourPicture_OfAnItemWithoutPropertyPicturesOnThePlatform_UploadsThePicture()
        {
            // The platform already holds item 1001 with no prop_imgs, and the local item below
            // carries onlineKey 1001, so product_update targets that item.
            int shopId = NewTaobaoShop(nick % 1000000000, new XElement("items", new XElement("item",
                new XElement("num_iid", 1001), new XElement("title", "百褶半身裙"), new XElement("cid", 1003), new XElement("approve_status", "onsale"))));
            Entity sort = new Entity("sys_sysSort");
            sort["id"] = 3;
            sort["keys"] = "1003";
            sort["name"] = "半身裙";
            sort["sysId"] = (int)SysInfoEnum.Taobao;
            sort.Insert();
            Entity item = new Entity("sp_item");
            foreach (string[] field in new[] { new[] { "name", "百褶半身裙" }, new[] { "newOrOld", "5" }, new[] { "price", "88.00" },
                new[] { "province", "浙江" }, new[] { "city", "杭州" }, new[] { "sellType", "b" }, new[] { "nums", "5" },
                new[] { "validDate", "7" }, new[] { "shipWay", "2" }, new[] { "onSell", "0" }, new[] { "code", "BQ-1" }, new[] { "onlineKey", "1001" } })
            {
                item[field[0]] = field[1];
            }
            item["shopId"] = shopId;
            item["sysId"] = (int)SysInfoEnum.Taobao;
            int itemId = item.Insert().GetInt("id");
            Entity itemSort = new Entity("sp_sysSort");
            itemSort["itemId"] = itemId;
            itemSort["sysId"] = (int)SysInfoEnum.Taobao;
            itemSort["sysSortId"] = 3;
            itemSort.Insert();
            Entity content = new Entity("sp_itemContent");
            content["itemId"] = itemId;
            content["content"] = "春款";
            content.Insert();
            // the item's picture and the picture of its colour 红色 (1627207:28341), a picture property of the category, in
            // the program's folder
            new Bitmap(8, 8).Save("synch-colour.jpg", ImageFormat.Jpeg);
            File.Copy("synch-colour.jpg", AppConfig.CurrentDomainDirectory + "synch-colour.jpg", true);
            File.Delete("synch-colour.jpg");
            Entity picture = new Entity("sp_pictures");
            picture["itemId"] = itemId;
            picture["picIndex"] = 0;
            picture["localPath"] = "synch-colour.jpg";
            picture.Insert();
            // The picture property's parentPropertyValue ties it to the colour value
            // 1627207:28341, and its id of 31 is referenced by sp_property below; valueType is 3
            // as given.
            Entity pictureProperty = new Entity("sys_sysProperty");
            pictureProperty["id"] = 31;
            pictureProperty["name"] = "红色图片";
            pictureProperty["sortId"] = 3;
            pictureProperty["sysId"] = (int)SysInfoEnum.Taobao;
            pictureProperty["valueType"] = 3;
            pictureProperty["parentPropertyValue"] = "1627207:28341";
            pictureProperty.Insert();
            // The property's value is the file name in the program's folder, the same name as the
            // item picture.
            Entity property = new Entity("sp_property");
            property["itemId"] = itemId;
            property["propertyId"] = 31;
            property["value"] = "synch-colour.jpg";
            property.Insert();

            Entity task = RunTask(shopId, NewProductUpload(shopId, itemId, "product_update"), true);

            Assert.Equal((int)UploadStateEnum.UPLOADED, task.GetInt("uploadState"));
            XElement stored = XElement.Load(sellerFile).Element("items").Elements("item").Single();
            // The stored item's prop_img carries the colour's properties string, which shows the
            // property picture was uploaded.
            Assert.Equal("1627207:28341", (string)stored.Element("prop_imgs").Element("prop_img").Element("properties"));
        }

        [Fact]
        public void PropertyPictureUploadThePlatformRefuses_FailsWithThePlatformsMessage()
        {
            int shopId = NewTaobaoShop(nick % 1000000000, new XElement("items", new XElement("item",
                new XElement("num_iid", 1001), new XElement("title", "百褶半身裙"), new XElement("cid", 1003), new XElement("approve_status", "onsale"))));
            // a new property picture without its file: the platform answers with a sub-message (图片不存在)
            Top.Api.Request.ItemPropimgUploadRequest request = new Top.Api.Request.ItemPropimgUploadRequest();
            request.NumIid = 1001;
            request.Properties = "1627207:28341";
            // UpdateSellProImagesRequest is private, so it is fetched through reflection with
            // NonPublic and Instance.
            System.Reflection.MethodInfo send = typeof(NetShop.Synch.TaoBaoApiUploadOfProduct).GetMethod("UpdateSellProImagesRequest",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            // MethodInfo.Invoke wraps any exception the method throws in a
            // TargetInvocationException, so the platform's error is read from InnerException. The
            // arguments are the shop's top client, the request and 0.
            Exception failure = Assert.Throws<System.Reflection.TargetInvocationException>(() => send.Invoke(new NetShop.Synch.TaoBaoApiUploadOfProduct(),
                new object[] { NetShop.OperateUtil.Top.DefaultTopClientExtendFactory.GetTopClient(shopId, false, false), request, 0 })).InnerException;
            Assert.Equal("图片不存在", failure.Message);
        }

        [Fact]
        public void SellersProductsDownloadedByTheShopController_AreInCpItem()
        {
            // Seller products go under products rather than items, and cid 1003 is the value
            // expected as sysSortId.
            int shopId = NewTaobaoShop(nick % 1000000000, new XElement("products", new XElement("product",
                new XElement("product_id", 9001), new XElement("cid", 1003), new XElement("outer_id", "BQ-1"),
                new XElement("name", "百褶半身裙"), new XElement("price", "99.00"))));

            ShopController controller = new ShopController();
            // ExcCode names the operation BeginExc runs, and the shop id is its only argument.
            controller.ExcCode = "DoanloadProduct";
            controller.BeginExc(new object[] { shopId });

            // ExcResult.ExcSuc reports whether the operation succeeded.
            Assert.True(controller.ExcResult.ExcSuc);
            Entity product = new Entity("cp_item").GetFirstByWhere("shopId={0} and productId={1}", shopId, 9001);
            Assert.Equal("百褶半身裙", product.GetString("name"));
            Assert.Equal("BQ-1", product.GetString("code"));
            Assert.Equal(1003, product.GetInt("sysSortId"));
            // A downloaded product is expected to get state 1.
            Assert.Equal(1, product.GetInt("state"));
        }

        [Fact]
        public void OrderDownloadedAgain_WhoseRefundCannotBeFetched_KeepsTheStoredRefund()
        {
            // tid is the same value passed to NewTaobaoShop, and it is used as the local order's
            // code and the refund's order code.
            long tid = nick % 1000000000;
            int shopId = NewTaobaoShop(tid);
            // the trade's item names a refund that taobao.refund.get does not find
            XElement seller = XElement.Load(sellerFile);
            seller.Element("trades").Element("trade").Element("orders").Element("order").Add(new XElement("refund_id", 77));
            seller.Save(sellerFile);
            // The order and its refund 77 are already stored locally, as if from an earlier
            // download.
            Entity order = new Entity("bill_order");
            order["shopId"] = shopId;
            order["orderCode"] = tid.ToString();
            Entity refund = new Entity("bill_refundment");
            refund["bill_order_id"] = order.Insert().GetInt("id");
            refund["orderCode"] = tid.ToString();
            refund["refundCode"] = "77";
            refund.Insert();

            // The task is expected to end AllFail because the refund cannot be fetched, yet
            // exactly one refund row remains, neither deleted nor duplicated.
            Assert.Equal((int)DownloadStateEnum.AllFail, RunTask(shopId, NewOrderDownload(shopId, null)).GetInt("downloadState"));
            Assert.Equal(1, new Entity("bill_refundment").GetCountByWhere("orderCode={0}", tid.ToString()));
        }

        [Fact]
        public void SnatchedItemWithTwoMainPictures_KeepsEachPicturesPosition()
        {
            global::PlatformServer.PlatformServer.Start();
            // The pictures are written under PlatformServer's store folder, and the URLs below
            // point at them through the server.
            string folder = Path.Combine(global::PlatformServer.PlatformServer.StoreFolder, "taobao", "pictures", "snatch" + nick);
            Directory.CreateDirectory(folder);
            XElement pictures = new XElement("item_imgs");
            // Position 1 is added before position 0, so the order in the XML differs from the
            // pictures' positions; their ids are 11 and 10.
            foreach (int position in new[] { 1, 0 })
            {
                new Bitmap(8, 8).Save(Path.Combine(folder, position + ".jpg"), ImageFormat.Jpeg);
                pictures.Add(new XElement("item_img", new XElement("id", 10 + position), new XElement("position", position),
                    new XElement("url", "http://127.0.0.1:8766/files/taobao/pictures/snatch" + nick + "/" + position + ".jpg")));
            }
            int shopId = NewTaobaoShop(nick % 1000000000, new XElement("items", new XElement("item",
                new XElement("num_iid", 1001), new XElement("title", "西湖龙井"), new XElement("approve_status", "onsale"), pictures)));
            // 抓取商品's task as SpecificProductDownloadService saves it: its detail made, naming the item
            Entity task = new Entity("sys_downloadTask").FindByKey(NewOrderDownload(shopId, null, ContentTypeEnum.SpecificPrd));
            task["detailCreated"] = 1;
            task.UpdateByKey();
            Entity detail = new Entity("sys_downloadTaskDetail");
            foreach (object[] field in new[] { new object[] { "shopId", shopId }, new object[] { "sysId", (int)SysInfoEnum.Taobao },
                new object[] { "contentType", (int)ContentTypeEnum.SpecificPrd }, new object[] { "downloadTaskId", task.GetInt("id") },
                new object[] { "dataName", "西湖龙井" }, new object[] { "downloadState", 0 }, new object[] { "del", 0 }, new object[] { "apikey", "1001" } })
            {
                detail[(string)field[0]] = field[1];
            }
            detail.Insert();

            Assert.Equal((int)DownloadStateEnum.Completed, RunTask(shopId, task.GetInt("id")).GetInt("downloadState"));
            Entity item = new Entity("sp_item").GetFirstByWhere("shopId={0} and name={1}", shopId, "西湖龙井");
            // The sorted picIndex values must be exactly 0 and 1, so each picture keeps its own
            // position and neither is lost or duplicated.
            Assert.Equal(new[] { 0, 1 }, new Entity("sp_pictures").FindByWhere("itemId={0}", item.GetInt("id")).Select(p => p.GetInt("picIndex")).OrderBy(i => i).ToArray());
        }
    }
}
