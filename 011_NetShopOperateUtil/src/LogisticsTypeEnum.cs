namespace NetShop.OperateUtil
{
    /// <summary>
    /// LogisticsTypeEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum LogisticsTypeEnum
    {
        OwnLogistics = 0,
        Postage = 1,
        自己联系物流 = 2,
    }
}
