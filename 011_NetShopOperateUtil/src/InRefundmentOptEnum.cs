namespace NetShop.OperateUtil
{
    /// <summary>
    /// InRefundmentOptEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum InRefundmentOptEnum
    {
        ALL = 0,
        All = 1,
        Refund = 2,
        RefundInIsApprove = 3,
        RefundInIsNotApprove = 4,
        Undefined = 5,
        WaitAgree = 6,
        WaitGoodsReturn = 7,
        WaitSellerOpt = 8,
        不限 = 9,
        买家要求退款 = 10,
        卖家要求返款 = 11,
        退款中 = 12,
    }
}
