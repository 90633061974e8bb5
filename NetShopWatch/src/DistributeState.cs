namespace NetShop.Watch
{
    /// <summary>
    /// 网店的分配状态（sys_shop.assignState）
    /// </summary>
    public enum DistributeState
    {
        /// <summary>
        /// 未分配到上传下载进程
        /// </summary>
        NotPush = 0,
        /// <summary>
        /// 已分配到上传下载进程
        /// </summary>
        Pushed = 1
    }
}
