namespace NetShop.Client.Controller
{
    /// <summary>
    /// 订单查询Controller
    /// </summary>
    public class OrderQueryController : BaseController
    {
    }
}
