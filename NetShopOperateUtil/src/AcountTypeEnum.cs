namespace NetShop.OperateUtil
{
    /// <summary>
    /// 付款账户类型，值即 bill_order.payAcountType
    /// </summary>
    public enum AcountTypeEnum
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 支付宝
        /// </summary>
        AliPayScribble = 1,
        /// <summary>
        /// 信用卡
        /// </summary>
        CreditScribble = 2,
    }
}
