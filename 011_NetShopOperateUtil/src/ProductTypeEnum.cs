namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum ProductTypeEnum
    {
        InLocal = 0,
    }
}
