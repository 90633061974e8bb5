namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单评价状态，值即 bill_order.appraiseState
    /// </summary>
    public enum OrderAppraiseStateEnum
    {
        /// <summary>
        /// 全部
        /// </summary>
        None = -1,
        Unknow = 0,
        /// <summary>
        /// 双方未评
        /// </summary>
        BothNotAppraise = 1,
        NeitherHasAppraised = 1,
        NotAppraise = 1,
        /// <summary>
        /// 买家已评
        /// </summary>
        BuyerAlreadyAppraise = 2,
        卖家未评价 = 2,
        BuyerAppraise = 2,
        Buyer = 2,
        /// <summary>
        /// 卖家已评
        /// </summary>
        SellerAlreadyAppraise = 3,
        买家未评价 = 3,
        WaitBuyerAppraise = 3,
        Seller = 3,
        /// <summary>
        /// 双方已评
        /// </summary>
        BothAlreadyAppraise = 4,
        BothSideAppraise = 4,
        Both = 4,
        /// <summary>
        /// 已评但隐藏
        /// </summary>
        HadAppraisedButHiden = 5,
    }
}
