namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum StockAdjustItemOptEnum
    {
        AdjustItemIn = 0,
        AdjustItemOut = 1,
    }
}
