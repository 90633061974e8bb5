// Stand-in of Pinju's open platform server, answering PinjuClient in this process, on the store
// PlatformStore\pinju\ (setting PlatformStore, relative to the program's folder):
//   tokens.txt                 one line a session token: "<token> <shop account>" (written by TokenGetter)
//   <account>\orders.xml       <orders><Order>..</Order></orders>: the Biz.Order fields as elements
//                              (OrderId, OrderState 1 待付款 2 已付款 3 已发货 5 退款成功 6 完成, Created, BuyerNick,
//                              PriceAmountByYuan, logistics (FullName, Prov, City, ...), orderItemlist/OrderItem ...)
//   <account>\items.xml        <items><Item>..</Item></items>: Biz.Item (Id, Title, Status 0/1 on sale, others not,
//                              PriceByYuan, CurStock, PicUrl, PicList/Pic, SkuList/Sku, CustomSkuList/CustomSku ...)
//   <account>\templates.xml    <templates><LogisticsTemplate><Id/><TemplateName/></LogisticsTemplate></templates>
//   <account>\categories.xml   <categories><ShopCategory><CateId/><CateName/><SortId/><childCates>..</childCates></ShopCategory></categories>
//   <account>\pictures\        uploaded pictures; their addresses are PlatformServerUrl + files/pinju/<account>/pictures/<file>
//                              (served by stubs/PlatformServer), answered as ImageServer + relative address.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Open.Pinju.Biz;
using Open.Pinju.Request;
using Open.Pinju.Response;
using Open.Pinju.Util;

namespace Open.Pinju
{
    /// <summary>
    /// Resolves the session token to a shop account once, in the constructor, by reading
    /// tokens.txt. Handle then answers each request according to its type, using that account's XML
    /// files. Every write loads the whole collection, changes it and saves it back. All of this
    /// runs under one static lock that IssueToken also takes, so no two calls in the process read
    /// or rewrite these files at the same time. An unknown token makes every call return error code
    /// 27 without touching the store. A request type that Answer does not recognise gets an empty
    /// response of the expected type, with no error set.
    /// </summary>
    internal class PinjuServer
    {
        private static readonly object gate = new object();

        private readonly string account;

        public PinjuServer(string sessionToken)
        {
            lock (gate)
            {
                string file = Path.Combine(Root, "tokens.txt");
                string line = File.Exists(file) ? File.ReadAllLines(file).FirstOrDefault(l => sessionToken != null && l.StartsWith(sessionToken + " ")) : null;
                account = line == null ? null : line.Substring(line.IndexOf(' ') + 1);
            }
        }

        private static string Root
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PlatformStore"]), "pinju"); }
        }

        private string Folder
        {
            get { return Path.Combine(Root, account); }
        }

        private static string ImageServer
        {
            get { return ConfigurationManager.AppSettings["PlatformServerUrl"] + "files/pinju/"; }
        }

        internal static string IssueToken(string account)
        {
            string token = Guid.NewGuid().ToString("N");
            lock (gate)
            {
                Directory.CreateDirectory(Root);
                File.AppendAllText(Path.Combine(Root, "tokens.txt"), token + " " + account + Environment.NewLine);
            }
            return token;
        }

        public T Handle<T>(IPinjuRequest<T> request) where T : PinjuResponse, new()
        {
            if (account == null)
            {
                return new T { ErrorCode = "27", Message = "Invalid session" };
            }
            lock (gate)
            {
                return (T)Answer(request) ?? new T();
            }
        }

        private PinjuResponse Answer(object request)
        {
            TradeGetRequest tradeGet = request as TradeGetRequest;
            if (tradeGet != null)
            {
                List<Order> orders = Load<Order>("orders").Where(o => (tradeGet.Status.GetValueOrDefault() == 0 || o.OrderState == tradeGet.Status)
                    && InTime(o.Created, tradeGet.StartDate, tradeGet.EndDate)).ToList();
                if (orders.Count == 0)
                {
                    return new TradeGetResponse { ErrorCode = "1", Message = "没有查询到数据" };
                }
                return new TradeGetResponse { TotalResults = orders.Count, orderRespDatasList = Page(orders, tradeGet.Page, tradeGet.ItemsPerPage) };
            }
            TradeFullInfoGetRequest tradeFull = request as TradeFullInfoGetRequest;
            if (tradeFull != null)
            {
                Order order = Load<Order>("orders").FirstOrDefault(o => o.OrderId == tradeFull.OrderId);
                return order == null ? new TradeFullInfoGetResponse { ErrorCode = "2", Message = "订单不存在" }
                    : new TradeFullInfoGetResponse { ImageServer = ImageServer, orderRespDatas = new OrderRespDatas { order = order } };
            }
            LogisticsOfflineSendRequest send = request as LogisticsOfflineSendRequest;
            if (send != null)
            {
                List<Order> orders = Load<Order>("orders");
                Order order = orders.FirstOrDefault(o => o.OrderId == send.OrderId);
                if (order == null)
                {
                    return new LogisticsOfflineSendResponse { ErrorCode = "2", Message = "订单不存在" };
                }
                order.logistics = order.logistics ?? new Logistics();
                order.logistics.LogisticsType = send.logisticsCode;
                order.logistics.OutLogisticsId = send.OutLogisticsId;
                order.logistics.ConsingTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                order.OrderState = 3;
                Save("orders", orders);
                return new LogisticsOfflineSendResponse();
            }
            if (request is LogisticsTemplatesGetRequest)
            {
                return new LogisticsTemplatesGetResponse { LogisticsTemplates = Load<LogisticsTemplate>("templates") };
            }
            if (request is CategorysGetRequest)
            {
                return new CategorysGetResponse { respDatasList = Load<ShopCategory>("categories") };
            }
            if (request is ApiHeartBeatRequest)
            {
                return new ApiHeartBeatResponse();
            }
            ItemsListGetRequest list = request as ItemsListGetRequest;
            if (list != null)
            {
                List<ItemList> items = Load<Item>("items").Where(i => list.Type == null || (list.Type == 0) == (i.Status == 0 || i.Status == 1))
                    .Select(i => new ItemList { Id = i.Id, Title = i.Title, StoreCategories = i.StoreCategories, Status = i.Status.GetValueOrDefault() }).ToList();
                return new ItemsListGetResponse { TotalResults = items.Count, ItemList = Page(items, list.Page, list.ItemsPerPage) };
            }
            ItemGetRequest get = request as ItemGetRequest;
            if (get != null)
            {
                Item item = Load<Item>("items").FirstOrDefault(i => i.Id == get.ItemId);
                return item == null ? new ItemGetResponse { ErrorCode = "3", Message = "商品不存在" }
                    : new ItemGetResponse { ImageServer = ImageServer, itemRespDatas = new ItemRespDatas { item = item } };
            }
            ItemAddRequest add = request as ItemAddRequest;
            if (add != null)
            {
                List<Item> items = Load<Item>("items");
                Item item = new Item { Id = items.Select(i => i.Id).DefaultIfEmpty(10000).Max() + 1, Status = 0, StartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
                Fill(item, add);
                List<string> pictures = (add.Pics ?? new List<FileItem>()).Select(f => SavePicture(f.FileName, f.GetContent())).ToList();
                SetPictures(item, pictures);
                items.Add(item);
                Save("items", items);
                return new ItemAddResponse { ImageServer = ImageServer, itemRespDatas = new ItemRespDatas { item = item } };
            }
            ItemUpdateRequest update = request as ItemUpdateRequest;
            if (update != null)
            {
                List<Item> items = Load<Item>("items");
                Item item = items.FirstOrDefault(i => i.Id == update.Id);
                if (item == null)
                {
                    return new ItemUpdateResponse { ErrorCode = "3", Message = "商品不存在" };
                }
                Fill(item, update);
                List<string> pictures = new[] { item.PicUrl }.Concat((item.PicList ?? new List<Pic>()).Select(p => p.PicUrl)).Where(p => p != null).ToList();
                IList<ItemUpdatePic> pics = update.Pics ?? new List<ItemUpdatePic>();
                for (int i = 0; i < pics.Count; i++)
                {
                    if (pics[i].NeedUpdate)
                    {
                        string saved = SavePicture(Path.GetFileName(pics[i].PicUrl), File.ReadAllBytes(pics[i].PicUrl));
                        if (i < pictures.Count) pictures[i] = saved; else pictures.Add(saved);
                    }
                }
                SetPictures(item, pictures);
                Save("items", items);
                return new ItemUpdateResponse();
            }
            ItemImgUploadRequest img = request as ItemImgUploadRequest;
            if (img != null)
            {
                string saved = SavePicture(img.FielItem.FileName, img.FielItem.GetContent());
                return new ItemImgUploadResponse { imageList = new List<ImageInfo> { new ImageInfo { ImageUrl = ImageServer + saved } } };
            }
            ItemUpdateDeleteRequest delete = request as ItemUpdateDeleteRequest;
            if (delete != null)
            {
                return new ItemUpdateDeleteResponse { orderRespDatasList = ChangeItem(delete.ItemId, "删除", null) };
            }
            ItemUpdateListingRequest listing = request as ItemUpdateListingRequest;
            if (listing != null)
            {
                return new ItemUpdateListingResponse { orderRespDatasList = ChangeItem(listing.Ids, "上架", 0) };
            }
            ItemUpdateDelistingRequest delisting = request as ItemUpdateDelistingRequest;
            if (delisting != null)
            {
                return new ItemUpdateDelistingResponse { orderRespDatasList = ChangeItem(delisting.Ids, "下架", 2) };
            }
            return null;
        }

        /// <summary>Sets the item's status, or deletes it when status is null; the outcome as the platform lists it.</summary>
        private List<ItemResultMsg> ChangeItem(long id, string action, int? status)
        {
            List<Item> items = Load<Item>("items");
            Item item = items.FirstOrDefault(i => i.Id == id);
            if (item == null)
            {
                return new List<ItemResultMsg> { new ItemResultMsg { Id = id, ResultMsg = action + "失败：商品不存在" } };
            }
            if (status == null)
            {
                items.Remove(item);
            }
            else
            {
                item.Status = status;
            }
            Save("items", items);
            return new List<ItemResultMsg> { new ItemResultMsg { Id = id, ResultMsg = action + "成功" } };
        }

        private static void Fill(Item item, ItemWriteRequest r)
        {
            item.Title = r.Title;
            item.ItemDegree = (int)r.ItemDegree;
            item.PriceByYuan = Yuan(r.Price);
            item.CurStock = (long)Yuan(r.Number);
            item.FreightType = r.FreightType;
            item.FreeTemplateId = r.BuyFreightType == 1 ? r.FreeTemplates : null;
            item.MailCosts = (long)(Yuan(r.MailCosts) * 100);
            item.DeliveryCosts = (long)(Yuan(r.DeliveryCosts) * 100);
            item.EmsCosts = (long)(Yuan(r.EmsCosts) * 100);
            item.Code = r.Code;
            item.Provinces = r.Provinces;
            item.City = r.City;
            item.StoreCategories = r.StoreCategories;
            item.Description = r.Description;
            item.CatetoryId = r.CatetoryId;
            item.PropertyValue = r.PropertyValuePair;
            item.SkuList = Rows(r.SkuList).Select(row =>
            {
                Dictionary<string, string> f = row.Split(',').Where(p => p.Contains("=")).ToDictionary(p => p.Substring(0, p.IndexOf('=')), p => p.Substring(p.IndexOf('=') + 1));
                Func<string, string> v = k => f.ContainsKey(k) ? f[k] : null;
                return new Sku { ItemId = item.Id, SalePv1 = v("salePv1"), SalePv2 = v("salePv2"), SalePv3 = v("salePv3"), SalePv4 = v("salePv4"), Price = Yuan(v("skuPrice")) * 100, CurrentStock = (long)Yuan(v("oriStock")) };
            }).ToList();
            item.CustomSkuList = Rows(r.CustomSkuList).Select(row => row.Split(',')).Select(p => new CustomSku
            {
                CateProValueId = (long)Yuan(p[0]),
                Value = p.Length > 1 ? p[1] : null,
                ImgUrl = p.Length > 2 ? p[2] : null
            }).ToList();
        }

        private static IEnumerable<string> Rows(string text)
        {
            return (text ?? "").Split(new[] { "@!@" }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static decimal Yuan(string text)
        {
            decimal d;
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        private static void SetPictures(Item item, List<string> pictures)
        {
            item.PicUrl = pictures.FirstOrDefault();
            item.PicList = pictures.Skip(1).Select(p => new Pic { PicUrl = p }).ToList();
        }

        /// <summary>Keeps a picture under the shop's pictures\; its address relative to ImageServer.</summary>
        private string SavePicture(string fileName, byte[] data)
        {
            string name = Guid.NewGuid().ToString("N") + Path.GetExtension(fileName ?? "");
            Directory.CreateDirectory(Path.Combine(Folder, "pictures"));
            File.WriteAllBytes(Path.Combine(Path.Combine(Folder, "pictures"), name), data);
            return Uri.EscapeDataString(account) + "/pictures/" + name;
        }

        private static List<T> Page<T>(List<T> all, long? page, long? perPage)
        {
            long size = perPage.GetValueOrDefault() > 0 ? perPage.Value : 40;
            long index = Math.Max(1, page.GetValueOrDefault(1));
            return all.Skip((int)((index - 1) * size)).Take((int)size).ToList();
        }

        private static bool InTime(string time, string begin, string end)
        {
            DateTime t, b, e;
            if (!DateTime.TryParse(time, out t))
            {
                return string.IsNullOrEmpty(begin) && string.IsNullOrEmpty(end);
            }
            return (!DateTime.TryParse(begin, out b) || t >= b) && (!DateTime.TryParse(end, out e) || t <= e);
        }

        private List<T> Load<T>(string collection)
        {
            string file = Path.Combine(Folder, collection + ".xml");
            if (!File.Exists(file))
            {
                return new List<T>();
            }
            using (FileStream s = File.OpenRead(file))
            {
                return (List<T>)new XmlSerializer(typeof(List<T>), new XmlRootAttribute(collection)).Deserialize(s);
            }
        }

        private void Save<T>(string collection, List<T> records)
        {
            Directory.CreateDirectory(Folder);
            using (FileStream s = File.Create(Path.Combine(Folder, collection + ".xml")))
            {
                new XmlSerializer(typeof(List<T>), new XmlRootAttribute(collection)).Serialize(s, records);
            }
        }
    }
}
