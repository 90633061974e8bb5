// Stand-in of Pinju's client library (Open.Pinju): the requests the callers send through
// PinjuClient.Execute, each naming its response type, with the fields the callers set.
using System.Collections.Generic;
using Open.Pinju.Biz;
using Open.Pinju.Response;
using Open.Pinju.Util;

namespace Open.Pinju.Request
{
    public interface IPinjuRequest<T> where T : PinjuResponse
    {
    }

    public class ApiHeartBeatRequest : IPinjuRequest<ApiHeartBeatResponse>
    {
    }

    /// <summary>The shop's orders; Status 0 or unset for all states.</summary>
    public class TradeGetRequest : IPinjuRequest<TradeGetResponse>
    {
        public int? Status { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public long? Page { get; set; }
        public long? ItemsPerPage { get; set; }
    }

    public class TradeFullInfoGetRequest : IPinjuRequest<TradeFullInfoGetResponse>
    {
        public long OrderId { get; set; }
    }

    public class LogisticsOfflineSendRequest : IPinjuRequest<LogisticsOfflineSendResponse>
    {
        public long OrderId { get; set; }
        public string logisticsCode { get; set; }
        public string OutLogisticsId { get; set; }
        public string SendName { get; set; }
        public string SendAddress { get; set; }
        public string SendPost { get; set; }
        public string SendPhone { get; set; }
        public string SendMobilePhone { get; set; }
    }

    public class LogisticsTemplatesGetRequest : IPinjuRequest<LogisticsTemplatesGetResponse>
    {
    }

    public class CategorysGetRequest : IPinjuRequest<CategorysGetResponse>
    {
    }

    /// <summary>The shop's items; Type 0 the items on sale, 2 the others.</summary>
    public class ItemsListGetRequest : IPinjuRequest<ItemsListGetResponse>
    {
        public long? Type { get; set; }
        public long? Page { get; set; }
        public long? ItemsPerPage { get; set; }
    }

    public class ItemGetRequest : IPinjuRequest<ItemGetResponse>
    {
        public long ItemId { get; set; }
    }

    /// <summary>The fields of an item add or update, in the callers' units (prices and costs in yuan).</summary>
    public class ItemWriteRequest
    {
        public string Title { get; set; }
        public long ItemDegree { get; set; }
        public string Price { get; set; }
        public string Number { get; set; }
        public int FreightType { get; set; }
        public int BuyFreightType { get; set; }
        public string FreeTemplates { get; set; }
        public string MailCosts { get; set; }
        public string DeliveryCosts { get; set; }
        public string EmsCosts { get; set; }
        public int ReleasedType { get; set; }
        public string Code { get; set; }
        public string Provinces { get; set; }
        public string City { get; set; }
        public string StoreCategories { get; set; }
        public string Description { get; set; }
        public long CatetoryId { get; set; }
        /// <summary>"propertyId@:@value@;@..."</summary>
        public string PropertyValuePair { get; set; }
        /// <summary>Rows separated by "@!@": "salePv1=p:v,salePv2=p:v,skuPrice=..,oriStock=..,sellerCode=.."</summary>
        public string SkuList { get; set; }
        /// <summary>Rows separated by "@!@": "propertyValueId,value[,picture address]"</summary>
        public string CustomSkuList { get; set; }
    }

    public class ItemAddRequest : ItemWriteRequest, IPinjuRequest<ItemAddResponse>
    {
        public List<FileItem> Pics { get; set; }
    }

    public class ItemUpdateRequest : ItemWriteRequest, IPinjuRequest<ItemUpdateResponse>
    {
        public long Id { get; set; }
        public IList<ItemUpdatePic> Pics { get; set; }
    }

    public class ItemImgUploadRequest : IPinjuRequest<ItemImgUploadResponse>
    {
        public string FileName { get; set; }
        public FileItem FielItem { get; set; }
    }

    public class ItemUpdateDeleteRequest : IPinjuRequest<ItemUpdateDeleteResponse>
    {
        public long ItemId { get; set; }
    }

    public class ItemUpdateListingRequest : IPinjuRequest<ItemUpdateListingResponse>
    {
        public long Ids { get; set; }
    }

    public class ItemUpdateDelistingRequest : IPinjuRequest<ItemUpdateDelistingResponse>
    {
        public long Ids { get; set; }
    }
}
