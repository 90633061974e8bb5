/*
 * Serves the left navigation. The shop table and item counts come from a LeftSpineService, while
 * shop deletion arrives through the command dispatch Exc.
 */
using System.Collections.Generic;
using System.Data;

using NetShop.Client.Service;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 左侧导航Controller。ExcCode：DeleteShop（店铺Id）→ [是否删除成功]
    /// </summary>
    public class LeftSpineController : BaseController
    {
        private LeftSpineService service;

        public LeftSpineController()
        {
            this.service = new LeftSpineService();
        }

        public DataTable GetShopDt()
        {
            return service.GetShopDt();
        }

        public int GetItemCount(int shopId)
        {
            return service.GetItemCount(shopId);
        }

        /// <summary>
        /// Only "DeleteShop" is handled here: args[0] is converted with DataConvert.ToInt and the
        /// service's result becomes the single list element. Any other code falls through to
        /// BaseController.Exc.
        /// </summary>
        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "DeleteShop")
            {
                return new List<object> { service.DeleteShop(DataConvert.ToInt(args[0])) };
            }
            return base.Exc(excCode, args);
        }
    }
}
