namespace NetShop.Client.Controller
{
    /// <summary>
    /// 手动上传界面
    /// </summary>
    public interface IUploadOnlineView
    {
        /// <summary>
        /// 开始手动上传指定的上传任务
        /// </summary>
        void UploadOnline(int taskId);

        /// <summary>
        /// 上传结束
        /// </summary>
        void AfterUpload(bool isSuc, string errMsg);

        /// <summary>
        /// 自动执行状态变化
        /// </summary>
        void AutoExcSateChange(bool autoExcState);
    }
}
