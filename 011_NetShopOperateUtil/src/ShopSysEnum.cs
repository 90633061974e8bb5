using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 店铺复制时来源店铺的平台，值即 sys_shop.sysId（同 SysInfoEnum）
    /// </summary>
    // 007 Step_DownloadProductUCL.cs:169-180 heads each: Jd 卓越网店 (Amazon, whose download counts the same
    // file reads through ShopCopyService.GetDownloadStateAndCountsByTaskId), TaoBao 淘宝网店, RalsaVel 拍拍网店,
    // PJ 品聚网店.
    public enum ShopSysEnum
    {
        TaoBao = (int)SysInfoEnum.Taobao,
        RalsaVel = (int)SysInfoEnum.Ralsavel,
        Jd = (int)SysInfoEnum.Amazon,
        PJ = (int)SysInfoEnum.Pinju,
    }
}
