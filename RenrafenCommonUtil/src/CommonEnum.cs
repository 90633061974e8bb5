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

        SqlServerCe = 2,
    }

    /// <summary>
    /// 包装字符的类型
    /// </summary>
    public enum WrapCharType
    {
        None = 0,

        /// <summary>
        /// 单引号
        /// </summary>
        InvertedComma = 1,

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
    }
}
