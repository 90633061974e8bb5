// Stand-in of Pinju's client library (Open.Pinju): the responses, with what the callers read. ImageServer is
// the address the pictures' relative addresses (PicUrl, ItemPicUrl) follow.
using System.Collections.Generic;
using Open.Pinju.Biz;

namespace Open.Pinju.Response
{
    public class PinjuResponse
    {
        public string ErrorCode { get; set; }

        public string Message { get; set; }

        /// <summary>The answer as text (for the log).</summary>
        public string Body { get; set; }

        public bool IsError
        {
            get { return !string.IsNullOrEmpty(ErrorCode); }
        }
    }

    public class ApiHeartBeatResponse : PinjuResponse
    {
    }

    public class TradeGetResponse : PinjuResponse
    {
        public long TotalResults { get; set; }
        public List<Order> orderRespDatasList { get; set; }
    }

    public class TradeFullInfoGetResponse : PinjuResponse
    {
        public string ImageServer { get; set; }
        public OrderRespDatas orderRespDatas { get; set; }
    }

    public class LogisticsOfflineSendResponse : PinjuResponse
    {
    }

    public class LogisticsTemplatesGetResponse : PinjuResponse
    {
        public List<LogisticsTemplate> LogisticsTemplates { get; set; }
    }

    public class CategorysGetResponse : PinjuResponse
    {
        public List<ShopCategory> respDatasList { get; set; }
    }

    public class ItemsListGetResponse : PinjuResponse
    {
        public long TotalResults { get; set; }
        public List<ItemList> ItemList { get; set; }
    }

    public class ItemGetResponse : PinjuResponse
    {
        public string ImageServer { get; set; }
        public ItemRespDatas itemRespDatas { get; set; }
    }

    public class ItemAddResponse : PinjuResponse
    {
        public string ImageServer { get; set; }
        public ItemRespDatas itemRespDatas { get; set; }
    }

    public class ItemUpdateResponse : PinjuResponse
    {
    }

    public class ItemImgUploadResponse : PinjuResponse
    {
        public List<ImageInfo> imageList { get; set; }
    }

    public class ItemUpdateDeleteResponse : PinjuResponse
    {
        public List<ItemResultMsg> orderRespDatasList { get; set; }
    }

    public class ItemUpdateListingResponse : PinjuResponse
    {
        public List<ItemResultMsg> orderRespDatasList { get; set; }
    }

    public class ItemUpdateDelistingResponse : PinjuResponse
    {
        public List<ItemResultMsg> orderRespDatasList { get; set; }
    }
}
