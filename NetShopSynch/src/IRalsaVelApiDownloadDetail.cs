namespace NetShop.Synch
{
    /// <summary>
    /// 拍拍API明细采集
    /// </summary>
    public interface IRalsaVelApiDownloadDetail : IApiDownloadDetail
    {
    }
}
