using DataUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 店铺（sys_shop）的读取
    /// </summary>
    public class ShopGetter
    {
        /// <summary>
        /// 根据店铺Id取店铺，没有时为 null
        /// </summary>
        public static Entity GetShopById(int shopId)
        {
            return new Entity("sys_shop").FindByKey(shopId);
        }
    }
}
