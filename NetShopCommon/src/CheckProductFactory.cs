/*
 * Picks the product checker for a source system, given either as a SysInfoEnum value or as its
 * integer id. Both overloads map the same three systems and build a new ICheckProduct on every
 * call.
 */
using NetShopEngine;

namespace NetShop.Common
{
    public class CheckProductFactory
    {

        public static ICheckProduct GetCheckProduct(SysInfoEnum sysInfo)
        {
            switch (sysInfo)
            {
                case SysInfoEnum.Ralsavel:
                    return new CheckProductOfRalsaVel();
                case SysInfoEnum.Taobao:
                    return new CheckProductOfTaoBao();
                case SysInfoEnum.Pinju:
                    return new CheckProductOfPinju();
                default:                
                    // Enum values without a case of their own return null.
                    return null;
            }
        }

        /// <summary>
        /// 根据系统ID获取检查类
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public static ICheckProduct GetCheckProduct(int sysId)
        {
            switch (sysId)
            {
                case (int)SysInfoEnum.Ralsavel:
                    return new CheckProductOfRalsaVel();
                case (int)SysInfoEnum.Taobao:
                    return new CheckProductOfTaoBao();
                case (int)SysInfoEnum.Pinju:
                    return new CheckProductOfPinju();
                // Any id outside the three cases, including an integer with no defined enum
                // member, gives null, so callers must test the result before using it.
                default:
                    return null;
            }
        }

    }
}
