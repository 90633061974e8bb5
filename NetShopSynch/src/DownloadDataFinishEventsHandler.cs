namespace NetShop.Synch
{
    /// <summary>
    /// 下载完成时触发的事件
    /// </summary>
    public delegate void DownloadDataFinishEventHandler(IDownloadTaskDetail downloadTaskDetail, DownloadDataFinishEventArgs e);
}
