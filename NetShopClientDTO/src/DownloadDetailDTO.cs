using NetShop.OperateUtil;
using NetShopEngine;
using System.Collections.Generic;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 下载详情信息
    /// </summary>
    public class DownloadDetailDTO
    {
        /// <summary>
        /// 当前下载任务Id
        /// </summary>
        public string CurrentDownloadTaskId { get; set; }

        /// <summary>
        /// 当前内容类型
        /// </summary>
        public ContentTypeEnum CurrentContentType { get; set; }

        /// <summary>
        /// 需要查询的下载状态
        /// 0:全部
        /// 1:未下载
        /// 2:下载中
        /// 3:下载完成
        /// </summary>
        public string DownloadState { get; set; }

        /// <summary>
        /// 需要下载的商铺Id
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 前台所在页
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 每一页显示的前台个数
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 下载详情Id和下载状态的键值对
        /// </summary>
        public Dictionary<int, DownloadStateEnum> DicDownloadDetailIdAndDownloadState { get; set; }

        /// <summary>
        /// 下载详情Id列表（用于查询下载详情表）
        /// </summary>
        public List<int> LstDownloadDetailIds { get; set; }
    }
}
