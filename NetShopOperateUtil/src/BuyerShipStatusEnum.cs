namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单的运送方式（GatherTaobao 的 dd_ydfs）
    /// </summary>
    public enum BuyerShipStatusEnum
    {
        /// <summary>
        /// 无需物流
        /// </summary>
        NoShip = 0,
        /// <summary>
        /// 卖家包邮
        /// </summary>
        FORFEITDELIVERY = 1,
        /// <summary>
        /// 平邮
        /// </summary>
        PostOffice = 2,
        /// <summary>
        /// 快递
        /// </summary>
        ExpressMail = 3,
        /// <summary>
        /// EMS
        /// </summary>
        EMS = 4,
    }
}
