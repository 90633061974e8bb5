/*
 * A factory that creates a new controller of the requested type on each call; nothing is cached.
 */
namespace NetShop.Client.Controller
{
    /// <summary>
    /// Controller工厂
    /// </summary>
    public static class AppController
    {
        /// <summary>
        /// 创建指定类型的Controller
        /// </summary>
        public static T GetController<T>() where T : BaseController, new()
        {
            return new T();
        }
    }
}
