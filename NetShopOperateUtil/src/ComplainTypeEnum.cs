/*
 * Declares an enumeration whose single member, Undefined, equals zero.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// ComplainTypeEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum ComplainTypeEnum
    {
        Undefined = 0,
    }
}
