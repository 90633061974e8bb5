namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单列表的查询方式（成员名取自调用处；OrderListService 按 Online、Sort 筛选）
    /// </summary>
    public enum OrderTypeEnum
    {
        Online = 2,
        // 网店订单列表
        OnlineOrder = Online,
        Sale = Online,
        ALL = Online,
        LocalOrder = Online,
        Sort = 7,
        // 高级查询：订单列表设 OrderQuery(淘宝、拍拍)或 QueryOrder(亚马逊)，服务按 Sort 读
        OrderQuery = Sort,
        QueryOrder = Sort,
        Undefined = 8,
        _Tousu = 9,
        obdevio = 10,
        网店订单 = 11,
    }
}
