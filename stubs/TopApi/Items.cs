// Stand-in for Top.Api's item calls (Taobao open-platform client library: Top.Api.Request and
// Top.Api.Response for taobao.items.onsale.get, taobao.items.inventory.get, taobao.item.get/add/
// update/delete, listing and delisting, item images, property images and SKUs): the fields the
// project sets and reads; each request answers from the seller's items in the local store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Top.Api.Domain;
using Top.Api.Response;
using Top.Api.Util;

namespace Top.Api.Request
{
    /// <summary>
    /// What the item lists share: the filters on the seller's items and the paging.
    /// </summary>
    internal static class ItemFilter
    {
        internal const string NotFound = "isv.item-get-service-error:ITEM_NOT_FOUND";

        internal static IEnumerable<Item> Match(IEnumerable<Item> items, string q, string sellerCids)
        {
            if (!string.IsNullOrEmpty(q))
            {
                items = items.Where(i => i.Title != null && i.Title.Contains(q));
            }
            if (!string.IsNullOrEmpty(sellerCids))
            {
                string[] cids = sellerCids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                items = items.Where(i => i.SellerCids != null
                    && i.SellerCids.Split(',').Any(c => cids.Contains(c.Trim())));
            }
            return items.OrderBy(i => i.NumIid);
        }

        /// <summary>
        /// The SKUs a request carries: four comma lists aligned by position (a leading comma, as
        /// the project builds them, starts the lists).
        /// </summary>
        internal static List<Sku> Skus(Item item, string properties, string prices, string quantities, string outerIds)
        {
            string[] props = Split(properties);
            string[] priceList = Split(prices);
            string[] quantityList = Split(quantities);
            string[] outerIdList = Split(outerIds);
            List<Sku> skus = new List<Sku>();
            List<Sku> old = item.Skus ?? new List<Sku>();
            for (int i = 0; i < props.Length; i++)
            {
                Sku sku = new Sku();
                Sku same = old.FirstOrDefault(s => s.Properties == props[i]);
                sku.SkuId = same != null ? same.SkuId
                    : TopStore.NextId(old.Select(s => s.SkuId).Concat(skus.Select(s => s.SkuId)), item.NumIid * 100 + 1);
                sku.Properties = props[i];
                sku.Price = i < priceList.Length ? priceList[i] : null;
                long quantity;
                long.TryParse(i < quantityList.Length ? quantityList[i] : null, out quantity);
                sku.Quantity = quantity;
                sku.OuterId = i < outerIdList.Length ? outerIdList[i] : null;
                skus.Add(sku);
            }
            return skus;
        }

        private static string[] Split(string list)
        {
            if (list == null)
            {
                return new string[0];
            }
            if (list.StartsWith(","))
            {
                list = list.Substring(1);
            }
            return list.Split(',');
        }

        internal static byte[] Content(FileItem image, byte[] contentByte)
        {
            return image != null ? image.GetContent() : contentByte;
        }

        internal static string Extension(FileItem image)
        {
            string ext = image == null ? null : Path.GetExtension(image.FileName);
            return string.IsNullOrEmpty(ext) ? ".jpg" : ext;
        }
    }

    /// <summary>出售中的商品 (approve_status onsale)</summary>
    public class ItemsOnsaleGetRequest : ITopRequest<ItemsOnsaleGetResponse>, IStoreRequest
    {
        public string Fields { get; set; }
        public long? PageNo { get; set; }
        public long? PageSize { get; set; }
        public string Q { get; set; }
        public string SellerCids { get; set; }
        public bool? HasShowcase { get; set; }

        public string GetApiName() { return "taobao.items.onsale.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            IEnumerable<Item> items = shop.Items.Where(i => i.ApproveStatus == "onsale");
            if (HasShowcase.HasValue)
            {
                items = items.Where(i => i.HasShowcase == HasShowcase.Value);
            }
            items = ItemFilter.Match(items, Q, SellerCids);
            ItemsOnsaleGetResponse response = new ItemsOnsaleGetResponse();
            response.Items = TopStore.Page(items, PageNo, PageSize, 40).Select(i => StoreXml.Select(i, Fields)).ToList();
            return response;
        }
    }

    /// <summary>
    /// 仓库中的商品 (approve_status instock). Banner: for_shelved all of them, off_shelf those the
    /// seller took down (a delist time is set), sold_out those with none left, violation_off_shelf
    /// those taken down for a violation.
    /// </summary>
    public class ItemsInventoryGetRequest : ITopRequest<ItemsInventoryGetResponse>, IStoreRequest
    {
        public string Fields { get; set; }
        public long? PageNo { get; set; }
        public long? PageSize { get; set; }
        public string Q { get; set; }
        public string SellerCids { get; set; }
        public string Banner { get; set; }

        public string GetApiName() { return "taobao.items.inventory.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            IEnumerable<Item> items = shop.Items.Where(i => i.ApproveStatus != "onsale");
            // Only three banners narrow the list. Any other value, such as regular_shelved or
            // never_on_shelf, which the platform also takes, keeps every warehouse item, as
            // for_shelved does.
            switch (Banner)
            {
                case "off_shelf":
                    items = items.Where(i => !i.Violation && !string.IsNullOrEmpty(i.DelistTime));
                    break;
                case "sold_out":
                    items = items.Where(i => i.Num == 0);
                    break;
                case "violation_off_shelf":
                    items = items.Where(i => i.Violation);
                    break;
            }
            items = ItemFilter.Match(items, Q, SellerCids);
            ItemsInventoryGetResponse response = new ItemsInventoryGetResponse();
            response.Items = TopStore.Page(items, PageNo, PageSize, 40).Select(i => StoreXml.Select(i, Fields)).ToList();
            return response;
        }
    }

    /// <summary>单个商品</summary>
    public class ItemGetRequest : ITopRequest<ItemGetResponse>, IStoreRequest
    {
        public string Fields { get; set; }
        public long? NumIid { get; set; }

        public string GetApiName() { return "taobao.item.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Item item = shop.FindItem(NumIid);
            if (item == null)
            {
                // Another seller's item is not open to this one.
                if (TopStore.AllShops().Any(s => s.Session != shop.Session && s.FindItem(NumIid) != null))
                {
                    return TopStore.Fail<ItemGetResponse>("isv.invalid-permission:get-item", "isv.invalid-permission:get-item 没有权限获取该商品");
                }
                return TopStore.Fail<ItemGetResponse>(ItemFilter.NotFound, "没有找到宝贝");
            }
            ItemGetResponse response = new ItemGetResponse();
            response.Item = StoreXml.Select(item, Fields);
            return response;
        }
    }

    /// <summary>
    /// The item fields that an add and an update both carry; ApplyTo stores those that are set.
    /// </summary>
    public abstract class ItemFieldsRequest
    {
        internal ItemFieldsRequest()
        {
        }

        public string Title { get; set; }
        public long? Cid { get; set; }
        public string Type { get; set; }
        public string StuffStatus { get; set; }
        public string ApproveStatus { get; set; }
        public string Price { get; set; }
        public long? Num { get; set; }
        public string Desc { get; set; }
        public string OuterId { get; set; }
        public long? ProductId { get; set; }
        public string LocationState { get; set; }
        public string LocationCity { get; set; }
        public DateTime? ListTime { get; set; }
        public bool? HasShowcase { get; set; }
        public bool? HasDiscount { get; set; }
        public bool? HasInvoice { get; set; }
        public bool? HasWarranty { get; set; }
        public bool? SellPromise { get; set; }
        public string FreightPayer { get; set; }
        public long? PostageId { get; set; }
        public string PostFee { get; set; }
        public string ExpressFee { get; set; }
        public string EmsFee { get; set; }
        public string Increment { get; set; }
        public long? ValidThru { get; set; }
        public long? SubStock { get; set; }
        public long? AuctionPoint { get; set; }
        public long? AfterSaleId { get; set; }
        public string ItemSize { get; set; }
        public string ItemWeight { get; set; }
        public string SellerCids { get; set; }
        public string Props { get; set; }
        public string PropertyAlias { get; set; }
        public string InputPids { get; set; }
        public string InputStr { get; set; }
        public string SkuProperties { get; set; }
        public string SkuPrices { get; set; }
        public string SkuQuantities { get; set; }
        public string SkuOuterIds { get; set; }
        public string FoodSecurityPrdLicenseNo { get; set; }
        public string FoodSecurityDesignCode { get; set; }
        public string FoodSecurityFactory { get; set; }
        public string FoodSecurityFactorySite { get; set; }
        public string FoodSecurityContact { get; set; }
        public string FoodSecurityMix { get; set; }
        public string FoodSecurityPlanStorage { get; set; }
        public string FoodSecurityPeriod { get; set; }
        public string FoodSecurityFoodAdditive { get; set; }
        public string FoodSecuritySupplier { get; set; }
        public string FoodSecurityProductDateStart { get; set; }
        public string FoodSecurityProductDateEnd { get; set; }
        public string FoodSecurityStockDateStart { get; set; }
        public string FoodSecurityStockDateEnd { get; set; }
        public string FoodSecurityHealthProductNo { get; set; }

        internal void ApplyTo(Item item, string approveStatus)
        {
            item.Title = Title ?? item.Title;
            item.Cid = Cid ?? item.Cid;
            item.Type = Type ?? item.Type;
            item.StuffStatus = StuffStatus ?? item.StuffStatus;
            item.Price = Price ?? item.Price;
            item.Num = Num ?? item.Num;
            item.Desc = Desc ?? item.Desc;
            item.OuterId = OuterId ?? item.OuterId;
            item.ProductId = ProductId ?? item.ProductId;
            if (LocationState != null || LocationCity != null)
            {
                item.Location = item.Location ?? new Location();
                item.Location.State = LocationState ?? item.Location.State;
                item.Location.City = LocationCity ?? item.Location.City;
            }
            item.HasShowcase = HasShowcase ?? item.HasShowcase;
            item.HasDiscount = HasDiscount ?? item.HasDiscount;
            item.HasInvoice = HasInvoice ?? item.HasInvoice;
            item.HasWarranty = HasWarranty ?? item.HasWarranty;
            item.SellPromise = SellPromise ?? item.SellPromise;
            item.FreightPayer = FreightPayer ?? item.FreightPayer;
            item.PostageId = PostageId ?? item.PostageId;
            item.PostFee = PostFee ?? item.PostFee;
            item.ExpressFee = ExpressFee ?? item.ExpressFee;
            item.EmsFee = EmsFee ?? item.EmsFee;
            item.Increment = Increment ?? item.Increment;
            item.ValidThru = ValidThru ?? item.ValidThru;
            item.SubStock = SubStock ?? item.SubStock;
            item.AuctionPoint = AuctionPoint ?? item.AuctionPoint;
            item.AfterSaleId = AfterSaleId ?? item.AfterSaleId;
            item.ItemSize = ItemSize ?? item.ItemSize;
            item.ItemWeight = ItemWeight ?? item.ItemWeight;
            item.SellerCids = SellerCids ?? item.SellerCids;
            item.Props = Props ?? item.Props;
            item.PropertyAlias = PropertyAlias ?? item.PropertyAlias;
            item.InputPids = InputPids ?? item.InputPids;
            item.InputStr = InputStr ?? item.InputStr;
            if (SkuProperties != null)
            {
                item.Skus = ItemFilter.Skus(item, SkuProperties, SkuPrices, SkuQuantities, SkuOuterIds);
            }
            if (FoodSecurityPrdLicenseNo != null || FoodSecurityDesignCode != null || FoodSecurityFactory != null
                || FoodSecurityFactorySite != null || FoodSecurityHealthProductNo != null)
            {
                FoodSecurity food = item.FoodSecurity ?? new FoodSecurity();
                food.PrdLicenseNo = FoodSecurityPrdLicenseNo ?? food.PrdLicenseNo;
                food.DesignCode = FoodSecurityDesignCode ?? food.DesignCode;
                food.Factory = FoodSecurityFactory ?? food.Factory;
                food.FactorySite = FoodSecurityFactorySite ?? food.FactorySite;
                food.Contact = FoodSecurityContact ?? food.Contact;
                food.Mix = FoodSecurityMix ?? food.Mix;
                food.PlanStorage = FoodSecurityPlanStorage ?? food.PlanStorage;
                food.Period = FoodSecurityPeriod ?? food.Period;
                food.FoodAdditive = FoodSecurityFoodAdditive ?? food.FoodAdditive;
                food.Supplier = FoodSecuritySupplier ?? food.Supplier;
                food.ProductDateStart = FoodSecurityProductDateStart ?? food.ProductDateStart;
                food.ProductDateEnd = FoodSecurityProductDateEnd ?? food.ProductDateEnd;
                food.StockDateStart = FoodSecurityStockDateStart ?? food.StockDateStart;
                food.StockDateEnd = FoodSecurityStockDateEnd ?? food.StockDateEnd;
                food.HealthProductNo = FoodSecurityHealthProductNo ?? food.HealthProductNo;
                item.FoodSecurity = food;
            }
            // onsale lists the item now, unless a list time is given (timed listing); instock keeps it in the warehouse.
            if (ListTime.HasValue)
            {
                item.IsTiming = true;
                item.ApproveStatus = "instock";
                item.ListTime = ListTime.Value.ToString(TopStore.DateFormat);
            }
            else if (approveStatus == "onsale" && item.ApproveStatus != "onsale")
            {
                Listing.Up(item);
            }
            else if (approveStatus == "instock" && item.ApproveStatus == "onsale")
            {
                Listing.Down(item);
            }
        }
    }

    internal static class Listing
    {
        internal static void Up(Item item)
        {
            item.ApproveStatus = "onsale";
            item.IsTiming = false;
            item.ListTime = TopStore.Now();
            item.DelistTime = DateTime.Now.AddDays(item.ValidThru > 0 ? item.ValidThru : 7).ToString(TopStore.DateFormat);
        }

        internal static void Down(Item item)
        {
            item.ApproveStatus = "instock";
            item.DelistTime = TopStore.Now();
        }
    }

    /// <summary>发布商品: stores the item the request carries and answers its new num_iid.</summary>
    public class ItemAddRequest : ItemFieldsRequest, ITopRequest<ItemAddResponse>, IStoreRequest
    {
        public string GetApiName() { return "taobao.item.add"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Item item = new Item();
            item.NumIid = TopStore.NextId(shop.Items.Select(i => i.NumIid), 1000001);
            item.Created = TopStore.Now();
            item.ApproveStatus = "instock";
            item.ValidThru = 7;
            item.DetailUrl = "http://item.taobao.com/item.htm?id=" + item.NumIid;
            item.ItemImgs = new List<ItemImg>();
            item.PropImgs = new List<PropImg>();
            item.Skus = new List<Sku>();
            ApplyTo(item, ApproveStatus ?? "onsale");
            shop.Items.Add(item);
            shop.Changed = true;
            ItemAddResponse response = new ItemAddResponse();
            response.Item = new Item();
            response.Item.NumIid = item.NumIid;
            response.Item.Created = item.Created;
            return response;
        }
    }

    /// <summary>更新商品: stores the fields the request carries.</summary>
    public class ItemUpdateRequest : ItemFieldsRequest, ITopRequest<ItemUpdateResponse>, IStoreRequest
    {
        public long? NumIid { get; set; }

        public string GetApiName() { return "taobao.item.update"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Item item = shop.FindItem(NumIid);
            if (item == null)
            {
                return TopStore.Fail<ItemUpdateResponse>(ItemFilter.NotFound, "没有找到宝贝");
            }
            ApplyTo(item, ApproveStatus);
            shop.Changed = true;
            return new ItemUpdateResponse();
        }
    }

    /// <summary>上架</summary>
    public class ItemUpdateListingRequest : ITopRequest<ItemUpdateListingResponse>, IStoreRequest
    {
        public long? NumIid { get; set; }
        public long? Num { get; set; }

        public string GetApiName() { return "taobao.item.update.listing"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Item item = shop.FindItem(NumIid);
            if (item == null)
            {
                return TopStore.Fail<ItemUpdateListingResponse>("isv.item-listing-service-error:ITEM_NOT_FOUND", "没有找到宝贝");
            }
            item.Num = Num ?? item.Num;
            Listing.Up(item);
            shop.Changed = true;
            return new ItemUpdateListingResponse();
        }
    }

    /// <summary>下架</summary>
    public class ItemUpdateDelistingRequest : ITopRequest<ItemUpdateDelistingResponse>, IStoreRequest
    {
        public long? NumIid { get; set; }

        public string GetApiName() { return "taobao.item.update.delisting"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Item item = shop.FindItem(NumIid);
            if (item == null)
            {
                return TopStore.Fail<ItemUpdateDelistingResponse>("isv.item-listing-service-error:ITEM_NOT_FOUND", "没有找到宝贝");
            }
            Listing.Down(item);
            shop.Changed = true;
            return new ItemUpdateDelistingResponse();
        }
    }

    /// <summary>删除商品</summary>
    public class ItemDeleteRequest : ITopRequest<ItemDeleteResponse>, IStoreRequest
    {
        public long? NumIid { get; set; }

        public string GetApiName() { return "taobao.item.delete"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Item item = shop.FindItem(NumIid);
            if (item == null)
            {
                return TopStore.Fail<ItemDeleteResponse>("isv.item-is-delete:invalid-numIid-or-iid", "该商品已被删除");
            }
            shop.Items.Remove(item);
            shop.Changed = true;
            return new ItemDeleteResponse();
        }
    }

    /// <summary>
    /// 商品图片: a new image with the file, or (with Id) the existing image moved to Position.
    /// IsMajor makes it the main image (position 0).
    /// </summary>
    public class ItemImgUploadRequest : ITopRequest<ItemImgUploadResponse>, IStoreRequest
    {
        public long? NumIid { get; set; }
        public long? Id { get; set; }
        public long? Position { get; set; }
        public bool? IsMajor { get; set; }
        public FileItem Image { get; set; }

        public string GetApiName() { return "taobao.item.img.upload"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Item item = shop.FindItem(NumIid);
            if (item == null)
            {
                return TopStore.Fail<ItemImgUploadResponse>("isv.item-image-upload-service-error:ITEM_NOT_FOUND", "没有找到宝贝");
            }
            item.ItemImgs = item.ItemImgs ?? new List<ItemImg>();
            ItemImg img = Id.HasValue ? item.ItemImgs.FirstOrDefault(i => i.Id == Id.Value) : null;
            if (img == null)
            {
                if (Image == null)
                {
                    return TopStore.Fail<ItemImgUploadResponse>("isv.picture-service-error:IMAGE_NOT_FOUND", "图片不存在");
                }
                img = new ItemImg();
                img.Id = TopStore.NextId(shop.Items.Where(i => i.ItemImgs != null).SelectMany(i => i.ItemImgs).Select(i => i.Id), 1);
                img.Url = shop.SavePicture("item_" + item.NumIid + "_" + img.Id + ItemFilter.Extension(Image), Image.GetContent());
                item.ItemImgs.Add(img);
            }
            img.Position = IsMajor.GetValueOrDefault() ? 0 : Position ?? img.Position;
            shop.Changed = true;
            ItemImgUploadResponse response = new ItemImgUploadResponse();
            response.ItemImg = img;
            return response;
        }
    }

    /// <summary>删除商品图片</summary>
    public class ItemImgDeleteRequest : ITopRequest<ItemImgDeleteResponse>, IStoreRequest
    {
        public long? NumIid { get; set; }
        public long? Id { get; set; }

        public string GetApiName() { return "taobao.item.img.delete"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Item item = shop.FindItem(NumIid);
            if (item == null)
            {
                return TopStore.Fail<ItemImgDeleteResponse>(ItemFilter.NotFound, "没有找到宝贝");
            }
            ItemImg img = item.ItemImgs == null ? null : item.ItemImgs.FirstOrDefault(i => i.Id == Id.GetValueOrDefault());
            if (img == null)
            {
                return TopStore.Fail<ItemImgDeleteResponse>("isv.picture-service-error:IMAGE_NOT_FOUND", "图片不存在");
            }
            item.ItemImgs.Remove(img);
            shop.Changed = true;
            return new ItemImgDeleteResponse();
        }
    }

    /// <summary>属性图片: a new one for the properties, or (with Id) a new file for an existing one.</summary>
    public class ItemPropimgUploadRequest : ITopRequest<ItemPropimgUploadResponse>, IStoreRequest
    {
        public long? NumIid { get; set; }
        public long? Id { get; set; }
        public string Properties { get; set; }
        public long? Position { get; set; }
        public FileItem Image { get; set; }
        public byte[] ContentByte { get; set; }

        public string GetApiName() { return "taobao.item.propimg.upload"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Item item = shop.FindItem(NumIid);
            if (item == null)
            {
                return TopStore.Fail<ItemPropimgUploadResponse>("isv.item-image-upload-service-error:ITEM_NOT_FOUND", "没有找到宝贝");
            }
            item.PropImgs = item.PropImgs ?? new List<PropImg>();
            PropImg img = Id.HasValue ? item.PropImgs.FirstOrDefault(i => i.Id == Id.Value) : null;
            byte[] content = ItemFilter.Content(Image, ContentByte);
            if (img == null)
            {
                if (content == null)
                {
                    return TopStore.Fail<ItemPropimgUploadResponse>("isv.picture-service-error:IMAGE_NOT_FOUND", "图片不存在");
                }
                img = new PropImg();
                img.Id = TopStore.NextId(shop.Items.Where(i => i.PropImgs != null).SelectMany(i => i.PropImgs).Select(i => i.Id), 1);
                item.PropImgs.Add(img);
            }
            img.Properties = Properties ?? img.Properties;
            img.Position = Position ?? img.Position;
            if (content != null)
            {
                img.Url = shop.SavePicture("prop_" + item.NumIid + "_" + img.Id + ItemFilter.Extension(Image), content);
            }
            shop.Changed = true;
            ItemPropimgUploadResponse response = new ItemPropimgUploadResponse();
            response.PropImg = img;
            return response;
        }
    }

    /// <summary>删除属性图片</summary>
    public class ItemPropimgDeleteRequest : ITopRequest<ItemPropimgDeleteResponse>, IStoreRequest
    {
        public long? NumIid { get; set; }
        public long? Id { get; set; }

        public string GetApiName() { return "taobao.item.propimg.delete"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Item item = shop.FindItem(NumIid);
            if (item == null)
            {
                return TopStore.Fail<ItemPropimgDeleteResponse>(ItemFilter.NotFound, "没有找到宝贝");
            }
            PropImg img = item.PropImgs == null ? null : item.PropImgs.FirstOrDefault(i => i.Id == Id.GetValueOrDefault());
            if (img == null)
            {
                return TopStore.Fail<ItemPropimgDeleteResponse>("isv.picture-service-error:IMAGE_NOT_FOUND", "图片不存在");
            }
            item.PropImgs.Remove(img);
            shop.Changed = true;
            return new ItemPropimgDeleteResponse();
        }
    }

    /// <summary>删除SKU</summary>
    public class ItemSkuDeleteRequest : ITopRequest<ItemSkuDeleteResponse>, IStoreRequest
    {
        public long? NumIid { get; set; }
        public string Properties { get; set; }

        public string GetApiName() { return "taobao.item.sku.delete"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Item item = shop.FindItem(NumIid);
            if (item == null)
            {
                return TopStore.Fail<ItemSkuDeleteResponse>(ItemFilter.NotFound, "没有找到宝贝");
            }
            Sku sku = item.Skus == null ? null : item.Skus.FirstOrDefault(s => s.Properties == Properties);
            if (sku == null)
            {
                return TopStore.Fail<ItemSkuDeleteResponse>("isv.item-sku-delete-service-error:SKU_NOT_FOUND", "没有找到SKU");
            }
            item.Skus.Remove(sku);
            shop.Changed = true;
            return new ItemSkuDeleteResponse();
        }
    }
}

namespace Top.Api.Response
{
    public class ItemsOnsaleGetResponse : TopResponse
    {
        /// <summary>
        /// The SDK's list responses also have TotalResults, the count before paging. This stub and
        /// the inventory one below have only Items, so a caller gets no total.
        /// </summary>
        public List<Item> Items { get; set; }
    }

    public class ItemsInventoryGetResponse : TopResponse
    {
        public List<Item> Items { get; set; }
    }

    public class ItemGetResponse : TopResponse
    {
        public Item Item { get; set; }
    }

    public class ItemAddResponse : TopResponse
    {
        public Item Item { get; set; }
    }

    /// <summary>
    /// The SDK's update, listing, delisting and delete responses each carry an Item with its
    /// num_iid. These stubs are empty, so a caller learns only success or the error.
    /// </summary>
    public class ItemUpdateResponse : TopResponse
    {
    }

    public class ItemUpdateListingResponse : TopResponse
    {
    }

    public class ItemUpdateDelistingResponse : TopResponse
    {
    }

    public class ItemDeleteResponse : TopResponse
    {
    }

    public class ItemImgUploadResponse : TopResponse
    {
        public ItemImg ItemImg { get; set; }
    }

    public class ItemImgDeleteResponse : TopResponse
    {
    }

    public class ItemPropimgUploadResponse : TopResponse
    {
        public PropImg PropImg { get; set; }
    }

    public class ItemPropimgDeleteResponse : TopResponse
    {
    }

    public class ItemSkuDeleteResponse : TopResponse
    {
    }
}
