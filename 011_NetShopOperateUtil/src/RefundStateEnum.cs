namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum RefundStateEnum
    {
        None = 0,
        Cancel = 1,
        No_Refundment = 2,
        RefundCancel = 3,
        RefundSuccess = 4,
        Refund_Is_Finish = 5,
        SellReject = 6,
        Seller_Finish = 7,
        WaitBuyerRefundGoods = 8,
        WaitSellConfirm = 9,
        WaitSellConfirmRefundGoods = 10,
        取消退款 = 11,
        等待买家退货 = 12,
        等待卖家收货 = 13,
        退款成功 = 14,
    }
}
