/*
 * Three names share each of 0, 1 and 2, so each group acts as one value; 商品类目 is a separate 8.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 类目属性下载的类目种类，值即 sys_downloadPropertyInfo.sortType
    /// </summary>
    public enum SortTypeEnum
    {
        System = 0,
        SysSort = 0,
        SysSortProperty = 0,
        Catalog = 1,
        PrdSort = 1,
        SysProductSortProperty = 1,
        Property = 2,
        SysSortDefValue = 2,
        DefaultValueProperty = 2,
        商品类目 = 8,
    }
}
