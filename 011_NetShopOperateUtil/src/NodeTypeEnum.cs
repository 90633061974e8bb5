namespace NetShop.OperateUtil
{
    /// <summary>
    /// NodeTypeEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum NodeTypeEnum
    {
        DataViewForm = 0,
        EditNode = 1,
        NetShopStockType = 2,
        ReportType = 3,
        ShopMenuTagForm = 4,
        StockShop = 5,
        Table = 6,
        购销存 = 7,
        进销存 = 8,
    }
}
