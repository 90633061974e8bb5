// Stand-in of the QQ buy open API server (what SelneNo's OpenApiOauth posts to, path qq/<business>/<api>.xhtml,
// the path of the address each request names on the platform's host), on the store PlatformStore\qq\
// (see XmlStore.cs); every record carries the seller's cooperatorId:
//   skus.xml          <sku> records (skuId, skuTitle, attr, classId, categoryId, skuLocalCode, lastUpdateTime,
//                     itemSkuId, skuDetail, ..., stockList/stock with stockLocalcode, price, stockCount, ...)
//   skuPics.xml       <skuPic> records (skuId, picIndex, picDesc, url)
//   deals.xml         <dealInfo> records (dealId, dealState, dealGenTime, lastUpdateTime, recv..., tradeList/tradeInfo)
//   stores.xml        <storeInfo> records; cooperators.xml <baseInfo> records (uid = cooperatorId, name, ...)
//   precedences.xml   <precedence> records; spus.xml <spu> records (spuId, classId, spuKeyAttr, skuList/apiSku, ...); shopCategories.xml <shopCategory>
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PlatformServer
{
    internal class QQServer
    {
        /// <summary>
        /// These fields are only kept out of stored records and are never checked, so any
        /// accessToken, or none, is accepted, while the real OAuth-based open API refuses a call
        /// without a valid access token.
        /// </summary>
        private static readonly string[] NotStored = { "appOAuthID", "uin", "accessToken" };

        /// <summary>The fields of an addSKU stockInfo value, in the order the client joins them with |^|.</summary>
        private static readonly string[] StockFields = { "stockhouseId", "stockLocalcode", "stockLocalBarcode", "primeCost", "price", "stockCount",
            "restrictedAreas", "stocklimitrule", "stockSaleState", "stockestimatedispatch", "virtualStockCount", "virtualStockestimatedispatch" };

        private readonly FormRequest request;

        private readonly XmlStore store = new XmlStore("qq");

        private readonly string cooperator;

        public QQServer(FormRequest request)
        {
            this.request = request;
            cooperator = request["cooperatorId"];
        }

        public string Handle(string path)
        {
            string op = path.Replace(".xhtml", "");
            string root = op.Substring(op.IndexOf('/') + 1) + "Response";
            switch (op)
            {
                case "item/getSkuList":
                case "item/getSKUListByTime":
                    return SkuList(root);
                case "item/getSKUInfo":
                case "item/getSKUDetail":
                case "item/getItemIdBySkuId":
                    XElement sku = Sku(store.Load("skus"));
                    return sku == null ? NotFound(root, "skuId") : XmlStore.Reply(root, XmlStore.Children(sku));
                case "item/addSKU":
                    return AddSku(root);
                case "item/modifySKU":
                case "item/addSKUDetail":
                    return ModifySku(root);
                case "item/modifySKUStock":
                    return ModifyStock(root);
                case "item/addSKUPic":
                    return AddPicture(root);
                case "item/getSKUPicList":
                    List<XElement> pics = Mine("skuPics", "skuPic").Where(p => XmlStore.Value(p, "skuId") == request["skuId"]).ToList();
                    return XmlStore.Reply(root, new XElement("countTotal", pics.Count), new XElement("skuPicList", pics));
                case "item/deleteSKUPicByIndex":
                    XElement all = store.Load("skuPics");
                    all.Elements("skuPic").Where(p => XmlStore.Value(p, "skuId") == request["skuId"] && XmlStore.Value(p, "picIndex") == request["picIndex"]).Remove();
                    store.Save(all);
                    return XmlStore.Reply(root);
                case "item/fetchSpuInfo":
                    return Wrapped(root, "spus", "spu", "spuId", request["spuId"]);
                case "user/getStoreList":
                    return XmlStore.Reply(root, new XElement("storeList", Mine("stores", "storeInfo")));
                case "user/getCooperatorBaseInfo":
                    return Wrapped(root, "cooperators", "baseInfo", "uid", cooperator);
                case "user/getAllPrecedence":
                    List<XElement> precedences = Mine("precedences", "precedence").ToList();
                    return XmlStore.Reply(root, new XElement("totalCount", precedences.Count), new XElement("precedenceList", precedences));
                case "deal/queryDealListV2":
                    return DealList(root);
                case "deal/queryDealDetailV2":
                    return Wrapped(root, "deals", "dealInfo", "dealId", request["dealId"]);
                case "deal/signShipV2":
                    return Ship(root);
                case "shop/addShopCategory":
                case "shop/updateShopCategory":
                case "shop/deleteShopCategory":
                    return ShopCategory(op, root);
            }
            return XmlStore.Error(root, "404", "no such api: " + op);
        }

        private IEnumerable<XElement> Mine(string collection, string recordName)
        {
            return store.Load(collection).Elements(recordName).Where(r => XmlStore.Value(r, "cooperatorId") == cooperator);
        }

        private XElement Sku(XElement skus)
        {
            return skus.Elements("sku").FirstOrDefault(s => XmlStore.Value(s, "skuId") == request["skuId"] && XmlStore.Value(s, "cooperatorId") == cooperator);
        }

        private string NotFound(string root, string key)
        {
            return XmlStore.Error(root, "1", "not found: " + key + "=" + request[key]);
        }

        private string Wrapped(string root, string collection, string recordName, string key, string value)
        {
            XElement record = Mine(collection, recordName).FirstOrDefault(r => XmlStore.Value(r, key) == value);
            return record == null ? XmlStore.Error(root, "1", "not found: " + key + "=" + value) : XmlStore.Reply(root, record);
        }

        private string SkuList(string root)
        {
            IEnumerable<XElement> skus = Mine("skus", "sku").Where(s =>
                (request["categoryId"] == null || XmlStore.Value(s, "categoryId") == request["categoryId"])
                && XmlStore.InTime(s, "lastUpdateTime", request["startTime"], request["endTime"]));
            int total, pageTotal;
            List<XElement> page = XmlStore.Page(skus, request["pageIndex"], request["pageSize"], 20, out total, out pageTotal);
            return XmlStore.Reply(root, new XElement("totalNum", total), new XElement("skuList", page));
        }

        /// <summary>A new sku goes under the cooperator's spu of its classId whose spuKeyAttr pairs all stand in
        /// attr (in any order); the other pairs of attr are its saleAttr/skuSaleAttr, and the spu's skuList names it.
        /// Each stockInfo value of the request is one stockList/stock.</summary>
        private string AddSku(string root)
        {
            string[] attr = (request["attr"] ?? string.Empty).Split('|');
            XElement spus = store.Load("spus");
            XElement spu = spus.Elements("spu").FirstOrDefault(s => XmlStore.Value(s, "cooperatorId") == cooperator && XmlStore.Value(s, "classId") == request["classId"]
                && (XmlStore.Value(s, "spuKeyAttr") ?? string.Empty).Split('|').All(attr.Contains));
            if (spu == null)
            {
                return XmlStore.Error(root, "1", "no spu of classId " + request["classId"] + " with the key attributes of attr=" + request["attr"]);
            }
            string saleAttr = string.Join("|", attr.Except(XmlStore.Value(spu, "spuKeyAttr").Split('|')));
            XElement skus = store.Load("skus");
            long next = skus.Elements("sku").Select(s => (long)XmlStore.ToInt(XmlStore.Value(s, "skuId"), 0)).DefaultIfEmpty(100000).Max() + 1;
            XElement sku = new XElement("sku", new XElement("skuId", next));
            XmlStore.Set(sku, request, NotStored.Concat(new[] { "stockInfo" }).ToArray());
            sku.Add(new XElement("stockList", (request.Fields.GetValues("stockInfo") ?? new string[0]).Select(Stock)));
            sku.SetElementValue("spuId", XmlStore.Value(spu, "spuId"));
            sku.SetElementValue("saleAttr", saleAttr);
            sku.SetElementValue("skuSaleAttr", saleAttr);
            sku.SetElementValue("lastUpdateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            skus.Add(sku);
            store.Save(skus);
            if (spu.Element("skuList") == null)
            {
                spu.Add(new XElement("skuList"));
            }
            spu.Element("skuList").Add(new XElement("apiSku", new XElement("cooperatorId", cooperator), new XElement("skuId", next), spu.Element("spuId"), new XElement("skuSaleAttr", saleAttr)));
            store.Save(spus);
            return XmlStore.Reply(root, sku.Element("skuId"), sku.Element("skuLocalCode"));
        }

        /// <summary>One stockList/stock of a stockInfo value: its fields under their names, a field sent as NULL left out.</summary>
        private static XElement Stock(string stockInfo)
        {
            string[] values = stockInfo.Split(new[] { "|^|" }, StringSplitOptions.None);
            return new XElement("stock", StockFields.Zip(values, (name, value) => new XElement(name, value)).Where(field => field.Value != "NULL"));
        }

        private string ModifySku(string root)
        {
            XElement skus = store.Load("skus");
            XElement sku = Sku(skus);
            if (sku == null)
            {
                return NotFound(root, "skuId");
            }
            XmlStore.Set(sku, request, NotStored);
            sku.SetElementValue("lastUpdateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            store.Save(skus);
            return XmlStore.Reply(root, sku.Element("skuId"));
        }

        /// <summary>A stock of the sku, found by stockLocalcode (added when the sku has none of that code).</summary>
        private string ModifyStock(string root)
        {
            XElement skus = store.Load("skus");
            XElement sku = Sku(skus);
            if (sku == null)
            {
                return NotFound(root, "skuId");
            }
            if (sku.Element("stockList") == null)
            {
                sku.Add(new XElement("stockList"));
            }
            XElement stock = XmlStore.Find(sku, "stock", "stockLocalcode", request["stockLocalcode"]);
            if (stock == null)
            {
                stock = new XElement("stock");
                sku.Element("stockList").Add(stock);
            }
            XmlStore.Set(stock, request, NotStored.Concat(new[] { "cooperatorId", "skuId" }).ToArray());
            sku.SetElementValue("lastUpdateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            store.Save(skus);
            return XmlStore.Reply(root, new XElement("skuCode", request["skuId"]), stock.Element("stockhouseId"), stock.Element("stockLocalcode"), stock.Element("stockLocalBarcode"));
        }

        private string AddPicture(string root)
        {
            XElement pics = store.Load("skuPics");
            string url = request.Files.ContainsKey("pic") ? store.SavePicture(request, request.Files["pic"]) : request["url"];
            pics.Elements("skuPic").Where(p => XmlStore.Value(p, "skuId") == request["skuId"] && XmlStore.Value(p, "picIndex") == request["index"]).Remove();
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            pics.Add(new XElement("skuPic", new XElement("cooperatorId", cooperator), new XElement("skuId", request["skuId"]), new XElement("picIndex", request["index"]),
                new XElement("picType", 0), new XElement("picDesc", request["skuPicDesc"]), new XElement("uploadTime", now),
                new XElement("lastUpdateTime", now), new XElement("url", url)));
            store.Save(pics);
            return XmlStore.Reply(root);
        }

        private string DealList(string root)
        {
            string timeField = request["timeType"] == "UPDATE" ? "lastUpdateTime" : "dealGenTime";
            IEnumerable<XElement> deals = Mine("deals", "dealInfo").Where(d =>
                (request["dealState"] == null || XmlStore.Value(d, "dealState") == request["dealState"])
                && XmlStore.InTime(d, timeField, request["timeBegin"], request["timeEnd"]));
            int total, pageTotal;
            List<XElement> page = XmlStore.Page(deals, request["pageIndex"], request["pageSize"], 20, out total, out pageTotal);
            return XmlStore.Reply(root, new XElement("pageIndex", Math.Max(1, XmlStore.ToInt(request["pageIndex"], 1))), new XElement("pageTotal", pageTotal),
                new XElement("countTotal", total), new XElement("dealList", page));
        }

        private string Ship(string root)
        {
            XElement deals = store.Load("deals");
            XElement deal = deals.Elements("dealInfo").FirstOrDefault(d => XmlStore.Value(d, "dealId") == request["dealId"] && XmlStore.Value(d, "cooperatorId") == cooperator);
            if (deal == null)
            {
                return NotFound(root, "dealId");
            }
            XmlStore.Set(deal, request, NotStored);
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            deal.SetElementValue("dealState", "STATE_WAIT_CONFIRM");
            deal.SetElementValue("dealConsignTime", now);
            deal.SetElementValue("lastUpdateTime", now);
            store.Save(deals);
            return XmlStore.Reply(root, deal.Element("dealId"), deal.Element("packageId"));
        }

        private string ShopCategory(string op, string root)
        {
            XElement categories = store.Load("shopCategories");
            XElement category = categories.Elements("shopCategory").FirstOrDefault(c => XmlStore.Value(c, "categoryId") == request["categoryId"] && XmlStore.Value(c, "cooperatorId") == cooperator);
            if (op == "shop/addShopCategory")
            {
                category = new XElement("shopCategory", new XElement("categoryId", categories.Elements("shopCategory").Count() + 1));
                categories.Add(category);
            }
            else if (category == null)
            {
                return NotFound(root, "categoryId");
            }
            if (op == "shop/deleteShopCategory")
            {
                category.Remove();
            }
            else
            {
                XmlStore.Set(category, request, NotStored);
            }
            store.Save(categories);
            return XmlStore.Reply(root, category.Element("categoryId"));
        }
    }
}
