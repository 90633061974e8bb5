namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum AppraiseEnum
    {
        None = 0,
        Bad = 1,
        Good = 2,
        Middle = 3,
    }
}
