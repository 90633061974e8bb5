/*
 * Fourteen distinct values from 0 to 13: seven Sku names followed by seven Chinese names.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// QQBatchEditContontTypeEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum QQBatchEditContontTypeEnum
    {
        SkuComment = 0,
        SkuDetail = 1,
        SkuNotice = 2,
        SkuPackage = 3,
        SkuPerformance = 4,
        SkuRepair = 5,
        SkuUse = 6,
        使用说明 = 7,
        包装清单 = 8,
        售后声明 = 9,
        商品描述 = 10,
        商品详情 = 11,
        性能参数 = 12,
        故障维修 = 13,
    }
}
