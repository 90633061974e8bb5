namespace NetShop.Synch
{
    /// <summary>
    /// QQ网购API列表采集
    /// </summary>
    public interface IQQDownload : IApiDownload
    {
    }
}
