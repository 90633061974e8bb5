namespace NetShop.Synch
{
    /// <summary>
    /// API上传接口
    /// </summary>
    public interface IApiUpload : ITask
    {
        /// <summary>
        /// 上传任务
        /// </summary>
        IUploadTask UploadTask { get; set; }
    }
}
