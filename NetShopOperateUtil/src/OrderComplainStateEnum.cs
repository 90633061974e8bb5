namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单的投诉状态，值即 bill_order.complainState（OrderOperate.cs 以 complainStateEnum 称之）
    /// </summary>
    public enum OrderComplainStateEnum
    {
        /// <summary>
        /// 无投诉
        /// </summary>
        None = 0,
        /// <summary>
        /// 卖家投诉
        /// </summary>
        SellerComplaint = 1,
        /// <summary>
        /// 买家投诉，等待卖家确认
        /// </summary>
        BuyerComplainSellerWaitComfim = 2,
        /// <summary>
        /// 双方投诉
        /// </summary>
        BothSideComplaint = 3,
        /// <summary>
        /// 投诉关闭
        /// </summary>
        Closed = 4,
    }
}
