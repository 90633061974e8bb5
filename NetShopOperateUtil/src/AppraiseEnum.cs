namespace NetShop.OperateUtil
{
    /// <summary>
    /// AppraiseEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum AppraiseEnum
    {
        None = 0,
        Bad = 1,
        Good = 2,
        Middle = 3,
    }
}
