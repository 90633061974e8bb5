namespace NetShop.Client.Controller
{
    /// <summary>
    /// 选择店铺分类Controller（店铺分类由 BaseController.GetShopSortDt 提供）
    /// </summary>
    public class ChooseShopSortController : BaseController
    {
    }
}
