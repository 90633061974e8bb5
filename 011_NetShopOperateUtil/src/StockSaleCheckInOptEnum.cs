namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum StockSaleCheckInOptEnum
    {
        saleCheckInCancel = 0,
        saleCheckInCancelCheck = 1,
        saleCheckInCheck = 2,
    }
}
