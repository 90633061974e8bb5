/*
 * Turns a download task's stored order filters into a seller deal-list search and records every
 * matching deal as a waiting download task detail. Begin reads the filter DTO for the task,
 * normalises dates and states, and sends one request to learn the page count.
 * GetLstDownloadTaskDetailDTO then requests each page again and applies the filters the request
 * does not carry: refund, buyer name, rating and exact state. When the cancelled state is chosen,
 * a second pass runs with the normal-end state and an inverted state check. All collected details
 * are saved in one call at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;
using NetShopEngine;
using DataUtil;
using Open.Ralsavel.Business;
using NetShop.OperateUtil;
using NetShop.Common;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 从拍拍api下载订单数据的下载引擎
    /// </summary>
    public class RalsaVelApiDownloadOfOrder : IRalsaVelApiDownload
    {
        #region ITask Members
        public IDownloadTask DownloadTask
        {
            get;
            set;
        }
        public void Begin()
        {
            //设置基本参数
            DownloadTaskService downloadTaskService = new DownloadTaskService();
            DownloadTaskDTO downloadTask = downloadTaskService.GetConditionByTaskId(DownloadTask.TaskId, ContentTypeEnum.订单下载);
            DownLoadOrderDTO dto = downloadTask.DownloadOrderDTO;

            #region 超市版投诉不为空的时候，只判断投诉不为空
            // A non-empty complaint state only works with the normal-end state: an empty state or
            // "3" is set to "3", while any other state ends the task without saving any details.
            if (!string.IsNullOrEmpty(dto.ComplainState))
            {
                if (string.IsNullOrEmpty(dto.OrderState) || dto.OrderState == "3")
                {
                    dto.OrderState = "3";
                }
                else
                    return;
            }
            #endregion
            int pageSize = 20;

            string sortType = null;
            string fstTime = null;
            string end = null;
            // Either date switches the sort to creation time; each date present is reformatted to
            // the full date-time text the request takes.
            if (!string.IsNullOrEmpty(dto.StarTime) || !string.IsNullOrEmpty(dto.EndTime))
            {
                sortType = "CREATE";
            }
            if (!string.IsNullOrEmpty(dto.StarTime))
            {
                fstTime = DataConvert.ToDateTime(dto.StarTime).ToString("yyyy-MM-dd HH:mm:ss");
            }
            if (!string.IsNullOrEmpty(dto.EndTime))
            {
                // The end date gets 23:59:59 appended before parsing, so the whole final day falls
                // inside the range.
                end = DataConvert.ToDateTime(dto.EndTime + " 23:59:59").ToString("yyyy-MM-dd HH:mm:ss");
            }

            SellerSearchDealListRequest orderListRequest = default(SellerSearchDealListRequest);
            // The complaint state goes through orderRateStateConvert, so codes 1 to 3 are sent as
            // API codes and anything else sends null; the seller number is read from the shop's
            // username column as a long.
            orderListRequest = new SellerSearchDealListRequest(null, pageSize,
                        dto.OrderCode,
                        dto.ProductName,
                        OrderStateConvert(dto.OrderState),
                      orderRateStateConvert(dto.ComplainState),
                       DownloadTask.Shop.GetLong("username"),
                        sortType,
                        fstTime, end, null);
            Open.Ralsavel.Business.Deal deal = new Open.Ralsavel.Business.Deal();
            // The API call is recorded for the shop before it is made.
            OperateRecordOpt.AddOperateRecord(DownloadTask.ShopId, Common.OperateRecordOpt.UserOperateEnum.订单, deal.GetUrl("deal.sellerSearchDealList"));
            RalsaVelToken ppToken = RalsaVelTokenFactory.GetRalsaVelToken(DownloadTask.Shop);

            // This response is used only for its page count; the page loop fetches every page
            // again, including page 1.
            SellerSearchDealListResponse orderListResponse = deal.SellerSearchDealList(orderListRequest, ppToken);

            bool isDsColsed = false;
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            DownloadTaskDetailService detailService = new DownloadTaskDetailService();
            IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
            // The first pass always runs with isDsColsed false, so kept deals must equal the
            // requested state.
            GetLstDownloadTaskDetailDTO(orderListResponse, ref lstDownloadTaskDetailDTO, orderListRequest, deal, ppToken, dto, isDsColsed);


            // Only for local state "4": a second search asks for DS_DEAL_END_NORMAL with
            // isDsColsed true, and in that pass deals whose state equals DS_DEAL_END_NORMAL are
            // dropped while the others are kept. The dto is set to "3" so that the inverted check
            // compares against the normal-end state.
            if (OrderStateConvert(dto.OrderState) == "DS_DEAL_CANCELLED")
            {
                isDsColsed = true;
                orderListRequest.DealState = OrderStateConvert(3.ToString());
                dto.OrderState = 3.ToString();
                SellerSearchDealListResponse orderListResponse2 = deal.SellerSearchDealList(orderListRequest, ppToken);
                GetLstDownloadTaskDetailDTO(orderListResponse2, ref lstDownloadTaskDetailDTO, orderListRequest, deal, ppToken, dto, isDsColsed);
            }
            // Details from both passes are saved together in the Waiting state; if any page throws
            // before this line, nothing is saved.
            detailService.SaveDownloadTaskDetail(dbHelper, lstDownloadTaskDetailDTO, DownloadStateEnum.Waiting);

        }
        #endregion  
        /// <summary>
        /// 根据sellerSearchDealList的respons返回DownloadTaskDetailDTO的列表
        /// </summary>
        private void GetLstDownloadTaskDetailDTO(SellerSearchDealListResponse orderListResponse
            , ref IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO, SellerSearchDealListRequest orderListRequest,
            Open.Ralsavel.Business.Deal deal, RalsaVelToken ppToken, DownLoadOrderDTO orderDto, bool isDsColsed)
        {
            // A null response is treated as a lost connection and an error response throws its own
            // message; either one aborts the whole download.
            if (orderListResponse != null)
            {
                if (!orderListResponse.IsError)
                {
                    DownloadTaskDetailDTO downloadTaskDetailDTO = null;
                    long pageTotal = orderListResponse.PageTotal;
                    // Pages are numbered from 1 and fetched up to PageTotal; with PageTotal 3,
                    // pages 1, 2 and 3 are requested in order, and a PageTotal of 0 adds nothing.
                    for (int i = 1; i <= pageTotal; i++)
                    {
                        orderListRequest.PageIndex = i; orderListRequest.ListItem = 1;
                        orderListResponse = deal.SellerSearchDealList(orderListRequest, ppToken);
                        if (orderListResponse != null)
                        {
                            if (!orderListResponse.IsError)
                            {
                                bool isFind = false;
                                // A page with no deal list ends the method, so any later pages are
                                // not read.
                                if (orderListResponse.DealList == null)
                                    return;
                                foreach (Open.Ralsavel.Response.Deal dl in orderListResponse.DealList)
                                {
                                    downloadTaskDetailDTO = new DownloadTaskDetailDTO();

                                    // With a refund filter set, a deal is kept only if at least
                                    // one item's refund state contains DS_REFUND_WAIT or
                                    // DS_UNKNOWN.
                                    if (!string.IsNullOrEmpty(orderDto.SalesServiceState))
                                    {
                                        isFind = false;
                                        // A deal without item details is skipped.
                                        if (dl.ItemListNew == null)
                                            continue;
                                        foreach (ItemDetail item in dl.ItemListNew)
                                        {
                                            if (!string.IsNullOrEmpty(item.RefundState))
                                            {
                                                if (item.RefundState.Contains("DS_REFUND_WAIT") || item.RefundState.Contains("DS_UNKNOWN"))
                                                {
                                                    isFind = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!isFind) continue;
                                    }

                                    // The buyer name filter is an exact, case-sensitive
                                    // comparison.
                                    if (!string.IsNullOrEmpty(orderDto.BuyerName) && dl.BuyerName != orderDto.BuyerName)
                                    { continue; }

                                    if (!IsTheRateState(orderDto.ComplainState, dl.DealRateState, dl.DealEndTime))
                                    { continue; }

                                    if (!string.IsNullOrEmpty(orderDto.OrderState))
                                    {
                                        if (isDsColsed)
                                        {
                                            if (OrderStateConvert(orderDto.OrderState) == dl.DealState)
                                            { continue; }
                                        }
                                        else
                                        {
                                            if (OrderStateConvert(orderDto.OrderState) != dl.DealState)
                                            { continue; }

                                        }
                                    }
                                    // Only deals that pass every filter get here; each carries the
                                    // task's shop, type, id and priority, plus the deal code as
                                    // its name and the deal's detail link.
                                    downloadTaskDetailDTO.ShopId = DownloadTask.ShopId;
                                    downloadTaskDetailDTO.ContentType = DownloadTask.ContentType;
                                    downloadTaskDetailDTO.TaskId = DownloadTask.TaskId;
                                    downloadTaskDetailDTO.Priority = DownloadTask.Priority;
                                    downloadTaskDetailDTO.DataName = dl.DealCode;
                                    downloadTaskDetailDTO.DetailUrl = dl.DealDetailLink;
                                    lstDownloadTaskDetailDTO.Add(downloadTaskDetailDTO);
                                }
                            }
                            else
                            {
                                throw new Exception(orderListResponse.ErrMsg);
                            }
                        }
                        else
                        {
                            throw new Exception("网络连接已断开，请检测网络");
                        }
                    }
                }
                else
                {
                    throw new Exception(orderListResponse.ErrMsg);
                }
            }
            else
            {
                throw new Exception("网络连接已断开，请检测网络");
            }

        }
        /// <summary>
        /// 超市版订单状态和拍拍订单的状态的对应
        /// </summary>
        private string OrderStateConvert(string sysOrderState)
        {
            // Empty input returns null so that no state filter is sent; codes -1 to 4 map to
            // seller deal states, and any unknown code maps to DS_UNKNOWN.
            if (string.IsNullOrEmpty(sysOrderState))
            {
                return null;
            }
            switch (sysOrderState)
            {
                case "-1":
                    return "DS_UNKNOWN";
                case "0":
                    return "DS_WAIT_BUYER_PAY";
                case "1":
                    return "DS_WAIT_SELLER_DELIVERY";
                case "2":
                    return "DS_WAIT_BUYER_RECEIVE";
                case "3":
                    return "DS_DEAL_END_NORMAL";
                case "4":
                    return "DS_DEAL_CANCELLED";
                default:
                    return "DS_UNKNOWN";
            }

        }
        /// <summary>
        /// 超市版退款状态和拍拍订单的退款状态的对应
        /// </summary>
        private int? orderRateStateConvert(string sysOrderRateState)
        {
            // Only 1, 2 and 3 map to API codes (101, 103 and 102). Any other value, including 4,
            // returns null, so code 4 is checked only locally by IsTheRateState.
            int iSysOrderRateState = DataConvert.ToInt(sysOrderRateState);
            switch (iSysOrderRateState)
            {
                case 1:
                    return 101;
                case 2:
                    return 103;
                case 3:
                    return 102;
                default:
                    return null;
            }
        }
        //私有函数
        private bool IsTheRateState(string sysOrderRateState, string dealRateState, string tradeEndTime)
        {
            // Code 1 keeps deals the seller has not rated whose end time is at most 90 days ago;
            // for example, a deal that ended 95 days ago is dropped. Codes 2 to 4 each require one
            // exact rating state, and any other code keeps every deal.
            int iSysOrderRateState = DataConvert.ToInt(sysOrderRateState);
            switch (iSysOrderRateState)
            {
                case 1:
                    if (dealRateState == "DEAL_RATE_BUYER_NO_SELLER_NO" || dealRateState == "DEAL_RATE_BUYER_DONE_SELLER_NO")
                    {
                        DateTime tradeEndDateTime=DataConvert.ToDateTime(tradeEndTime);
                        // Days counts whole days only, so 90 days and a few hours still passes.
                        if ((DateTime.Now - tradeEndDateTime).Days <= 90)
                            return true;
                    }
                    return false;
                case 2:
                    return dealRateState == "DEAL_RATE_BUYER_NO_SELLER_DONE";
                case 3:
                    return dealRateState == "DEAL_RATE_BUYER_DONE_SELLER_NO";
                case 4:
                    return dealRateState == "DEAL_RATE_BUYER_DONE_SELLER_DONE";
                default:
                    return true;
            }

        }
    }
}
