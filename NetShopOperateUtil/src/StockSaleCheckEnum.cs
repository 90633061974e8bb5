/*
 * Two sale check values, 0 and 1; SALE_OUTSTOCK is the default.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// StockSaleCheckEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum StockSaleCheckEnum
    {
        SALE_OUTSTOCK = 0,
        SALE_THINSTORAGE = 1,
    }
}
