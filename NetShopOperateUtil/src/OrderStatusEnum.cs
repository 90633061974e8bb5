namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单状态，值即 bill_order.state
    /// </summary>
    public enum OrderStatusEnum
    {
        /// <summary>
        /// 全部
        /// </summary>
        None = 0,
        All = 0,
        /// <summary>
        /// 等待买家付款
        /// </summary>
        WaitPayMoney = 1,
        WaitingBuyerPay = 1,
        Waiting_For_Payment = 1,
        NoPay = 1,
        未付款 = 1,
        Pending = 1,
        /// <summary>
        /// 等待卖家发货
        /// </summary>
        WaitSendGoods = 2,
        WaitingSellerSend = 2,
        Waiting_For_Sending = 2,
        WaitDelivery = 2,
        已付款未发货 = 2,
        Unshipped = 2,
        /// <summary>
        /// 等待买家收货
        /// </summary>
        WaitReceiving = 3,
        WaitingBuyerConfirmGoods = 3,
        Waiting_For_Receiving = 3,
        ConsignGoods = 3,
        Shipped = 3,
        /// <summary>
        /// 交易成功
        /// </summary>
        Finished = 4,
        Success = 4,
        交易成功 = 4,
        Has_Been_Signed = 4,
        /// <summary>
        /// 交易关闭
        /// </summary>
        Canceled = 5,
        Closed = 5,
        已关闭 = 5,
        Failed = 5,
        /// <summary>
        /// 退款中
        /// </summary>
        InRefundment = 6,
        退款中 = 6,
        /// <summary>
        /// 部分退款
        /// </summary>
        部分退款 = 7,
        /// <summary>
        /// 发票未确认
        /// </summary>
        InvoiceUnconfirmed = 8,
        /// <summary>
        /// 部分发货
        /// </summary>
        PartiallyShipped = 9,
        /// <summary>
        /// 无法配送
        /// </summary>
        Unfulfillable = 10,
        /// <summary>
        /// 等待配送
        /// </summary>
        NoFH = 11,
        /// <summary>
        /// 买家已收货
        /// </summary>
        ReceiveGoods = 12,
    }
}
