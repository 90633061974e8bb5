/*
 * Purchase check-out operations: cancel, cancel check and check, valued 0 to 2.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// StockPurchaseCheckOutOptEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum StockPurchaseCheckOutOptEnum
    {
        purchaseCheckOutCancel = 0,
        purchaseCheckOutCancelCheck = 1,
        purchaseCheckOutCheck = 2,
    }
}
