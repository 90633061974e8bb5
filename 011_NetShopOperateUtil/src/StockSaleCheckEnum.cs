namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum StockSaleCheckEnum
    {
        SALE_OUTSTOCK = 0,
        SALE_THINSTORAGE = 1,
    }
}
