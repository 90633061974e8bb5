/*
 * Purchase check-in operations: cancel, cancel check and check, valued 0 to 2.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// StockPurchaseCheckInOptEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum StockPurchaseCheckInOptEnum
    {
        purchaseCheckInCancel = 0,
        purchaseCheckInCancelCheck = 1,
        purchaseCheckInCheck = 2,
    }
}
