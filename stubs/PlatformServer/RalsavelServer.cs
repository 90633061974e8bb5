// Stand-in of Paipai's open API server (what Open.Ralsavel's ApiClient posts to, path
// ralsavel/<business>/<operation>.xhtml), on the store PlatformStore\ralsavel\ (see XmlStore.cs):
//   items.xml            <item> records (itemCode, itemLocalCode, itemName, itemState, categoryId (shop category ids,
//                        ',' between), classId, sellerUin, stockCount, itemPrice (fen), sellerPayFreight (1 seller,
//                        2 buyer, else a freight's freightId), picLink, lastToSaleTime, detailInfo, ... as getItem answers them)
//   deals.xml            <dealInfo> records (dealCode, dealState, createTime, sellerUin, receiver..., itemList/itemInfo)
//   shops.xml            <shop> records (sellerUin, shopName, ... as getShopInfo answers them)
//   shopCategories.xml   <shopCategory> records with sellerUin; freights.xml <freight> records with sellerUin
//   receiverAddresses.xml <receiverAddress> records with buyerUin
//   users.xml            <user> records (uin, nickName, buyerCredit, sellerCredit as getUserInfo answers them)
//   albums.xml           <directory> records (ID, Name, parent, sellerUin) and <picture> records (URL, parent)
// The seller is the request's sellerUin, else the caller's uin. A list's itemState 1/2/8/9 (出售中/库内/
// 仓库中/橱窗下架) stands for IS_FOR_SALE/IS_IN_STORE/IS_SALE_ON_TIME/IS_SOLD_OUT.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PlatformServer
{
    internal class RalsavelServer
    {
        private static readonly string[] NotStored = { "format", "uin", "spid", "accessToken" };

        private static readonly Dictionary<string, string> ItemStates = new Dictionary<string, string>
        {
            { "1", "IS_FOR_SALE" }, { "2", "IS_IN_STORE" }, { "8", "IS_SALE_ON_TIME" }, { "9", "IS_SOLD_OUT" }
        };

        private readonly FormRequest request;

        private readonly XmlStore store = new XmlStore("ralsavel");

        private readonly string seller;

        public RalsavelServer(FormRequest request)
        {
            this.request = request;
            seller = string.IsNullOrEmpty(request["sellerUin"]) ? request["uin"] : request["sellerUin"];
        }

        public string Handle(string path)
        {
            string op = path.Replace(".xhtml", "");
            string root = op.Substring(op.IndexOf('/') + 1);
            switch (op)
            {
                case "item/sellerSearchItemList":
                    return ItemList(root);
                case "item/getItem":
                case "item/getItemDetailInfo":
                    return Get(root, "items", "item", request["itemCode"] != null ? "itemCode" : "itemLocalCode", "customAttr", "payType");
                case "item/addItem":
                    return AddItem(root);
                case "item/modifyItem":
                case "item/modifyItemDetailInfo":
                case "item/modifyItemState":
                case "item/modifyItemPic":
                case "item/uploadItemStockImage":
                    return ModifyItem(root);
                case "deal/sellerSearchDealList":
                    return DealList(root);
                case "deal/getDealDetail":
                case "deal/getDealRefundDetailInfo":
                    return Get(root, "deals", "dealInfo", "dealCode");
                case "deal/sellerConsignDealItem":
                case "deal/modifySellerNote":
                case "evaluation/evaluateDeal":
                    return ModifyDeal(root);
                case "shop/getShopInfo":
                    return Get(root, "shops", "shop", "sellerUin");
                case "shop/getShopCategoryList":
                    return SellerList(root, "shopCategories", "shopCategory", "sellerUin", seller, "shopCategoryList", new XElement("sellerUin", seller));
                case "shop/getFreightList":
                    List<XElement> freights = store.Load("freights").Elements("freight").Where(r => XmlStore.Value(r, "sellerUin") == seller).ToList();
                    return XmlStore.Reply(root, new XElement("totalCount", freights.Count), new XElement("freightList", freights));
                case "user/getUserInfo":
                    XElement user = XmlStore.Find(store.Load("users"), "user", "uin", request["userUin"]);
                    return user == null ? XmlStore.Error(root, "1", "not found: userUin=" + request["userUin"]) : XmlStore.Reply(root, XmlStore.Children(user));
                case "user/getReceiverAddressList":
                    string buyer = request["buyerUin"];
                    return SellerList(root, "receiverAddresses", "receiverAddress", "buyerUin", buyer, "receiverAddressList", new XElement("buyerUin", buyer));
                case "album/getRalsaVelAlbumList":
                case "album/createRalsaVelAlbumDir":
                case "album/uploadRalsaVelAlbumImage":
                    return Album(op, root);
            }
            return XmlStore.Error(root, "404", "no such operation: " + op);
        }

        /// <summary>The record's fields; those named in always are answered empty when the record has none.</summary>
        private string Get(string root, string collection, string recordName, string key, params string[] always)
        {
            XElement record = XmlStore.Find(store.Load(collection), recordName, key, request[key]);
            if (record == null)
            {
                return XmlStore.Error(root, "1", "not found: " + key + "=" + request[key]);
            }
            return XmlStore.Reply(root, XmlStore.Children(record), always.Where(f => record.Element(f) == null).Select(f => new XElement(f, "")));
        }

        private string SellerList(string root, string collection, string recordName, string key, string value, string listName, XElement head)
        {
            IEnumerable<XElement> records = store.Load(collection).Elements(recordName).Where(r => XmlStore.Value(r, key) == value);
            return XmlStore.Reply(root, head, new XElement(listName, records));
        }

        private string ItemList(string root)
        {
            string state = request["itemState"];
            if (state != null && ItemStates.ContainsKey(state))
            {
                state = ItemStates[state];
            }
            IEnumerable<XElement> items = store.Load("items").Elements("item").Where(r =>
                XmlStore.Value(r, "sellerUin") == seller
                && (request["itemName"] == null || (XmlStore.Value(r, "itemName") ?? "").Contains(request["itemName"]))
                && (request["categoryId"] == null || XmlStore.Value(r, "categoryId") == request["categoryId"])
                && (state == null || XmlStore.Value(r, "itemState") == state)
                && XmlStore.InTime(r, "lastToSaleTime", request["toSaleTimeBegin"], request["toSaleTimeEnd"]));
            int total, pageTotal;
            List<XElement> page = XmlStore.Page(items, request["pageIndex"], request["pageSize"], 20, out total, out pageTotal);
            return XmlStore.Reply(root, new XElement("countTotal", total), new XElement("pageIndex", Math.Max(1, XmlStore.ToInt(request["pageIndex"], 1))),
                new XElement("pageSize", page.Count), new XElement("pageTotal", pageTotal), new XElement("itemList", page));
        }

        private string AddItem(string root)
        {
            XElement items = store.Load("items");
            XElement item = new XElement("item", new XElement("itemCode", Guid.NewGuid().ToString("N").ToUpper()));
            SetItem(item, NotStored);
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            item.SetElementValue("createTime", now);
            item.SetElementValue("lastModifyTime", now);
            SavePictures(item);
            items.Add(item);
            store.Save(items);
            return XmlStore.Reply(root, item.Element("itemCode"), item.Element("itemLocalCode"), item.Element("itemState"));
        }

        private string ModifyItem(string root)
        {
            XElement items = store.Load("items");
            string key = request["itemCode"] != null ? "itemCode" : "itemLocalCode";
            XElement item = XmlStore.Find(items, "item", key, request[key]);
            if (item == null)
            {
                return XmlStore.Error(root, "1", "not found: " + key + "=" + request[key]);
            }
            string pic = SavePictures(item);
            SetItem(item, NotStored.Concat(new[] { "index", "stockStr" }).ToArray());
            item.SetElementValue("lastModifyTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            store.Save(items);
            return XmlStore.Reply(root, item.Element("itemCode"), item.Element("itemLocalCode"), item.Element("itemState"), new XElement("picLink", pic));
        }

        /// <summary>Writes an upload's fields into the item as getItem answers them: stockInfo (price,count,...; the first
        /// stock's) as itemPrice and stockCount; sellerPayFreight 0 (buyer) as 2, a template (freightId above 0) as its id;
        /// categoryId the shop category ids it names ("," names none); an itemState IS_IN_STORE (the seller's delist) as stateCode 12.</summary>
        private void SetItem(XElement item, string[] skip)
        {
            XmlStore.Set(item, request, skip.Concat(new[] { "stockInfo" }).ToArray());
            if (request["stockInfo"] != null)
            {
                string[] stock = request["stockInfo"].Split(',');
                item.SetElementValue("itemPrice", stock[0]);
                item.SetElementValue("stockCount", stock[1]);
            }
            if (XmlStore.ToInt(request["freightId"], 0) > 0)
            {
                item.SetElementValue("sellerPayFreight", request["freightId"]);
            }
            else if (request["sellerPayFreight"] == "0")
            {
                item.SetElementValue("sellerPayFreight", 2);
            }
            if (request["categoryId"] != null)
            {
                item.SetElementValue("categoryId", string.Join(",", request["categoryId"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)));
            }
            if (request["itemState"] == "IS_IN_STORE")
            {
                item.SetElementValue("stateCode", 12);
            }
        }

        /// <summary>Keeps the uploaded pictures: the main one (index 0) as picLink, others as picLink&lt;index&gt;,
        /// a stock's picture under stockPic with its stockStr. Returns the last address.</summary>
        private string SavePictures(XElement item)
        {
            string url = null;
            foreach (UploadedFile file in request.Files.Values)
            {
                url = store.SavePicture(request, file);
                if (request["stockStr"] != null)
                {
                    item.Add(new XElement("stockPic", new XElement("stockStr", request["stockStr"]), new XElement("picLink", url)));
                }
                else
                {
                    int index = XmlStore.ToInt(request["index"], 0);
                    item.SetElementValue(index == 0 ? "picLink" : "picLink" + index, url);
                }
            }
            return url;
        }

        private string DealList(string root)
        {
            string timeField = request["timeType"] == "UPDATE" ? "lastUpdateTime" : "createTime";
            IEnumerable<XElement> deals = store.Load("deals").Elements("dealInfo").Where(r =>
                XmlStore.Value(r, "sellerUin") == seller
                && (request["dealCode"] == null || XmlStore.Value(r, "dealCode") == request["dealCode"])
                && (request["dealState"] == null || XmlStore.Value(r, "dealState") == request["dealState"])
                && (request["itemNameKey"] == null || r.Descendants("itemName").Any(n => n.Value.Contains(request["itemNameKey"])))
                && XmlStore.InTime(r, timeField, request["timeBegin"], request["timeEnd"]));
            int total, pageTotal;
            List<XElement> page = XmlStore.Page(deals, request["pageIndex"], request["pageSize"], 20, out total, out pageTotal);
            return XmlStore.Reply(root, new XElement("countTotal", total), new XElement("pageIndex", Math.Max(1, XmlStore.ToInt(request["pageIndex"], 1))),
                new XElement("pageTotal", pageTotal), new XElement("dealList", page));
        }

        private string ModifyDeal(string root)
        {
            XElement deals = store.Load("deals");
            XElement deal = XmlStore.Find(deals, "dealInfo", "dealCode", request["dealCode"]);
            if (deal == null)
            {
                return XmlStore.Error(root, "1", "not found: dealCode=" + request["dealCode"]);
            }
            XmlStore.Set(deal, request, NotStored);
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (request["logisticsCode"] != null)
            {
                deal.SetElementValue("wuliuCompany", request["logisticsName"]);
                deal.SetElementValue("wuliuCode", request["logisticsCode"]);
                deal.SetElementValue("dealState", "DS_WAIT_BUYER_RECEIVE");
                deal.SetElementValue("sellerConsignmentTime", now);
            }
            deal.SetElementValue("lastUpdateTime", now);
            store.Save(deals);
            return XmlStore.Reply(root, deal.Element("dealCode"));
        }

        /// <summary>The picture space: directories under a parent ("/" or a directory's ID) and pictures in them.</summary>
        private string Album(string op, string root)
        {
            XElement albums = store.Load("albums");
            string parent = request["path"] ?? "/";
            if (op == "album/createRalsaVelAlbumDir")
            {
                XElement dir = albums.Elements("directory").FirstOrDefault(d => XmlStore.Value(d, "parent") == parent
                    && XmlStore.Value(d, "Name") == request["newDirName"] && XmlStore.Value(d, "sellerUin") == seller);
                if (dir == null)
                {
                    dir = new XElement("directory", new XElement("Name", request["newDirName"]), new XElement("ID", albums.Elements("directory").Count() + 1),
                        new XElement("ModifyTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), new XElement("parent", parent), new XElement("sellerUin", seller));
                    albums.Add(dir);
                    store.Save(albums);
                }
                return XmlStore.Reply(root, new XElement("pathId", XmlStore.Value(dir, "ID")), new XElement("dirName", XmlStore.Value(dir, "Name")));
            }
            if (op == "album/uploadRalsaVelAlbumImage")
            {
                if (!request.Files.ContainsKey("pic"))
                {
                    return XmlStore.Error(root, "2", "no picture");
                }
                UploadedFile file = request.Files["pic"];
                XElement picture = new XElement("picture", new XElement("SequenceNumber", albums.Elements("picture").Count() + 1),
                    new XElement("PictureType", System.IO.Path.GetExtension(file.FileName).TrimStart('.')), new XElement("FileSize", file.Data.Length),
                    new XElement("URL", store.SavePicture(request, file)), new XElement("Name", request["fileName"] ?? file.FileName),
                    new XElement("parent", parent), new XElement("sellerUin", seller));
                albums.Add(picture);
                store.Save(albums);
                return XmlStore.Reply(root, new XElement("Pictures", picture));
            }
            IEnumerable<XElement> dirs = albums.Elements("directory").Where(d => XmlStore.Value(d, "parent") == parent && XmlStore.Value(d, "sellerUin") == seller);
            IEnumerable<XElement> pictures = albums.Elements("picture").Where(p => XmlStore.Value(p, "parent") == parent && XmlStore.Value(p, "sellerUin") == seller);
            return XmlStore.Reply(root, new XElement("files", new XElement("file", new XElement("Name", parent), new XElement("PicNum", pictures.Count()), new XElement("Pictures", pictures))),
                new XElement("directories", dirs));
        }
    }
}
