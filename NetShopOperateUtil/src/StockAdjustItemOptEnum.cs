/*
 * Two adjustment operations: AdjustItemIn is 0 and therefore the default, and AdjustItemOut is 1.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// StockAdjustItemOptEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum StockAdjustItemOptEnum
    {
        AdjustItemIn = 0,
        AdjustItemOut = 1,
    }
}
