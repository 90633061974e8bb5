namespace NetShop.OperateUtil
{
    /// <summary>
    /// 上传任务明细的状态，值即 sys_uploadTaskDetail(List) 的 uploadState
    /// </summary>
    public enum UploadStateEnum
    {
        /// <summary>
        /// 无
        /// </summary>
        None = -1,
        /// <summary>
        /// 等待上传
        /// </summary>
        Waiting = 0,
        Wait = 0,
        WAIT_UPLOAD = 0,
        WaitUpload = 0,
        WaitingForUpload = 0,
        Waiting_For_Upload = 0,
        待传送 = 0,
        等待中 = 0,
        上传队列中 = 0,
        Ready = 0,
        NOT_UPLOAD = 0,
        UnUpload = 0,
        NO_TASK = 0,
        /// <summary>
        /// 正在上传
        /// </summary>
        Running = 1,
        Uploading = 1,
        UPLOADING = 1,
        Uploadding = 1,
        上传中 = 1,
        正在传送 = 1,
        Loading = 1,
        WAITTING_UPDATE = 1,
        /// <summary>
        /// 已暂停
        /// </summary>
        Stopped = 2,
        Stop = 2,
        Stopping = 2,
        STOP_UPLOAD = 2,
        已暂停 = 2,
        /// <summary>
        /// 上传完成
        /// </summary>
        Completed = 3,
        Complete = 3,
        Finish = 3,
        Success = 3,
        UploadSuccess = 3,
        UpSuccess = 3,
        UploadCompleted = 3,
        UPLOADED = 3,
        Upload_Has_Been_Finished = 3,
        上传成功 = 3,
        上次传送成功 = 3,
        完成 = 3,
        上传结束 = 3,
        CACH = 3,
        /// <summary>
        /// 上传失败
        /// </summary>
        Failed = 4,
        Fail = 4,
        UpFail = 4,
        UploadFailer = 4,
        Upload_Failed = 4,
        UploadUnSuccess = 4,
        CONNECT_FAIL = 4,
        上传失败 = 4,
        上次传送失败 = 4,
        失败 = 4,
        UPDATE_ERROR = 4,
        /// <summary>
        /// 商品已删除
        /// </summary>
        DEL = 5,
        商品已删除 = 5,
        /// <summary>
        /// 等待重新上传
        /// </summary>
        Waiting_For_ReUpload = 6,
        准备中 = 6,
        /// <summary>
        /// 部分成功
        /// </summary>
        UploadSuccessUnDone = 7,
        上传完毕 = 7,
        UPDATED = 7,
        上次传送部分成功 = 7,
        /// <summary>
        /// 商品已提交
        /// </summary>
        ProductSubmited = 8,
        /// <summary>
        /// 商品上传中
        /// </summary>
        ProductUploading = 9,
        /// <summary>
        /// SKU已提交
        /// </summary>
        SKUSubmited = 10,
        /// <summary>
        /// SKU上传中
        /// </summary>
        SKUUploading = 11,
        /// <summary>
        /// 图片已提交
        /// </summary>
        PictureSubmited = 12,
        /// <summary>
        /// 图片上传中
        /// </summary>
        PictureUploading = 13,
        传送图片中 = 13,
        /// <summary>
        /// 上传图片成功
        /// </summary>
        上传图片成功 = 14,
        /// <summary>
        /// 保存Label图片成功
        /// </summary>
        保存Label图片成功 = 15,
        /// <summary>
        /// 提交价格库存成功
        /// </summary>
        提交价格库存成功 = 16,
        /// <summary>
        /// 提交卓越API成功
        /// </summary>
        提交卓越API成功 = 17,
        /// <summary>
        /// 提交成功
        /// </summary>
        提交成功 = 18,
        Submitted = 18,
        /// <summary>
        /// 已插入
        /// </summary>
        Insert = 19,
        /// <summary>
        /// 本地处理
        /// </summary>
        Computer = 20,
    }
}
