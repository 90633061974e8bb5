/*
 * Has the single member InLocal, which is also the enum's default value.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// ProductTypeEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum ProductTypeEnum
    {
        InLocal = 0,
    }
}
