namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum StringCompareEnum
    {
        BeginWith = 0,
        Contains = 1,
        EndWith = 2,
        Equals = 3,
    }
}
