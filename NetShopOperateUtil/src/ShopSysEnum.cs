/*
 * Each member takes its number from SysInfoEnum, so a cast between the two enums keeps the same
 * sysId.
 */
using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 店铺复制时来源店铺的平台，值即 sys_shop.sysId（同 SysInfoEnum）
    /// </summary>
    public enum ShopSysEnum
    {
        TaoBao = (int)SysInfoEnum.Taobao,
        RalsaVel = (int)SysInfoEnum.Ralsavel,
        Jd = (int)SysInfoEnum.Amazon,
        PJ = (int)SysInfoEnum.Pinju,
    }
}
