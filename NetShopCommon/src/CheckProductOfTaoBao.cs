/*
 * Runs CheckProductOfRalsaVel with the system id SysInfoEnum.Taobao fixed in its constructor.
 */
using NetShopEngine;

namespace NetShop.Common
{
    /// <summary>
    /// 淘宝商品检查：与拍拍相同的规则，字典、类目与属性取淘宝(sysId)的
    /// </summary>
    public class CheckProductOfTaoBao : CheckProductOfRalsaVel
    {
        public CheckProductOfTaoBao()
            : base((int)SysInfoEnum.Taobao)
        { }
    }
}
