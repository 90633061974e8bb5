/*
 * Each public method pages through one platform's order list for a shop and hands every page to a
 * private updater. The updater matches each returned order to a stored bill_Order row by shopId
 * and orderCode, converts the platform status to an OrderState value and copies a matching
 * OrderProductState onto every bill_orderProduct row of that order. A failure on the first page is
 * logged and ends the call, while a failure on a later page is logged and rethrown to the caller.
 * A database error inside an updater is logged and stops the rest of that page only.
 */
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.OperateUtil.Ralsavel;
using NetShop.OperateUtil.Top;
using NetShopEngine;
using System;
using System.Collections.Generic;
using Top.Api;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// Pulls order states from Taobao and Ralsavel for one shop over a creation-date range and writes
    /// them onto existing bill_Order rows and their bill_orderProduct rows. Orders not already
    /// stored are skipped, never created.
    /// </summary>
    public class OrderStateDownload
    {
        #region 淘宝

        /// <summary>
        /// 服务端下载淘宝订单状态并更新
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="startDate">订单开始日期</param>
        /// <param name="endDate">订单截止日期</param>
        public void UpdateTaoBaoOrder(int shopId,DateTime startDate, DateTime endDate)
        {
            // firstloop keeps the loop going while more date windows remain; it is cleared once
            // the window that reaches endDate has been queried.
            bool firstloop = true;
            // A shop id of zero or less returns before any request is built.
            if (shopId <= 0)
                return;
            TradesSoldGetRequest tradesSoldGetRequest = new TradesSoldGetRequest();
            // Only the trade id and status are requested, which is all UpdateTaobaoOrderState
            // reads.
            tradesSoldGetRequest.Fields = "tid,status";
            tradesSoldGetRequest.PageSize = 100;
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            // Without a client for the shop nothing is requested, and the failure goes to the
            // exception log.
            if (client == null)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                return;
            }
            TradesSoldGetResponse response = null;
            while (firstloop)
            {
                tradesSoldGetRequest.StartCreated = startDate;
                // The range is queried in windows of at most three months: each pass moves
                // startDate forward three months until the rest fits. A seven-month range gives
                // windows of 3, 3 and 1 months, and each window's end is reused as the next
                // window's start.
                if (startDate.AddMonths(3) < endDate)
                {
                    tradesSoldGetRequest.EndCreated = startDate.AddMonths(3);
                    startDate = startDate.AddMonths(3);
                    firstloop = true;
                }
                else
                {
                    tradesSoldGetRequest.EndCreated = endDate;
                    firstloop = false;
                }
                //获取第一页数据
                tradesSoldGetRequest.PageNo = 1;
                // Page 1 is fetched first to learn TotalResults. If it fails or is null the whole
                // call returns, so later date windows are not queried either.
                response = client.ExecuteWithRetry<TradesSoldGetResponse>(tradesSoldGetRequest);

                if (response != null && !response.IsError)
                {
                    UpdateTaobaoOrderState(response, shopId);
                    // The page count is rounded up: 250 results at 100 per page gives ceiling(2.5)
                    // = 3, so the loop below fetches pages 2 and 3. With 0 results there are 0
                    // pages and no further requests.
                    long pageCount = Renrafen.CommonUtil.DataConvert.ToLong(Math.Ceiling(response.TotalResults / (decimal)tradesSoldGetRequest.PageSize));
                    for (int j = 1; j < pageCount; j++)
                    {
                        // PageNo is 1-based, so loop index j requests page j + 1.
                        tradesSoldGetRequest.PageNo = j + 1;
                        response = client.ExecuteWithRetry<TradesSoldGetResponse>(tradesSoldGetRequest);
                        // A null page response is treated as a failure and thrown, like an error
                        // response.
                        if (response != null)
                        {
                            if (!response.IsError)
                            {
                                //本页状态更新到订单
                                UpdateTaobaoOrderState(response, shopId);
                            }
                            else
                            {
                                string strErr = response.ErrMsg;
                                // When a sub-error message is present, it replaces the general one
                                // in both the log and the exception.
                                if (!string.IsNullOrEmpty(response.SubErrMsg))
                                {
                                    strErr = response.SubErrMsg;
                                }
                                Log.WriteLog(strErr);
                                // Unlike a first-page failure, a later-page failure throws out of
                                // the method; pages already processed stay updated.
                                throw new Exception(strErr);
                            }
                        }
                        else
                        {
                            Log.WriteLog("获取订单状态信息失败");
                            throw new Exception("获取订单状态信息失败");
                        }
                    }
                }
                else
                {
                    Log.WriteLog("获取订单状态信息失败，" + (response == null ? "" : response.SubErrCode));
                    return;
                }
            }
        }

        /// <summary>
        /// 淘宝订单状态转化为系统订单状态
        /// </summary>
        /// <param name="apiOrderState"></param>
        /// <returns></returns>
        private int OrderTaobaoStateConvert(string apiOrderState)
        {
            // The status is trimmed and matched exactly. A null status throws here, which the
            // caller's catch logs before abandoning its page.
            switch (apiOrderState.Trim())
            {
                case "TRADE_NO_CREATE_PAY":
                    return (int)OrderState.WaitForPayment;
                case "WAIT_BUYER_PAY":
                    return (int)OrderState.WaitForPayment;
                case "WAIT_SELLER_SEND_GOODS":
                    return (int)OrderState.WaitForOrdering;
                case "WAIT_BUYER_CONFIRM_GOODS":
                    return (int)OrderState.WaitForReceipt;
                case "TRADE_BUYER_SIGNED":
                    return (int)OrderState.Completed;
                case "TRADE_FINISHED":
                    return (int)OrderState.Completed;
                case "TRADE_CLOSED":
                    return (int)OrderState.Canceled;
                case "TRADE_CLOSED_BY_TAOBAO":
                    return (int)OrderState.Canceled;
                // Any unlisted status, including an empty one, becomes WaitForPayment, so this
                // method only returns one of five OrderState values.
                default:
                    return (int)OrderState.WaitForPayment;
            }
        }

        /// <summary>
        /// 更新淘宝订单本页状态
        /// </summary>
        /// <param name="postatesGetResponse"></param>
        private void UpdateTaobaoOrderState(TradesSoldGetResponse postatesGetResponse, int shopId)
        {
            //订单
            foreach (Trade trade in postatesGetResponse.Trades)
            {
                // A new helper is taken for each trade and used for the order lookup and update;
                // the product query below is built without it.
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                try
                {
                    // The Taobao trade id is converted to a string and compared against orderCode.
                    Entity order = new Entity("bill_Order", dbHelper)
                        .GetFirstByWhere("shopId = {0} and orderCode ={1}", shopId, trade.Tid.ToString());
                    if (order == null)
                        continue;
                    // The status is converted once per trade and reused for the order and all of
                    // its items.
                    int sysState = OrderTaobaoStateConvert(trade.Status);
                    order["state"] = sysState;
                    int orderId=order.GetInt("id");
                    order.UpdateByKey();

                    //获取商品数量
                    IList<Entity> prdList = new Entity("bill_orderProduct").FindByWhere(@"bill_order_id = '" + orderId + "'");
                    // productState is computed from the order's state alone, so every item of the
                    // order gets the same value. Since the Taobao converter only returns five
                    // states, one of the branches below always matches.
                    int productState = 0;
                    foreach (Entity enumItem in prdList)
                    {
                        // WaitForOrdering maps to WaitForSending and WaitForReceipt maps to
                        // SendCompleted; the other three states keep their names.
                        if (sysState == (int)OrderState.WaitForPayment)
                            productState = (int)OrderProductState.WaitForPayment;
                        else if (sysState == (int)OrderState.WaitForOrdering)
                            productState = (int)OrderProductState.WaitForSending;
                        else if (sysState == (int)OrderState.WaitForReceipt)
                            productState = (int)OrderProductState.SendCompleted;
                        else if (sysState == (int)OrderState.Completed)
                            productState = (int)OrderProductState.Completed;
                        else if (sysState == (int)OrderState.Canceled)
                            productState = (int)OrderProductState.Canceled;

                        enumItem["productState"] = productState;
                        // Each item is written back on its own, so an exception midway leaves the
                        // earlier items of that order updated.
                        enumItem.UpdateByKey();
                    }
                }
                catch (Exception ex)
                {
                    // Returning rather than continuing drops the remaining trades of this page,
                    // but the caller still goes on to the next page.
                    Log.WriteLog("更新订单状态失败" + ex);
                    return;
                }
            }
        }
        #endregion

        #region 拍拍

        /// <summary>
        /// 服务端下载拍拍订单状态并更新
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="startDate">订单开始日期</param>
        /// <param name="endDate">订单截止日期</param>
        public void UpdateRalsavelOrder(int shopId, DateTime startDate, DateTime endDate)
        {
            // Ralsavel sends the date range in a single request, with no window splitting. The end
            // date is pushed to 23:59:59 so that whole day is included.
            if (shopId <= 0)
                return;
            int pagesize = 20;
           
            //获取店铺信息
            Entity shop = new Entity("sys_shop").GetFirstByWhere("Id = {0}", shopId);

            //订单编码
            string orderNO = "CREATE";

            // Both bounds are sent as "yyyy-MM-dd HH:mm:ss" strings. The start keeps its time of
            // day, while the end uses only its date part.
            var requestStartDate = DataConvert.ToDateTime(startDate).ToString("yyyy-MM-dd HH:mm:ss");
            var requestEndDate = DataConvert.ToDateTime(endDate.ToString("yyyy-MM-dd") + @" 23:59:59").ToString("yyyy-MM-dd HH:mm:ss");
            // The seller number comes from the shop's username column, and the same request object
            // is reused for every page below.
            Open.Ralsavel.Request.SellerSearchDealListRequest actionRequest = new Open.Ralsavel.Request.SellerSearchDealListRequest(null, pagesize, null, null, null, null, shop.GetLong("username"), orderNO, requestStartDate, requestEndDate, null);        

            //请求类
            Open.Ralsavel.Business.Deal deal = new Open.Ralsavel.Business.Deal();
            //拿到安全上下文
            Open.Ralsavel.Request.RalsaVelToken ralsavelToken = NetShop.OperateUtil.RalsaVelTokenFactory.GetRalsaVelToken(shop);
            //返回请求对象
            var dealListResponse = deal.SellerSearchDealList(actionRequest, ralsavelToken);
            //判断是否有错误
            if (dealListResponse.IsError == false)
            {
                // The first response is processed before paging, and its PageTotal decides how
                // many more requests follow.
                UpdateRalsavelOrderState(dealListResponse, shopId);

                // With PageTotal 3 the loop sends two more requests with PageIndex 1 and 2; with
                // PageTotal 0 or 1 it sends none.
                for (int j = 1; j < dealListResponse.PageTotal; j++)
                {
                    actionRequest.PageIndex = j;
                    actionRequest.ListItem = 1;
                    dealListResponse = deal.SellerSearchDealList(actionRequest, ralsavelToken);
                    if (dealListResponse.IsError == false)
                    {
                        //本页状态更新到订单
                        UpdateRalsavelOrderState(dealListResponse, shopId);
                    }
                    else
                    {
                        string strErr = dealListResponse.ErrMsg;
                        Log.WriteLog(strErr);
                        // A failing later page is logged and rethrown, leaving the earlier pages
                        // updated.
                        throw new Exception(strErr);
                    }
                }
            }
            else
            {
                Log.WriteLog("获取订单状态信息失败，" + dealListResponse.ErrMsg);
                return;
            }
        }

        /// <summary>
        /// 更新拍拍订单本页状态
        /// </summary>
        /// <param name="orderListResponse"></param>
        private void UpdateRalsavelOrderState(Open.Ralsavel.Response.SellerSearchDealListResponse orderListResponse, int shopId)
        {
            //订单
            foreach (Open.Ralsavel.Response.Deal dealCode in orderListResponse.DealList)
            {
                //通过订单编码
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                // This follows the same flow as the Taobao updater: look up the order by shopId
                // and DealCode, write the converted state, then give every item the matching
                // product state.
                try
                {
                    Entity order = new Entity("bill_Order", dbHelper)
                        .GetFirstByWhere("shopId = {0} and orderCode ={1}", shopId, dealCode.DealCode);
                    if (order == null)
                        continue;
                    // A missing, null or unrecognised Ralsavel state becomes -1 and is still written
                    // to the order. Every item then gets product state 0, since -1 matches no
                    // branch below.
                    int sysState = OrderRalsavelStateConvert(dealCode.DealState);
                    order["state"] = sysState;
                    order.UpdateByKey();
                    int orderId = order.GetInt("id");

                    //获取商品数量
                    IList<Entity> prdList = new Entity("bill_orderProduct").FindByWhere(@"bill_order_id = '" + orderId + "'");
                    int productState = 0;
                    foreach (Entity enumItem in prdList)
                    {
                        if (sysState == (int)OrderState.WaitForPayment)
                            productState = (int)OrderProductState.WaitForPayment;
                        else if (sysState == (int)OrderState.WaitForOrdering)
                            productState = (int)OrderProductState.WaitForSending;
                        else if (sysState == (int)OrderState.WaitForReceipt)
                            productState = (int)OrderProductState.SendCompleted;
                        else if (sysState == (int)OrderState.Completed)
                            productState = (int)OrderProductState.Completed;
                        else if (sysState == (int)OrderState.Canceled)
                            productState = (int)OrderProductState.Canceled;

                        enumItem["productState"] = productState;
                        enumItem.UpdateByKey();
                    }
                }
                catch (Exception ex)
                {
                    // As in the Taobao updater, an exception drops the remaining deals of this
                    // page but not later pages.
                    Log.WriteLog("更新订单状态失败" + ex);
                    return;
                }
            }
        }

        /// <summary>
        /// 拍拍订单状态转换
        /// </summary>
        /// <param name="sysOrderState"></param>
        /// <returns></returns>
        private int OrderRalsavelStateConvert(string sysOrderState)
        {
            int iOrderState;
            if (string.IsNullOrEmpty(sysOrderState))
            {
                return -1;
            }

            // Matching is exact and case-sensitive with no trimming, unlike the Taobao converter,
            // so a status with surrounding spaces falls through to -1.
            switch (sysOrderState)
            {
                case "DS_WAIT_BUYER_PAY":
                    iOrderState = (int)OrderState.WaitForPayment;
                    break;
                // Paid-but-unshipped states, including DS_BUYER_PAID_CFT and
                // DS_DEAL_SHIPPING_PREPARE, map to WaitForOrdering.
                case "DS_WAIT_SELLER_DELIVERY":
                case "DS_BUYER_PAID_CFT":
                    iOrderState = (int)OrderState.WaitForOrdering;
                    break;
                case "DS_WAIT_BUYER_RECEIVE":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_DEAL_CANCELLED":
                    iOrderState = (int)OrderState.Canceled;
                    break;
                // Refunds still in progress map to WaitForReceipt, as do the waiting DS_REFUND_*
                // states and DS_REFUND_ALL_CANCEL further down.
                case "DS_DEAL_REFUNDING":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_DEAL_SHIPPING_PREPARE":
                    iOrderState = (int)OrderState.WaitForOrdering;
                    break;
                // Ended refunds map to Canceled, as do DS_REFUND_OK, DS_REFUND_CANCEL,
                // DS_REFUND_ALL_OK and DS_CLOSED below.
                case "DS_DEAL_END_REFUND":
                    iOrderState = (int)OrderState.Canceled;
                    break;
                case "DS_DEAL_END_NORMAL":
                    iOrderState = (int)OrderState.Completed;
                    break;
                case "DS_BUYER_EVALUATED":
                    iOrderState = (int)OrderState.Completed;
                    break;
                case "DS_REFUND_START":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_REFUND_WAIT_BUYER_DELIVERY":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_REFUND_WAIT_SELLER_RECEIVE":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_REFUND_WAIT_SELLER_AGREE":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_REFUND_OK":
                    iOrderState = (int)OrderState.Canceled;
                    break;
                case "DS_REFUND_CANCEL":
                    iOrderState = (int)OrderState.Canceled;
                    break;
                case "DS_REFUND_ALL_WAIT_SELLER_AGREE":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_REFUND_WAIT_MODIFY":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_REFUND_ALL_CANCEL":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_REFUND_ALL_OK":
                    iOrderState = (int)OrderState.Canceled;
                    break;
                // All four timeout states map to WaitForReceipt.
                case "DS_TIMEOUT_BUYER_RECEIVE":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_TIMEOUT_SELLER_RECEIVE":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_TIMEOUT_SELLER_PASS_RETURN":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_TIMEOUT_SELLER_PASS_REFUND_ALL":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "DS_CLOSED":
                    iOrderState = (int)OrderState.Canceled;
                    break;
                // DS_UNKNOWN is treated like an unrecognised status.
                case "DS_UNKNOWN":
                    iOrderState = -1;
                    break;
                // The STATE_COD_* states follow the same path: START goes to WaitForPayment and
                // SIGN and SUCESS go to Completed. REFUSE is kept at WaitForReceipt and CANCEL
                // goes to Canceled.
                case "STATE_COD_START":
                    iOrderState = (int)OrderState.WaitForPayment;
                    break;
                case "STATE_COD_WAIT_SHIP":
                    iOrderState = (int)OrderState.WaitForOrdering;
                    break;
                case "STATE_COD_SHIP_OK":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "STATE_COD_SIGN":
                    iOrderState = (int)OrderState.Completed;
                    break;
                case "STATE_COD_REFUSE":
                    iOrderState = (int)OrderState.WaitForReceipt;
                    break;
                case "STATE_COD_SUCESS":
                    iOrderState = (int)OrderState.Completed;
                    break;
                case "STATE_COD_CANCEL":
                    iOrderState = (int)OrderState.Canceled;
                    break;
                default:
                    iOrderState = -1;
                    break;
            }
            // The result is an OrderState value cast to int, or -1 when no mapping applies.
            return iOrderState;
        }

        #endregion
    }
}
