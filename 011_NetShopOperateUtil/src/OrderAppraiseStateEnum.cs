namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum OrderAppraiseStateEnum
    {
        None = 0,
        BothAlreadyAppraise = 1,
        BothNotAppraise = 2,
        BuyerAlreadyAppraise = 3,
        HadAppraisedButHiden = 4,
        NeitherHasAppraised = 5,
        SellerAlreadyAppraise = 6,
        买家未评价 = 7,
        卖家未评价 = 8,
    }
}
