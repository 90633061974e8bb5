/*
 * Creates an ImageInfoService and forwards a shop's picture-check lookup to it.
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
    /// 商品图片检测结果Controller
    /// </summary>
    public class ImageInfoController : BaseController
    {
        private ImageInfoService service;

        public ImageInfoController()
        {
            this.service = new ImageInfoService();
        }

        public void GetCheckPicInfo(string shopId, ref DataTable dt_data)
        {
            // The DataTable is passed by ref, so the service may fill the caller's table or
            // replace it.
            service.GetCheckPicInfo(shopId, ref dt_data);
        }
    }
}
