/*
 * Turns the order conditions saved for a download task into one detail per QQ deal, to be
 * collected later. Begin fills a single QueryDealListV2Request and runs it once per deal state.
 * Each result page goes to GetOrderListData, which adds a detail for each deal id not yet in the
 * shared ItemCodeList, so a deal found under two states or on two pages is added once. Details are
 * saved as WaitCollect only after the whole loop ends without an exception.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.OperateUtil.ObdeVio;
using SelneNo.Request;
using NetShop.OperateUtil;
using NetShop.Common;
using SelneNo.Response;
using SelneNo.Domain;

namespace NetShop.Synch
{
    /// <summary>
    /// Qq订单API数据采集
    /// </summary>
    public class DownloadOfQQOrder : IQQDownload
    {
        private QQAPIService qqAPIService = new QQAPIService();

        /// <summary>
        /// 下载任务
        /// </summary>
        public IDownloadTask DownloadTask { get; set; }

        public void Begin()
        {
            var downloadTaskService = new DownloadTaskService();
            var downloadTaskDto = downloadTaskService.GetConditionByTaskId(DownloadTask.TaskId, ContentTypeEnum.Order);
            var orderDto = downloadTaskDto.DownloadOrderDTO;
            var listDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
            var service = new DownloadTaskDetailService();
            List<string> OrderStateList = new List<string>();
            // Deal ids already turned into details during this run, shared across all states and
            // pages so that no deal is added twice.
            List<string> ItemCodeList = new List<string>();
            QueryDealListV2Request request = new QueryDealListV2Request();
         
            request.PageIndex = 1;
            request.PageSize = 40;            
            #region 加载搜索条件
            // With no state condition, each of the six states listed below is queried in turn;
            // otherwise only the stored state is queried.
            if (string.IsNullOrEmpty(orderDto.OrderState))
            {
                OrderStateList.Add("STATE_POL_WAIT_PAY");//等待买家线下支付
                OrderStateList.Add("STATE_WAIT_SHIPPING");//买家已支付，等待商家发货
                OrderStateList.Add("STATE_WAIT_CONFIRM");//商家已确认发货，等待买家确认收货
                OrderStateList.Add("STATE_DEAL_SUCCESS");//交易成功
                OrderStateList.Add("STATE_DEAL_CLOSE");//交易已关闭
                OrderStateList.Add("STATE_DEAL_REFUNDING");//退款中
            }
            else
            {
                OrderStateList.Add(orderDto.OrderState);
            }

            // The time type is set only when at least one bound is given; with neither bound, no
            // time fields go into the request.
            if (!string.IsNullOrEmpty(orderDto.StarTime)
                || !string.IsNullOrEmpty(orderDto.EndTime))
            {
                request.TimeType = "CREATE";
            }
            if (!string.IsNullOrEmpty(orderDto.StarTime))
            {
                request.TimeBegin = DataConvert.ToDateTime(orderDto.StarTime).ToString("yyyy-MM-dd HH:mm:ss");
            }
            if (!string.IsNullOrEmpty(orderDto.EndTime))
            {
                // Appending 23:59:59 makes the end date inclusive: an end date of a given day
                // becomes that day at 23:59:59, so deals created late that day still match.
                request.TimeEnd = DataConvert.ToDateTime(orderDto.EndTime + " 23:59:59").ToString("yyyy-MM-dd HH:mm:ss");
            }

            #endregion
            if (OrderStateList.Count > 0)
            {
                try
                {
                    foreach (string DealState in OrderStateList)
                    {
                        QueryDealListV2Response response = null;
                        request.DealState = DealState;
                        // PageIndex must be reset here because the previous state's page loop left
                        // it at that state's last page.
                        request.PageIndex = 1;
                        try
                        {
                            // This first call only learns PageTotal for the state; its deals are
                            // not kept, and page 1 is fetched again in the loop below.
                            response = qqAPIService.GetqueryDealListV2(request, DownloadTask.ShopId);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("采集订单列表时API采集报错" + ex);
                        }
                        if (response == null)
                        {
                            ExceptionLog.WriteLog("GetqueryDealListV2" + "请求失败");
                            throw new Exception("请求失败");
                        }
                        // If the first response reports an error, this state is skipped without an
                        // exception and the loop moves on to the next state.
                        if (!response.IsError)
                        {
                            // Pages run from 1 to PageTotal inclusive: a PageTotal of 3 means
                            // calls for pages 1, 2 and 3, and a PageTotal of 0 means no calls.
                            for (int i = 1; i <= response.PageTotal; i++)
                            {
                                request.PageIndex = i;
                                try
                                {
                                    response = qqAPIService.GetqueryDealListV2(request, DownloadTask.ShopId);
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("采集订单列表时API采集报错" + ex);
                                }
                                // The page response replaces the first one in response, so a null
                                // page response is caught inside GetOrderListData rather than by
                                // the check above.
                                GetOrderListData(response, orderDto, listDownloadTaskDetailDTO, ItemCodeList);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex.Message);
                    throw new Exception(ex.Message);
                } 
            }


            if (listDownloadTaskDetailDTO.Count > 0)
            {
                service.SaveDownloadTaskDetail(listDownloadTaskDetailDTO, DownloadStateEnum.WaitCollect);
            }
        }

        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <param name="response">响应信息</param>
        /// <param name="orderDto">订单信息</param>
        /// <param name="listDownloadTaskDetailDTO">订单列表</param>
        /// <param name="ItemCodeList">已经获取到的订单号列表</param>
        private void GetOrderListData(QueryDealListV2Response response,
            DownLoadOrderDTO orderDto, IList<DownloadTaskDetailDTO> listDownloadTaskDetailDTO, List<string> ItemCodeList)
        {
            DownloadTaskDetailDTO downloadTaskDetailDto;
            if (response == null)
            {
                ExceptionLog.WriteLog("GetqueryDealListV2" + "请求失败");
                throw new Exception("请求失败");
            }
            // A response with IsError set, or with no deals, adds nothing and raises no exception.
            if (!response.IsError && response.DealList != null && response.DealList.Count>0)
            {
                foreach (DealInfo item in response.DealList)
                {
                    if (!ItemCodeList.Contains(item.DealId))
                    {
                        // With an order code condition, every deal whose id differs from it is
                        // skipped, so the run yields at most one detail.
                        if (!string.IsNullOrEmpty(orderDto.OrderCode))
                        {
                            if (orderDto.OrderCode != item.DealId.ToString())
                            {
                                continue;
                            }
                        }
                        downloadTaskDetailDto = new DownloadTaskDetailDTO();
                        downloadTaskDetailDto.ShopId = DownloadTask.ShopId;
                        downloadTaskDetailDto.ContentType = DownloadTask.ContentType;
                        downloadTaskDetailDto.TaskId = DownloadTask.TaskId;
                        downloadTaskDetailDto.Priority = DownloadTask.Priority;
                        downloadTaskDetailDto.DataName = item.DealId;
                        downloadTaskDetailDto.DetailUrl = "";
                        ItemCodeList.Add(item.DealId);
                        listDownloadTaskDetailDTO.Add(downloadTaskDetailDto);
                    }
                }
            }
        }
    }
}
