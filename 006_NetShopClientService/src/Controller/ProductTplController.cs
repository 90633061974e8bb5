using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 商品模板列表Controller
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
    }
}
