namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单状态，值即 bill_order.state
    /// </summary>
    // One order state under the names of each platform's list: the five of StatusConverter.cs:16 (WaitPayMoney,
    // WaitSendGoods, WaitReceiving, Finished, Canceled) are the auto-download filter's (009
    // AutoDownloadControllerService.cs:359: WaitingBuyerPay … Success, Failed), the Taobao list's (007
    // OrderListUCL.cs:2354: 未付款 … 交易成功, 已关闭) and the Amazon list's (007 AmazonOrderListUCL.cs:1261,
    // 009 AmazonApiDownloadOfOrder.cs:371); those switches keep the others apart. The numbers follow the order of
    // the Taobao trade states the downloads convert (009 TaoBaoApiDownloadDetailOfOrder.cs:602-625).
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
        NoFH = 2,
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
        WaitDelivery = 11,
        /// <summary>
        /// 买家已收货
        /// </summary>
        ReceiveGoods = 12,
    }
}
