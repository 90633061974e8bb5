namespace NetShop.OperateUtil
{
    /// <summary>
    /// 上传任务树节点（任务列表的筛选）
    /// </summary>
    public enum NodeUploadStateEnum
    {
        /// <summary>
        /// 全部任务
        /// </summary>
        All = 0,
        所有上传任务 = 0,
        Upload = 0,
        /// <summary>
        /// 正在上传
        /// </summary>
        Running = 1,
        Uploading = 1,
        UnFinish = 1,
        Wait = 1,
        /// <summary>
        /// 上传完成
        /// </summary>
        Completed = 2,
        UploadCompleted = 2,
        Sucess = 2,
        /// <summary>
        /// 上传失败
        /// </summary>
        Failed = 3,
        UploadFailer = 3,
        Fail = 3,
    }
}
