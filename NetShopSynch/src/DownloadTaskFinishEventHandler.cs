namespace NetShop.Synch
{
    /// <summary>
    /// 下载任务完成时触发的事件
    /// </summary>
    public delegate void DownloadTaskFinishEventHandler(IDownloadTask downloadTask, DownloadTaskFinishEventArgs e);
}
