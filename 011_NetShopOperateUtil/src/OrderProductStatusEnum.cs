namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum OrderProductStatusEnum
    {
        None = 0,
        Alocatecargo = 1,
        Canceled = 2,
        Delivered = 3,
        Finished = 4,
        InRefundment = 5,
        OrderClose = 6,
        RefundmentSuccess = 7,
        Stockout = 8,
        WaitBuyerConfirm = 9,
        WaitConsign = 10,
        WaitPayMoney = 11,
        WaitSendGoods = 12,
    }
}
