/*
 * Five look-order operations with distinct values from 0 to 4; CancelOrder is the default.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// StockLookOrderOptEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum StockLookOrderOptEnum
    {
        CancelOrder = 0,
        LookOrderDownOrder = 1,
        SALE_OUTSTOCK = 2,
        SALE_THINSTORAGE = 3,
        WarehouseChangeed = 4,
    }
}
