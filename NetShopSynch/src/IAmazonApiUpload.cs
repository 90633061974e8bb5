namespace NetShop.Synch
{
    /// <summary>
    /// 亚马逊API上传
    /// </summary>
    public interface IAmazonApiUpload : IApiUpload
    {
    }
}
