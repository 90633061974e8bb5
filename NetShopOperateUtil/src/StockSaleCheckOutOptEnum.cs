/*
 * Five sale check-out operations, from add through delete, with distinct values from 0 to 4.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// StockSaleCheckOutOptEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum StockSaleCheckOutOptEnum
    {
        saleCheckOutAdd = 0,
        saleCheckOutCancel = 1,
        saleCheckOutCancelCheck = 2,
        saleCheckOutCheck = 3,
        saleCheckOutDel = 4,
    }
}
