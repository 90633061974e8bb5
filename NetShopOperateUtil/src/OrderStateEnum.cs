namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单状态（NetShopSynch 的名称），值同 OrderStatusEnum（bill_order.state）
    /// </summary>
    public enum OrderStateEnum
    {
        /// <summary>
        /// 无
        /// </summary>
        空 = 0,
        /// <summary>
        /// 等待买家付款
        /// </summary>
        待付款 = 1,
        /// <summary>
        /// 等待卖家发货
        /// </summary>
        买家已付款 = 2,
        BuyerHavePayed = 2,
        PAID = 2,
        WAIT_SEND = 2,
        /// <summary>
        /// 等待买家收货
        /// </summary>
        卖家已发货 = 3,
        已发货 = 3,
        DELIVERED = 3,
        Deliveried = 3,
        OTHERSENDED = 3,
        /// <summary>
        /// 交易成功
        /// </summary>
        交易完成 = 4,
        BuyerReceiveGoods = 4,
        /// <summary>
        /// 交易关闭
        /// </summary>
        关闭订单退款成功 = 5,
        REFUNDED = 5,
    }
}
