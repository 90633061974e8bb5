namespace NetShop.OperateUtil
{
    /// <summary>
    /// 退款状态，值即 bill_order / bill_refundment 的 refundState
    /// </summary>
    public enum RefundStateEnum
    {
        /// <summary>
        /// 全部
        /// </summary>
        None = -1,
        No_Refundment = 0,
        /// <summary>
        /// 等待卖家同意退款
        /// </summary>
        WaitSellConfirm = 1,
        /// <summary>
        /// 卖家不同意退款
        /// </summary>
        SellReject = 2,
        /// <summary>
        /// 等待买家退货
        /// </summary>
        WaitBuyerRefundGoods = 3,
        等待买家退货 = 3,
        /// <summary>
        /// 等待卖家确认收到退货
        /// </summary>
        WaitSellConfirmRefundGoods = 4,
        等待卖家收货 = 4,
        /// <summary>
        /// 退款成功
        /// </summary>
        RefundSuccess = 5,
        退款成功 = 5,
        Refund_Is_Finish = 5,
        Seller_Finish = 5,
        /// <summary>
        /// 退款取消
        /// </summary>
        RefundCancel = 6,
        取消退款 = 6,
        Cancel = 6,
    }
}
