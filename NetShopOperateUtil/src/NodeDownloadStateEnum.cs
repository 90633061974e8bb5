namespace NetShop.OperateUtil
{
    /// <summary>
    /// 下载任务树节点（任务列表的筛选）
    /// </summary>
    public enum NodeDownloadStateEnum
    {
        /// <summary>
        /// 全部任务
        /// </summary>
        明细下载 = 0,
        None = 0,
        All = 0,
        所有下载任务 = 0,
        DOWNLOAD = 0,
        /// <summary>
        /// 正在下载
        /// </summary>
        正在下载 = 1,
        Downloading = 1,
        Ongoing = 1,
        UnFinish = 1,
        Wait = 1,
        /// <summary>
        /// 下载完成
        /// </summary>
        已完成 = 2,
        DownloadFinish = 2,
        Success = 2,
        Sucess = 2,
        /// <summary>
        /// 下载失败
        /// </summary>
        已失败 = 3,
        DownloaddFail = 3,
        Fail = 3,
        Recycle = 3,
    }
}
