/*
 * Handles one Exc code by building a Buyer-type download task from the shop's stored record and
 * the two times in args, then handing it to OrderListService.newDownload; other codes go to the
 * base controller.
 */
using System;
using System.Collections.Generic;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 更新订单状态Controller。ExcCode：UpdateTrade（店铺Id, 开始时间, 结束时间）→ [] 为店铺创建该时间段的订单下载任务，
    /// 下载后订单状态得到更新
    /// </summary>
    public class UpdateTradeController : BaseController
    {
        private OrderListService service;

        public UpdateTradeController()
        {
            this.service = new OrderListService();
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "UpdateTrade")
            {
                int shopId = DataConvert.ToInt(args[0]);
                Entity shop = GetShopInfoByShopId(shopId);
                // An unknown shop id returns an empty list instead of [true], so the caller can
                // tell that no task was queued.
                if (shop == null)
                {
                    return new List<object>();
                }
                DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
                downloadTaskDTO.DownloadType = ContentTypeEnum.Buyer;
                downloadTaskDTO.DownloadShopID = shopId;
                downloadTaskDTO.DownloadShopSysID = shop.GetInt("sysId");
                downloadTaskDTO.DownloadShopName = shop.GetString("name");
                downloadTaskDTO.DownloadName = "更新订单状态";
                DownLoadOrderDTO order = new DownLoadOrderDTO();
                // Both times are converted with DataConvert and formatted as 24-hour text with
                // seconds.
                order.StarTime = DataConvert.ToDateTime(args[1]).ToString("yyyy-MM-dd HH:mm:ss");
                order.EndTime = DataConvert.ToDateTime(args[2]).ToString("yyyy-MM-dd HH:mm:ss");
                downloadTaskDTO.DownloadOrderDTO = order;
                service.newDownload(new List<DownloadTaskDTO> { downloadTaskDTO });
                // true only means the task was handed to the service, not that the download has
                // finished.
                return new List<object> { true };
            }
            return base.Exc(excCode, args);
        }
    }
}
