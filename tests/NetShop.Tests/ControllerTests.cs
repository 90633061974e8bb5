/*
 * Drives client controllers and services on the configured database. ShopController saves and
 * lists shops per user, and ProductListController and OrderListController run queries through
 * ExcCode, BeginExc and ExcResult. ObdeVioProductInfoController loads qq items into its edit view
 * and saves them back, and ObdeVioProductListService deletes a spu together with its sku. The
 * constructor sets CurLoginUser to tester, and the seeded rows carry that name in renrafenUserName
 * so the per-user queries find them. InExc is already false when BeginExc returns, so results are
 * read straight after the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The client's controllers through their services on the configured database file
    /// (bin/Data/NetShop.sdf), built by DBUpdateUtil as the first start builds it; the file is put back as it was.
    /// </summary>
    [Collection("Configured database")]
    public class ControllerTests : ConfiguredDatabase
    {
        public ControllerTests()
        {
            LoginOnLine.CurLoginUser = new LoginUser("tester", "", "", "", "");
        }

        /// <summary>
        /// Saves through SaveShop rather than a raw insert, so the controller's own work, such as
        /// the sys_ShopSynch rows, happens too. error must be empty, and the new id comes back
        /// through shopId.
        /// </summary>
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
            // In GetShopList's entities the nick name sits under the column username.
            Assert.Contains(controller.GetShopList(), shop => shop.GetInt("id") == shopId && shop.GetString("username") == "店铺一-nick");
            Assert.Equal(1, controller.GetAllShopInfo().Rows.Count);
            // the synch settings a new shop gets
            Assert.Equal(2, new Entity("sys_ShopSynch").GetCountByWhere("shopId={0}", shopId));

            // Switching owner hides the shop, even when it is asked for by its id.
            LoginOnLine.CurLoginUser = new LoginUser("other", "", "", "", "");
            Assert.Empty(new BaseController().GetShopList());
            Assert.Null(controller.GetShopEntityByShopId(shopId));
        }

        [Fact]
        public void TaobaoShopUpdatedKeepsItsOwner()
        {
            ShopController controller = new ShopController();
            // The shop is loaded as a DTO, renamed and updated. It must stay listed for tester
            // under the same id.
            ShopDTO shop = controller.OnGetShopInfo(NewShop("店铺二"));
            shop.Name = "店铺三";
            string message;
            controller.OnUpdateShop(shop, out message);
            Assert.Equal(string.Empty, message);
            Assert.Contains(controller.GetShopList(), s => s.GetInt("id") == shop.ShopId && s.GetString("name") == "店铺三");
        }

        /// <summary>
        /// Inserts an sp_item owned by tester with price 10 and nums 1. state and del vary per
        /// call.
        /// </summary>
        private static void NewItem(int shopId, string name, string code, int state, int del)
        {
            Entity item = new Entity("sp_item");
            item["shopId"] = shopId;
            item["sysId"] = 1;
            item["name"] = name;
            item["code"] = code;
            item["state"] = state;
            item["del"] = del;
            item["price"] = 10;
            item["nums"] = 1;
            item["renrafenUserName"] = "tester";
            item["modifyDate"] = DateTime.Now;
            item.Insert();
        }

        [Fact]
        public void ProductListRunsThroughTheWaitFormProtocolAndFilters()
        {
            int shopId = NewShop("店铺二");
            // 红色连衣裙 is the only item that passes every filter: 蓝色衬衫 fails the name, 红色帽子 has state
            // 0 and 红色围巾 is deleted.
            NewItem(shopId, "红色连衣裙", "A-1", 1, 0);
            NewItem(shopId, "蓝色衬衫", "B-2", 1, 0);
            NewItem(shopId, "红色帽子", "A-3", 0, 0);
            NewItem(shopId, "红色围巾", "A-4", 1, 1);

            ProductListController controller = new ProductListController();
            controller.ExcCode = "GetPrdInfo";
            // The arguments are a one-element array holding the query, and the table comes back in
            // ResultList[0].
            controller.BeginExc(new object[] { new ProductListQuery { ShopId = shopId, SysId = 1, ItemState = 1, Name = "红色" } });

            Assert.False(controller.InExc);
            Assert.True(controller.ExcResult.ExcSuc);
            DataTable products = (DataTable)controller.ExcResult.ResultList[0];
            Assert.Equal(1, products.Rows.Count);
            Assert.Equal("红色连衣裙", products.Rows[0]["name"]);

            // all undeleted products of the shop
            controller.BeginExc(new object[] { new ProductListQuery { ShopId = shopId, SysId = 1, ItemState = 0 } });
            // ItemState 0 with no name gives three rows, so 0 takes any state while deleted items
            // stay out.
            Assert.Equal(3, ((DataTable)controller.ExcResult.ResultList[0]).Rows.Count);
        }

        [Fact]
        public void ExcCodeFailureEndsTheRunWithTheError()
        {
            ProductListController controller = new ProductListController();
            // An unknown code ends the run with ExcSuc false, a NotSupportedException in Ex and
            // InExc reset.
            controller.ExcCode = "NoSuchCode";
            controller.BeginExc(new object[0]);
            Assert.False(controller.InExc);
            Assert.False(controller.ExcResult.ExcSuc);
            Assert.IsType<NotSupportedException>(controller.ExcResult.Ex);

            // a deleted product restored: no failures counted
            int shopId = NewShop("店铺三");
            NewItem(shopId, "旧商品", "C-1", 1, 1);
            int deleted = new Entity("sp_item").GetFirstByWhere("code={0}", "C-1").GetInt("id");
            // The same controller runs again after the failure. ResultList[0] holds the number of
            // failures, 0 here.
            controller.ExcCode = "RecItemList";
            controller.BeginExc(new object[] { new List<int> { deleted } });
            Assert.True(controller.ExcResult.ExcSuc);
            Assert.Equal(0, controller.ExcResult.ResultList[0]);
            Assert.Equal(0, new Entity("sp_item").FindByKey(deleted).GetInt("del"));
        }

        [Fact]
        public void OrderListQueryTakesTheShopAndOrderState()
        {
            int shopId = NewShop("店铺四");
            int otherShop = NewShop("店铺五");
            // O-1 and O-2 belong to the queried shop with different states, and O-3 has O-1's
            // state in another shop, so only O-1 can match.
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

            // OrderPay selects orders waiting to be sent in this shop.
            OrderListDTO query = new OrderListDTO { ShopId = shopId, OrderType = OrderTypeEnum.Online, OnlineOrderType = OnlineOrderTypeEnum.OrderPay };
            OrderListController controller = new OrderListController();
            controller.ExcCode = "GetBindingGrid";
            controller.BeginExc(new object[] { query });

            Assert.True(controller.ExcResult.ExcSuc, Convert.ToString(controller.ExcResult.Ex));
            DataTable orders = (DataTable)controller.ExcResult.ResultList[0];
            Assert.Equal(1, orders.Rows.Count);
            Assert.Equal("O-1", orders.Rows[0]["orderCode"]);
            // shopName is filled with the shop's name, and the count method must agree with the
            // grid's single row.
            Assert.Equal("店铺四", orders.Rows[0]["shopName"]);
            Assert.Equal(1, controller.GetOrderByOrderListDTOCount(query));
        }

        [Fact]
        public void DownloadedQQSkuOpenedInTheEditorAndSavedKeepsItsStockRowDispatchTimeAndPictures()
        {
            Entity item = new Entity("qq_item");
            item["isParent"] = 0;
            item["skuTitle"] = "红茶";
            // A sku with one stock row, priced 1200 with dispatch "2-3", and four pictures of type
            // 1 that have an address but an empty localUrl.
            int itemId = item.Insert().GetInt("id");
            Entity stock = new Entity("qq_itemStock");
            stock["itemId"] = itemId;
            stock["price"] = 1200;
            stock["stockSaleState"] = "STOCK_STATE_SELLING";
            stock["stockestimatedispatch"] = "2-3";
            stock.Insert();
            for (int i = 0; i < 4; i++)
            {
                // as the download keeps a sku's pictures: by address, no local file
                Entity pic = new Entity("qq_itemPic");
                pic["itemId"] = itemId;
                pic["picIndex"] = i;
                pic["picType"] = 1;
                pic["localUrl"] = "";
                pic["url"] = "http://127.0.0.1:8766/files/qq/" + i + ".jpg";
                pic.Insert();
            }

            ObdeVioProductInfoController controller = new ObdeVioProductInfoController();
            NetShop.Client.DTO.ObdeVio.ObdeVioItemEntityDTO view = controller.GetEditItemViewEntity(itemId);
            // The loaded stock row carries its saved id, which is greater than zero.
            Assert.True(view.StockInfoList[0].Id > 0); // the editor's 库存配置 shows saved rows only
            Assert.True(controller.SaveChildItem(controller.GetQQItemTables(view)));

            // After the round trip through the edit view, the dispatch time and all four network
            // pictures are still stored.
            Assert.Equal("2-3", new Entity("qq_itemStock").GetFirstByWhere("itemId={0}", itemId).GetString("stockestimatedispatch"));
            Assert.Equal(4, new Entity("qq_itemPic").GetCountByWhere("itemId={0} and picType=1 and url like 'http%'", itemId));
        }

        [Fact]
        public void QQSkuPictureFromDiskSavedInTheEditorIsCopiedUnderTheProgramFolderAndPassesTheCheck()
        {
            Entity item = new Entity("qq_item");
            item["isParent"] = 0;
            item["shopId"] = 7;
            int itemId = item.Insert().GetInt("id");
            string picked = Path.Combine(Path.GetTempPath(), "qq-picked-" + Guid.NewGuid().ToString("N") + ".jpg");
            // A real 500 by 500 JPEG is written to the temp folder as the picture picked from
            // disk.
            new Bitmap(500, 500).Save(picked, ImageFormat.Jpeg);

            // as 图片管理 hands them: a file picked from disk by its full path, and network pictures
            ObdeVioProductInfoController controller = new ObdeVioProductInfoController();
            NetShop.Client.DTO.ObdeVio.ObdeVioItemEntityDTO view = controller.GetEditItemViewEntity(itemId);
            // The first picture is a rooted local path and the other three are network addresses.
            view.ItemPictures = new[] { picked, "http://127.0.0.1:8766/files/qq/1.jpg", "http://127.0.0.1:8766/files/qq/2.jpg", "http://127.0.0.1:8766/files/qq/3.jpg" };
            NetShop.Client.DTO.ObdeVio.QQItemTablesDTO tables = controller.GetQQItemTables(view);
            string check = string.Empty;
            // Findings are appended to check with "&" between them, and an empty check means the
            // pictures pass.
            new CheckProductOfObdeVio().ValidatorMainPicture(tables.ItemPicList, ref check, "&"); // the picture part of the save's CheckQQItem
            Assert.Equal(string.Empty, check);
            Assert.True(controller.SaveChildItem(tables));

            string localUrl = new Entity("qq_itemPic").GetFirstByWhere("itemId={0} and picType=0", itemId).GetString("localUrl");
            // The stored localUrl is relative and joins AppConfig.CurrentDomainDirectory directly
            // to name the copied file.
            Assert.False(Path.IsPathRooted(localUrl));
            Assert.True(File.Exists(AppConfig.CurrentDomainDirectory + localUrl));
        }

        [Fact]
        public void QQParentSavedWithANewSaleCombination_GetsItAsItsChild()
        {
            Entity parent = new Entity("qq_item");
            parent["isParent"] = 1;
            parent["parentid"] = 0;
            parent["skuTitle"] = "龙井";
            parent["shopId"] = 7;
            int parentId = parent.Insert().GetInt("id");

            ObdeVioProductInfoController controller = new ObdeVioProductInfoController();
            NetShop.Client.DTO.ObdeVio.ObdeVioItemEntityDTO view = controller.GetEditItemViewEntity(parentId);
            // One new sale property, 规格:250克 with State 2, maps to one stock row of 6 units.
            view.DicStockInfoList = new Dictionary<ObdeVioItemSellPropertyDTO, IList<NetShop.Client.DTO.ObdeVio.StockInfoDTO>>
            {
                { new ObdeVioItemSellPropertyDTO { SkuSaleAttr = "3:302", SkuSaleInfo = "规格:250克", State = 2 },
                  new[] { new NetShop.Client.DTO.ObdeVio.StockInfoDTO { StockHouseId = 1012, SaleState = "STOCK_STATE_SELLING", Count = 6, Price = 9500, EstimateDispatch = "2-3" } } }
            };
            Assert.True(controller.SaveChildItem(controller.GetQQItemTables(view)));

            Entity child = new Entity("qq_item").GetFirstByWhere("parentid={0}", parentId);
            // The child's title is the parent's title with the sale info in parentheses: 龙井 plus
            // (规格:250克).
            Assert.Equal("龙井(规格:250克)", child.GetString("skuTitle"));
            // The stock row's Count of 6 is saved in the stockCount column.
            Assert.Equal(6, new Entity("qq_itemStock").GetFirstByWhere("itemId={0}", child.GetInt("id")).GetInt("stockCount"));
        }

        [Fact]
        public void DownloadedQQSpusOnlySkuDeletedIsDeletedWithItsParent()
        {
            // as the QQ download writes a spu and its sku
            Entity spu = new Entity("qq_item");
            spu["parentid"] = 0;
            spu["del"] = 0;
            spu["renrafenUserName"] = "tester";
            // A spu has parentid 0, and its sku points at the spu's id.
            int spuId = spu.Insert().GetInt("id");
            Entity sku = new Entity("qq_item");
            sku["parentid"] = spuId;
            sku["del"] = 0;
            sku["renrafenUserName"] = "tester";
            int skuId = sku.Insert().GetInt("id");

            // The pair holds the spu id as key and the sku ids to delete as value.
            Assert.True(new ObdeVioProductListService().DeleteItemList(new KeyValuePair<int, List<int>>(spuId, new List<int> { skuId }), ""));

            // Deleting the spu's only sku marks the spu deleted as well.
            Assert.Equal(1, new Entity("qq_item").FindByKey(spuId).GetInt("del"));
            Assert.Equal(1, new Entity("qq_item").FindByKey(skuId).GetInt("del"));
        }
    }
}
