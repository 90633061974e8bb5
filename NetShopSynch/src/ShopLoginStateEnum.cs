namespace NetShop.Synch
{
    /// <summary>
    /// 网店（网店后台）的登录状态
    /// </summary>
    public enum ShopLoginStateEnum
    {
        /// <summary>
        /// 未登录
        /// </summary>
        UNLOGIN = 0,
        NotLogin = 0,
        /// <summary>
        /// 已登录
        /// </summary>
        LOGINED = 1,
        Logined = 1,
        /// <summary>
        /// 正在登录
        /// </summary>
        AUTO_LOGINING = 2,
        LogginIn = 2,
    }
}
