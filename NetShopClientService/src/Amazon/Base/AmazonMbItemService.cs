/*
 * Declares an empty service class in the Amazon base namespace; it has no members.
 */
using DataUtil;

namespace NetShop.Client.Service.Amazon.Base
{
    public class AmazonMbItemService
    {
       
    }
}
