namespace NetShop.Watch
{
    /// <summary>
    /// 分配进程时按平台编号（sys_shop.sysid）分组的平台：这两个平台同占一个进程的槽位（sysid in(2,8)）
    /// </summary>
    public enum SystemEnum
    {
        /// <summary>
        /// 淘宝
        /// </summary>
        SYS_ID_TAOBAO = 2,
        /// <summary>
        /// 买点
        /// </summary>
        SYS_ID_MENDIAN = 8
    }
}
