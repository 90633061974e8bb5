using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// ShopId, ContentType and TaskIds are strings, and TaskIds holds several IDs in one value.
    /// </summary>
    public class UploadTaskListDTO
    {
        /// <summary>
        /// 所选择的店铺
        /// </summary>
        public string ShopId { get; set; }
        /// <summary>
        /// 下载类型
        /// </summary>
        public string ContentType { get; set; }
        /// <summary>
        /// 上传状态
        /// </summary>
        public NodeUploadStateEnum UploadState { get; set; }

        /// <summary>
        /// 任务ID集合
        /// </summary>
        public string TaskIds { get; set; }
    }
}
