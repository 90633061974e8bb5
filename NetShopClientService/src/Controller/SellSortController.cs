/*
 * Looks up sales categories either by shop id or by sys id. Each call goes straight to one
 * SellSortService created with the controller, and its DataTable is returned unchanged.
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
    /// 店铺销售分类Controller
    /// </summary>
    public class SellSortController : BaseController
    {
        private SellSortService service;

        public SellSortController()
        {
            this.service = new SellSortService();
        }

        public DataTable GetSellSortByShopId(int shopId)
        {
            return service.GetSellSortByShopId(shopId);
        }

        public DataTable GetSellSortBySysId(int sysId)
        {
            return service.GetSellSortBySysId(sysId);
        }
    }
}
