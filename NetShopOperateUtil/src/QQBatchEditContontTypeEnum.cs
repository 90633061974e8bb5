/*
 * Numbers seven QQ description fields 0 to 6, each reachable by two names, so converting a value
 * to text may give either name.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// QQBatchEditContontTypeEnum（成员名取自调用处）：值为 QQ 描述批量编辑保存时的字段序号（EditDescriptionType），中文名与同值的 Sku 名指同一字段
    /// </summary>
    public enum QQBatchEditContontTypeEnum
    {
        SkuComment = 6,
        SkuDetail = 0,
        SkuNotice = 4,
        SkuPackage = 3,
        SkuPerformance = 1,
        SkuRepair = 2,
        SkuUse = 5,
        使用说明 = 6,
        包装清单 = 4,
        售后声明 = 5,
        商品描述 = 0,
        商品详情 = 1,
        性能参数 = 2,
        故障维修 = 3,
    }
}
