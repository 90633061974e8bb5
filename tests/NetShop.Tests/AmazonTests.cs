/*
 * Tests product-feed translation, the order-acknowledgement feed, template deletion and the photo
 * viewer. The first three tests build entities in memory against a temporary database file. A
 * category translator turns them into product data, and Feed serializes that data inside a
 * one-message envelope and parses it back, so assertions can query elements by name. xUnit makes a
 * new instance per test and disposes it afterwards, so each test gets its own database file, which
 * is then deleted. The template and photo tests instead work on the programs' own database and
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DataUtil;
using NetShop.Amazon;
using NetShop.Amazon.Biz;
using NetShop.Amazon.Request;
using NetShop.Common;
using NetShop.OperateUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// NetShop's product feed: a category translator (SortTransFactory → BeautyTrans) turns an item's
    /// category and sell properties into the product data of a feed message, and AmazonEnvelope writes them
    /// as the feed XML. Entities are held by DataUtil over a database file made here.
    /// </summary>
    public class AmazonTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file and returns its path, so every test instance has a
        /// separate file.
        /// </summary>
        private readonly string file = Path.GetTempFileName();
        private readonly SqlServerCeHelper helper;

        public AmazonTests()
        {
            // Every Entity that Row makes is bound to this helper, and so to the temporary file.
            helper = new SqlServerCeHelper("Data Source=" + file + ";Password=");
        }

        public void Dispose()
        {
            // The helper is disposed and pooled connections are closed before File.Delete, so no
            // connection still has the file open when it is deleted.
            helper.Dispose();
            SqlCeConnectionPool.CloseAllConnection();
            File.Delete(file);
        }

        private Entity Row(string table, params string[] fieldsAndValues)
        {
            Entity entity = new Entity(table, helper);
            // The arguments are read as name, value pairs: Row("sp_property", "propertyKeys",
            // "SkinType", "value", "dry") sets propertyKeys to SkinType and value to dry. An odd
            // count throws at i + 1.
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
            {
                entity[fieldsAndValues[i]] = fieldsAndValues[i + 1];
            }
            return entity;
        }

        /// <summary>The feed XML of one product message carrying the translator's product data.</summary>
        private static XElement Feed(object productData)
        {
            // The translator's object goes into ProductData.Item, and the tests look for the
            // element it is written as, such as Beauty. The header, message ID and SKU are fixed
            // values that the tests can match.
            AmazonEnvelope envelope = new AmazonEnvelope
            {
                Header = new Header { DocumentVersion = "1.01", MerchantIdentifier = "M1" },
                MessageType = "Product",
                Messages = new List<Message>
                {
                    new Message
                    {
                        MessageID = "1",
                        OperationType = MessagesMessageOperationType.Update,
                        Product = new Product { SKU = "SKU-7", ProductData = new ProductProductData { Item = productData } }
                    }
                }
            };
            // Parsing the serialized text back into an XDocument lets the tests use Descendants
            // and Element; Root is the envelope element.
            StringWriter xml = new StringWriter();
            new XmlSerializer(typeof(AmazonEnvelope)).Serialize(xml, envelope);
            return XDocument.Parse(xml.ToString()).Root;
        }

        [Fact]
        public void CategoryPropertiesOfAnItemAreWrittenIntoTheProductFeed()
        {
            // The key 7 must match the number passed to TransData, which uses it to find this
            // item's property list.
            Dictionary<int, IList<Entity>> properties = new Dictionary<int, IList<Entity>>
            {
                { 7, new List<Entity>
                    {
                        Row("sp_property", "propertyKeys", "Ingredients", "value", "水, 甘油"),
                        Row("sp_property", "propertyKeys", "TargetGender", "value", "Male"),
                        Row("sp_property", "propertyKeys", "SkinType", "value", "dry"),
                        Row("sp_property", "propertyKeys", "SkinType", "value", "oily"),
                        Row("sp_property", "propertyKeys", "Count", "value", "0"),
                    }
                }
            };
            // "BeautyMisc" picks the product type inside the Beauty translator. The sell property
            // entity is null here, and the Warnings value carries spaces at both ends.
            object data = new SortTransFactory().GetTrans("Beauty").TransData("BeautyMisc", 7, properties, null, null, null, new SpItemDTO { Warnings = " 避免接触眼睛 " });

            // Feed is called once per query, and each call serializes the same data afresh.
            XElement misc = Feed(data).Descendants("Beauty").Single().Element("ProductType").Element("BeautyMisc");
            Assert.Equal("SKU-7", (string)Feed(data).Descendants("Product").Single().Element("SKU"));
            Assert.Equal("水, 甘油", (string)misc.Element("Ingredients"));
            // The property was stored as "Male", so the translator lowercases this value.
            Assert.Equal("male", (string)misc.Element("TargetGender"));
            // The two SkinType rows become two repeated elements in the order they were given.
            Assert.Equal(new[] { "dry", "oily" }, misc.Elements("SkinType").Select(e => (string)e));
            // The spaces around the warning text are trimmed.
            Assert.Equal("避免接触眼睛", (string)misc.Element("Warnings"));
            // a count that is not a positive number is left out
            Assert.Null(misc.Element("Count"));
        }

        [Fact]
        public void SellPropertiesMakeTheItemAVariationChildWithItsColourAndSize()
        {
            Dictionary<int, IList<Entity>> properties = new Dictionary<int, IList<Entity>>
            {
                { 7, new List<Entity> { Row("sp_property", "propertyKeys", "VariationTheme", "value", "SizeColor") } }
            };
            // Sell properties are separated by '|' and each has four colon-separated parts. Colour
            // and size take the fourth part (Red, L), not the third.
            Entity sku = Row("sp_sellProperty", "sellProInfos", "color:12:红:Red|size:13:L:L");
            object data = new SortTransFactory().GetTrans("Beauty").TransData("BeautyMisc", 7, properties, sku, null, null, new SpItemDTO());

            // Single also checks that exactly one VariationData element is written.
            XElement variation = Feed(data).Descendants("VariationData").Single();
            Assert.Equal("child", (string)variation.Element("Parentage"));
            Assert.Equal("SizeColor", (string)variation.Element("VariationTheme"));
            Assert.Equal("Red", (string)variation.Element("Color"));
            Assert.Equal("L", (string)variation.Element("Size"));

            // without sell properties the item is the variation parent
            data = new SortTransFactory().GetTrans("Beauty").TransData("BeautyMisc", 7, properties, null, null, null, new SpItemDTO());
            // With a null sell property entity, the Parentage comes out as parent instead of
            // child.
            Assert.Equal("parent", (string)Feed(data).Descendants("Parentage").Single());
        }

        [Fact]
        public void AToyThatNeedsNoAssemblyIsSentAsNotRequiringIt()
        {
            Dictionary<int, IList<Entity>> properties = new Dictionary<int, IList<Entity>>
            {
                { 7, new List<Entity> { Row("sp_property", "propertyKeys", "IsAssemblyRequired", "value", "false") } }
            };
            object data = new SortTransFactory().GetTrans("ToysBaby").TransData("ToysAndGames", 7, properties, null, null, null, new SpItemDTO());

            // SingleOrDefault yields null if the element is left out, so a false value that got
            // dropped would fail here.
            Assert.Equal("false", (string)Feed(data).Descendants("IsAssemblyRequired").SingleOrDefault());
        }

        [Fact]
        public void OrderAcknowledgementFeedCarriesEachOrderAndItsItems_OneMessageIdPerOrder()
        {
            // The first order has one item and the second has two. productSellProperty is the
            // value expected as AmazonOrderItemCode, and nums is not checked.
            List<AmazonApiUploadOfOrderDTO> orders = new List<AmazonApiUploadOfOrderDTO>
            {
                new AmazonApiUploadOfOrderDTO { OrderCode = "050-1111111-1111111",
                    orderProductList = new List<Entity> { Row("bill_orderProduct", "productSellProperty", "11111111111111", "nums", "1") } },
                new AmazonApiUploadOfOrderDTO { OrderCode = "050-2222222-2222222",
                    orderProductList = new List<Entity> { Row("bill_orderProduct", "productSellProperty", "22222222222222", "nums", "1"),
                        Row("bill_orderProduct", "productSellProperty", "33333333333333", "nums", "2") } }
            };
            XElement feed = XDocument.Load(new GetRequestFeedContentBiz().GetUploadStream(orders, ProductMessageType.OrderAcknowledgment)).Root;

            // Message IDs count orders from 1, not items: three items give only two IDs.
            Assert.Equal(new[] { "1", "2" }, feed.Descendants("MessageID").Select(e => (string)e));
            Assert.Equal(new[] { "050-1111111-1111111", "050-2222222-2222222" }, feed.Descendants("AmazonOrderID").Select(e => (string)e));
            Assert.Equal(new[] { "11111111111111", "22222222222222", "33333333333333" }, feed.Descendants("AmazonOrderItemCode").Select(e => (string)e));
        }

        [Fact]
        public void DeletingAMasterTemplateDeletesItsVariantTemplatesAndNoOtherTemplate()
        {
            // the template list's 删除 on the programs' database
            TestDatabase.Build();
            // The current user is "test", the same name stamped into sszgusername on each inserted
            // row.
            LoginOnLine.CurLoginUser = new NetShopEngine.LoginUser("test", "", "", "", "");
            // The lambda inserts a live row (del 0) under the given parent and returns the id that
            // Insert's result reports.
            Func<string, int, int> insert = (table, parentId) =>
            {
                Entity item = new Entity(table);
                item["parentid"] = parentId;
                item["del"] = 0;
                item["sszgusername"] = "test";
                return item.Insert().GetInt("id");
            };
            // master and other are top-level (parent 0), and variant points at master.
            int master = insert("mb_item", 0);
            int other = insert("mb_item", 0);
            int variant = insert("mb_item", master);
            // a product and its variant, numbered as the templates are
            int productVariant = insert("sp_item", insert("sp_item", 0));

            new NetShop.Client.Service.AmazonProductTplService().DelTmp(master.ToString());

            Assert.Null(new Entity("mb_item").FindByKey(master));
            Assert.Null(new Entity("mb_item").FindByKey(variant));
            Assert.NotNull(new Entity("mb_item").FindByKey(other));
            // The product variant survives, so DelTmp removes rows from mb_item only, even where
            // an sp_item row has a matching id or parent.
            Assert.NotNull(new Entity("sp_item").FindByKey(productVariant));
        }

        [Fact]
        public void PhotoViewerKeepsItsPictureListWhenAWatermarkIsSaved()
        {
            // two pictures of a product in the program's folder, as AmazonPhotoManager.LargePhoto hands them over
            string dir = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory;
            // Two blank 60×40 JPEGs are written into the program folder under the names the viewer
            // is given.
            foreach (string name in new[] { "wm-a.jpg", "wm-b.jpg" })
            {
                using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(60, 40))
                using (MemoryStream jpeg = new MemoryStream())
                {
                    picture.Save(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
                    File.WriteAllBytes(dir + name, jpeg.ToArray());
                }
            }
            // the viewer's 添加成功 box is closed as a user would
            System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 200 };
            // A WinForms timer ticks on the UI thread while the modal box runs its own message
            // loop. ToList copies the open forms before closing any of them, because closing
            // changes OpenForms during enumeration.
            ok.Tick += delegate
            {
                foreach (System.Windows.Forms.Form box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    box.Close();
                }
            };
            ok.Start();
            // The arguments are the '|'-joined picture names, the path of the picture shown first,
            // and index 0.
            using (NetShop.Client.AmazonProductPhotoViewer viewer = new NetShop.Client.AmazonProductPhotoViewer("wm-a.jpg|wm-b.jpg", dir + "wm-a.jpg", 0))
            {
                viewer.Show();
                System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // click calls a private event handler by name through reflection, with a null
                // sender and null event args. The next line puts the watermark text into the
                // private txtText box.
                Action<string> click = name => typeof(NetShop.Client.AmazonProductPhotoViewer).GetMethod(name, own).Invoke(viewer, new object[] { null, null });
                ((System.Windows.Forms.Control)typeof(NetShop.Client.AmazonProductPhotoViewer).GetField("txtText", own).GetValue(viewer)).Text = "水印";

                // a watermark without sorting hands back both pictures
                click("btnSaveWR_Click");
                // After a save, Tag holds the '|'-joined picture list in its original order.
                Assert.Equal("wm-a.jpg|wm-b.jpg", viewer.Tag);

                // 排序 → 确定, then a watermark: the viewer still has two pictures
                click("lnkPhotoSort_LinkClicked");
                click("btnSortOk_Click");
                click("btnSaveWR_Click");
                // listPhotoPath is private and read through reflection; its count must still be
                // two after the sort and the second save.
                Assert.Equal(2, ((IList<string>)typeof(NetShop.Client.AmazonProductPhotoViewer).GetField("listPhotoPath", own).GetValue(viewer)).Count);
                Assert.Equal("wm-a.jpg|wm-b.jpg", viewer.Tag);
            }
            // The timer is stopped and released only after the viewer has been disposed, so it
            // covers every message box the viewer raised.
            ok.Dispose();
        }
    }
}
