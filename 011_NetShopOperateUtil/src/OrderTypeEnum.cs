namespace NetShop.OperateUtil
{
    /// <summary>
    /// OrderTypeEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum OrderTypeEnum
    {
        ALL = 0,
        LocalOrder = 1,
        Online = 2,
        OnlineOrder = 3,
        Sale = 6,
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
