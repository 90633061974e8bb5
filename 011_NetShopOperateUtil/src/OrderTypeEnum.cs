namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单列表的种类（OrderListDTO.OrderType）
    /// </summary>
    // 006 OrderListService filters a shop's orders by their tab (OnlineOrderType) when the type is Online; the lists set it
    // under their own names for the same list: 007 OrderListUCL OnlineOrder, AmazonOrderListUCL LocalOrder, the tab counts of
    // 004 OrderListTabUCL (_Tousu), OrderStockTabUCL (网店订单), 007 AmazonOrderListTabUCL (ALL), QQOrderListTabUCL (Sale),
    // QQOrderStockTabUCL (obdevio). OrderQuery/QueryOrder is the query form's search; Undefined the DTOs' default.
    public enum OrderTypeEnum
    {
        Undefined = 0,
        Online = 1,
        OnlineOrder = 1,
        网店订单 = 1,
        _Tousu = 1,
        obdevio = 1,
        LocalOrder = 1,
        ALL = 1,
        Sale = 1,
        OrderQuery = 2,
        QueryOrder = 2,
        Sort = 3,
    }
}
