namespace NetShop.Client
{
    /// <summary>
    /// Reports which index changed and its new value.
    /// </summary>
    public delegate void CollectionChange(int index, object value);

    /// <summary>
    /// Raised when the whole collection is emptied.
    /// </summary>
    public delegate void CollectionClear();

    /// <summary>
    /// The integer values are stored and read back through SingleTabTypeGetter.GetSingleTab, so
    /// existing numbers must not be changed.
    /// </summary>
    public enum SingleTabTypeEnum
    {
        /// <summary>
        /// 没有有效值
        /// </summary>
        None = 0,

        /// <summary>
        /// 起始页
        /// </summary>
        StartPage = 1,

        /// <summary>
        /// 问题反馈
        /// </summary>
        Question = 2,
        /// <summary>
        /// 软件教程
        /// </summary>
        Course = 3,
        /// <summary>
        /// 抓取商品
        /// </summary>
        HelpPro = 4,
        /// <summary>
        /// 和我们联系
        /// </summary>
        MenuContactUs = 5,
        /// <summary>
        /// 官方网站
        /// </summary>
        MenuHome = 6,
        /// <summary>
        /// 快递查询
        /// </summary>
        EMSQuery = 7,
        /// <summary>
        /// 手机属地
        /// </summary>
        MobileLocation = 8,
        /// <summary>
        /// 邮编/区号
        /// </summary>
        ZipCode = 9,
        /// <summary>
        /// 旺旺顾问
        /// </summary>
        OnlineQQ = 10,
    }
}
