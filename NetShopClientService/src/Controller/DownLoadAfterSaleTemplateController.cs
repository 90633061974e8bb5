namespace NetShop.Client.Controller
{
    /// <summary>
    /// 下载售后模板条件Controller
    /// </summary>
    public class DownLoadAfterSaleTemplateController : BaseController
    {
    }
}
