/*
 * Numbers each shop platform by the id used in the database, with many alternative names per value
 * so that each caller's name parses and compares as the same platform. Values 7, 9 and 10 each
 * have a single name, while -1 marks local stock and 0 marks no platform.
 */
namespace NetShopEngine
{
    /// <summary>
    /// 网店平台（系统），值即 sys_shop.sysId / sys_sysInfo.id
    /// </summary>
    public enum SysInfoEnum
    {
        // 调用处每个平台只用一个写法（Taobao、Ralsavel、Youa、Yiqu、Amazon、Pinju、ObdeVio、QQ）；
        // 其余同值的写法（TaoBao、TB、RalsaVel、PP、AMAZON、PINJU、OBDEVIO、Qq ...）已没有调用处，但不能删：
        // Enum.ToString()在同值的几个名称中按它们的位置取一个，GatherTaobao的日志与GatherRalsavel、
        // UploaderRalsavel的类目出错信息打印值1、2的名称，删去这些行会改变打印出的名称。
        /// <summary>
        /// 进销存（本地库存，sysId -1）
        /// </summary>
        进销存 = -1,
        /// <summary>
        /// Names that share a value are equal at run time, so a switch can have a case for only one
        /// name per value. A second one would not compile.
        /// </summary>
        KouCai = -1,
        有赞 = -1,
        多多进宝 = -1,
        /// <summary>
        /// 无
        /// </summary>
        无 = 0,
        /// <summary>
        /// 淘宝（含天猫、淘宝分销）
        /// </summary>
        淘宝 = 1,
        Taobao = 1,
        TaoBao = 1,
        TAOBAO = 1,
        taobao = 1,
        TB = 1,
        Tb = 1,
        TaoBaoSysInfo = 1,
        Tmall = 1,
        天猫 = 1,
        淘宝系列 = 1,
        Client = 1,
        tejia = 1,
        Fenxiao = 1,
        Fcwin = 1,
        Buy = 1,
        Vt = 1,
        麦迪商城 = 1,
        /// <summary>
        /// 拍拍
        /// </summary>
        拍拍 = 2,
        Ralsavel = 2,
        RalsaVel = 2,
        RALSAVEL = 2,
        ralsavel = 2,
        拍拍网 = 2,
        拍拍系列 = 2,
        PP = 2,
        PPG = 2,
        pp = 2,
        UNI = 2,
        TT = 2,
        /// <summary>
        /// 有啊
        /// </summary>
        有啊 = 3,
        Youa = 3,
        YouA = 3,
        CHUFADIAN = 3,
        Guangeijie = 3,
        MayBeLine = 3,
        /// <summary>
        /// 易趣
        /// </summary>
        易趣 = 4,
        Yiqu = 4,
        SI_YIQU = 4,
        YiWuGou = 4,
        /// <summary>
        /// 亚马逊（卓越）
        /// </summary>
        亚马逊 = 5,
        Amazon = 5,
        AMAZON = 5,
        amazon = 5,
        亚马逊中国 = 5,
        卓越亚马逊 = 5,
        Order = 5,
        NetShopClient = 5,
        SysCode = 5,
        bxlx = 5,
        /// <summary>
        /// 品聚
        /// </summary>
        品聚 = 6,
        Pinju = 6,
        PinJu = 6,
        PINJU = 6,
        SI_PINJU = 6,
        Jumei = 6,
        Jingdong = 6,
        jingdong = 6,
        JD = 6,
        jd = 6,
        京东 = 6,
        JuJing = 6,
        YQD = 6,
        Easybuy = 6,
        ECShop = 6,
        Jinpai = 6,
        网销系列 = 6,
        阿里巴巴 = 6,
        /// <summary>
        /// 天猫
        /// </summary>
        TMALL = 7,
        /// <summary>
        /// QQ网购
        /// </summary>
        QQ网购 = 8,
        ObdeVio = 8,
        OBDEVIO = 8,
        obdevio = 8,
        QQ = 8,
        Qq = 8,
        QQShop = 8,
        当当网 = 8,
        /// <summary>
        /// 当当、一号店：本版本没有的平台（属性下载跳过它们，不能与 QQ网购 同值）
        /// </summary>
        Dangdang = 9,
        Yihaodian = 10,
    }
}
