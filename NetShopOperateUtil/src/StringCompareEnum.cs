/*
 * Four string match modes valued 0 to 3; BeginWith is the default.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// StringCompareEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum StringCompareEnum
    {
        BeginWith = 0,
        Contains = 1,
        EndWith = 2,
        Equals = 3,
    }
}
