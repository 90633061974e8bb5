/*
 * Passes a platform id and keyword straight to ClearHistoryCategorysService.GetSysSortInfo and
 * returns its DataTable unchanged, using the one service instance created in the constructor.
 */
using System.Data;

using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 清除历史类目Controller
    /// </summary>
    public class ClearHistoryCategorysController : BaseController
    {
        private ClearHistoryCategorysService service;

        public ClearHistoryCategorysController()
        {
            this.service = new ClearHistoryCategorysService();
        }

        public DataTable GetSysSortInfo(int sysId, string keyword)
        {
            return service.GetSysSortInfo(sysId, keyword);
        }
    }
}
