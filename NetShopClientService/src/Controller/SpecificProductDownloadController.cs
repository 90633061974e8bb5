/*
 * Saves a download task for hand-picked items of one shop by handing the chosen details to
 * SpecificProductDownloadService; isProduct and the returned bool pass through unchanged.
 */
using System.Collections.Generic;

using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 指定商品下载Controller
    /// </summary>
    public class SpecificProductDownloadController : BaseController
    {
        private SpecificProductDownloadService service;

        public SpecificProductDownloadController()
        {
            this.service = new SpecificProductDownloadService();
        }

        /// <summary>
        /// 保存指定商品的下载任务
        /// </summary>
        public bool OnSaveClose(List<DownloadTaskDetailDTO> lstSpecificProductDto, int shopId, int specificSysId, bool isProduct)
        {
            return service.SaveSpecificProducts(lstSpecificProductDto, shopId, specificSysId, isProduct);
        }
    }
}
