/*
 * Because every name shares the value 1, a switch can use only one of them, and ToString of 1 may
 * return any of them; no name exists for 0.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 树节点的种类。名取自调用处：进销存的节点各处写作 进销存、购销存、ShopMenuTagForm、StockShop、Table、
    /// EditNode、ReportType、DataViewForm、NetShopStockType，为同一值；网店节点不设，保持默认 0
    /// （MainUCL 按 NodeTypeEnum.进销存 分开两种选项卡）
    /// </summary>
    public enum NodeTypeEnum
    {
        进销存 = 1,
        购销存 = 1,
        ShopMenuTagForm = 1,
        StockShop = 1,
        Table = 1,
        EditNode = 1,
        ReportType = 1,
        DataViewForm = 1,
        NetShopStockType = 1,
    }
}
