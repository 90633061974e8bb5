namespace NetShop.OperateUtil
{
    /// <summary>
    /// 类目属性下载的类目种类，值即 sys_downloadPropertyInfo.sortType
    /// </summary>
    // 002 AutoDownloadSortPropertyController.cs:97-112: sortType 0 a platform category (System), 1 a product category (Catalog),
    // 2 a platform category's property default values (Property); PropertyAndValueDownload.InserOrUpdateDownloadPropertyInfo
    // queues 2 after SysSort. 008 PropertyAndValueUpdater names them SysSortProperty, SysProductSortProperty, DefaultValueProperty.
    // 商品类目 is compared with sys_sysSort.sysid for the QQ products (006 QQBatchEditService.cs:195): QQ网购's sysId.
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
