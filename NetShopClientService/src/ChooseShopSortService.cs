/*
 * Declares an empty service class that adds no members to its BaseService base.
 */
using NetShop.OperateUtil;
using DataUtil;

namespace NetShop.Client.Service
{
    public class ChooseShopSortService : BaseService
    {
    }
}
