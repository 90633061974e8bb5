namespace NetShop.Synch
{
    /// <summary>
    /// 下载任务初始化时完成的事件
    /// </summary>
    public delegate void DownloadInitialFinishEventHandler(IDownloadTask downloadTask, DownloadInitialFinishEventArgs e);
}
