namespace NetShopEngine
{
    /// <summary>
    /// 采集、下载订单时写入的订单状态（bill_order.state，值同 OrderStatusEnum）
    /// </summary>
    public enum OrderState
    {
        /// <summary>
        /// 等待买家付款
        /// </summary>
        WaitForPayment = 1,
        WaitPayBuy = 1,
        /// <summary>
        /// 等待卖家发货
        /// </summary>
        WaitForOrdering = 2,
        WaitSendBuy = 2,
        /// <summary>
        /// 等待买家收货
        /// </summary>
        WaitForReceipt = 3,
        WaitConfirmBuy = 3,
        /// <summary>
        /// 交易成功
        /// </summary>
        Completed = 4,
        Complete = 4,
        /// <summary>
        /// 交易关闭
        /// </summary>
        Canceled = 5,
        OrderClose = 5,
    }
}

namespace NetShopEngine
{
    /// <summary>
    /// 采集、下载订单时写入的订单商品状态（bill_orderProduct.productState，值同 OrderProductStatusEnum）
    /// </summary>
    public enum OrderProductState
    {
        /// <summary>
        /// 等待买家付款
        /// </summary>
        WaitForPayment = 1,
        WaitPayBuy = 1,
        /// <summary>
        /// 等待卖家发货
        /// </summary>
        WaitForSending = 2,
        WaitSendBuy = 2,
        /// <summary>
        /// 等待买家收货
        /// </summary>
        SendCompleted = 3,
        HasSended = 3,
        /// <summary>
        /// 交易成功
        /// </summary>
        Completed = 4,
        Complete = 4,
        /// <summary>
        /// 交易关闭
        /// </summary>
        Canceled = 5,
        BuyCancel = 5,
    }
}
