using System.Collections.Generic;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Synch
{
    /// <summary>
    /// 管理下载日志的DTO
    /// </summary>
    public class DownloadDetailDTO
    {
        /// <summary>
        /// 当前的DownloadTask的ID
        /// </summary>
        public string CurrentDownloadTaskId { get; set; }
        /// <summary>
        /// 当前显示log的类型
        /// </summary>
        public ContentTypeEnum CurrentContentType { get; set; }
        /// <summary>
        /// 下载的状态
        /// </summary>
        public string DownloadState { get; set; }
        /// <summary>
        /// DownLoadDetail的当前页
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        ///  DownLoadDetail的每页显示的页数
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 要修改任务执行状态的Dictionary
        /// </summary>
        public Dictionary<int, DownloadStateEnum> DicDownloadDetailIdAndDownloadState { get; set; }
        /// <summary>
        /// 要设置任务优先级的List
        /// </summary>
        public List<int> LstDownloadDetailIds { get; set; }
    }
}
