namespace NetShop.OperateUtil
{
    /// <summary>
    /// 同步操作方向
    /// </summary>
    public enum SynchOperateEnum
    {
        /// <summary>
        /// 下载
        /// </summary>
        DOWNLOAD = 0,
        /// <summary>
        /// 上传
        /// </summary>
        UPLOAD = 1,
    }
}
