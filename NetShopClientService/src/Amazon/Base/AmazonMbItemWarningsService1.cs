/*
 * Declares an empty class in the Amazon base service namespace.
 */
using NetShop.Client.DTO;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
namespace NetShop.Client.Service.Amazon.Base
{
    public class AmazonMbItemWarningsService1
    {
    }
}
