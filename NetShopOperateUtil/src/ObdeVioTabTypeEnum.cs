/*
 * Each of the four tabs has three names sharing one value from 1 to 4, so any of the three selects
 * the same tab; None is 0.
 */
namespace NetShop.OperateUtil.Enums
{
    /// <summary>
    /// QQ网购商品编辑的页签（基本信息、库存、图片、描述），保存时按页签保存
    /// </summary>
    public enum ObdeVioTabTypeEnum
    {
        None = 0,
        ItemProperty = 1,
        BaseInfoTab = 1,
        BaseDetail = 1,
        ItemStock = 2,
        StockConfigureTab = 2,
        StockInfo = 2,
        UploadImage = 3,
        ItemPicTab = 3,
        Pictrues = 3,
        ImageText = 4,
        ItemDescTab = 4,
        Detail = 4,
    }
}
