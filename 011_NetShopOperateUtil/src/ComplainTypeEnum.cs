namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum ComplainTypeEnum
    {
        Undefined = 0,
    }
}
