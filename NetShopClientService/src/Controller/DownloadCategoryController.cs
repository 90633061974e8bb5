namespace NetShop.Client.Controller
{
    /// <summary>
    /// 下载类目条件Controller
    /// </summary>
    public class DownloadCategoryController : BaseController
    {
    }
}
