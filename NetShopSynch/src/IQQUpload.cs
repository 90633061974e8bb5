namespace NetShop.Synch
{
    /// <summary>
    /// QQ网购API上传
    /// </summary>
    public interface IQQUpload : IApiUpload
    {
    }
}
