namespace NetShop.Synch
{
    /// <summary>
    /// 淘宝API明细采集
    /// </summary>
    public interface ITaoBaoApiDownloadDetail : IApiDownloadDetail
    {
    }
}
