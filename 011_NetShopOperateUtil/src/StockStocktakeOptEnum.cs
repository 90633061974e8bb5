namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum StockStocktakeOptEnum
    {
        StocktakeCheck = 0,
    }
}
