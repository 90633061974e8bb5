namespace NetShop.Synch
{
    /// <summary>
    /// 淘宝API上传
    /// </summary>
    public interface ITaoBaoApiUpload : IApiUpload
    {
    }
}
