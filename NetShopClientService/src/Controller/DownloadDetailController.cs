/*
 * Looks up an item id from a SKU id within one shop by forwarding to a DownloadDetailService
 * created with the controller; the result and any exception come straight from the service.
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
    /// 下载明细Controller
    /// </summary>
    public class DownloadDetailController : BaseController
    {
        private DownloadDetailService service;

        public DownloadDetailController()
        {
            this.service = new DownloadDetailService();
        }

        public string GetItemIdBySkuId(string skuid, int shopid)
        {
            return service.GetItemIdBySkuId(skuid, shopid);
        }
    }
}
