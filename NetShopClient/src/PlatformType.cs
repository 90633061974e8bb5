using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 打印界面按平台区别处理时用的平台号。蘑菇街不是本客户端的平台(sys_sysInfo 中没有)，
    /// 取“无”的值，没有订单属于它
    /// </summary>
    public static class PlatformType
    {
        public const int MoGuJie = (int)SysInfoEnum.无;
    }
}
