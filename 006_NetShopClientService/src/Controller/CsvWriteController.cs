namespace NetShop.Client.Controller
{
    /// <summary>
    /// 导出CSV Controller
    /// </summary>
    public class CsvWriteController : BaseController
    {
    }
}
