/*
 * Seven stock functions numbered 0 to 6 in the order listed; AdjustItem is the default.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// StockFunctionOptEnum（成员名取自调用处，各为一值）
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
