/*
 * Implementers return a GatherLevelEnum and, through an out parameter, an orderCode string.
 */
using NetShop.OperateUtil;

namespace NetShop.Client
{
    public interface ICondition
    {
        GatherLevelEnum GetCondition(out string orderCode);
    }
}
