/*
 * Forwards two queries: the download and upload summary from a DataInfoService created once with
 * the controller, and the shop table from a LeftSpineService created anew on each call.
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
    /// 首页数据统计Controller
    /// </summary>
    public class DataInfoController : BaseController
    {
        private DataInfoService service;

        public DataInfoController()
        {
            this.service = new DataInfoService();
        }

        public DataInfoDTO GetDownAndUploadInfo()
        {
            return service.GetDownloadAndUploadInfo();
        }

        /// <summary>
        /// 当前用户的店铺
        /// </summary>
        public DataTable GetShopDt()
        {
            return new LeftSpineService().GetShopDt();
        }
    }
}
