namespace NetShop.OperateUtil
{
    /// <summary>
    /// ImageType（成员名取自调用处，各为一值）
    /// </summary>
    public enum ImageType
    {
        APIService = 0,
        CustomImage = 1,
        General = 2,
        M = 3,
        MODEL_PICTURE = 4,
        N = 5,
        Normal = 6,
        OfficialProduct = 7,
        OriginalImage = 8,
        PRODUCT_PICTURE = 9,
        PrdTmpMainPic = 10,
        Product = 11,
        ProductImage = 12,
        ProductMainPic = 13,
        SKU = 14,
        Sm = 15,
        StockItemPic = 16,
        商品主图 = 17,
    }
}
