namespace Renrafen.CommonUtil
{
    /// <summary>
    /// Each value equals its bit count, so an int cast yields 32 or 16.
    /// </summary>
    public enum BitType
    {
        Bit32 = 32,

        Bit16 = 16
    }

    /// <summary>
    /// 连接字符串的类型
    /// </summary>
    public enum DbTypeEnum
    {
        Access = 0,

        SqlServer = 1,

        // 调用处的其他写法，值相同。ToString()在同值的几个名称中取第二个声明的
        // (DbOpeUtil的出错信息要"SqlServerCe")，所以SQLSERVERCE排在SqlServerCe之前
        SQLSERVERCE = 2,

        SqlServerCe = 2,

        sqlce = SqlServerCe,

        access = Access
    }

    /// <summary>
    /// 包装字符的类型
    /// </summary>
    public enum WrapCharType
    {
        None = 0,

        // 调用处的其他写法，值相同
        NONE = None,

        NoneChar = None,

        Nothing = None,

        UnCh = None,

        /// <summary>
        /// 单引号
        /// </summary>
        InvertedComma = 1,

        SingleQuotation = InvertedComma,

        SingleQuote = InvertedComma,

        /// <summary>   
        /// 双引号
        /// </summary>
        DoubleQuotationMarks = 2,
    }

    /// <summary>
    /// 商品(sp_item)的状态
    /// </summary>
    public enum SpItemStateEnum
    {
        /// <summary>
        /// 网上已不存在，同步时置为 del = 1, state = 2
        /// </summary>
        Deleted = 2,

        Inventory_clearance = Deleted
    }
}
