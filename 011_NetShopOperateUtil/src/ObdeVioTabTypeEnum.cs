namespace NetShop.OperateUtil.Enums
{
    /// <summary>
    /// ObdeVioTabTypeEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum ObdeVioTabTypeEnum
    {
        None = 0,
        BaseDetail = 1,
        BaseInfoTab = 2,
        Detail = 3,
        ImageText = 4,
        ItemDescTab = 5,
        ItemPicTab = 6,
        ItemProperty = 7,
        ItemStock = 8,
        Pictrues = 9,
        StockConfigureTab = 10,
        StockInfo = 11,
        UploadImage = 12,
    }
}
