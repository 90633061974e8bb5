namespace MisaZo.Model
{
    /// <summary>
    /// 是/否（数据库中以 1/0 保存）
    /// </summary>
    public enum IsOrNot
    {
        No = 0,
        Yes = 1,
    }

    /// <summary>
    /// 下载任务的状态（sys_downloadTask.downloadState）
    /// </summary>
    public enum DownloadState
    {
        /// <summary>
        /// 待下载
        /// </summary>
        Wait = 0,
    }

    /// <summary>
    /// 下载任务的优先级（sys_downloadTask.priority，越大越先）
    /// </summary>
    public enum DowntloadPriority
    {
        /// <summary>
        /// 单笔订单
        /// </summary>
        Order = 3,
    }
}
