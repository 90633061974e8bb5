namespace NetShop.OperateUtil
{
    /// <summary>
    /// SortTypeEnum（成员名取自调用处，各为一值）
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
