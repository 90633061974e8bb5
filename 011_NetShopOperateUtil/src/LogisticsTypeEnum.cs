namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum LogisticsTypeEnum
    {
        OwnLogistics = 0,
        Postage = 1,
        自己联系物流 = 2,
    }
}
