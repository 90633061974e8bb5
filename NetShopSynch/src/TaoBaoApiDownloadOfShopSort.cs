/*
 * Downloads a Taobao shop's custom categories through the API and saves one Collected detail per
 * category for the current task. The seller category response decides the outcome: a success saves
 * the details, and an error or a null response is logged and thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NetShopEngine;
using Top.Api.Request;
using NetShop.OperateUtil.Top;
using NetShop.OperateUtil;
using Top.Api.Response;
using NetShop.Common;
using DataUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 淘宝的自定义分类API下载
    /// </summary>
    public class TaoBaoApiDownloadOfShopSort : ITaoBaoApiDownload
    {
        public IDownloadTask DownloadTask { get; set; }

        public void Begin()
        {
            var helper = DbHelperFactory.GetDbHelper();
            var listDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
            DownloadTaskDetailDTO downloadTaskDetailDto = null;
            DownloadTaskDetailService downloadTaskDetailService = new DownloadTaskDetailService();

            IList<Entity> listFirst = new List<Entity>();
            IList<Entity> listSecond = new List<Entity>();
            IList<Entity> all = new List<Entity>();
            // The call takes the shop's username from the task's shop entity as well as the shop
            // id.
            var sellerCatListResponse = new TaobaoDownLoadShopSort().DownLoadShopSort(DownloadTask.ShopId, DownloadTask.Shop.GetString("username"), ref listFirst, ref listSecond, ref all);
            if (sellerCatListResponse != null)
            {
                if (!sellerCatListResponse.IsError)
                {
                    // This if has no braces and governs only the foreach, so with a null category
                    // list the save below still runs, with an empty list.
                    if (sellerCatListResponse.SellerCats != null)
                    foreach (var item in sellerCatListResponse.SellerCats)
                    {
                        downloadTaskDetailDto = new DownloadTaskDetailDTO();
                        downloadTaskDetailDto.ShopId = DownloadTask.ShopId;
                        downloadTaskDetailDto.ContentType = DownloadTask.ContentType;
                        downloadTaskDetailDto.TaskId = DownloadTask.TaskId;
                        downloadTaskDetailDto.Priority = DownloadTask.Priority;
                        downloadTaskDetailDto.DataName = item.Name;
                        // Every category gets the same fixed category page as its DetailUrl;
                        // DataName carries the category name.
                        downloadTaskDetailDto.DetailUrl = "http://ishop.taobao.com/shop_category.htm";
                        listDownloadTaskDetailDTO.Add(downloadTaskDetailDto);
                    }
                    downloadTaskDetailService.SaveDownloadTaskDetail(helper, listDownloadTaskDetailDTO, DownloadStateEnum.Collected);
                }
                else
                {
                    var errMsg = sellerCatListResponse.ErrMsg;
                    // When SubErrMsg is present, it replaces ErrMsg as both the logged text and
                    // the exception message.
                    if (!string.IsNullOrEmpty(sellerCatListResponse.SubErrMsg))
                    {
                        errMsg = sellerCatListResponse.SubErrMsg;
                    }
                    ExceptionLog.WriteLog(errMsg);
                    throw new Exception(errMsg);
                }
            }
            else
            {
                // The log names the failed request, while the thrown exception carries only a
                // short failure message.
                ExceptionLog.WriteLog("获取获取卖家的自定义分类请求失败");
                throw new Exception("请求失败");
            }
        }
    }
}
