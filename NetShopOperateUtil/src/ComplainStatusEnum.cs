namespace NetShop.OperateUtil
{
    /// <summary>
    /// 投诉单的状态，值即投诉表的 status
    /// </summary>
    public enum ComplainStatusEnum
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 已回复投诉
        /// </summary>
        ReplayComplain = 1,
        /// <summary>
        /// 已处理
        /// </summary>
        Approved = 2,
        /// <summary>
        /// 买家撤销
        /// </summary>
        ConSumerCancel = 3,
        /// <summary>
        /// 纠纷关闭
        /// </summary>
        DisputeClosed = 4,
        /// <summary>
        /// 买家关闭
        /// </summary>
        BuyerClosed = 5,
    }
}
