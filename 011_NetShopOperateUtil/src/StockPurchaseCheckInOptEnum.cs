namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum StockPurchaseCheckInOptEnum
    {
        purchaseCheckInCancel = 0,
        purchaseCheckInCancelCheck = 1,
        purchaseCheckInCheck = 2,
    }
}
