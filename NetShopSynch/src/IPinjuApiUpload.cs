namespace NetShop.Synch
{
    /// <summary>
    /// 品聚API上传
    /// </summary>
    public interface IPinjuApiUpload : IApiUpload
    {
    }
}
