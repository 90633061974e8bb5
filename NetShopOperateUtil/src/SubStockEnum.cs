namespace NetShop.OperateUtil
{
    /// <summary>
    /// 减库存方式，值即商品的 subStock（淘宝：1 拍下减库存，2 付款减库存）
    /// </summary>
    public enum SubStockEnum
    {
        Default = 0,
        SubStockOnGetOrder = 1,
        MergeToAvailableStock = 1,
        SubStockOnPayment = 2,
        SubtractFromAvailableStock = 2,
    }
}
