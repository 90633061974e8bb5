/*
 * Thin controller over CompleteService for product completeness-check results: each public method
 * forwards its arguments to the service instance created in the constructor and returns the
 * service's answer unchanged.
 */
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 商品完整性检查结果Controller
    /// </summary>
    public class CompleteController : BaseController
    {
        private CompleteService service;

        public CompleteController()
        {
            this.service = new CompleteService();
        }

        public DataTable GetShopSort(string shopId)
        {
            return service.GetShopSort(shopId);
        }

        public IList<EntityCustom> GetCheckCompleteInfo(string shopId, string sortId, int CheckType)
        {
            IList<EntityCustom> dt_data = null;
            // The service fills the list through the ref argument; if it leaves it untouched the
            // caller receives null, not an empty list.
            service.GetCheckCompleteInfo(shopId, sortId, CheckType, ref dt_data);
            return dt_data;
        }

        public bool DelCompleteById(string data_id)
        {
            return service.DelCompleteById(data_id);
        }
    }
}
