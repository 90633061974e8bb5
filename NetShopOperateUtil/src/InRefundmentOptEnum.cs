/*
 * Filter codes for orders in refund: 0 for any, 1 and 2 for two refund stages, each under several
 * alias names that compare equal.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 退款中订单的筛选（OrderListDTO.InRefundmentOpt）
    /// </summary>
    public enum InRefundmentOptEnum
    {
        All = 0,
        ALL = 0,
        不限 = 0,
        RefundInIsNotApprove = 1,
        买家要求退款 = 1,
        WaitAgree = 1,
        WaitSellerOpt = 1,
        Refund = 1,
        退款中 = 1,
        RefundInIsApprove = 2,
        卖家要求返款 = 2,
        WaitGoodsReturn = 2,
        // 以下各为一值（只在内存中比较）
        Undefined = 100,
    }
}
