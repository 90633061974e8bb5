using System;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 表名前缀
    /// </summary>
    public class Const
    {
        /// <summary>
        /// 网店商品表(sp_item、sp_itemContent、sp_property、sp_sysSort)
        /// </summary>
        public const string shopPrefix = "sp_";
        /// <summary>
        /// 系统表(sys_sysSort、sys_sysProperty、sys_shopDefaultValue)
        /// </summary>
        public const string sysPrefix = "sys_";
    }
}
