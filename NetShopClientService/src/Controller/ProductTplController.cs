/*
 * Backs the product template list. It offers a direct lookup of selected templates and an Exc
 * override: GetBindingGrid returns a search result, and DelTmp deletes templates one at a time,
 * counting failures and adding one to CurProgress per id. Other codes go to the base controller.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 商品模板列表Controller。ExcCode：GetBindingGrid（查询条件）→ [模板表]；DelTmp（模板Id列表）→ [删除失败数]
    /// </summary>
    public class ProductTplController : BaseController
    {
        private ProductTplService service;

        public ProductTplController()
        {
            this.service = new ProductTplService();
        }

        public Dictionary<int, Entity> GetSelectedPrdTmpInfo(List<int> lstPrdTmpIds, int sysId)
        {
            return service.GetSelectedPrdTmpInfo(lstPrdTmpIds, sysId);
        }
    

        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "GetBindingGrid")
            {
                return new List<object> { service.GetProductTplBySearch((ProductTplListDTO)args[0]) };
            }
            if (excCode == "DelTmp")
            {
                int failCount = 0;
                // A failed delete does not stop the loop. For example, ids [4,5,6] with 5 failing
                // return [1] and add 3 to CurProgress.
                foreach (int tmpId in (List<int>)args[0])
                {
                    if (!service.DelTmp(tmpId))
                    {
                        failCount++;
                    }
                    CurProgress++;
                }
                return new List<object> { failCount };
            }
            return base.Exc(excCode, args);
        }
    }
}
