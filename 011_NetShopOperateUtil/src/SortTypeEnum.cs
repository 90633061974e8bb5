namespace NetShop.OperateUtil
{
    /// <summary>
    /// 
    /// </summary>
    public enum SortTypeEnum
    {
        Catalog = 0,
        DefaultValueProperty = 1,
        PrdSort = 2,
        Property = 3,
        SysProductSortProperty = 4,
        SysSort = 5,
        SysSortDefValue = 6,
        SysSortProperty = 7,
        System = 8,
        商品类目 = 9,
    }
}
