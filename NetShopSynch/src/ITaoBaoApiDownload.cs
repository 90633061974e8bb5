namespace NetShop.Synch
{
    /// <summary>
    /// 淘宝API列表采集
    /// </summary>
    public interface ITaoBaoApiDownload : IApiDownload
    {
    }
}
