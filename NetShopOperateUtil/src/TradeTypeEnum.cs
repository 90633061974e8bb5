/*
 * Declares TradeTypeEnum with one member, Undefined, which is 0 and so also the default of any
 * unset value of this type.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// TradeTypeEnum（成员名取自调用处，各为一值）
    /// </summary>
    public enum TradeTypeEnum
    {
        Undefined = 0,
    }
}
