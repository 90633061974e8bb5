namespace NetShop.Synch
{
    /// <summary>
    /// API下载接口
    /// </summary>
    public interface IApiDownload : ITask
    {
        /// <summary>
        /// 下载任务
        /// </summary>
        IDownloadTask DownloadTask { get; set; }
    }
}
