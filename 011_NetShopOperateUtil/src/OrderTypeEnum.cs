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
        OrderQuery = 4,
        QueryOrder = 5,
        Sale = 6,
        Sort = 7,
        Undefined = 8,
        _Tousu = 9,
        obdevio = 10,
        网店订单 = 11,
    }
}
