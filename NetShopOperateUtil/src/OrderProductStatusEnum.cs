namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单商品状态，值即 bill_orderProduct.productState
    /// </summary>
    public enum OrderProductStatusEnum
    {
        /// <summary>
        /// 全部
        /// </summary>
        None = 0,
        /// <summary>
        /// 等待买家付款
        /// </summary>
        WaitPayMoney = 1,
        /// <summary>
        /// 等待卖家发货
        /// </summary>
        WaitSendGoods = 2,
        WaitConsign = 2,
        /// <summary>
        /// 等待买家收货
        /// </summary>
        Delivered = 3,
        WaitBuyerConfirm = 3,
        /// <summary>
        /// 交易成功
        /// </summary>
        Finished = 4,
        /// <summary>
        /// 交易关闭
        /// </summary>
        Canceled = 5,
        OrderClose = 5,
        /// <summary>
        /// 退款中
        /// </summary>
        InRefundment = 6,
        /// <summary>
        /// 退款成功
        /// </summary>
        RefundmentSuccess = 7,
        /// <summary>
        /// 正在配货
        /// </summary>
        Alocatecargo = 8,
        /// <summary>
        /// 缺货
        /// </summary>
        Stockout = 9,
    }
}
