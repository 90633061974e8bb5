/*
 * Declares an order download service that adds nothing to BaseService.
 */
using DataUtil;
using NetShopEngine;
using NetShop.Common;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    public class DownloadOrderService : BaseService
    {
    }
}
