/*
 * Two levels: Intermediate is 0 and therefore the default, and Primary is 1.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// RevisionLevelEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum RevisionLevelEnum
    {
        Intermediate = 0,
        Primary = 1,
    }
}
