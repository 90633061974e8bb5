/*
 * Seven step codes whose names count 1 to 7 and whose values run 0 to 6.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// GrideStepTypeEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum GrideStepTypeEnum
    {
        NewProduct_GrideStep_1 = 0,
        NewProduct_GrideStep_2 = 1,
        NewProduct_GrideStep_3 = 2,
        NewProduct_GrideStep_4 = 3,
        NewProduct_GrideStep_5 = 4,
        NewProduct_GrideStep_6 = 5,
        NewProduct_GrideStep_7 = 6,
    }
}
