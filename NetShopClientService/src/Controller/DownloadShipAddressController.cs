namespace NetShop.Client.Controller
{
    /// <summary>
    /// 下载发货地址条件Controller
    /// </summary>
    public class DownloadShipAddressController : BaseController
    {
    }
}
