namespace NetShop.Synch
{
    /// <summary>
    /// 拍拍API上传
    /// </summary>
    public interface IRalsaVelApiUpload : IApiUpload
    {
    }
}
