namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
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
