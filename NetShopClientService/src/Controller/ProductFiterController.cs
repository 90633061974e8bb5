/*
 * Forwards getShopSort to ProductFiterService, which fills the caller's two DataTable variables in
 * place through ref, so the caller reads dt_sort and dt_shop after the call returns.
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
    /// 商品过滤Controller
    /// </summary>
    public class ProductFiterController : BaseController
    {
        private ProductFiterService service;

        public ProductFiterController()
        {
            this.service = new ProductFiterService();
        }

        public void getShopSort(ref DataTable dt_sort, ref DataTable dt_shop)
        {
            service.getShopSort(ref dt_sort, ref dt_shop);
        }
    }
}
