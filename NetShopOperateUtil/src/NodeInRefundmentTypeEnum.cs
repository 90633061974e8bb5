namespace NetShop.OperateUtil
{
    /// <summary>
    /// 退款中订单节点
    /// </summary>
    public enum NodeInRefundmentTypeEnum
    {
        /// <summary>
        /// 全部
        /// </summary>
        全部 = 0,
        ALL = 0,
        /// <summary>
        /// 买家要求退款
        /// </summary>
        买家要求退款 = 1,
        WaitAgree = 1,
        /// <summary>
        /// 卖家要求返款
        /// </summary>
        卖家要求返款 = 2,
        WaitGoodsReturn = 2,
    }
}
