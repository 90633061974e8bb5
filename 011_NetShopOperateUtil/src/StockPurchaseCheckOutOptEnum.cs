namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum StockPurchaseCheckOutOptEnum
    {
        purchaseCheckOutCancel = 0,
        purchaseCheckOutCancelCheck = 1,
        purchaseCheckOutCheck = 2,
    }
}
