namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum StockFunctionOptEnum
    {
        AdjustItem = 0,
        LookOrder = 1,
        PurchaseCheckIn = 2,
        PurchaseCheckOut = 3,
        SaleCheckIn = 4,
        SaleCheckOut = 5,
        Stocktake = 6,
    }
}
