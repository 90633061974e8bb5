namespace NetShop.OperateUtil
{
    /// <summary>
    /// 减库存方式，值即商品的 subStock（淘宝：1 拍下减库存，2 付款减库存）
    /// </summary>
    // 007 ProductDetailUCLOfTaoBao.cs:98-99 names the stored 1 and 2 as MergeToAvailableStock and SubtractFromAvailableStock
    // through StockDeleteGetter.GetSubStockName, which knows them as SubStockOnGetOrder (拍下减库存) and SubStockOnPayment (付款减库存).
    public enum SubStockEnum
    {
        Default = 0,
        SubStockOnGetOrder = 1,
        MergeToAvailableStock = 1,
        SubStockOnPayment = 2,
        SubtractFromAvailableStock = 2,
    }
}
