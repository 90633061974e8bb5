/*
 * Sale check-in operations: cancel, cancel check and check, valued 0 to 2.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// StockSaleCheckInOptEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum StockSaleCheckInOptEnum
    {
        saleCheckInCancel = 0,
        saleCheckInCancelCheck = 1,
        saleCheckInCheck = 2,
    }
}
