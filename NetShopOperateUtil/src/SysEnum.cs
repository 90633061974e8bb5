using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 网店平台，值即 sys_shop.sysId（同 SysInfoEnum）
    /// </summary>
    public enum SysEnum
    {
        Taobao = (int)SysInfoEnum.Taobao,
        Amazon = (int)SysInfoEnum.Amazon,
    }
}
