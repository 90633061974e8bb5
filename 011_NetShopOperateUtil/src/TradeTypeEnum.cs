namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum TradeTypeEnum
    {
        Undefined = 0,
    }
}
