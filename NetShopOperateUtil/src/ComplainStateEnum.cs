namespace NetShop.OperateUtil
{
    /// <summary>
    /// ComplainStateEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum ComplainStateEnum
    {
        None = 0,
    }
}
