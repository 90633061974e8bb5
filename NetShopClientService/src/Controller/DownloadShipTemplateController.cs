namespace NetShop.Client.Controller.CommonController
{
    /// <summary>
    /// 下载运费模板条件Controller
    /// </summary>
    public class DownloadShipTemplateController : BaseController
    {
    }
}
