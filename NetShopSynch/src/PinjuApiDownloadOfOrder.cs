/*
 * Collects order ids from the Pinju trade API for a download task and stores them as pending
 * detail rows. Begin loads the task's order conditions and builds a request with 100 orders per
 * page, an optional status and an optional date range. A first call reads the total count, and
 * then every page is requested. Orders are filtered by order code, item refund state and rating
 * state, and each kept order becomes a detail DTO. All kept details are saved together at the end.
 * A null or error reply logs and throws, except for the no-data reply, which ends quietly.
 * DownloadTask must be set before Begin is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Open.Pinju.Request;
using Renrafen.CommonUtil;
using Open.Pinju;
using NetShopEngine;
using NetShop.OperateUtil.Pinju;
using DataUtil;
using NetShop.Synch.Pinju;
using Open.Pinju.Response;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 拍聚订单列表采集
    /// </summary>
    public class PinjuApiDownloadOfOrder:IPinjuApiDownload
    {
        public IDownloadTask DownloadTask { get; set; }
        #region 开启采集
        /// <summary>
        /// 开启采集
        /// </summary>
        public void Begin()
        {
            // Loads the task's saved conditions, and the order-list part of them drives every
            // filter below.
            DownloadTaskService downloadTaskSrv = new DownloadTaskService();
            //获取采集以及采集条件
            DownloadTaskDTO downloadTaskDTO = downloadTaskSrv.GetConditionByTaskId(DownloadTask.TaskId, ContentTypeEnum.订单列表);
            DownLoadOrderDTO downLoadOrderDTO = downloadTaskDTO.DownloadOrderDTO;
            TradeGetRequest request = new TradeGetRequest();//请求
            // The page count below is derived from this page size.
            request.ItemsPerPage = 100;//每页显示的数量
            //判断订单采集状态
            if (OrderStateConvert(downLoadOrderDTO.OrderState) != 0)//订单状态为全部时不设置
            {
                request.Status = OrderStateConvert(downLoadOrderDTO.OrderState);//订单状态
            }
            //根据拍聚后台的开始时间
            if (!string.IsNullOrEmpty(downLoadOrderDTO.StarTime))
            {
                // Start and end times are reformatted into 'yyyy-MM-dd HH:mm:ss' text. An empty
                // value leaves that side of the range open.
                request.StartDate = DataConvert.ToDateTime(downLoadOrderDTO.StarTime).ToString("yyyy-MM-dd HH:mm:ss");//开始时间
            }
            //根据拍聚后台的结束时间
            if (!string.IsNullOrEmpty(downLoadOrderDTO.EndTime))
            {
                request.EndDate = DataConvert.ToDateTime(downLoadOrderDTO.EndTime).ToString("yyyy-MM-dd HH:mm:ss");//结束时间
            }

            PinjuClient Pinjuclient = PinjuClientFactory.GetPinjuClient();//拍聚连接对象
            // The token is looked up by the shop's username, so DownloadTask.Shop must not be null
            // here.
            string shopToken = PinjuClientFactory.GetShopToken(DownloadTask.Shop.GetString("username"));//拿拍聚网店token
            // This first call has no page set and is used only for TotalResults; its orders are
            // fetched again inside the loop.
            TradeGetResponse response = Pinjuclient.Execute<TradeGetResponse>(request, shopToken);//执行请求
            if (response == null)
            {
                ExceptionLog.WriteLog("TradeGetResponse请求失败");
                throw new Exception("请求失败");
            }
            if (!response.IsError)
            {
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                IList<DownloadTaskDetailDTO> downloadTaskDetailDTOList = new List<DownloadTaskDetailDTO>();

                DownloadTaskDetailDTO detailDTO = null;
                DownloadTaskDetailService downloadTaskDetailSrv = new DownloadTaskDetailService();
                // Rounds up: 250 results at 100 per page gives 2.5, so 3 pages. 0 results gives 0
                // pages, and then an empty list is saved.
                long totalpage = DataConvert.ToLong(Math.Ceiling(response.TotalResults / (decimal)request.ItemsPerPage));//总页数
                for (int i = 1; i <= totalpage; i++)
                {
                    request.Page = i;//设置当前页数
                    // Each page is a fresh call. A null or error reply on any page throws before
                    // the save, so nothing gathered so far is stored.
                    response = Pinjuclient.Execute<TradeGetResponse>(request, shopToken);//执行请求
                    if (response == null)
                    {
                        ExceptionLog.WriteLog(" TradeGetResponse");
                        throw new Exception("请求失败");
                    }
                    if (!response.IsError)
                    {
                        bool isOrder = false;
                        //拍聚返回订单列表
                        foreach (Open.Pinju.Biz.Order order in response.orderRespDatasList)
                        {
                            detailDTO = new DownloadTaskDetailDTO();
                            #region 根据编号检索
                            //根据编号检索
                            if (!string.IsNullOrEmpty(downLoadOrderDTO.OrderCode))
                            {
                                if (order.OrderId.ToString() != downLoadOrderDTO.OrderCode)
                                {
                                    continue;
                                }
                            }
                            #endregion
                            #region 售后状态判断
                            // Only whether SalesServiceState is non-empty matters; its value is
                            // never compared.
                            if (!string.IsNullOrEmpty(downLoadOrderDTO.SalesServiceState))
                            {
                                isOrder = false;
                                foreach (Open.Pinju.Biz.OrderItem item in order.orderItemlist)
                                {
                                    // An order is kept if at least one item has a RefundState
                                    // other than 10001, or null. An order whose items all have
                                    // 10001 is skipped, and so is an order with no items.
                                    if (item.RefundState != 10001 || item.RefundState == null)
                                    {
                                        isOrder = true;
                                        break;
                                    }
                                }
                                if (!isOrder)
                                {
                                    continue;
                                }
                            }
                            #endregion
                            #region 采集评价状态
                            //采集评价状态
                            if (IsTheRateState(downLoadOrderDTO.ComplainState, DataConvert.ToInt(order.IsBuyerRate), DataConvert.ToInt(order.IsSellerRate)))
                            {
                                detailDTO.ShopId = DownloadTask.ShopId;
                                detailDTO.ContentType = DownloadTask.ContentType;
                                detailDTO.TaskId = DownloadTask.TaskId;
                                detailDTO.Priority = DownloadTask.Priority;

                                detailDTO.DataName = order.OrderId.ToString();
                                detailDTO.DetailUrl = "http://www.pinju.com/orderSeller/orderinfoSell.htm?oid=" + order.OrderId;

                                downloadTaskDetailDTOList.Add(detailDTO);
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        string error = response.Message;
                        ExceptionLog.WriteLog(error);
                        throw new Exception(error);
                    }
                }
                // All kept orders are saved in one call after the last page and marked as not yet
                // collected.
                downloadTaskDetailSrv.SaveDownloadTaskDetail(dbHelper, downloadTaskDetailDTOList, DownloadStateEnum.尚未采集);
            }
            else
            {
                //如果为空则不再抛出异常
                if (response.ErrorCode == "1" && response.Message.IndexOf("没有查询到数据")>=0)
                {
                    return;
                }
                string error = response.Message;
                ExceptionLog.WriteLog(error);
                throw new Exception(error);
            }
        }
        #endregion



        #region 系统状态  转化成 拍聚状态
        /// <summary>
        /// 将系统的订单状态转化成对应拍聚的订单状态 (特殊情况下，为全部)
        /// </summary>
        /// <param name="sysOrderState"></param>
        /// <returns></returns>
        private int OrderStateConvert(string sysOrderState)
        {
            // Empty input and any value other than 1, 2, 3, 5 or 6 map to 0, which Begin treats as
            // all states. The listed values pass through unchanged as numbers.
            if (string.IsNullOrEmpty(sysOrderState))
            {
                return 0;
            }
            switch (sysOrderState)
            {
                //卖家已发货
                case "1":
                    return 1;
                //卖家未发
                case "2":
                    return 2;
                //已取消
                case "3":
                    return 3;
                //交易成功
                case "5":
                    return 5; 
                //退款中
                case "6":
                    return 6;

            }
            return 0;

        }
        /// <summary>
        /// 判断订单评价状态是否符合要求
        /// </summary>
        /// <param name="sysOrderRateState"></param>
        /// <param name="BuyerRate"></param>
        /// <param name="SellerRate"></param>
        /// <returns></returns>
        private bool IsTheRateState(string sysOrderRateState,int BuyerRate,int SellerRate)
        {
            // The condition string is converted to an int. Values 1 to 4 each require a rating
            // combination, and anything else accepts every order.
            int orderRateState = DataConvert.ToInt(sysOrderRateState);
            switch (orderRateState)
            {
                // Case 1 checks only SellerRate, so the buyer rating has no effect here.
                case 1://未评价
                    if (SellerRate == 0)
                    {
                        return true;
                    }
                    return false;
                // Case 2 needs SellerRate 1 and BuyerRate 0, case 3 needs the reverse, and case 4
                // needs both to be 1.
                case 2://买家已评
                    if ((SellerRate == 1) && (BuyerRate == 0))
                    {
                        return true;
                    }
                    return false;
                case 3://卖家已评
                    if ((SellerRate == 0) && (BuyerRate == 1))
                    {
                        return true;
                    }
                    return false;
                case 4://都已评
                    if ((SellerRate == 1) && (BuyerRate == 1))
                    {
                        return true;
                    }
                    return false;
                default://全部
                    return true;
            }

        }
        #endregion
    }
}
