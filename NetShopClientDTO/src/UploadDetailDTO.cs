using System.Collections.Generic;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// Paging and bulk state changes for upload details. The dictionary gives a new state for each
    /// detail ID, and the list gives IDs only.
    /// </summary>
    public class UploadDetailDTO
    {
        /// <summary>
        /// 正在上传的任务ID
        /// </summary>
        public string CurrentUploadTaskId { get; set; }
        /// <summary>
        /// 正在上传的类型
        /// </summary>
        public ContentTypeEnum CurrentContentType { get; set; }
        /// <summary>
        /// 上传状态
        /// </summary>
        public string UploadState { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>        
        public int ShopId { get; set; }
        /// <summary>
        /// 分页索引
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 分页大小
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 要修改上传明细状态的Key  和 改后状态
        /// </summary>
        public Dictionary<int, UploadStateEnum> DicUploadDetailIdAndUploadState { get; set; }

        /// <summary>
        /// 要修改上传明细状态的ID列表
        /// </summary>
        public List<int> LstUploadDetailIds { get; set; }

    }
}
