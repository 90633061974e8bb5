namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单还待卖家评价的两种评价状态(bill_order.appraiseState，值同 OrderAppraiseStateEnum)，
    /// 订单列表的“需要评价”和评价期限的查询用
    /// </summary>
    public enum AppraiseStateEnum
    {
        /// <summary>
        /// 双方未评
        /// </summary>
        NotAppraise = OrderAppraiseStateEnum.BothNotAppraise,
        Sellers_Have_Not_Yet_Evaluation = OrderAppraiseStateEnum.BothNotAppraise,
        /// <summary>
        /// 买家已评(默认评价也算)，卖家未评
        /// </summary>
        PlateTempletAppraise = OrderAppraiseStateEnum.BuyerAlreadyAppraise,
        Buyer_Have_Evaluation_As_Sellers_Have_Not_Yet_Evaluation = OrderAppraiseStateEnum.BuyerAlreadyAppraise,
    }
}
