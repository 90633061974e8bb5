namespace NetShop.Synch
{
    /// <summary>
    /// 品聚API明细采集
    /// </summary>
    public interface IPinjuApiDownloadDetail : IApiDownloadDetail
    {
    }
}
