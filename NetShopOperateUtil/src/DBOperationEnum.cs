/*
 * Four named integer codes for a data operation: None 0, Delete 1, Insert 2, Update 3.
 */
namespace NetShop.OperateUtil.Enums
{
    /// <summary>
    /// DBOperationEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum DBOperationEnum
    {
        None = 0,
        Delete = 1,
        Insert = 2,
        Update = 3,
    }
}
