/*
 * Carries the fields of one download task detail row as plain settable values; the order and
 * after-sale downloaders fill it and pass lists of it to DownloadTaskDetailService.
 */
using NetShopEngine;

namespace NetShop.Synch
{
    /// <summary>
    /// 下载任务的项目
    /// </summary>
    public class DownloadTaskDetailDTO
    {
        public int ShopId { get; set; }
        public int TaskId { get; set; }
        public string DataName { get; set; }
        public string DetailUrl { get; set; }
        public int Priority { get; set; }
        public string Remark { get; set; }
        public ContentTypeEnum ContentType { get; set; }
        public string ApiKey { get; set; }
        public int TargetId { get; set; }
    }
}
