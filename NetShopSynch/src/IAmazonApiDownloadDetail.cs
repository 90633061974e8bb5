namespace NetShop.Synch
{
    /// <summary>
    /// 亚马逊API明细采集
    /// </summary>
    public interface IAmazonApiDownloadDetail : IApiDownloadDetail
    {
    }
}
