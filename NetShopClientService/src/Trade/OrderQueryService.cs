/*
 * Declares an order query service deriving from BaseService with no members.
 */
using NetShop.Client.DTO;
using DataUtil;

namespace NetShop.Client.Service.Trade
{
    public class OrderQueryService :BaseService
    {

    }
}
