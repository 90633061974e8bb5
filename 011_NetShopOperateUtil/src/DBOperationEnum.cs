namespace NetShop.OperateUtil.Enums
{
    /// <summary>
    /// 
    /// </summary>
    public enum DBOperationEnum
    {
        None = 0,
        Delete = 1,
        Insert = 2,
        Update = 3,
    }
}
