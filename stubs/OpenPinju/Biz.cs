// Stand-in of Pinju's client library (Open.Pinju): the platform's domain types, with the members the callers
// (NetShopSynch's Pinju tasks) read. Money named ...ByYuan is in yuan; MailCosts, DeliveryCosts, EmsCosts and a sku's
// Price are in fen. The store keeps these types as they are (see PinjuServer.cs).
using System.Collections.Generic;

namespace Open.Pinju.Biz
{
    public class Order
    {
        // The order's states as the SDK names them (NetShopSynch's Pinju order detail stores them in bill_order); the
        // numbers are the client's own for the same states (order state, shipping way, rating state).
        public enum OrderStateEnum { 空 = 0, 待付款 = 1, 买家已付款 = 2, 已发货 = 3, 交易完成 = 4, 关闭订单退款成功 = 5 }
        public enum ShippingTypeEnum { 空 = 0, 自提 = 1, 平邮 = 2, 快递 = 3, EMS快递 = 4 }
        public enum AppraiseStateEnum { 未评价 = 1, 买家已评价 = 2, 卖家已评价 = 3, 双方已评价 = 4 }
        public long OrderId { get; set; }
        public int OrderState { get; set; }
        public string Created { get; set; }
        public string BuyerNick { get; set; }
        public string BuyerMeMo { get; set; }
        public decimal PriceAmountByYuan { get; set; }
        public int IsBuyerRate { get; set; }
        public int IsSellerRate { get; set; }
        public Logistics logistics { get; set; }
        public List<OrderItem> orderItemlist { get; set; }
    }

    public class OrderItem
    {
        public long ItemId { get; set; }
        public string ItemTitle { get; set; }
        public string SnapId { get; set; }
        public string ItemSkuAttributes { get; set; }
        public int OrderItemState { get; set; }
        public int? RefundState { get; set; }
        public string ItemPicUrl { get; set; }
        public decimal OriginalPriceByYuan { get; set; }
        public int BuyNum { get; set; }
        public decimal TotalAmountByYuan { get; set; }
    }

    public class Logistics
    {
        public string FullName { get; set; }
        public string Prov { get; set; }
        public string City { get; set; }
        public string Area { get; set; }
        public string Address { get; set; }
        public string Post { get; set; }
        public string Phone { get; set; }
        public string MobilePhone { get; set; }
        public int ConsignmentMode { get; set; }
        public decimal postPriceByYuan { get; set; }
        public string LogisticsType { get; set; }
        public string OutLogisticsId { get; set; }
        public string ConsingTime { get; set; }
    }

    public class OrderRespDatas
    {
        public Order order { get; set; }
    }

    /// <summary>An item as the item list shows it.</summary>
    public class ItemList
    {
        public long Id { get; set; }
        public string Title { get; set; }
        public string StoreCategories { get; set; }
        public int Status { get; set; }
    }

    public class Item
    {
        public long Id { get; set; }
        public string Title { get; set; }
        public string Code { get; set; }
        public int? Status { get; set; }
        public int? ItemDegree { get; set; }
        public long CatetoryId { get; set; }
        public string StoreCategories { get; set; }
        public decimal PriceByYuan { get; set; }
        public long CurStock { get; set; }
        public string Provinces { get; set; }
        public string City { get; set; }
        public int? FreightType { get; set; }
        public string FreeTemplateId { get; set; }
        public long MailCosts { get; set; }
        public long DeliveryCosts { get; set; }
        public long EmsCosts { get; set; }
        public string StartTime { get; set; }
        public string Description { get; set; }
        /// <summary>"propertyId@:@value@;@propertyId@:@value..."</summary>
        public string PropertyValue { get; set; }
        public string PicUrl { get; set; }
        public List<Pic> PicList { get; set; }
        public List<Sku> SkuList { get; set; }
        public List<CustomSku> CustomSkuList { get; set; }
    }

    public class ItemRespDatas
    {
        public Item item { get; set; }
    }

    public class Pic
    {
        public string PicUrl { get; set; }
    }

    public class Sku
    {
        public long ItemId { get; set; }
        public string SalePv1 { get; set; }
        public string SalePv2 { get; set; }
        public string SalePv3 { get; set; }
        public string SalePv4 { get; set; }
        public decimal? Price { get; set; }
        public long CurrentStock { get; set; }
    }

    public class CustomSku
    {
        public long CateProValueId { get; set; }
        public string Value { get; set; }
        public string ImgUrl { get; set; }
    }

    public class ShopCategory
    {
        public long CateId { get; set; }
        public string CateName { get; set; }
        public int SortId { get; set; }
        public List<ShopCategoryChild> childCates { get; set; }
    }

    public class ShopCategoryChild
    {
        public long CateId { get; set; }
        public string CateName { get; set; }
        public int SortId { get; set; }
    }

    public class LogisticsTemplate
    {
        public long Id { get; set; }
        public string TemplateName { get; set; }
    }

    /// <summary>The outcome for one item of a listing, delisting or deletion.</summary>
    public class ItemResultMsg
    {
        public long Id { get; set; }
        public string ResultMsg { get; set; }
    }

    /// <summary>A picture of an item update: NeedUpdate with the local file in PicUrl, else kept as it is.</summary>
    public class ItemUpdatePic
    {
        public bool NeedUpdate { get; set; }
        public string PicUrl { get; set; }
    }

    public class ImageInfo
    {
        public string ImageUrl { get; set; }
    }
}
