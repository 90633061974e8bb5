/*
 * Turns the order conditions of a download task into Taobao trade ids to be collected later. When
 * an order code is given, Begin saves a single WaitCollect detail for that code without calling
 * the API. Otherwise it converts the stored state and rating codes to API values and builds one
 * TradesSoldGetRequest. It reads the total count from a first call, then requests each page,
 * keeping trades that pass the refund, product and rating filters. Details from all pages are
 * saved together as WaitCollect once paging ends. An error or null response on any page throws
 * before anything is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetShop.OperateUtil.Top;
using Top.Api.Response;
using NetShopEngine;
using Top.Api.Request;
using NetShop.OperateUtil;
using NetShop.Common;
using Top.Api.Domain;
using Renrafen.CommonUtil;
using Top.Api;
using DataUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 淘宝订单API采集
    /// </summary>
    public class TaobaoApiDownloadOfOrder : ITaoBaoApiDownload
    {
        private static int shopId;// 店铺id
        public IDownloadTask DownloadTask { get; set; }

        /// <summary>
        /// 开始
        /// </summary>
        public void Begin()
        {

            var downloadTaskService = new DownloadTaskService();
            var downloadTaskDto = downloadTaskService.GetConditionByTaskId(DownloadTask.TaskId, ContentTypeEnum.Order);
            var orderDto = downloadTaskDto.DownloadOrderDTO;

            var listDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
            DownloadTaskDetailDTO downloadTaskDetailDto = null;
            DownloadTaskDetailService downloadTaskDetailService = new DownloadTaskDetailService();
            var helper = DbHelperFactory.GetDbHelper();
            // An order code overrides every other condition, and its detail URL is built from the
            // code alone.
            if (!string.IsNullOrEmpty(orderDto.OrderCode))
            {
                downloadTaskDetailDto = new DownloadTaskDetailDTO();
                downloadTaskDetailDto.ShopId = DownloadTask.ShopId;
                downloadTaskDetailDto.ContentType = DownloadTask.ContentType;
                downloadTaskDetailDto.TaskId = DownloadTask.TaskId;
                downloadTaskDetailDto.Priority = DownloadTask.Priority;
                downloadTaskDetailDto.DataName = orderDto.OrderCode;
                downloadTaskDetailDto.DetailUrl = "http://trade.taobao.com/trade/detail/trade_item_detail.htm?biz_order_id=" + orderDto.OrderCode + "&his=false";
                listDownloadTaskDetailDTO.Add(downloadTaskDetailDto);
                downloadTaskDetailService.SaveDownloadTaskDetail(helper, listDownloadTaskDetailDTO, DownloadStateEnum.WaitCollect);
            }
            else
            {
                // listParas holds the converted conditions until they are copied onto the request.
                var listParas = new TaoBaoOrderListDTO();
                // 100 trades per page; the page count below divides the total by this value.
                listParas.PageSize = 100;
                listParas.OrderState = OrderStateConvert(orderDto.OrderState);

                listParas.RateState = OrderRateStateConvert(orderDto.ComplainState); //订单评价状态
                listParas.BuyerNick = orderDto.BuyerName;
                if (!string.IsNullOrEmpty(orderDto.StarTime))
                {
                    listParas.ToSaleTimeBegin = DataConvert.ToDateTime(orderDto.StarTime);
                }
                if (!string.IsNullOrEmpty(orderDto.EndTime))
                {
                    // The end date is extended to 23:59:59 of that day, so trades created on the
                    // end date are included.
                    listParas.ToSaleTimeEnd = DataConvert.ToDateTime(orderDto.EndTime + " 23:59:59");
                }
                var client = DefaultTopClientExtendFactory.GetTopClient(DownloadTask.ShopId, true, false);
                TradesSoldGetRequest req = new TradesSoldGetRequest();
                // The operation record is written with the API name before the request is sent,
                // whether or not the request then succeeds.
                OperateRecordOpt.AddOperateRecord(DownloadTask.ShopId, OperateRecordOpt.UserOperateEnum.Taobao_DownLoad_Order, req.GetApiName());
                // The fields include tid, buyer_rate, seller_rate, end_time, and the sub-order
                // title and refund_status read by the filters below.
                req.Fields = "buyer_nick,title,tid,seller_rate,buyer_rate,alipay_url,orders.title,orders.refund_status,,end_time";
                req.PageSize = listParas.PageSize;
                if (!String.IsNullOrEmpty(listParas.BuyerNick))
                {
                    req.BuyerNick = listParas.BuyerNick;
                }
                if (!String.IsNullOrEmpty(listParas.OrderState))
                {
                    req.Status = listParas.OrderState;
                }
                // A rating filter applies only to finished trades. It forces the status to
                // TRADE_FINISHED, and if a different order state was asked for, the method returns
                // without saving anything. For example, state code 1 with rating code 2 ends here
                // with no details.
                if (!String.IsNullOrEmpty(listParas.RateState))
                {
                    if ((String.IsNullOrEmpty(listParas.OrderState)) || (listParas.OrderState == "TRADE_FINISHED"))
                    {
                        req.Status = "TRADE_FINISHED";
                        req.RateStatus = listParas.RateState;
                    }
                    else
                    {
                        return;
                    }
                }
                // A missing date, or one equal to DateTime.MinValue, adds no bound to the request.
                if (listParas.ToSaleTimeBegin.HasValue && listParas.ToSaleTimeBegin != DateTime.MinValue)
                {
                    req.StartCreated = listParas.ToSaleTimeBegin;
                }
                if (listParas.ToSaleTimeEnd.HasValue && listParas.ToSaleTimeEnd != DateTime.MinValue)
                {
                    req.EndCreated = listParas.ToSaleTimeEnd;
                }
                // This first call is made only to read TotalResults; its trades are not used, and
                // page 1 is requested again in the loop.
                var response = client.ExecuteWithRetry(req);
                if (response == null)
                {
                    ExceptionLog.WriteLog("TradesSoldGetResponse" + "请求失败");
                    throw new Exception("请求失败");
                }
                if (!response.IsError)
                {
                    // The page count is TotalResults divided by 100 and rounded up: 250 results
                    // give 3 pages, 200 give 2, and 0 gives none, in which case an empty list is
                    // saved.
                    long tPage = DataConvert.ToLong(Math.Ceiling((decimal)response.TotalResults / (decimal)listParas.PageSize));
                    for (int i = 1; i <= tPage; i++)
                    {
                        // The same request object is reused, so only PageNo changes between pages.
                        req.PageNo = i;
                        response = client.ExecuteWithRetry(req);
                        if (response == null)
                        {
                            ExceptionLog.WriteLog("TradesSoldGetResponse" + "请求失败");
                            throw new Exception("请求失败");
                        }
                        if (!response.IsError)
                        {
                            bool isHaveRefundOrder = false;
                            bool isHaveProduct = false;
                            foreach (var item in response.Trades)
                            {
                                downloadTaskDetailDto = new DownloadTaskDetailDTO();
                                if (!string.IsNullOrEmpty(orderDto.OrderCode))
                                {
                                    var orderCode = item.Tid;
                                    if (orderCode.ToString() != orderDto.OrderCode)
                                    {
                                        continue;
                                    }
                                }
                                // Any non-empty after-sale condition keeps only trades with at
                                // least one sub-order whose RefundStatus is not NO_REFUND; the
                                // condition's actual value is not compared.
                                if (!string.IsNullOrEmpty(orderDto.SalesServiceState))
                                {
                                    isHaveRefundOrder = false;
                                    foreach (var tmpOrder in item.Orders)
                                    {
                                        if (tmpOrder.RefundStatus != "NO_REFUND")
                                        {
                                            isHaveRefundOrder = true;
                                            break;
                                        }
                                    }
                                    if (!isHaveRefundOrder)
                                    {
                                        continue;
                                    }

                                }
                                // The product name must equal a sub-order title exactly; a trade
                                // with no such sub-order is skipped.
                                if (!string.IsNullOrEmpty(orderDto.ProductName))
                                {
                                    isHaveProduct = false;
                                    foreach (var tmpOrder in item.Orders)
                                    {
                                        if (orderDto.ProductName == tmpOrder.Title)
                                        {
                                            isHaveProduct = true;
                                            break;
                                        }
                                    }
                                    if (!isHaveProduct)
                                    {
                                        continue;
                                    }
                                }
                                // The local rating check runs last. It covers the 15-day window
                                // for code 1, and also code 4, which OrderRateStateConvert does
                                // not send to the API.
                                if (IsTheRateState(orderDto.ComplainState, item.BuyerRate, item.SellerRate, item.EndTime))
                                {
                                    downloadTaskDetailDto.ShopId = DownloadTask.ShopId;
                                    downloadTaskDetailDto.ContentType = DownloadTask.ContentType;
                                    downloadTaskDetailDto.TaskId = DownloadTask.TaskId;
                                    downloadTaskDetailDto.Priority = DownloadTask.Priority;
                                    downloadTaskDetailDto.DataName = item.Tid.ToString();
                                    downloadTaskDetailDto.DetailUrl = "http://trade.taobao.com/trade/detail/trade_item_detail.htm?biz_order_id=" + item.Tid + "&his=false";
                                    listDownloadTaskDetailDTO.Add(downloadTaskDetailDto);
                                }

                            }
                        }
                        else
                        {
                            // A failing page throws, so trades kept from earlier pages are
                            // discarded.
                            var errMsg = response.ErrMsg;
                            if (!string.IsNullOrEmpty(response.SubErrMsg))
                            {
                                errMsg = response.SubErrMsg;
                            }
                            ExceptionLog.WriteLog(errMsg);
                            throw new Exception(errMsg);
                        }
                    }
                    // All kept trades are saved in one call after the last page, even when the
                    // list is empty.
                    downloadTaskDetailService.SaveDownloadTaskDetail(helper, listDownloadTaskDetailDTO, DownloadStateEnum.WaitCollect);
                }
                else
                {
                    var errMsg = response.ErrMsg;
                    if (!string.IsNullOrEmpty(response.SubErrMsg))
                    {
                        errMsg = response.SubErrMsg;
                    }
                    ExceptionLog.WriteLog(errMsg);
                    throw new Exception(errMsg);
                }

            }
        }

        /// <summary>
        /// Maps stored order state codes 0 to 4 to API status values, for example 3 to
        /// TRADE_FINISHED; an empty or unknown code gives an empty string, which leaves the request
        /// status unset.
        /// </summary>
        private string OrderStateConvert(string sysOrderState)
        {
            if (string.IsNullOrEmpty(sysOrderState))
            {
                return string.Empty;
            }
            switch (sysOrderState)
            {
                case "0":
                    return "WAIT_BUYER_PAY";
                case "1":
                    return "WAIT_SELLER_SEND_GOODS";
                case "2":
                    return "WAIT_BUYER_CONFIRM_GOODS"; //WAIT_BUYER_CONFIRM_GOODS
                case "3":
                    return "TRADE_FINISHED"; //TRADE_FINISHED
                case "4":
                    return "ALL_CLOSED";
                default:
                    break;
            }
            return string.Empty;
        }

        //1.卖家未评，2.买卖家未评，3.卖家已评买家未评，4.买卖家都评
        private string OrderRateStateConvert(string sysOrderRateState)
        {
            // Only codes 1 to 3 become API rate statuses; 4 and any other value give an empty
            // string, so neither a rate status nor a forced TRADE_FINISHED is sent for them.
            int sysOrderRateStateInt = DataConvert.ToInt(sysOrderRateState);
            switch (sysOrderRateStateInt)
            {

                case 1:
                    return "RATE_UNSELLER";
                case 2:
                    return "RATE_UNBUYER_SELLER";
                case 3:
                    return "RATE_BUYER_UNSELLER";
                default:
                    break;
            }
            return string.Empty;
        }

        bool isFirst = true;
        //检查是否符合指定的评价状态
        private bool IsTheRateState(string sysOrderRateState, bool BuyerRate, bool SellerRate, string tradeEndTime)
        {
            // Returns whether a trade matches the rating code: 2 means buyer unrated and seller
            // rated, 3 means buyer rated and seller unrated, 4 means both rated, and any other
            // number, including 0, lets every trade through.
            int sysOrderRateStateInt = DataConvert.ToInt(sysOrderRateState);
            switch (sysOrderRateStateInt)
            {

                // Code 1 keeps trades the seller has not rated whose end time is at most 15 whole
                // days ago: a trade that ended 10 days ago passes, and one that ended 16 days ago
                // fails.
                case 1:
                    if (!SellerRate)
                    {
                        DateTime tradeEndTimeDate = DataConvert.ToDateTime(tradeEndTime);
                        if ((DateTime.Now - tradeEndTimeDate).Days <= 15)
                        {
                            return true;
                        }
                    }
                    return false;

                case 2:
                    if (!BuyerRate && SellerRate)
                    {
                        return true;
                    }
                    return false;
                case 3:
                    if (BuyerRate && !SellerRate)
                    {
                        return true;
                    }
                    return false;
                case 4:
                    if (BuyerRate && SellerRate)
                    {
                        return true;
                    }
                    return false;
                default:
                    return true;
            }
        }
    }

}
