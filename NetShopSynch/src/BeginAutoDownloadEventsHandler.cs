namespace NetShop.Synch
{
    /// <summary>
    /// 开始自动下载时触发的事件
    /// </summary>
    public delegate void BeginAutoDownloadEventHandler();
}
