/*
 * Supplies the built-in browser's home page, read on every access from the StartPage setting in
 * the FormBrowser section of AppConfig.
 */
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 内置浏览器Controller
    /// </summary>
    public class WebBrowserController : BaseController
    {
        /// <summary>
        /// 首页地址
        /// </summary>
        public string HomePage
        {
            get { return AppConfig.GetConfig("AppConfig", "FormBrowser", "StartPage"); }
        }
    }
}
