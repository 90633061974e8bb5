using DataUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 网店的查找：由网店编号取 sys_shop 的记录
    /// </summary>
    public class ShopGetter
    {
        /// <summary>
        /// 根据网店编号获取网店，不存在时返回 null
        /// </summary>
        public static Entity GetShopById(int shopId)
        {
            return new Entity("sys_shop").FindByKey(shopId);
        }
    }
}
