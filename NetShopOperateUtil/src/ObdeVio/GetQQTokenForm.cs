/*
 * Opens the base CheckQQTokenForm for a shop with a new blank MyWebBrowser and an empty third
 * argument.
 */
using DataUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 输入QQ网购店铺授权码的窗体（不经采集引擎，浏览器为空白页）
    /// </summary>
    public class GetQQTokenForm : CheckQQTokenForm
    {
        public GetQQTokenForm(Entity shop)
            : base(new NetShopEngine.MyWebBrowser(), shop, string.Empty)
        {
        }
    }
}
