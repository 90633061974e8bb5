// Stand-in for Top.Api.Domain (Taobao open-platform client library): the platform's objects with
// the fields the project reads (and, where marked, the few the local store keeps to answer
// lookups). In the store's files each field is an element named in the platform's style
// (NumIid -> num_iid), see TopStore.
using System.Collections.Generic;

namespace Top.Api.Domain
{
    /// <summary>商品</summary>
    public class Item
    {
        /// <summary>
        /// Unlike the SDK's domain classes, which derive from TopObject and map each property to an
        /// element with an XmlElement name, these are plain classes with only the properties listed
        /// and no attributes.
        /// </summary>
        public long NumIid { get; set; }
        public string Title { get; set; }
        public long Cid { get; set; }
        /// <summary>onsale or instock</summary>
        public string ApproveStatus { get; set; }
        public string Type { get; set; }
        public string StuffStatus { get; set; }
        public string Price { get; set; }
        public long Num { get; set; }
        public string Desc { get; set; }
        public string DetailUrl { get; set; }
        public string OuterId { get; set; }
        public long ProductId { get; set; }
        public Location Location { get; set; }
        public string Created { get; set; }
        public string ListTime { get; set; }
        public string DelistTime { get; set; }
        public bool IsTiming { get; set; }
        public bool Violation { get; set; }
        public bool HasShowcase { get; set; }
        public bool HasDiscount { get; set; }
        public bool HasInvoice { get; set; }
        public bool HasWarranty { get; set; }
        public bool SellPromise { get; set; }
        public string FreightPayer { get; set; }
        public long PostageId { get; set; }
        public string PostFee { get; set; }
        public string ExpressFee { get; set; }
        public string EmsFee { get; set; }
        public string Increment { get; set; }
        public long ValidThru { get; set; }
        public long SubStock { get; set; }
        public long AuctionPoint { get; set; }
        public long AfterSaleId { get; set; }
        public string ItemSize { get; set; }
        public string ItemWeight { get; set; }
        public string SellerCids { get; set; }
        /// <summary>Kept by the store: the pid:vid pairs the seller sent.</summary>
        public string Props { get; set; }
        public string PropsName { get; set; }
        public string PropertyAlias { get; set; }
        public string InputPids { get; set; }
        public string InputStr { get; set; }
        public FoodSecurity FoodSecurity { get; set; }
        public List<Sku> Skus { get; set; }
        public List<ItemImg> ItemImgs { get; set; }
        public List<PropImg> PropImgs { get; set; }
    }

    /// <summary>所在地</summary>
    public class Location
    {
        public string State { get; set; }
        public string City { get; set; }
    }

    /// <summary>食品安全信息</summary>
    public class FoodSecurity
    {
        public string PrdLicenseNo { get; set; }
        public string DesignCode { get; set; }
        public string Factory { get; set; }
        public string FactorySite { get; set; }
        public string Contact { get; set; }
        public string Mix { get; set; }
        public string PlanStorage { get; set; }
        public string Period { get; set; }
        public string FoodAdditive { get; set; }
        public string Supplier { get; set; }
        public string ProductDateStart { get; set; }
        public string ProductDateEnd { get; set; }
        public string StockDateStart { get; set; }
        public string StockDateEnd { get; set; }
        public string HealthProductNo { get; set; }
    }

    /// <summary>销售属性组合</summary>
    public class Sku
    {
        public long SkuId { get; set; }
        public string Properties { get; set; }
        public string Price { get; set; }
        public long Quantity { get; set; }
        public string OuterId { get; set; }
    }

    /// <summary>商品图片</summary>
    public class ItemImg
    {
        public long Id { get; set; }
        public string Url { get; set; }
        public long Position { get; set; }
    }

    /// <summary>属性图片</summary>
    public class PropImg
    {
        public long Id { get; set; }
        public string Properties { get; set; }
        public string Url { get; set; }
        public long Position { get; set; }
    }

    /// <summary>交易</summary>
    public class Trade
    {
        public long Tid { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
        public string Created { get; set; }
        public string PayTime { get; set; }
        public string ConsignTime { get; set; }
        public string EndTime { get; set; }
        public string BuyerNick { get; set; }
        public string BuyerEmail { get; set; }
        public string BuyerMessage { get; set; }
        public string BuyerAlipayNo { get; set; }
        public string AlipayNo { get; set; }
        public bool BuyerRate { get; set; }
        public bool SellerRate { get; set; }
        public string SellerMemo { get; set; }
        public long SellerFlag { get; set; }
        public string TradeMemo { get; set; }
        public string InvoiceName { get; set; }
        public string ShippingType { get; set; }
        public string Payment { get; set; }
        public string PostFee { get; set; }
        public string DiscountFee { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverState { get; set; }
        public string ReceiverCity { get; set; }
        public string ReceiverDistrict { get; set; }
        public string ReceiverAddress { get; set; }
        public string ReceiverZip { get; set; }
        public string ReceiverMobile { get; set; }
        public string ReceiverPhone { get; set; }
        public List<Order> Orders { get; set; }
        public List<ServiceOrder> ServiceOrders { get; set; }
    }

    /// <summary>子订单</summary>
    public class Order
    {
        public long Oid { get; set; }
        public string Status { get; set; }
        public string Title { get; set; }
        public string PicPath { get; set; }
        public string Price { get; set; }
        public long Num { get; set; }
        public long NumIid { get; set; }
        public string SkuId { get; set; }
        public string SkuPropertiesName { get; set; }
        public string OuterIid { get; set; }
        public string OuterSkuId { get; set; }
        public string TotalFee { get; set; }
        public long RefundId { get; set; }
        public string RefundStatus { get; set; }
    }

    /// <summary>服务子订单</summary>
    public class ServiceOrder
    {
        public string TotalFee { get; set; }
    }

    /// <summary>退款</summary>
    public class Refund
    {
        public long RefundId { get; set; }
        public long Oid { get; set; }
        public string Status { get; set; }
        public string BuyerNick { get; set; }
        public string Created { get; set; }
        public string Modified { get; set; }
        public string GoodStatus { get; set; }
        public bool HasGoodReturn { get; set; }
        public string RefundFee { get; set; }
        public string Payment { get; set; }
        public string Reason { get; set; }
        public string Desc { get; set; }
        public string Address { get; set; }
        public string GoodReturnTime { get; set; }
        public string CompanyName { get; set; }
        public string Sid { get; set; }
    }

    /// <summary>物流单</summary>
    public class Shipping
    {
        /// <summary>Kept by the store: the trade the shipping belongs to.</summary>
        public long Tid { get; set; }
        public string CompanyName { get; set; }
        public string OutSid { get; set; }
    }

    /// <summary>卖家地址库</summary>
    public class AddressResult
    {
        public long ContactId { get; set; }
        public string ContactName { get; set; }
        public string MobilePhone { get; set; }
        public long AreaId { get; set; }
        public string Addr { get; set; }
        public string ZipCode { get; set; }
        public string SellerCompany { get; set; }
    }

    /// <summary>店铺自定义分类</summary>
    public class SellerCat
    {
        public long Cid { get; set; }
        public long ParentCid { get; set; }
        public string Name { get; set; }
    }

    /// <summary>图片空间分类</summary>
    public class PictureCategory
    {
        public long PictureCategoryId { get; set; }
        public string PictureCategoryName { get; set; }
        public long ParentId { get; set; }
    }

    /// <summary>图片空间的图片</summary>
    public class Picture
    {
        /// <summary>Kept by the store: id, category, title and size in bytes.</summary>
        public long PictureId { get; set; }
        public long PictureCategoryId { get; set; }
        public string Title { get; set; }
        public long Sizes { get; set; }
        public string PicturePath { get; set; }
    }

    /// <summary>图片空间的用户信息</summary>
    public class UserInfo
    {
        public string RemainingSpace { get; set; }
    }

    /// <summary>运费模板</summary>
    public class DeliveryTemplate
    {
        public long TemplateId { get; set; }
        public string Name { get; set; }
        public long Valuation { get; set; }
    }

    /// <summary>售后服务模板</summary>
    public class AfterSale
    {
        public long AfterSaleId { get; set; }
        public string AfterSaleName { get; set; }
    }

    /// <summary>卖家</summary>
    public class User
    {
        public long UserId { get; set; }
        public string Nick { get; set; }
        /// <summary>B: a Tmall (商城) seller; C: a Taobao seller</summary>
        public string Type { get; set; }
        /// <summary>卖家信用</summary>
        public UserCredit SellerCredit { get; set; }
    }

    /// <summary>信用：等级、积分、评价总数、好评数</summary>
    public class UserCredit
    {
        public long Level { get; set; }
        public long Score { get; set; }
        public long TotalNum { get; set; }
        public long GoodNum { get; set; }
    }

    /// <summary>应用订购关系</summary>
    public class ArticleUserSubscribe
    {
        public string ItemCode { get; set; }
        public string Deadline { get; set; }
    }

    /// <summary>产品 (the platform's product library; a Tmall seller's items name one)</summary>
    public class Product
    {
        public long ProductId { get; set; }
        public long Cid { get; set; }
        public string OuterId { get; set; }
        public string Name { get; set; }
        public string Price { get; set; }
        public string Desc { get; set; }
        public string Props { get; set; }
        public string Binds { get; set; }
        public string SaleProps { get; set; }
        public string CustomerProps { get; set; }
        public string PicUrl { get; set; }
        public List<ProductImg> ProductImgs { get; set; }
    }

    /// <summary>产品图片</summary>
    public class ProductImg
    {
        public long Id { get; set; }
        public string Url { get; set; }
        public long Position { get; set; }
    }

    /// <summary>卖家被授权的品牌和类目</summary>
    public class SellerAuthorize
    {
        public List<Brand> Brands { get; set; }
    }

    /// <summary>品牌 (a value of the brand property)</summary>
    public class Brand
    {
        public long Pid { get; set; }
        public long Vid { get; set; }
        public string Name { get; set; }
        public string PropName { get; set; }
    }
}
