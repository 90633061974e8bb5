namespace NetShop.Synch
{
    /// <summary>
    /// QQ网购API明细采集
    /// </summary>
    public interface IQQDownloadDetail : IApiDownloadDetail
    {
    }
}
