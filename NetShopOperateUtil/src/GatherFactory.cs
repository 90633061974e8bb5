/*
 * Maps a platform to a new gatherer object. Each call returns a fresh instance, and an unmatched
 * platform returns null. GetGatherByShopId looks up the shop row in sys_shop, turns its sysId into
 * a platform through SysInfoGetter and then uses the same switch. The instance override lets the
 * generic BaseOperaterFactory path reach the static method.
 */
using NetShopEngine;
using DataUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 采集类工厂
    /// </summary>
    public class GatherFactory : BaseOperaterFactory
    {
        /// <summary>
        /// Returns null for any platform without a gatherer, so callers must check for null.
        /// </summary>
        public static BaseGather GetGather(SysInfoEnum sysInfo)
        {
            switch (sysInfo)
            {
                case SysInfoEnum.Ralsavel:
                    return new GatherRalsavel();
                case SysInfoEnum.Taobao:
                    return new GatherTaobao();
                case SysInfoEnum.Yiqu:
                    return new GatherYiqu();
                case SysInfoEnum.Youa:
                    return new GatherYoua();
                case SysInfoEnum.Amazon:
                    return new Gather.GatherAmazon();
                case SysInfoEnum.QQ:
                    return new Gather.GatherObdeVio();
                default:
                    return null;
            }
        }

        public static BaseGather GetGatherByShopId(int shopId)
        {
            // Returns null when the shop row is missing.
            Entity shop = new Entity("sys_shop").FindByKey(shopId);
            if (shop == null)
            {
                return null;
            }
            // A shop whose sysId maps to a platform missing from the switch also yields null here.
            return GetGather(SysInfoGetter.GetSysInfo(shop.GetInt("sysId")));
        }

        public override BaseOperater GetBaseOperater(SysInfoEnum sysInfo)
        {
            return GetGather(sysInfo);
        }
    }
}
