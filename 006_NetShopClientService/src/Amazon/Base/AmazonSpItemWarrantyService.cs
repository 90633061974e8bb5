using DataUtil;
using NetShop.OperateUtil;
using CommonUtil;


namespace NetShop.Client.Service.Amazon.Base
{
    /// <summary>
    /// Holds no members.
    /// </summary>
    public class AmazonSpItemWarrantyService
    {
    }
}
