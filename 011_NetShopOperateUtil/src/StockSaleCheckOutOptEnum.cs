namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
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
