namespace NetShop.Stock.Controller
{
    /// <summary>
    /// 进销存的基础Controller：用户配置、日志等同客户端的 BaseController
    /// </summary>
    public class BaseController : NetShop.Client.Controller.BaseController
    {
    }
}
