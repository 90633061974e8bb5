/*
 * Supplies three lookup tables for product download conditions, namely the recommend list, one
 * shop's categories and the product statuses for a system id, each forwarded to a
 * DownloadProductService held by the controller. No errors are caught here.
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
    /// 商品下载条件Controller
    /// </summary>
    public class DownloadProductController : BaseController
    {
        private DownloadProductService service;

        public DownloadProductController()
        {
            this.service = new DownloadProductService();
        }

        public DataTable OnInitialRecommend()
        {
            return service.GetRecommend();
        }

        public DataTable OnInitialShopCategory(int shopId)
        {
            return service.GetShopCategoryByShopId(shopId);
        }

        public DataTable OnInitialProductStatus(int sysId)
        {
            return service.GetProductStatusBySysId(sysId);
        }
    }
}
