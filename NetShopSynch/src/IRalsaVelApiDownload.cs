namespace NetShop.Synch
{
    /// <summary>
    /// 拍拍API列表采集
    /// </summary>
    public interface IRalsaVelApiDownload : IApiDownload
    {
    }
}
