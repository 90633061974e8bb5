namespace NetShop.OperateUtil
{
    /// <summary>
    /// 数据同步树节点
    /// </summary>
    public enum NodeSynchStateEnum
    {
        /// <summary>
        /// 全部任务
        /// </summary>
        None = 0,
        /// <summary>
        /// 未同步
        /// </summary>
        Synch = 1,
        Wait = 1,
        /// <summary>
        /// 正在同步
        /// </summary>
        Synching = 2,
        /// <summary>
        /// 同步完成
        /// </summary>
        SynchFinish = 3,
        /// <summary>
        /// 同步完成，需要删除确认
        /// </summary>
        SynchProcess = 4,
        /// <summary>
        /// 同步失败
        /// </summary>
        SynchFail = 5,
        Fail = 5,
    }
}
