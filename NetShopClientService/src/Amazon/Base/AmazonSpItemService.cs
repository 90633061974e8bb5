/*
 * Declares a public class in this namespace with no fields or methods.
 */
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;

namespace NetShop.Client.Service.Amazon.Base
{
    public class AmazonSpItemService
    {
    }
}
