namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum ComplainStateEnum
    {
        None = 0,
    }
}
