/*
 * Gives presenters the shop list by passing DistributeShops.GetShops straight through.
 */
using System.Collections.Generic;
using DataUtil;

namespace NetShop.Synch
{
    public class ShopLoginStatePresenter:BaseController
    {
        public IList<Entity> GetShops()
        {
            return DistributeShops.GetShops();
        }
    }
}
