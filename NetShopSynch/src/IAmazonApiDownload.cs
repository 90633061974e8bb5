namespace NetShop.Synch
{
    /// <summary>
    /// 亚马逊API列表采集
    /// </summary>
    public interface IAmazonApiDownload : IApiDownload
    {
    }
}
