namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单状态(bill_order.state)：各处的写法，值同 OrderStatusEnum
    /// </summary>
    public enum OrderStateEnum
    {
        空 = OrderStatusEnum.None,
        待付款 = OrderStatusEnum.WaitPayMoney,
        /// <summary>
        /// 买家已付款，等待卖家发货
        /// </summary>
        买家已付款 = OrderStatusEnum.WaitSendGoods,
        BuyerHavePayed = OrderStatusEnum.WaitSendGoods,
        PAID = OrderStatusEnum.WaitSendGoods,
        WAIT_SEND = OrderStatusEnum.WaitSendGoods,
        /// <summary>
        /// 卖家已发货，等待买家收货
        /// </summary>
        卖家已发货 = OrderStatusEnum.WaitReceiving,
        已发货 = OrderStatusEnum.WaitReceiving,
        DELIVERED = OrderStatusEnum.WaitReceiving,
        Deliveried = OrderStatusEnum.WaitReceiving,
        交易完成 = OrderStatusEnum.Finished,
        BuyerReceiveGoods = OrderStatusEnum.Finished,
        /// <summary>
        /// 退款成功，交易关闭
        /// </summary>
        关闭订单退款成功 = OrderStatusEnum.Canceled,
        REFUNDED = OrderStatusEnum.Canceled,
    }
}
