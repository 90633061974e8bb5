/*
 * Names several aliases for two values, 2 for the online list and 7 for the advanced query, so a
 * switch can hold only one name from each group.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单列表的查询方式（按 Online、Sort 筛选）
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
        // 高级查询
        OrderQuery = Sort,
        QueryOrder = Sort,
        Undefined = 8,
        _Tousu = 9,
        obdevio = 10,
        网店订单 = 11,
    }
}
