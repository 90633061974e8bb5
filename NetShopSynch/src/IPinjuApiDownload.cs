namespace NetShop.Synch
{
    /// <summary>
    /// 品聚API列表采集
    /// </summary>
    public interface IPinjuApiDownload : IApiDownload
    {
    }
}
