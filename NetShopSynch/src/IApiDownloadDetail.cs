namespace NetShop.Synch
{
	/// <summary>
	/// API下载详情接口。
	/// </summary>
    public interface IApiDownloadDetail : ITask
    {
        /// <summary>
        /// 下载任务详情
        /// </summary>
        IDownloadTaskDetail DownloadTaskDetail { get; set; }
    }
}
