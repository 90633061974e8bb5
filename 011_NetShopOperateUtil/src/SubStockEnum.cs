namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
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
