/*
 * Drives the product and shop screens' controllers, forms and services against the configured
 * database, and each test builds its own shops and products first. Shops come from
 * ShopController.SaveShop. Products come from SaveNewProduct, which inserts the item, its
 * description and an edit mark much as the editor does. The tests then read the tables back
 * through Entity to check items, descriptions, properties, SKUs and the sp_listOperation upload
 * marks. Many tests reach private fields and handlers of the forms by reflection and invoke them
 * as the UI would. The csvFile path is unique per test instance, also serves as the base name for
 * temporary picture files, and is deleted on Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Threading;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The product and shop screens' paths through their controllers on the configured database file.
    /// </summary>
    [Collection("Configured database")]
    public class ProductTests : ConfiguredDatabase
    {
        /// <summary>
        /// The Guid in the name keeps each test instance on its own file; the picture tests append
        /// .jpg or .bmp to it for their own files.
        /// </summary>
        private readonly string csvFile = Path.Combine(Path.GetTempPath(), "NetShop.ProductTests." + Guid.NewGuid().ToString("N") + ".csv");

        public ProductTests()
        {
            // Every test runs as the user tester; the first test checks that a saved item records
            // this name in renrafenUserName.
            LoginOnLine.CurLoginUser = new LoginUser("tester", "", "", "", "");
        }

        public override void Dispose()
        {
            // File.Delete does nothing when the file was never written, so tests that export
            // nothing still dispose cleanly before the base class is disposed.
            File.Delete(csvFile);
            base.Dispose();
        }

        private static int NewShop(string name)
        {
            string error;
            int shopId;
            // The shop is saved for sysId 1, with a nick derived from its name; the test fails
            // unless the controller's error is empty, and the id the controller assigned is
            // returned.
            new ShopController().SaveShop(new ShopDTO { SysId = 1, Name = name, UserName = name + "-nick" }, out error, out shopId);
            Assert.Equal(string.Empty, error);
            return shopId;
        }

        /// <summary>
        /// A new product saved as the product editor saves it (ProductInfoUCL.Insert): the item through
        /// ProductDetailController, its description, and the edit marked for upload.
        /// </summary>
        private static int SaveNewProduct(int shopId, string name, string code, decimal price, string content)
        {
            // The columns set here cover every field the CSV round trip compares later, so
            // dropping one would change what that test checks.
            Entity item = new Entity("sp_item");
            item["shopId"] = shopId;
            item["sysId"] = 1;
            item["name"] = name;
            item["code"] = code;
            item["price"] = price;
            item["nums"] = 5;
            item["newOrOld"] = 1;
            item["sellType"] = "1";
            item["validDate"] = "14";
            item["priceRise"] = 0;
            item["auctionPoint"] = 5;
            item["provinceName"] = "浙江";
            item["cityName"] = "杭州";
            item["shipWay"] = 1;
            item["shipSlow"] = 8;
            item["shipEMS"] = 20;
            item["shipFast"] = 12;

            ProductDetailController controller = new ProductDetailController();
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            helper.BeginTransaction();
            // Insert, the edit mark and Commit share one helper transaction; InsertContent is not
            // given the helper.
            int itemId = controller.Insert(helper, false, item, null, null);
            controller.InsertContent(false, itemId, item, content);
            // An Editor mark on a new item ends as a single Add operation waiting for upload, as
            // the first test asserts.
            controller.SaveItemOperation(helper, itemId, ListOperationEnum.Editor);
            helper.Commit();
            return itemId;
        }

        private static DataTable ListProducts(int shopId, int itemState)
        {
            ProductListController controller = new ProductListController();
            controller.ExcCode = "GetPrdInfo";
            // The controller runs the operation named by ExcCode and reports through ExcResult
            // instead of a return value, so success is asserted before the first result is read as
            // a table.
            controller.BeginExc(new object[] { new ProductListQuery { ShopId = shopId, SysId = 1, ItemState = itemState } });
            Assert.True(controller.ExcResult.ExcSuc);
            return (DataTable)controller.ExcResult.ResultList[0];
        }

        private static IList<Entity> Operations(int itemId)
        {
            // All sp_listOperation rows recorded for the item; the tests read operationType and
            // isUpload from them.
            return new Entity("sp_listOperation").FindByWhere("itemId={0}", new object[] { itemId });
        }

        [Fact]
        public void ProductSavedInTheEditorIsKeptAndMarkedForUpload()
        {
            int shopId = NewShop("商品店");
            int itemId = SaveNewProduct(shopId, "纯棉T恤", "T-100", 59.9m, "<p>纯棉</p>");

            Entity item = new Entity("sp_item").FindByKey(itemId);
            // A product saved from the editor gets state 2, which the CSV import expects for its
            // copy too.
            Assert.Equal(2, item.GetInt("state"));
            Assert.Equal("tester", item.GetString("renrafenUserName").Trim());
            Assert.Equal("<p>纯棉</p>", new Entity("sp_itemContent").GetFirstByWhere("itemId={0}", new object[] { itemId }).GetString("content"));

            // a new product waits to be added
            IList<Entity> operations = Operations(itemId);
            // Although the save passed Editor, the new item has exactly one operation, an Add,
            // with isUpload 0 meaning it is not yet sent.
            Assert.Equal(1, operations.Count);
            Assert.Equal((int)ListOperationEnum.Add, operations[0].GetInt("operationType"));
            Assert.Equal(0, operations[0].GetInt("isUpload"));
        }

        [Fact]
        public void BatchPriceEditSavesTheNewPricesOfBothProducts()
        {
            int shopId = NewShop("批量店");
            int first = SaveNewProduct(shopId, "帆布鞋", "S-1", 100m, "鞋");
            int second = SaveNewProduct(shopId, "运动鞋", "S-2", 50m, "鞋");
            int untouched = SaveNewProduct(shopId, "拖鞋", "S-3", 20m, "鞋");
            // The second product is set to state 1 and its operations are removed, so it looks
            // already uploaded; the first keeps its pending Add, and the third is left out of the
            // edit.
            Entity onSale = new Entity("sp_item").FindByKey(second);
            onSale["state"] = 1;
            onSale.UpdateByKey();
            // uploaded: its Add done
            new Entity("sp_listOperation").DeleteByWhere("itemId={0}", second);

            // the batch editor's rows (BatchEditCommonUCL), then a price formula of +10 on each (EditPriceUCL)
            BatchEditController controller = new BatchEditController();
            controller.ExcCode = "GetBatchEditInfo";
            // The arguments are the ids to edit, the sysId and the edit type; the first result is
            // one editable row per id.
            controller.BeginExc(new object[] { new List<int> { first, second }, 1, BatchEditTypeEnum.EditPrice });
            Assert.True(controller.ExcResult.ExcSuc);
            IList<EntityCustom> rows = (IList<EntityCustom>)controller.ExcResult.ResultList[0];
            Assert.Equal(2, rows.Count);
            foreach (EntityCustom row in rows)
            {
                // Each row's price becomes the old price plus 10, formatted with two decimals: 100
                // gives "110.00" and 50 gives "60.00".
                row["price"] = string.Format("{0:f2}", DataConvert.ToDecimal(row["price"]) + 10);
            }

            // The save is selected by the edit type's numeric value used as the ExcCode, with the
            // edited rows and false as its arguments.
            controller.ExcCode = ((int)BatchEditTypeEnum.EditPrice).ToString();
            controller.BeginExc(new object[] { rows, false });
            Assert.True(controller.ExcResult.ExcSuc);
            Assert.Equal(2, ((IList<EntityCustom>)controller.ExcResult.ResultList[0]).Count);

            // 110 and 60 come from the +10 formula; the third product, absent from the id list,
            // keeps 20.
            Assert.Equal(110d, new Entity("sp_item").FindByKey(first).GetDouble("price"));
            Assert.Equal(60d, new Entity("sp_item").FindByKey(second).GetDouble("price"));
            Assert.Equal(20d, new Entity("sp_item").FindByKey(untouched).GetDouble("price"));
            // the new one still waits to be added, the one on sale to be updated
            Assert.Equal((int)ListOperationEnum.Add, Operations(first)[0].GetInt("operationType"));
            // The first operation of the new product is still its Add, while the product set on
            // sale has gained an Update that is not yet uploaded.
            Assert.Contains(Operations(second), op => op.GetInt("operationType") == (int)ListOperationEnum.Update && op.GetInt("isUpload") == 0);
        }

        [Fact]
        public void BatchRecommendInWindowSetsBothProducts()
        {
            int shopId = NewShop("橱窗店");
            int first = SaveNewProduct(shopId, "草帽", "H-1", 30m, "帽");
            int second = SaveNewProduct(shopId, "毛线帽", "H-2", 40m, "帽");

            // 其它 ▸ 橱窗推荐 ▸ 推荐 (MyBatchEditToolStripDropDownButton.BatchEditDirect): the rows, isRmd set on each, saved
            BatchEditController controller = new BatchEditController();
            controller.ExcCode = "GetBatchEditInfo";
            // The rows are loaded for the window-recommendation edit type, whose save reads isRmd
            // from each row.
            controller.BeginExc(new object[] { new List<int> { first, second }, 1, BatchEditTypeEnum.橱窗推荐 });
            IList<EntityCustom> rows = (IList<EntityCustom>)controller.ExcResult.ResultList[0];
            Assert.Equal(2, rows.Count);
            foreach (EntityCustom row in rows)
            {
                // isRmd is written as the string "true", and the same string must be read back
                // from sp_item.
                row["isRmd"] = "true";
            }
            controller.ExcCode = ((int)BatchEditTypeEnum.橱窗推荐).ToString();
            controller.BeginExc(new object[] { rows, false });
            Assert.True(controller.ExcResult.ExcSuc);
            Assert.Equal("true", new Entity("sp_item").FindByKey(first).GetString("isRmd"));
            Assert.Equal("true", new Entity("sp_item").FindByKey(second).GetString("isRmd"));
        }

        [Fact]
        public void BatchDescriptionEditIsRecordedOnTheEditedProduct()
        {
            int shopId = NewShop("描述店");
            SaveNewProduct(shopId, "围巾", "D-1", 30m, "围巾");
            // a downloaded item without a description, so the next product's description row has another id than the product
            Entity downloaded = new Entity("sp_item");
            downloaded["shopId"] = shopId;
            downloaded["sysId"] = 1;
            downloaded["name"] = "手套";
            downloaded["state"] = 1;
            downloaded["del"] = 0;
            // With this bare item between the two saved products, the edited product's description
            // row id differs from the product's id, so a save that looked the row up by that id
            // would miss it.
            int other = downloaded.Insert().GetInt("id");
            int edited = SaveNewProduct(shopId, "毛衣", "D-3", 90m, "毛衣");
            Entity onSale = new Entity("sp_item").FindByKey(edited);
            onSale["state"] = 1;
            onSale.UpdateByKey();
            // uploaded: its Add done
            new Entity("sp_listOperation").DeleteByWhere("itemId={0}", edited);

            // 描述 (EditDescription): the rows, the new description, saved
            BatchEditController controller = new BatchEditController();
            controller.ExcCode = "GetBatchEditInfo";
            controller.BeginExc(new object[] { new List<int> { edited }, 1, BatchEditTypeEnum.Description });
            IList<EntityCustom> rows = (IList<EntityCustom>)controller.ExcResult.ResultList[0];
            Assert.Equal(1, rows.Count);
            // TmpDescription carries the new text on the row, and the save writes it to
            // sp_itemContent.content.
            rows[0]["TmpDescription"] = "<p>羊毛</p>";
            controller.ExcCode = ((int)BatchEditTypeEnum.Description).ToString();
            controller.BeginExc(new object[] { rows, false });
            Assert.True(controller.ExcResult.ExcSuc);

            Assert.Equal("<p>羊毛</p>", new Entity("sp_itemContent").GetFirstByWhere("itemId={0}", new object[] { edited }).GetString("content"));
            // the edited product waits to be updated, the other one is left alone
            Assert.Contains(Operations(edited), op => op.GetInt("operationType") == (int)ListOperationEnum.Update && op.GetInt("isUpload") == 0);
            // The inserted item, never part of the edit, has no operations at all.
            Assert.Empty(Operations(other));
        }

        [Fact]
        public void BatchPriceRiseEditTakesADownloadedItemWithoutOne()
        {
            // 拍卖加价幅度 (EditPriceRise) on a downloaded item, whose priceRise is empty
            EntityCustom row = new EntityCustom();
            // Only the id is set, so priceRise is absent from the row.
            row["id"] = 1;
            using (NetShop.Client.EditPriceRise editor = new NetShop.Client.EditPriceRise(SysInfoEnum.Taobao))
            {
                // The editor's new-value box is reached by name through its Controls collection.
                editor.Controls["txtNewPrice"].Text = "2";
                string checkResult;
                List<int> failIds;
                // TrySave fills the rows from the box; an empty checkResult means the rows passed
                // its checks.
                editor.TrySave(new List<EntityCustom> { row }, out checkResult, out failIds);
                Assert.Equal(string.Empty, checkResult);
            }
            // The missing priceRise is now the typed "2".
            Assert.Equal("2", row.GetString("priceRise"));
        }

        [Fact]
        public void BatchNewExpressFeeTakesADownloadedItemWithoutOne()
        {
            // 快递 (EditShipFast), 新的价格 on an item whose shipFast is empty
            EntityCustom row = new EntityCustom();
            row["id"] = 1;
            // Same shape as the price-rise case, for the express fee column shipFast.
            using (NetShop.Client.EditShipFast editor = new NetShop.Client.EditShipFast(SysInfoEnum.Taobao))
            {
                editor.Controls["txtNewPrice"].Text = "15";
                string checkResult;
                List<int> failIds;
                editor.TrySave(new List<EntityCustom> { row }, out checkResult, out failIds);
                Assert.Equal(string.Empty, checkResult);
            }
            Assert.Equal("15", row.GetString("shipFast"));
        }

        [Fact]
        public void DescriptionFindAndReplaceReplacesEachWordFoundAndNothingMore()
        {
            // 描述 ▸ 查找并替换 (EditDescription), with 忽略空格符 on and off
            foreach (bool ignoreBlank in new[] { true, false })
            {
                EntityCustom row = new EntityCustom();
                row["TmpDescription"] = "Pleated skirt description, long description";
                // a Taobao description (HTML) often begins with a line break
                EntityCustom html = new EntityCustom();
                html["TmpDescription"] = "\n<p>Velvet skirt description</p>";
                // ignoreBlank is the third of the four flags, and the other three are false; both
                // rows go through one controller.
                new EditDescriptionController(new List<EntityCustom> { row, html }).ExeFindReplace(false, false, ignoreBlank, false, "description", "text V12");
                // Every occurrence is replaced, two in the first row, and the text around them is
                // left as it was.
                Assert.Equal("Pleated skirt text V12, long text V12", row.GetString("TmpDescription"));
                // The leading newline and the HTML tags of the second row are kept exactly.
                Assert.Equal("\n<p>Velvet skirt text V12</p>", html.GetString("TmpDescription"));
            }
        }

        [Fact]
        public void BatchEditFormGivesEachPlatformItsOwnEditors()
        {
            // Taobao's 商家编码 and Amazon's 制造商 open their titled editors
            using (NetShop.Client.ProductBatchEditForm taobao = new NetShop.Client.ProductBatchEditForm(new List<EntityCustom>(), SysInfoEnum.Taobao, 0, BatchEditTypeEnum.OuterId))
            using (NetShop.Client.ProductBatchEditForm amazon = new NetShop.Client.ProductBatchEditForm(new List<EntityCustom>(), SysInfoEnum.Amazon, 0, BatchEditTypeEnum.Maker))
            {
                // Each form's title follows from the pair of platform and edit type it was opened
                // with.
                Assert.Equal("批量修改商家编码", taobao.Text);
                Assert.Equal("批量修改商品制造商", amazon.Text);
            }
        }

        [Fact]
        public void CsvExportThenImportKeepsEachField()
        {
            int fromShopId = NewShop("导出店");
            int toShopId = NewShop("导入店");
            // The name holds a tab, and the description holds a full-width comma, double quotes
            // and a CRLF break, all of which must survive writing and reading the CSV.
            int itemId = SaveNewProduct(fromShopId, "羊毛围巾\t加厚", "W-7", 128.5m, "<p>羊毛，\"加厚\"</p>\r\n<p>两色</p>");

            // export the one product as a Taobao assistant file (ExportCSVForm → ExportThirdStepUC)
            CsvWriteController writer = new CsvWriteController();
            // The export arguments are false, sysId 1, the target file, the shop ids as strings
            // and the item ids as strings.
            DoWorkEventArgs export = new DoWorkEventArgs(new object[] { false, 1, csvFile, new List<string> { fromShopId.ToString() }, new string[] { itemId.ToString() } });
            // ExportCsv is the background worker's handler, called directly with no sender; its
            // Result must be 1 for the one product.
            writer.ExportCsv(null, export);
            Assert.Equal(1, export.Result);

            // import it into the other shop as a new product (ImportCsvForm → ImportCsvSecondStepUC)
            CsvParseController parser = new CsvParseController();
            IList<int> newIds = null;
            // The parser reports new item ids through MessageSend; only messages carrying a
            // non-null id list are kept, and the last one wins.
            parser.MessageSend += (sender, e) => { if (e.lstNewItemIds != null) newIds = e.lstNewItemIds; };
            // The import arguments are the file, a Bean pairing the target shop id with "False",
            // and true.
            DoWorkEventArgs import = new DoWorkEventArgs(new object[] { csvFile, new List<Bean> { new Bean(toShopId.ToString(), "False") }, true });
            parser.ImportCsv(null, import);
            Assert.NotNull(newIds);
            Assert.Equal(1, newIds.Count);

            Entity source = new Entity("sp_item").FindByKey(itemId);
            Entity copy = new Entity("sp_item").FindByKey(newIds[0]);
            Assert.Equal(toShopId, copy.GetInt("shopId"));
            foreach (string column in new string[] { "name", "code", "provinceName", "cityName", "shipWay", "sellType", "newOrOld", "validDate" })
            {
                // Text columns are compared after trimming, so trailing blanks from storage do not
                // count.
                Assert.Equal(source.GetString(column).Trim(), copy.GetString(column).Trim());
            }
            foreach (string column in new string[] { "price", "nums", "shipSlow", "shipEMS", "shipFast", "priceRise", "auctionPoint" })
            {
                // Numeric columns are compared as doubles, so 128.5 must come back as 128.5.
                Assert.Equal(source.GetDouble(column), copy.GetDouble(column));
            }
            // The description must come back exactly, with its quotes and CRLF.
            Assert.Equal("<p>羊毛，\"加厚\"</p>\r\n<p>两色</p>", new Entity("sp_itemContent").GetFirstByWhere("itemId={0}", new object[] { copy.GetInt("id") }).GetString("content"));
            // a new product of its shop, waiting to be added
            Assert.Equal(2, copy.GetInt("state"));
            Assert.Equal((int)ListOperationEnum.Add, Operations(copy.GetInt("id"))[0].GetInt("operationType"));
            // The product list's query for item state 5 finds exactly one row in the target shop.
            Assert.Equal(1, ListProducts(toShopId, 5).Rows.Count);
        }

        [Fact]
        public void ShopDoctorFindsTheProductWithAnEmptyTitle()
        {
            int shopId = NewShop("体检店");
            int good = SaveNewProduct(shopId, "真丝睡衣", "P-1", 199m, "<p>真丝</p>");
            int untitled = SaveNewProduct(shopId, "待改名", "P-2", 99m, "<p>棉</p>");
            Entity item = new Entity("sp_item").FindByKey(untitled);
            // The second product's name is emptied after saving, so it reaches the check with no
            // title.
            item["name"] = string.Empty;
            item.UpdateByKey();

            // the completeness check the shop doctor runs (ProgressBarUCL, type 1) on the two products
            CheckProductWayController controller = new CheckProductWayController();
            // Clears the previous type 1 check data before the run, so the rows counted afterwards
            // belong to this run.
            controller.DelProductCheckData(1, 0);
            ManualResetEvent done = new ManualResetEvent(false);
            ProductCheckDTO last = null;
            // Only progress messages of type 4 or 5 end the wait, and the last one is kept for the
            // assertions.
            controller.MessageSend += (sender, e) =>
            {
                if (e.productCheckDTO.Type == 4 || e.productCheckDTO.Type == 5)
                {
                    last = e.productCheckDTO;
                    done.Set();
                }
            };
            IList<CheckFiterDTO> filters = new List<CheckFiterDTO> { new CheckFiterDTO { ShopId = shopId, ListIds = new List<int> { good, untitled } } };
            // The wait works whether the check reports on this thread or another, since the event
            // stays set once signalled; it gives up after 60 seconds.
            controller.MyProductCheck(new BackgroundWorker(), 1, 0, filters);
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)));

            // The final message must be type 5, not 4.
            Assert.Equal(5, last.Type);
            // the product without a title is found for its title; the other may be found for other gaps
            // (no pictures, no category in the test database), never for its title
            IList<Entity> found = new Entity("chk_productValid").FindByWhere("del=0");
            // The final message's count of problem products must equal the unsaved rows in
            // chk_productValid.
            Assert.Equal(found.Count, last.IsUnableNum);
            Entity problem = null;
            foreach (Entity row in found)
            {
                if (row.GetInt("productId") == untitled)
                {
                    problem = row;
                }
                else
                {
                    // Any other problem row may only be the good product's, and never for a title
                    // reason.
                    Assert.Equal(good, row.GetInt("productId"));
                    Assert.DoesNotContain("商品名称", row.GetString("invalidReason"));
                }
            }
            Assert.NotNull(problem);
            Assert.Equal(0, problem.GetInt("valid"));
            // The untitled product is marked invalid, and its reason names the minimum title
            // length.
            Assert.Contains("商品名称不能小于3个字节", problem.GetString("invalidReason"));
        }

        [Fact]
        public void SavedShopDoctorResultStaysWhenTheProductIsCheckedAgainOnItsOwn()
        {
            int shopId = NewShop("复查店");
            int itemId = SaveNewProduct(shopId, "真丝睡衣", "P-1", 199m, "<p>真丝</p>");
            NetShop.Client.Service.ProductCheckService service = new NetShop.Client.Service.ProductCheckService();
            // the completeness result the user saved (del=1)
            service.SaveProductComplete(new List<ProductCheckCompleteDTO> { new ProductCheckCompleteDTO { ProductId = itemId, ProductName = "真丝睡衣", ShopId = shopId, Valid = 0, InvalidReason = "没有图片" } }, 1);

            // the product checked again on its own, as the shop copy checks what it copied, and found complete
            service.SaveAnyProductComplete(new ProductCheckCompleteDTO { ProductId = itemId, ProductName = "真丝睡衣", ShopId = shopId, Valid = 1, InvalidReason = "" });

            // The kept row must still exist with its old reason, so the single save neither
            // removed nor overwrote rows with del=1.
            Entity saved = new Entity("chk_productValid").GetFirstByWhere("productId={0} and del=1", new object[] { itemId });
            Assert.NotNull(saved);
            Assert.Equal("没有图片", saved.GetString("invalidReason"));
        }

        [Fact]
        public void PhotoMoveToYupooPutsThePictureThereAndItsAddressInTheDescription()
        {
            byte[] jpeg = { 0xFF, 0xD8, 0xFF, 0xE0, 7, 9 };
            File.WriteAllBytes(csvFile + ".jpg", jpeg);
            // The description is a single img tag whose src is the file URI of the local picture.
            int itemId = SaveNewProduct(NewShop("搬家店"), "草帽", "H-1", 30m, "<img src=\"" + new Uri(csvFile + ".jpg").AbsoluteUri + "\">");

            // the move form's choice of 又拍 (space 4), run as its background worker runs it
            ProductPhotoMoveController controller = new ProductPhotoMoveController("", new List<int> { itemId }) { SpaceValue = "4", DirId = "0" };
            // MovePhoto is the worker's DoWork handler, run here on the test thread with no sender
            // and no argument.
            controller.MovePhoto(null, new DoWorkEventArgs(null));
            File.Delete(csvFile + ".jpg");

            string content = new Entity("sp_itemContent").GetFirstByWhere("itemId={0}", new object[] { itemId }).GetString("content");
            // The address is cut out by position: `<img src="` is 10 characters and `">` is 2, so
            // this works only while the content is exactly one such tag.
            string url = content.Substring(10, content.Length - 12);
            Assert.StartsWith(System.Configuration.ConfigurationManager.AppSettings["YupooPicUrl"], url);
            // Starts the PlatformServer before the download, as the PlatformTests constructor
            // does.
            global::PlatformServer.PlatformServer.Start();
            // The bytes served at the new address must equal the local picture's bytes.
            Assert.Equal(jpeg, new System.Net.WebClient().DownloadData(url));
        }

        [Fact]
        public void QQSkuOfANewValueIsAddedBesideTheShopsSkuWhoseValueIdBeginsAlike()
        {
            // the shop's sku 颜色 12 / 尺码 5, and 红色 (value 1) with S (value 5) chosen in the QQ key-property dialog
            NetShop.Client.ObdeVioProductKeyValueForm form = new NetShop.Client.ObdeVioProductKeyValueForm();
            Type type = typeof(NetShop.Client.ObdeVioProductKeyValueForm);
            System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The shop already has the combination "31:12|20:5": property 31 with value 12 and
            // property 20 with value 5, joined by |.
            type.GetField("existSellProInShop", own).SetValue(form, new Dictionary<string, ObdeVioItemSellPropertyDTO> { { "31:12|20:5", new ObdeVioItemSellPropertyDTO() } });
            List<DataTable> chosen = new List<DataTable>();
            // Each chosen value becomes its own one-row table of name, value id, property name and
            // property id.
            foreach (string[] value in new[] { new[] { "红色", "1", "颜色", "31" }, new[] { "S", "5", "尺码", "20" } })
            {
                DataTable table = new DataTable(); // as ObdeVioEditSellPropertyUCL.SelectSellProDT
                table.Columns.Add("Name");
                table.Columns.Add("Value");
                table.Columns.Add("KeyName");
                table.Columns.Add("KeyValue");
                table.Rows.Add(value);
                chosen.Add(table);
            }
            // GetDescartList is run on the chosen tables; red (31:1) with S (20:5) gives the key
            // 31:1|20:5.
            type.GetMethod("GetDescartList", own).Invoke(form, new object[] { chosen });

            Dictionary<string, ObdeVioItemSellPropertyDTO> added = (Dictionary<string, ObdeVioItemSellPropertyDTO>)type.GetField("newAddSellPro", own).GetValue(form);
            // The existing key's value 12 begins with the new value 1, so a match on the beginning
            // would wrongly count the new combination as existing; it must appear among the added
            // ones.
            Assert.True(added.ContainsKey("31:1|20:5"));
        }

        [Fact]
        public void PriceTypedFromAPointKeepsTheDigitsAfterIt()
        {
            // the Taobao product editor's price box: a point typed into the empty box, then the digit after it
            using (NetShop.Client.ProductDetailUCLOfTaoBao detail = new NetShop.Client.ProductDetailUCLOfTaoBao())
            {
                System.Windows.Forms.TextBox price = (System.Windows.Forms.TextBox)typeof(NetShop.Client.ProductDetailUCLOfTaoBao).GetField("txtPrice", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(detail);
                System.Reflection.MethodInfo keyPress = typeof(NetShop.Client.ProductDetailUCLOfTaoBao).GetMethod("txtPrice_KeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                System.Windows.Forms.KeyPressEventArgs point = new System.Windows.Forms.KeyPressEventArgs('.');
                // The handler is invoked with the box as sender, as the KeyPress event would call
                // it.
                keyPress.Invoke(detail, new object[] { price, point });
                // Handled means the handler took the keystroke over, so what it wrote into the box
                // and where it left the caret decide the result.
                Assert.True(point.Handled);

                // the digit goes in where the caret stands
                price.Text = price.Text.Insert(price.SelectionStart, "5");
                // The invariant culture makes the point the decimal separator on any machine; 5
                // after the point must read as 0.5.
                Assert.Equal(0.5m, decimal.Parse(price.Text, System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Fact]
        public void AmazonThemeChangedToOneWithoutAttributesSavesNoMappingOfTheOldTheme()
        {
            // an Amazon category with the themes Color (attribute 颜色) and Size (no attributes)
            Insert("sys_sysProperty", "id", 100, "sortId", 50, "keys", "VariationTheme", "name", "VariationTheme");
            Insert("sys_sysPropertyValue", "id", 200, "propertyId", 100, "name", "Color");
            Insert("sys_sysPropertyValue", "id", 201, "propertyId", 100, "name", "Size");
            // Property 300 hangs under theme value 200 through parentProValueId, and nothing hangs
            // under 201.
            Insert("sys_sysProperty", "id", 300, "parentProValueId", 200, "name", "颜色");
            // The copy carries one source sell property, id 1627207, which the form lists for
            // mapping.
            ShopCopyDTO copy = new ShopCopyDTO
            {
                TargetPrdSortId = 50,
                DicSellProNameAndProId = new Dictionary<string, int> { { "颜色分类", 1627207 } }
            };

            using (NetShop.Client.AmazonThemeAndPropertiesForm form = new NetShop.Client.AmazonThemeAndPropertiesForm(copy, null))
            {
                Func<string, object> field = name => typeof(NetShop.Client.AmazonThemeAndPropertiesForm)
                    .GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                System.Windows.Forms.ComboBox theme = (System.Windows.Forms.ComboBox)field("cmbTheme");
                System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)field("dgvProperties");
                // With theme 200 chosen, the first grid row is mapped to attribute 300, as a user
                // would pick it.
                theme.SelectedValue = 200;
                grid.Rows[0].Cells["targetSellPro"].Value = 300;
                // the user then picks the theme without attributes and clicks OK
                theme.SelectedValue = 201;
                typeof(NetShop.Client.AmazonThemeAndPropertiesForm).GetMethod("btnOK_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });

                // After OK the info holds the later theme 201.
                Assert.Equal(201, form.TransSellProToAmazonInfo.ThemeId);
                // The source property maps to 0, so the mapping to 300 left from the earlier theme
                // is not saved.
                Assert.Equal(0, form.TransSellProToAmazonInfo.DicFromProIdAndToProId[1627207]);
            }
        }

        /// <summary>
        /// Inserts one row from alternating column names and values; an odd count throws
        /// IndexOutOfRangeException on the missing value.
        /// </summary>
        private static void Insert(string table, params object[] fieldsAndValues)
        {
            Entity entity = new Entity(table);
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
            {
                entity[(string)fieldsAndValues[i]] = fieldsAndValues[i + 1];
            }
            entity.Insert();
        }

        /// <summary>The properties as the product editor's property page hands them over.</summary>
        private class EditorProperties : NetShop.Client.BaseProOperation
        {
            /// <summary>
            /// The properties handed back as they were given, with nothing added.
            /// </summary>
            private readonly List<NetShop.Client.ProductProItem> list;

            public EditorProperties(List<NetShop.Client.ProductProItem> list)
            {
                this.list = list;
                // Sets the inherited sysId to 1, the platform of the shops NewShop creates.
                sysId = 1;
            }

            /// <summary>
            /// Reports no problem for any input.
            /// </summary>
            public override string Check(string splitChar, decimal price, string isCheckNew)
            {
                return string.Empty;
            }

            public override List<NetShop.Client.ProductProItem> GetBasicProperties()
            {
                // The list given to the constructor, unchanged.
                return list;
            }
        }

        [Fact]
        public void PropertyNamingAFileThatIsNoPictureIsSavedAsTyped()
        {
            int shopId = NewShop("属性店");
            int itemId = SaveNewProduct(shopId, "打印机", "P-1", 300m, "<p>打印机</p>");
            EditorProperties properties = new EditorProperties(new List<NetShop.Client.ProductProItem>
            {
                new NetShop.Client.ProductProItem { PropertyId = 20000, Name = "驱动", Value = @"D:\驱动\setup.exe" }
            });

            IDbHelper helper = DbHelperFactory.GetDbHelper();
            helper.BeginTransaction();
            // The value looks like a file path but names no picture, and it must be stored as
            // typed.
            properties.SaveProperties(helper, false, shopId, itemId);
            helper.Commit();

            Entity saved = new Entity("sp_property").GetFirstByWhere("itemId={0}", new object[] { itemId });
            Assert.Equal("驱动", saved.GetString("name"));
            Assert.Equal(@"D:\驱动\setup.exe", saved.GetString("value"));
        }

        [Fact]
        public void PastingASkuProductIntoARalsavelShopCopiesItsSkus()
        {
            int fromShopId = NewShop("淘宝源店");
            int itemId = SaveNewProduct(fromShopId, "连衣裙", "Q-1", 99m, "<p>连衣裙</p>");
            // its colour as a custom property, and one SKU with the colour as gathered from Taobao (propertyId:valueId:name)
            Insert("sp_customProperty", "itemId", itemId, "sysId", 1, "customPropertyName", "颜色");
            Insert("sp_customPropertyValue", "itemId", itemId, "sysId", 1, "customPropertyName", "颜色", "customPropertyValue", "红色");
            // sellProInfos is propertyId:valueId:name, and nums is stored as the string "3".
            Insert("sp_sellProperty", "itemId", itemId, "sysId", 1, "sellProInfos", "1627207:28326:红色", "price", 99m, "nums", "3");
            string error;
            int toShopId;
            // The target shop is of sysId 2, another platform than the source.
            new ShopController().SaveShop(new ShopDTO { SysId = 2, Name = "拍拍店", UserName = "拍拍店-nick" }, out error, out toShopId);
            Assert.Equal(string.Empty, error);

            // 粘贴 in the product list (ProductListController.PastProducts)
            ProductListController controller = new ProductListController();
            controller.ExcCode = "PastProduct";
            // The arguments are the copied products with their source shop, the target shop id,
            // null and false.
            controller.BeginExc(new object[] { new List<NetShop.Client.ProductCopyInfoDTO> { new NetShop.Client.ProductCopyInfoDTO { FromShopId = fromShopId, SpItemId = itemId } }, toShopId, null, false });
            Assert.True(controller.ExcResult.ExcSuc);
            // The first result entry must be 0.
            Assert.Equal(0, (int)controller.ExcResult.ResultList[0]);

            // The copy is found as the only item of the new shop, and its SKU must keep the stock
            // of 3.
            Entity copy = new Entity("sp_item").GetFirstByWhere("shopId={0}", new object[] { toShopId });
            Entity sku = new Entity("sp_sellProperty").GetFirstByWhere("itemId={0}", new object[] { copy.GetInt("id") });
            Assert.Equal("3", sku.GetString("nums"));
        }

        /// <summary>
        /// A product gathered for a shop of another platform, translated there as the gather saves it
        /// (TranslateProductService.MoveProduct in one transaction); returns the new item's id.
        /// </summary>
        private static int TranslateToShop(int itemId, int toShopId)
        {
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            helper.BeginTransaction();
            // MoveProduct runs inside this helper's transaction and returns the new item's id; the
            // caller reads the item through Entity after the commit.
            int newId = new TranslateProductService().MoveProduct(helper, itemId, toShopId, "0");
            helper.Commit();
            return newId;
        }

        [Fact]
        public void SecondProductTranslatedToAnotherPlatformKeepsBothChoicesOfItsMultiChoiceProperty()
        {
            // the multi-choice property 颜色 of Taobao (sysId 1) and of Paipai (sysId 2), linked as one product property
            Insert("sys_sysProperty", "id", 700, "sysId", 1, "levels", 1, "valueType", 1, "parentId", 0, "name", "颜色");
            Insert("sys_sysProperty", "id", 800, "sysId", 2, "levels", 1, "valueType", 1, "parentId", 0, "name", "颜色");
            Insert("sys_prdPropertyRel", "id", 1, "prdProId", 60, "sysid", 1, "sysProId", 700, "del", 0);
            Insert("sys_prdPropertyRel", "id", 2, "prdProId", 60, "sysid", 2, "sysProId", 800, "del", 0);
            Insert("sys_sysPropertyValue", "id", 801, "propertyId", 800, "name", "红色", "value", "801", "del", 0, "hasChildProperty", false);
            Insert("sys_sysPropertyValue", "id", 802, "propertyId", 800, "name", "蓝色", "value", "802", "del", 0, "hasChildProperty", false);
            int fromShopId = NewShop("淘宝店");
            string error;
            int toShopId;
            new ShopController().SaveShop(new ShopDTO { SysId = 2, Name = "拍拍店", UserName = "10001" }, out error, out toShopId);
            Assert.Equal(string.Empty, error);

            int[] newIds = new int[2];
            // Two products with the same two colour rows are translated one after the other, so
            // the second translation runs with the first one's rows already present.
            for (int i = 0; i < 2; i++)
            {
                int itemId = SaveNewProduct(fromShopId, "衬衫" + i, "S-" + i, 80m, "<p>衬衫</p>");
                Insert("sp_property", "itemId", itemId, "shopId", fromShopId, "sysId", 1, "propertyId", 700, "name", "红色", "value", "红色");
                Insert("sp_property", "itemId", itemId, "shopId", fromShopId, "sysId", 1, "propertyId", 700, "name", "蓝色", "value", "蓝色");
                newIds[i] = TranslateToShop(itemId, toShopId);
            }

            // the second product's colours are not taken for the first one's
            List<string> values = new List<string>();
            // The second copy's rows for property 800 are gathered and sorted.
            foreach (Entity property in new Entity("sp_property").FindByWhere("itemId={0} and propertyId={1}", new object[] { newIds[1], 800 }))
            {
                values.Add(property.GetString("value"));
            }
            values.Sort();
            // They must be exactly 801 and 802, one each, matching the two colour names.
            Assert.Equal(new[] { "801", "802" }, values);
        }

        [Fact]
        public void ProductCopiedToAnotherCategoryOfTheSamePlatformKeepsItsSkus()
        {
            // a Taobao item in category 连衣裙 with one SKU, copied to another Taobao shop with the target category T恤 (复制到, 目标类目)
            Insert("sys_sysSort", "id", 50010850, "sysId", 1, "name", "连衣裙", "path", "女装");
            Insert("sys_sysSort", "id", 50000671, "sysId", 1, "name", "T恤", "path", "女装");
            int fromShopId = NewShop("淘宝源店");
            int toShopId = NewShop("淘宝目标店");
            int itemId = SaveNewProduct(fromShopId, "连衣裙", "Q-1", 99m, "<p>连衣裙</p>");
            Insert("sp_sysSort", "itemId", itemId, "shopId", fromShopId, "sysId", 1, "sysSortId", 50010850, "sysSortName", "连衣裙");
            Insert("sp_sellProperty", "itemId", itemId, "sysId", 1, "sellProInfos", "1627207:28326:红色", "price", 99m, "nums", "3");

            IDbHelper helper = DbHelperFactory.GetDbHelper();
            helper.BeginTransaction();
            // The shared MoveProductService is given the target shop, two empty strings, the
            // target category 50000671 and null.
            int newId = new NetShop.OperateUtil.CommonService.MoveProductService().MoveProduct(helper, itemId, toShopId, "", "", 50000671, null);
            helper.Commit();

            // The copy must have a SKU row, and it must keep the stock of 3.
            Entity sku = new Entity("sp_sellProperty").GetFirstByWhere("itemId={0}", new object[] { newId });
            Assert.NotNull(sku);
            Assert.Equal("3", sku.GetString("nums"));
        }

        [Fact]
        public void ClearingTheImmediateSameNameCheckKeepsTheSavedResults()
        {
            // One same-name check row not yet kept (del=0) and one kept (del=1).
            foreach (int del in new[] { 0, 1 })
            {
                Entity same = new Entity("chk_sameNameProduct");
                same["productName"] = "真丝睡衣";
                same["renrafenUserName"] = "tester";
                same["del"] = del;
                same.Insert();
            }

            // Clears the check data of type 3 for the current run.
            new NetShop.Client.Service.ProductCheckService().DelProductCheckData(3, 0);

            // Only the row with del=0 is gone, and the kept row remains.
            Assert.Equal(0, new Entity("chk_sameNameProduct").GetCountByWhere("del=0"));
            Assert.Equal(1, new Entity("chk_sameNameProduct").GetCountByWhere("del=1"));
        }

        [Fact]
        public void PictureOverTheSizeLimitIsAddedAsACompressedCopyAndTheChosenFileStays()
        {
            // a 500 x 500 bitmap, over the 512000 bytes that the Taobao editor allows its first picture
            string chosen = csvFile + ".bmp";
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(500, 500))
            {
                // A 500 × 500 bitmap saved as BMP is uncompressed, 250,000 pixels of several bytes
                // each, so the file exceeds 512000 bytes, as the assertion confirms.
                bitmap.Save(chosen, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            byte[] original = File.ReadAllBytes(chosen);
            Assert.True(original.Length > 512000);

            // the size check of PhotoManager.AddPhoto; it reads none of the manager's fields
            object manager = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(NetShop.Client.PhotoManager));
            // The method is given the chosen file and the 512000-byte limit, and returns the path
            // of the picture to add.
            string added = (string)typeof(NetShop.Client.PhotoManager).GetMethod("CheckPicSizeAndcompressPic", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(manager, new object[] { chosen, 512000L });
            byte[] left = File.ReadAllBytes(chosen);
            long addedLength = new FileInfo(added).Length;
            // Both files are deleted before the assertions, so a failed assertion leaves nothing
            // behind.
            File.Delete(chosen);
            File.Delete(added);

            // The chosen file is byte for byte unchanged, and the returned copy fits within the
            // limit.
            Assert.Equal(original, left);
            Assert.True(addedLength <= 512000);
        }

        [Fact]
        public void QQDescriptionBatchEditShowsAndEditsTheFieldOfTheChosenType()
        {
            // a QQ product's detail fields as QQBatchEditService.GetBatchEditInfo reads them
            EntityCustom product = new EntityCustom();
            product["id"] = 1;
            product["skuTitle"] = "龙井";
            product["skuDetail"] = "<p>详情</p>";
            product["skuPerformance"] = "<p>规格</p>";
            List<EntityCustom> products = new List<EntityCustom> { product };
            using (NetShop.Client.QQEditDescriptionUCL edit = new NetShop.Client.QQEditDescriptionUCL(products, SysInfoEnum.ObdeVio, QQBatchEditTypeEnum.商品描述))
            {
                // what its Load does, less the browser
                System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // Load's steps are done by hand without the browser: the controller is set by
                // reflection, then the first radio button's click handler runs, then the edit
                // types are bound.
                typeof(NetShop.Client.QQEditDescriptionUCL).GetField("descriptionController", own).SetValue(edit, new EditDescriptionController(products));
                typeof(NetShop.Client.QQEditDescriptionUCL).GetMethod("radioButton1_Click", own).Invoke(edit, new object[] { null, null });
                edit.BindEditType();
                System.Windows.Forms.ComboBox type = (System.Windows.Forms.ComboBox)typeof(NetShop.Client.QQEditDescriptionUCL).GetField("cmbEditType", own).GetValue(edit);

                // the second type, which the save (EditType 1) writes to skuPerformance
                type.SelectedIndex = 1;
                Assert.Equal("规格参数", type.Text);
                Assert.Equal(1, product.GetInt("EditType"));
                Assert.Equal("<p>规格</p>", product.GetString("content"));
            }
        }

        [Fact]
        public void ShopEditThatTheShopSaveRefusesIsNotRegisteredWithTheVendor()
        {
            // Logs in the API user whose shop list is checked at the end.
            Assert.True(LoginOnLine.Login("test", "test123", 0));
            // the platforms and settings that the shop dialog reads
            TestDatabase.LoadBaseData();
            // The nick comes from the clock ticks, so it is new to the vendor's shop list, and
            // finding it there could only come from this run.
            string nick = "tm" + DateTime.Now.Ticks;
            // two ordinary Taobao shops; the first is given the code of its seller, who is a Tmall seller
            string sellerFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TopStore", nick + ".xml");
            Directory.CreateDirectory(Path.GetDirectoryName(sellerFile));
            new System.Xml.Linq.XElement("shop", new System.Xml.Linq.XElement("session", "s" + nick),
                new System.Xml.Linq.XElement("user", new System.Xml.Linq.XElement("user_id", 3001), new System.Xml.Linq.XElement("nick", nick), new System.Xml.Linq.XElement("type", "B"))).Save(sellerFile);
            string error;
            int shopId;
            // The first shop is saved under the nick; NewShop adds a second shop of the same
            // platform.
            new ShopController().SaveShop(new ShopDTO { SysId = 1, Name = "普通店一", UserName = nick }, out error, out shopId);
            NewShop("普通店二");

            string message;
            using (NetShop.Client.ShopSetForm form = new NetShop.Client.ShopSetForm(shopId, 1))
            {
                form.Initialize();
                System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                ((System.Windows.Forms.Control)typeof(NetShop.Client.ShopSetForm).GetField("rtxAuthCode", own).GetValue(form)).Text = "top_session=s" + nick;
                // 保存; the refusal's message box is closed as it shows
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += delegate
                {
                    foreach (System.Windows.Forms.Form open in System.Windows.Forms.Application.OpenForms)
                    {
                        if (open != form && open.Modal)
                        {
                            open.Close();
                            break;
                        }
                    }
                };
                closer.Start();
                // SaveShopInfo returns the refusal text.
                message = (string)typeof(NetShop.Client.ShopSetForm).GetMethod("SaveShopInfo", own).Invoke(form, null);
                closer.Stop();
            }
            File.Delete(sellerFile);

            // The refusal says a Tmall shop cannot be set while several ordinary Taobao shops
            // exist.
            Assert.Equal("您已经有了多个淘宝普通网店，不能再修改为淘宝商城网店", message);
            // No shop of the user at the vendor has the nick as its code, so nothing was
            // registered for the refused edit.
            foreach (Renrafen.ApiClient.Service.UserShop shop in Renrafen.ApiClient.Service.UserService.GetUserShopList(LoginOnLine.CurLoginUser.Sequence).UserShopList)
            {
                Assert.NotEqual(nick, shop.ShopCode);
            }
        }

        [Fact]
        public void UpdatingLinkedProductsUpdatesOnlyTheTickedOnes()
        {
            int source = SaveNewProduct(NewShop("源店"), "新名字", "L-0", 10m, "源");
            int ticked = SaveNewProduct(NewShop("勾选店"), "旧名字", "L-1", 10m, "勾选");
            int unticked = SaveNewProduct(NewShop("未勾选店"), "旧名字", "L-2", 10m, "未勾选");
            // The ticked product comes first, and the dialog's grid row 0 is selected later.
            IList<Entity> linked = new List<Entity> { new Entity("sp_item").FindByKey(ticked), new Entity("sp_item").FindByKey(unticked) };

            // 修改 of the source product, then in the linked products dialog: 名称 and the first row ticked, 确定
            using (NetShop.Client.UpdateAssociatedPrdsForm form = new NetShop.Client.UpdateAssociatedPrdsForm(source, linked, new Entity("sp_item").FindByKey(source), "源"))
            {
                // Fills the form's tabs from the source product with the three given labels.
                form.FillTabByPrdInfo("全新", "一口价", "买家承担运费");
                System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                Func<string, object> field = name => typeof(NetShop.Client.UpdateAssociatedPrdsForm).GetField(name, own).GetValue(form);
                ((System.Windows.Forms.CheckBox)field("chkPrdName")).Checked = true;
                ((System.Windows.Forms.DataGridView)field("dgvAssociatedPrds")).Rows[0].Selected = true;
                // OK applies the checked name field to the selected row and closes the form with
                // DialogResult.OK.
                typeof(NetShop.Client.UpdateAssociatedPrdsForm).GetMethod("btnOK_Click", own).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
            }

            // The selected product takes the source's name, and the other keeps its old one.
            Assert.Equal("新名字", new Entity("sp_item").FindByKey(ticked).GetString("name"));
            Assert.Equal("旧名字", new Entity("sp_item").FindByKey(unticked).GetString("name"));
        }

        [Fact]
        public void ColourFamilyPickedForAnOldPaipaiColourGivesThatFamilysValue()
        {
            // an old Paipai product coloured 深黑, in a category whose colour property has the families 黑色系 and 红色系
            Insert("sp_sysSort", "itemId", 40, "sysId", 2, "sysSortId", 77);
            Insert("sys_sysProperty", "id", 900, "sysId", 2, "sortId", 77, "name", "颜色", "valueType", 1);
            Insert("sys_sysPropertyValue", "id", 901, "sysId", 2, "sortId", 77, "propertyId", 900, "name", "黑色系", "value", "101");
            Insert("sys_sysPropertyValue", "id", 902, "sysId", 2, "sortId", 77, "propertyId", 900, "name", "红色系", "value", "105");
            Insert("sp_customPropertyValue", "itemId", 40, "sysId", 2, "customPropertyName", "颜色", "customPropertyValue", "深黑");

            // the colour page of the sell property conversion: the user picks 红色系 for 深黑
            using (NetShop.Client.TransColorUCL colours = new NetShop.Client.TransColorUCL(40))
            {
                // Find searches the whole control tree, since its second argument asks for child
                // controls.
                System.Windows.Forms.ComboBox family = (System.Windows.Forms.ComboBox)colours.Controls.Find("cmbColorSystem2", true)[0];
                // The combo starts on the first family.
                Assert.Equal("黑色系", family.Text);
                // Index 5 holds the second family, so the list has more entries than the two
                // families; the text read back confirms the pick.
                family.SelectedIndex = 5;
                Assert.Equal("红色系", family.Text);
                // The old colour takes 105, the picked family's value column, not its row id 902.
                Assert.Equal(105, colours.GetOldColorEntityList()[0].GetInt("customPropertyValueId"));
            }
        }

        [Fact]
        public void SavingAProductWhoseSellPropertyPageHasNoDocumentKeepsItsSkus()
        {
            int shopId = NewShop("规格店");
            int itemId = SaveNewProduct(shopId, "长裙", "K-1", 80m, "<p>长裙</p>");
            // One sell property row and one SKU exist before the save.
            Insert("sp_property", "itemId", itemId, "shopId", shopId, "sysId", 1, "propertyId", 1627207, "name", "红色", "value", "28326", "isSellPro", 1);
            Insert("sp_sellProperty", "itemId", itemId, "shopId", shopId, "sysId", 1, "sellProInfos", "1627207:28326:红色", "price", 80m, "nums", "3");

            // 保存 in the product editor, its sell property page not loaded (under mono there is never one)
            using (NetShop.Client.SellProBrowserUC page = new NetShop.Client.SellProBrowserUC())
            {
                IDbHelper helper = DbHelperFactory.GetDbHelper();
                helper.BeginTransaction();
                // SaveSellProperties is given sysId 1, the shop, the item and 0, inside the
                // helper's transaction.
                page.SaveSellProperties(helper, false, 1, shopId, itemId, 0);
                helper.Commit();
            }

            // Exactly one SKU and one sell property row remain, so nothing was deleted or doubled.
            Assert.Equal(1, new Entity("sp_sellProperty").GetCountByWhere("itemId=" + itemId));
            Assert.Equal(1, new Entity("sp_property").GetCountByWhere("isSellPro=1 and itemId=" + itemId));
        }
        [Fact]
        public void ProductSavedAsNewFromTheEditListBeforeItsBaseTabIsOpenedIsCheckedAndNothingIsSavedUnderIdZero()
        {
            // Loads the base data the editor's checks read.
            TestDatabase.LoadBaseData();
            int shopId = NewShop("另存店");
            int itemId = SaveNewProduct(shopId, "羊毛衫", "W-1", 120m, "<p>羊毛</p>");
            // The item count before the save, compared afterwards to show that no row was added.
            int items = new Entity("sp_item").GetCountByWhere("1=1");

            // the edit list's product editor, left on the description tab, saves the product (it has no picture) as a new one
            bool saved;
            int newId;
            using (NetShop.Client.ProductInfoUCL editor = new NetShop.Client.ProductInfoUCL(false))
            {
                System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                System.Windows.Forms.TabControl tabs = (System.Windows.Forms.TabControl)typeof(NetShop.Client.ProductInfoUCL).GetField("tabBase", own).GetValue(editor);
                // The editor stays on the description tab, so the base tab is never opened before
                // the save.
                tabs.SelectedTab = (System.Windows.Forms.TabPage)typeof(NetShop.Client.ProductInfoUCL).GetField("tabPrdDesc", own).GetValue(editor);
                editor.ProductAndTmpType = ProductAndTmpTypeEnum.ItemList;
                editor.ShopId = shopId;
                // The editor is set to edit-list mode, given the shop, and loaded with the saved
                // product of sysId 1.
                editor.InitializeBySysIdAndItemId(1, itemId);
                // the check's message box is closed as it shows
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                // Closes the first modal form found, the check's message box; without the timer
                // Insert would wait on it.
                closer.Tick += delegate
                {
                    foreach (System.Windows.Forms.Form open in System.Windows.Forms.Application.OpenForms)
                    {
                        if (open.Modal)
                        {
                            open.Close();
                            break;
                        }
                    }
                };
                closer.Start();
                // Insert reports whether it saved and gives the new id.
                saved = editor.Insert(null, out newId);
                closer.Stop();
            }

            // the base data is checked as on the opened base tab, and the product without a picture is refused
            Assert.False(saved);
            // No item was added, and no description or operation row exists for item id 0, which a
            // save going on without a new id would leave.
            Assert.Equal(items, new Entity("sp_item").GetCountByWhere("1=1"));
            Assert.Equal(0, new Entity("sp_itemContent").GetCountByWhere("itemId=0"));
            Assert.Equal(0, new Entity("sp_listOperation").GetCountByWhere("itemId=0"));
        }
    }
}
