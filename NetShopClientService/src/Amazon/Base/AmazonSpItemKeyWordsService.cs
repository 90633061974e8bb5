/*
 * Declares a service class that has no members and no behavior.
 */
using DataUtil;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service.Amazon.Base
{
    public class AmazonSpItemKeyWordsService
    {

    }
}
