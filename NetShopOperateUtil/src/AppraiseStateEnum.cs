namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单评价状态（NetShopClientService 的名称），值同 OrderAppraiseStateEnum（bill_order.appraiseState）
    /// </summary>
    public enum AppraiseStateEnum
    {
        /// <summary>
        /// 双方未评
        /// </summary>
        未评价 = 1,
        NotAppraise = 1,
        /// <summary>
        /// 买家已评（待卖家评价）
        /// </summary>
        买家已评价 = 2,
        Buyer_Have_Evaluation_As_Sellers_Have_Not_Yet_Evaluation = 2,
        Sellers_Have_Not_Yet_Evaluation = 2,
        PlateTempletAppraise = 2,
        /// <summary>
        /// 卖家已评
        /// </summary>
        卖家已评价 = 3,
        /// <summary>
        /// 双方已评
        /// </summary>
        双方已评价 = 4,
    }
}
