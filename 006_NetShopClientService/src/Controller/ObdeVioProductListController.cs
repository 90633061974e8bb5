using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// QQ网购商品列表Controller
    /// </summary>
    public class ObdeVioProductListController : BaseController
    {
        private ObdeVioProductListService service;

        public ObdeVioProductListController()
        {
            this.service = new ObdeVioProductListService();
        }

        public Dictionary<int, EntityCustom> GetSelectedPrdInfo(List<int> lstPrdIds, int sysId)
        {
            return service.GetSelectedPrdInfo(lstPrdIds, sysId);
        }
    }
}
