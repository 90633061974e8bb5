/*
 * Forwards a shop's category precedence list request to an ObdeVioChooseShopSortService.
 */
using System.Collections.Generic;

using DataUtil;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// QQ网购店铺分类选择Controller
    /// </summary>
    public class ObdeVioChooseShopSortController : BaseController
    {
        private ObdeVioChooseShopSortService service;

        public ObdeVioChooseShopSortController()
        {
            this.service = new ObdeVioChooseShopSortService();
        }

        public IList<Entity> GetQQPrecedenceList(int shopId)
        {
            return service.GetQQPrecedenceList(shopId);
        }
    }
}
