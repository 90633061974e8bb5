namespace NetShopControls
{
    /// <summary>
    /// 数据行的同步状态（各表的 synchState：0 为尚未与网店同步）
    /// </summary>
    public enum SynchState
    {
        /// <summary>
        /// 未同步
        /// </summary>
        Asynchronous = 0,
        /// <summary>
        /// 已同步
        /// </summary>
        Synchronous = 1,
    }
}
