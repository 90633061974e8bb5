namespace NetShop.OperateUtil
{
    /// <summary>
    /// SubStockEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum SubStockEnum
    {
        Default = 0,
        MergeToAvailableStock = 1,
        SubStockOnGetOrder = 2,
        SubStockOnPayment = 3,
        SubtractFromAvailableStock = 4,
    }
}
