/*
 * One operation, StocktakeCheck, which is 0 and therefore also the default.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// StockStocktakeOptEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum StockStocktakeOptEnum
    {
        StocktakeCheck = 0,
    }
}
