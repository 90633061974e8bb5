/*
 * Sorts images into three numeric groups: 0 for product images, 1 for product template images and
 * 2 for stock item images; every alias shares its group's number.
 */
namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// 图片类型，决定 ImageOperator.GetNewFilePath 把图片放到哪个目录
    /// </summary>
    public enum ImageType
    {
        /// <summary>
        /// 商品图片（sp_pictures）
        /// </summary>
        ProductMainPic = 0,
        /// <summary>
        /// These aliases equal ProductMainPic, so comparisons and switches cannot tell them apart.
        /// </summary>
        商品主图 = 0,
        PRODUCT_PICTURE = 0,
        Product = 0,
        ProductImage = 0,
        N = 0,
        Normal = 0,
        General = 0,
        OriginalImage = 0,
        SKU = 0,
        Sm = 0,
        APIService = 0,
        CustomImage = 0,
        /// <summary>
        /// 商品模版图片（mb_pictures）
        /// </summary>
        PrdTmpMainPic = 1,
        MODEL_PICTURE = 1,
        M = 1,
        OfficialProduct = 1,
        /// <summary>
        /// 库存商品图片
        /// </summary>
        StockItemPic = 2,
    }
}
