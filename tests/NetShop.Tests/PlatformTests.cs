using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;
using Open.Zenlelia;
using SelneNo;
using SelneNo.Request;
using SelneNo.Response;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The platforms through their client code, with the stand-in server (stubs/PlatformServer) as the platforms:
    /// Paipai (012's business classes, RalsaVelDefaultClient, ApiClient), QQ (013's OpenApiOauth), Zenlelia (010).
    /// </summary>
    public partial class PlatformTests
    {
        private static readonly byte[] Jpeg = { 0xFF, 0xD8, 0xFF, 0xE0, 0, 1, 2, 250, 13, 10 };

        public PlatformTests()
        {
            global::PlatformServer.PlatformServer.Start();
        }

        /// <summary>Adds records to a collection of a platform's store.</summary>
        private static void Store(string platform, string collection, params XElement[] records)
        {
            string folder = Path.Combine(global::PlatformServer.PlatformServer.StoreFolder, platform);
            System.IO.Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, collection + ".xml");
            XElement root = File.Exists(file) ? XElement.Load(file) : new XElement(collection);
            root.Add(records);
            root.Save(file);
        }

        private static long NewId()
        {
            return DateTime.Now.Ticks % 1000000000000;
        }

        [Fact]
        public void Ralsavel_ItemList_GivesTheSellersStoredItemsOfAState_PageByPage()
        {
            long seller = NewId();
            Store("ralsavel", "items",
                new XElement("item", new XElement("itemCode", "A" + seller), new XElement("itemName", "红茶"), new XElement("itemState", "IS_FOR_SALE"), new XElement("sellerUin", seller), new XElement("stockCount", 5)),
                new XElement("item", new XElement("itemCode", "B" + seller), new XElement("itemName", "绿茶"), new XElement("itemState", "IS_IN_STORE"), new XElement("sellerUin", seller)),
                new XElement("item", new XElement("itemCode", "C" + seller), new XElement("itemName", "白茶"), new XElement("itemState", "IS_FOR_SALE"), new XElement("sellerUin", seller)),
                new XElement("item", new XElement("itemCode", "D" + seller), new XElement("itemName", "花茶"), new XElement("itemState", "IS_FOR_SALE"), new XElement("sellerUin", seller + 1)));
            RalsaVelToken token = new RalsaVelToken { Uin = seller, Token = "t", AppOAuthID = "app", AppOAuthkey = "k" };
            Open.Ralsavel.Business.Item business = new Open.Ralsavel.Business.Item();

            SellerSearchItemListResponse first = business.GetSellerSearchItemList(new SellerSearchItemListRequest(new SellerSearchItemListDTO { SellerUin = seller, ItemState = 1, PageIndex = 1, PageSize = 1 }), token);
            SellerSearchItemListResponse second = business.GetSellerSearchItemList(new SellerSearchItemListRequest(new SellerSearchItemListDTO { SellerUin = seller, ItemState = 1, PageIndex = 2, PageSize = 1 }), token);
            SellerSearchItemListResponse third = business.GetSellerSearchItemList(new SellerSearchItemListRequest(new SellerSearchItemListDTO { SellerUin = seller, ItemState = 1, PageIndex = 3, PageSize = 1 }), token);

            Assert.False(first.IsError);
            Assert.Equal(2, first.CountTotal);
            Assert.Equal(2, first.PageTotal);
            Assert.Equal("A" + seller, first.ItemList.Single().ItemCode);
            Assert.Equal("红茶", first.ItemList[0].ItemName);
            Assert.Equal(5, first.ItemList[0].StockCount);
            Assert.Equal("C" + seller, second.ItemList.Single().ItemCode);
            Assert.Empty(third.ItemList);
        }

        [Fact]
        public void Ralsavel_AddedItemAndItsPicture_ComeBack()
        {
            long seller = NewId();
            RalsaVelToken token = new RalsaVelToken { Uin = seller, Token = "t" };
            Open.Ralsavel.Business.Item business = new Open.Ralsavel.Business.Item();

            UploadAddItemResponse added = business.UploadAddItem(new UploadAddItemRequest(new AddItemInfoDTO { SellerUin = seller, ItemName = "普洱 & 茶饼", ItemState = "IS_IN_STORE", ItemLocalCode = "L-1", MarketPrice = 1200 }), token);
            UploadEditItemPicResponse pic = business.UploadEditItemPic(new UploadEditItemPicRequest(new EditItemPicDTO { SellerUin = seller, ItemCode = added.itemCode, Index = 0, Pic = Jpeg, PicName = "a.jpg" }), token);
            GetItemResponse got = business.GetItem(new GetItemRequest(new GetItemDTO { ItemCode = added.itemCode }), null);

            Assert.False(added.IsError);
            Assert.Equal("普洱 & 茶饼", got.ItemName);
            Assert.Equal("L-1", got.ItemLocalCode);
            Assert.Equal("1200", got.MarketPrice);
            Assert.Equal(pic.PicLink, got.PicLink);
            Assert.Equal(Jpeg, new WebClient().DownloadData(got.PicLink));
            Assert.True(business.GetItem(new GetItemRequest(new GetItemDTO { ItemCode = "none" }), null).IsError);
        }

        [Fact]
        public void QQ_SkuListByTime_AndPictureUpload_ThroughOpenApiOauth()
        {
            long cooperator = NewId();
            Store("qq", "skus",
                new XElement("sku", new XElement("skuId", 7001), new XElement("cooperatorId", cooperator), new XElement("skuTitle", "茶"), new XElement("lastUpdateTime", "2014-05-02 10:00:00"),
                    new XElement("stockList", new XElement("stock", new XElement("stockLocalcode", "S1"), new XElement("stockCount", 3)))),
                new XElement("sku", new XElement("skuId", 7002), new XElement("cooperatorId", cooperator), new XElement("skuTitle", "杯"), new XElement("lastUpdateTime", "2014-06-02 10:00:00")));
            OpenApiOauth client = new OpenApiOauth("app", "secret");

            GetSKUListByTimeResponse list = client.Execute(new GetSKUListByTimeRequest { CooperatorId = cooperator, StartTime = "2014-05-01 00:00:00", EndTime = "2014-05-31 23:59:59", PageIndex = 1, PageSize = 10 }, cooperator, "token");
            AddSKUPicResponse added = client.Execute(new AddSKUPicRequest { CooperatorId = cooperator, SkuId = 7001, Index = 1, Option = 0, Pic = new FileItem("p.jpg", Jpeg) }, cooperator, "token");
            GetSKUPicListResponse pics = client.Execute(new GetSKUPicListRequest { CooperatorId = cooperator, SkuId = 7001 }, cooperator, "token");

            Assert.False(list.IsError);
            Assert.Equal(1, list.TotalNum);
            Assert.Equal(7001, list.SkuList.Single().SkuId);
            Assert.Equal(3, list.SkuList[0].StockList.Single().StockCount);
            Assert.False(added.IsError);
            Assert.Equal(Jpeg, new WebClient().DownloadData(pics.SkuPicList.Single().Url));
        }

        [Fact]
        public void Zenlelia_Upload_AnswersAnAddressGivingTheSameBytes()
        {
            string user = "u" + NewId();
            Store("zenlelia", "users", new XElement("user", new XElement("name", user), new XElement("password", "pw"), new XElement("spaceSize", 1024), new XElement("expirationDate", DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"))));
            // the web service proxy runs in an app domain of its own: under mono, outside the default domain,
            // System.Web.Services swaps the domain's configuration for a web one (the settings read empty after it)
            AppDomain domain = AppDomain.CreateDomain("zenlelia", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                ZenleliaClient client = (ZenleliaClient)domain.CreateInstanceAndUnwrap(typeof(ZenleliaClient).Assembly.FullName, typeof(ZenleliaClient).FullName);
                string[] result = client.Run(user, System.Configuration.ConfigurationManager.AppSettings["PlatformServerUrl"] + "zenlelia/Service.asmx");

                Assert.Equal("用户名或密码错误", result[0]);
                Assert.Equal("", result[1]);
                Assert.Equal("", result[2]);
                Assert.Equal(Jpeg, new WebClient().DownloadData(result[3]));
                Assert.Contains(user + "/2014", result);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public class ZenleliaClient : MarshalByRefObject
        {
            /// <summary>Wrong then right sign-in, an upload (error, address) and the picture folders.</summary>
            public string[] Run(string user, string serviceUrl)
            {
                // mono's settings provider reads the test runner's own config: give the proxy the programs' setting
                System.Configuration.SettingsBase settings = (System.Configuration.SettingsBase)Type.GetType("Open.Zenlelia.Properties.Settings, OpenZenlelia").GetProperty("Default").GetValue(null);
                settings["ZenleliaSDK_com_myzcm_hz_Service"] = serviceUrl;
                string wrong = ZenleliaService.UserLogin(user, "wrong");
                string right = ZenleliaService.UserLogin(user, "pw");
                string error;
                string url = ZenleliaService.fileUPLoad(user + "/2014/05/", "a.jpg", Jpeg, out error);
                return new[] { wrong, right, error, url }.Concat(ZenleliaService.GetPicDirs().Select(d => d.FullPath)).ToArray();
            }
        }
    }
}
