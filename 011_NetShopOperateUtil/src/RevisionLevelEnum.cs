namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum RevisionLevelEnum
    {
        Intermediate = 0,
        Primary = 1,
    }
}
