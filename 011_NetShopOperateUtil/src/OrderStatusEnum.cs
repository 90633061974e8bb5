namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum OrderStatusEnum
    {
        All = 0,
        None = 1,
        Canceled = 2,
        Closed = 3,
        ConsignGoods = 4,
        Failed = 5,
        Finished = 6,
        Has_Been_Signed = 7,
        InRefundment = 8,
        InvoiceUnconfirmed = 9,
        NoFH = 10,
        NoPay = 11,
        PartiallyShipped = 12,
        Pending = 13,
        ReceiveGoods = 14,
        Shipped = 15,
        Success = 16,
        Unfulfillable = 17,
        Unshipped = 18,
        WaitDelivery = 19,
        WaitPayMoney = 20,
        WaitReceiving = 21,
        WaitSendGoods = 22,
        WaitingBuyerConfirmGoods = 23,
        WaitingBuyerPay = 24,
        WaitingSellerSend = 25,
        Waiting_For_Payment = 26,
        Waiting_For_Receiving = 27,
        Waiting_For_Sending = 28,
        交易成功 = 29,
        已付款未发货 = 30,
        已关闭 = 31,
        未付款 = 32,
        退款中 = 33,
        部分退款 = 34,
    }
}
