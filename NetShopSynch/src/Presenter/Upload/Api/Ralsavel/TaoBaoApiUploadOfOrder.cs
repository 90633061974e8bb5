/*
 * Sends one order change from a local upload task to the marketplace through the TOP API. The
 * change is a shipment confirmation, a seller memo, or the seller's rating of the buyer. Begin
 * picks the branch from the task's DataOperateCode. Each branch loads its local rows by
 * UploadEntityId, builds a TOP request, records the operation, and sends it through a retrying
 * client chosen by the task's ShopId. A good reply updates local state rows. An empty or error
 * reply marks a local row as failed, logs the message and throws. RateLevelConvert turns a stored
 * numeric rating into the API's result word.
 */
namespace NetShop.Synch.Presenter.Upload.Api.Ralsavel
{
    using System;
    using System.Text;
    using NetShopEngine;
//    using NetShopEngine.Common;
    using NetShop.Common;
    using NetShop.Synch;
    using NetShop.OperateUtil;
    using DataUtil;
    using Top.Api.Request;
    using Top.Api.Response;
    using NetShop.OperateUtil.Top;
    using Top.Api.Domain;

    /// <summary>
    /// Uploads order changes to the marketplace through the TOP API. DataOperateCode selects the
    /// action, and UploadEntityId is the bill_order key. A failure is saved on the related row
    /// first and then thrown to the caller.
    /// </summary>
    public class TaoBaoApiUploadOfOrder : ITaoBaoApiUpload
    {
        /// <summary>
        /// Must be set before Begin. Begin reads its DataOperateCode, UploadEntityId, TaskId and
        /// ShopId. The memo and rating branches also read ContentType, ShopName and DataOpeType,
        /// which they pass to SaveUploadRs.
        /// </summary>
        public IUploadTask UploadTask { get; set; }

        /// <summary>
        /// Runs synchronously and reports its outcome only by returning or throwing, since this
        /// class raises no event. Every case ends in break, so one branch at most runs per call.
        /// </summary>
        public void Begin()
        {
            // Codes are matched exactly and case-sensitively. Any other value, including null,
            // reaches default and returns without touching the database or the API.
            switch (UploadTask.DataOperateCode)
            {
                //发货上传
                case "order_consign":
                    // 0 means no order is attached, so nothing is sent and nothing is recorded.
                    if (UploadTask.UploadEntityId == 0)
                    {
                        break;
                    }
                    // One client serves both send requests in this branch. It is chosen by the
                    // task's ShopId, while the operation record uses the order's own shopId
                    // column.
                    DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(UploadTask.ShopId);
                    string errMsg = null;
                    // The progress row is looked up by TaskId. It is written to on every outcome,
                    // so a missing row would fail there.
                    Entity bill = new Entity("sys_uploadTaskDetail").FindByKey(UploadTask.TaskId);
                    // If no bill_order row has this key, order is null and the whole branch is
                    // skipped. No request is sent, the upload row is not updated, and nothing is
                    // thrown.
                    var order = new Entity("bill_order").FindByKey(UploadTask.UploadEntityId);
                    if (order != null)
                    {
                        // The marketplace trade id is kept in orderCode, so that field has to hold
                        // a number that fits in a long.
                        long tid = order.GetLong("orderCode");
                        // logisticsType chooses the request. Values other than 0 and 1 match
                        // neither branch, so nothing is sent and the upload row keeps its earlier
                        // state.
                        var logisticsType = order.GetInt("logisticsType");
                        var logisticsNo = order.GetString("logisticsNo");
                        var logisticsCompany = order.GetString("logisticsCompany");
                        // Used only as a key into sys_sysShipCompany in the offline branch.
                        // logisticsCompany is the fallback text when that lookup finds nothing.
                        var logisticsCompanyId = order.GetString("logisticsCompanyId");

                        //1:网络发货  对应淘宝的虚拟发货 
                        if (logisticsType == 1)
                        {
                            // The dummy send carries only the trade id. The tracking number and
                            // carrier fields read above are not used in this branch.
                            LogisticsDummySendRequest req1 = new LogisticsDummySendRequest();
                            req1.Tid = tid;

                            // The operation is recorded before the request is sent, so it is
                            // logged even when the call fails.
                            OperateRecordOpt.AddOperateRecord(order.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.UploadDeliver, req1.GetApiName());


                            LogisticsDummySendResponse response1 = null;
                            // ExecuteWithRetry either gives a reply object, which may still be an
                            // error, or null. The code below handles those two cases separately.
                            response1 = client.ExecuteWithRetry(req1);

                            // A null response from ExecuteWithRetry means the retries gave no
                            // reply at all. This is kept apart from an API error response.
                            if (response1 == null)
                            {
                                // The fail message, error state and both timestamps are saved in
                                // one UpdateByKey before the throw. That way the failure stays on
                                // the row whatever the caller does with the exception.
                                bill["uploadFailMsg"] = "请求失败";
                                bill["uploadState"] = ConstManager.DataUpload_error;
                                bill["stateChangeTime"] = DateTime.Now;
                                bill["modifyTime"] = DateTime.Now;
                                bill.UpdateByKey();
                                ExceptionLog.WriteLog("ItemUpdateListingResponse请求失败");
                                // The caller gets a plain Exception that carries only this text.
                                // The order row and its products are left untouched on this path.
                                throw new Exception("请求失败");
                            }
                            if (response1.IsError)
                            {
                                // ErrMsg is the default text and is replaced below when SubErrMsg
                                // has content. The same choice is repeated in every other error
                                // path of this class.
                                errMsg = response1.ErrMsg;
                                // SubErrMsg is more specific than ErrMsg, so it is preferred
                                // whenever it is present.
                                if (!string.IsNullOrEmpty(response1.SubErrMsg))//请求错误的时候读取SubErrMsg
                                {
                                    errMsg = response1.SubErrMsg;
                                }
                                bill["uploadFailMsg"] = errMsg;
                                bill["uploadState"] = ConstManager.DataUpload_error;
                                bill["stateChangeTime"] = DateTime.Now;
                                bill["modifyTime"] = DateTime.Now;
                                bill.UpdateByKey();
                                ExceptionLog.WriteLog(errMsg);
                                // The order is not marked delivered when the API rejects the send,
                                // so it can be uploaded again later.
                                throw new Exception(errMsg);
                            }

                            // The local order is marked delivered only after the marketplace
                            // accepts the send. The upload row is marked successful after that.
                            order["state"] = ConstManager.delivered;
                            order["deliveryTime"] = DateTime.Now;
                            order["modifyTime"] = DateTime.Now;
                            // If this update throws, the upload row is not marked successful, even
                            // though the marketplace has already accepted the send.
                            order.UpdateByKey();

                            bill["uploadState"] = ConstManager.DataUpload_suc;
                            bill["stateChangeTime"] = DateTime.Now;
                            bill["modifyTime"] = DateTime.Now;
                            // The upload row is marked successful before the product lines are
                            // updated. A failure in the loop below therefore leaves the row
                            // successful while some lines are still undelivered.
                            bill.UpdateByKey();

                            //保存订单附带的订单产品
                            int orderId = order.GetInt("id");
                            // Every product line of the order follows the order's delivered state.
                            var orderproducts = new Entity("bill_orderproduct").FindByWhere("bill_order_id={0}", orderId);
            
                            // An empty result runs the loop zero times. Only productState changes
                            // on each line, and no timestamp is written to the product rows.
                            if (orderproducts != null)
                            {
                                foreach (var orderproduct in orderproducts)
                                {
                                    orderproduct["productState"] = ConstManager.delivered;
                                    orderproduct.UpdateByKey();
                                }
                            }

                        }
                        //0:线下发货 对应淘宝的线下发货
                        else if (logisticsType == 0)
                        {
                            // Starts as null and is always given a value by one of the two
                            // branches below.
                            string companyCode = null;
                            // The mapped carrier code in sys_sysShipCompany wins. Without a
                            // mapping, the stored company text is sent as the code.
                            Entity shipping = new Entity("sys_sysShipCompany").FindByKey(logisticsCompanyId);
                            if (shipping != null)
                            {
                                // The value column of the carrier mapping row is sent as the API's
                                // company code. For example, a mapped row sends its value and not
                                // the free text kept on the order.
                                companyCode = shipping.GetString("value");
                            }
                            else
                            {
                                companyCode = logisticsCompany;
                            }
                            LogisticsOfflineSendRequest req1 = new LogisticsOfflineSendRequest();
                            req1.Tid = tid;
                            // The tracking number is sent as it was read. An empty logisticsNo is
                            // not checked here, so the API decides whether to accept it.
                            req1.OutSid = logisticsNo;
                            req1.CompanyCode = companyCode;
                            OperateRecordOpt.AddOperateRecord(order.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.UploadDeliver, req1.GetApiName());

                            LogisticsOfflineSendResponse response1 = null;
                            response1 = client.ExecuteWithRetry(req1);

                            // The failure handling here matches the dummy-send branch: the fail
                            // message and error state are saved, the failure is logged, and the
                            // method throws.
                            if (response1 == null)
                            {
                                bill["uploadFailMsg"] = "请求失败";
                                bill["stateChangeTime"] = DateTime.Now;
                                bill["uploadState"] = ConstManager.DataUpload_error;
                                bill["modifyTime"] = DateTime.Now;
                                bill.UpdateByKey();
                                ExceptionLog.WriteLog("ItemUpdateListingResponse请求失败");
                                throw new Exception("请求失败");
                            }
                            if (response1.IsError)
                            {
                                errMsg = response1.ErrMsg;
                                if (!string.IsNullOrEmpty(response1.SubErrMsg))//请求错误的时候读取SubErrMsg
                                {
                                    errMsg = response1.SubErrMsg;
                                }
                                bill["uploadFailMsg"] = errMsg;
                                bill["stateChangeTime"] = DateTime.Now;
                                bill["uploadState"] = ConstManager.DataUpload_error;
                                bill["modifyTime"] = DateTime.Now;
                                bill.UpdateByKey();
                                ExceptionLog.WriteLog(errMsg);
                                throw new Exception(errMsg);
                            }

                            // The success order is the same as in the dummy branch: order first,
                            // then the upload row, then the product lines.
                            order["state"] = ConstManager.delivered;
                            order["deliveryTime"] = DateTime.Now;
                            order["modifyTime"] = DateTime.Now;
                            order.UpdateByKey();
                            bill["uploadState"] = ConstManager.DataUpload_suc;
                            bill["stateChangeTime"] = DateTime.Now;
                            bill["modifyTime"] = DateTime.Now;
                            bill.UpdateByKey();

                            //保存订单附带的订单产品
                            int orderId = order.GetInt("id");
                            var orderproducts = new Entity("bill_orderproduct").FindByWhere("bill_order_id={0}", orderId);

                            if (orderproducts != null)
                            {
                                foreach (var orderproduct in orderproducts)
                                {
                                    orderproduct["productState"] = ConstManager.delivered;
                                    orderproduct.UpdateByKey();
                                }
                            }
                        }
                    }
   
                    // Reached after either send succeeds. It is also reached when the order is
                    // missing or logisticsType matches neither branch.
                    break;
                //修改订单备注
                case "order_memosetting":
                    // This needs bill_remarkOperation to have a row for the order. Without one it
                    // does nothing.
                    if (UploadTask.UploadEntityId == 0)
                    {
                        break;
                    }
                    // The integer id is concatenated into the filter text. Only the row
                    // GetFirstByWhere returns is sent, even if the order has several memo rows.
                    Entity orderRemarkOperation = new Entity("bill_remarkOperation").GetFirstByWhere(" bill_order_id =" + UploadTask.UploadEntityId);
                    // Used only for its shopId in the operation record and as the entity passed to
                    // SaveUploadRs.
                    Entity order2 = new Entity("bill_order").FindByKey(UploadTask.UploadEntityId);
                    if (orderRemarkOperation != null)
                    {
                        int orderRemarkOperationId = orderRemarkOperation.GetInt("id");
                        // Unlike the consign branch, the trade id here comes from the memo row's
                        // own orderCode, not from bill_order.
                        long orderCode = orderRemarkOperation.GetLong("orderCode");
                        String orderRemark = orderRemarkOperation.GetString("orderRemark");

                        TradeMemoUpdateRequest req = new TradeMemoUpdateRequest();
                        req.Tid = orderCode;
                        req.Memo = orderRemark;
                        // An empty memo sets Reset, which asks the API to clear the existing memo
                        // instead of writing an empty one.
                        if (String.IsNullOrEmpty(orderRemark))
                        {
                            req.Reset = true;
                        }
                        else
                        {
                            req.Reset = false;
                        }
                        // The memo flag is taken from orderRemarkFlag and sent together with the
                        // memo text in the same request.
                        req.Flag = orderRemarkOperation.GetLong("orderRemarkFlag");
                        // order2 is dereferenced here without a null check, so a memo row with no
                        // matching bill_order throws.
                        OperateRecordOpt.AddOperateRecord(order2.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.ModifyRemarkOrder, req.GetApiName());

                        // The client is fetched after the operation record is written, so the
                        // record exists even if getting the client fails.
                        DefaultTopClientExtend client2 = DefaultTopClientExtendFactory.GetTopClient(UploadTask.ShopId);
                        TradeMemoUpdateResponse response = client2.ExecuteWithRetry(req);
                        if (response != null)
                        {
                            if (!response.IsError)
                            {
                                if (orderRemarkOperation != null)
                                {
                                    // The memo row is marked uploaded before SaveUploadRs runs. If
                                    // SaveUploadRs throws, the row stays marked and the exception
                                    // goes to the caller.
                                    orderRemarkOperation["isUpload"] = ConstManager.UpladSuccess;
                                    orderRemarkOperation.UpdateByKey();
                                }
                                // The handler is chosen by the task's ContentType, not by
                                // DataOperateCode. So every operation code of one content type
                                // shares one result handler.
                                BaseDataOperate dataOperate = DataOperateFactory.GetDataOperate(UploadTask.ContentType);
                                // This saves the upload result through the handler for the task's
                                // ContentType, keyed by the memo row id.
                                dataOperate.SaveUploadRs(order2, orderRemarkOperationId, UploadTask.ShopId, UploadTask.ShopName, UploadTask.DataOpeType, null,
                                orderCode.ToString(), new EntityCustom());
                            }
                            else
                            {
                                if (orderRemarkOperation != null)
                                {
                                    // Only isUpload changes on failure. Unlike the consign branch,
                                    // no fail message or timestamp is stored on the row.
                                    orderRemarkOperation["isUpload"] = ConstManager.DataUpload_error;
                                    orderRemarkOperation.UpdateByKey();
                                }
                                errMsg = response.ErrMsg;
                                if (!string.IsNullOrEmpty(response.SubErrMsg))//请求错误的时候读取SubErrMsg
                                {
                                    errMsg = response.SubErrMsg;
                                }
                                ExceptionLog.WriteLog(errMsg);
                                throw new Exception(errMsg);
                            }
                        }
                        else
                        {
                            // A null reply marks the memo row failed in the same way as an API
                            // error, but logs and throws a fixed text instead.
                            if (orderRemarkOperation != null)
                            {
                                orderRemarkOperation["isUpload"] = ConstManager.DataUpload_error;
                                orderRemarkOperation.UpdateByKey();
                            }
                            ExceptionLog.WriteLog("TradeMemoUpdateResponse请求失败");
                            throw new Exception("请求失败");
                        }
                    }
                    // Also reached when the order has no memo row. In that case nothing is sent
                    // and nothing is thrown.
                    break;
                // The seller's rating of the buyer. It needs both a bill_appraise row and its
                // first bill_appraiseProduct row.
                case "order_ratebuyer":
                    if (UploadTask.UploadEntityId == 0)
                    {
                        break;
                    }
                    // The rating header is found by order id. Its id then leads to the product row
                    // that holds the level and text.
                    Entity appraise = new Entity("bill_appraise").GetFirstByWhere(" bill_order_id =" + UploadTask.UploadEntityId);
                    if (appraise != null)
                    {
                        int appraiseId = appraise.GetInt("id");
                        // Read here as text, while the memo branch reads orderCode as a long. It
                        // is converted again for each request that is built.
                        String orderCode = appraise.GetString("orderCode");
                        var order3 = new Entity("bill_order").FindByKey(UploadTask.UploadEntityId);
                        // Only the row GetFirstByWhere returns supplies the level and content. So
                        // one rating is sent per order, however many product rows exist.
                        Entity appraiseProduct = new Entity("bill_appraiseProduct").GetFirstByWhere(
                            "bill_appraise_Id=" + appraiseId);
                        if (appraiseProduct != null)
                        {

                            int? rateLevel = appraiseProduct.GetInt("appraiseLevel");

                            String rateContent = appraiseProduct.GetString("appraiseContent");

                            TraderateAddRequest req = new TraderateAddRequest();
                            // orderCode is stored as text here and converted. A non-numeric value
                            // throws FormatException before anything is sent.
                            req.Tid = Convert.ToInt64(orderCode);
                            // The role is fixed to seller, so this always rates the buyer and
                            // never the seller.
                            req.Role = "seller";
                            req.Content = rateContent;
                            // appraiseLevel 1, 0 and -1 map to good, neutral and bad. For example,
                            // -1 gives "bad".
                            req.Result = RateLevelConvert(rateLevel);
                            // The record is written before the send, as in the other branches. A
                            // retry below as a list rating writes a second record.
                            OperateRecordOpt.AddOperateRecord(order3.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.AppraisebuyerOrder, req.GetApiName());
                            DefaultTopClientExtend client3 = DefaultTopClientExtendFactory.GetTopClient(UploadTask.ShopId);
                            TraderateAddResponse response = client3.ExecuteWithRetry(req);
                            if (response != null)
                            {
                                if (!response.IsError)
                                {
                                    if (appraise != null)
                                    {
                                        appraise["isUpload"] = ConstManager.UpladSuccess;
                                        appraise.UpdateByKey();
                                    }
                                    BaseDataOperate dataOperate = DataOperateFactory.GetDataOperate(UploadTask.ContentType);
                                    dataOperate.SaveUploadRs(order3, appraiseId, UploadTask.ShopId, UploadTask.ShopName, UploadTask.DataOpeType, null,
                                    orderCode.ToString(), new EntityCustom());
                                }
                                else
                                {
                                    // The chosen text is then compared with three known messages.
                                    // That comparison decides whether the same rating is resent as
                                    // a list rating.
                                    errMsg = response.ErrMsg;
                                    if (!string.IsNullOrEmpty(response.SubErrMsg))//请求错误的时候读取SubErrMsg
                                    {
                                        errMsg = response.SubErrMsg;
                                    }
                                    ////// --------------父子订单--------
                                    if (errMsg == ConstManager.TaoBaoMsgError_CantAppraiseParentOrder ||
                                        errMsg == ConstManager.TaoBaoMsgError_CantAppraiseMultiplechildorderorder ||
                                    errMsg.IndexOf(ConstManager.TaoBaoMsgError_CantAppraiseParentOrder2) >= 0)
                                    {
                                        // The rating is resent with the same tid, role, content
                                        // and result, this time as a TraderateListAddRequest
                                        // through the same client.
                                        TraderateListAddRequest parentReq = new TraderateListAddRequest();
                                        parentReq.Tid = Convert.ToInt64(orderCode);
                                        parentReq.Role = "seller";
                                        parentReq.Content = rateContent;
                                        parentReq.Result = RateLevelConvert(rateLevel);

                                        OperateRecordOpt.AddOperateRecord(order3.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.AppraisebuyerOrder, parentReq.GetApiName());
                                        TraderateListAddResponse parentRs = client3.ExecuteWithRetry(parentReq);
                                        // The outcomes of the second call mirror the first:
                                        // success marks the header uploaded and saves the result,
                                        // and failure marks it with an error and throws.
                                        if (parentRs != null)
                                        {
                                            if (!parentRs.IsError)
                                            {
                                                if (appraise != null)
                                                {
                                                    appraise["isUpload"] = ConstManager.UpladSuccess;
                                                    appraise.UpdateByKey();
                                                }
                                                BaseDataOperate dataOperate = DataOperateFactory.GetDataOperate(UploadTask.ContentType);
                                                dataOperate.SaveUploadRs(order3, appraiseId, UploadTask.ShopId, UploadTask.ShopName, UploadTask.DataOpeType, null,
                                                orderCode.ToString(), new EntityCustom());
                                            }
                                            else
                                            {
                                                // On this path the second reply's message replaces
                                                // the first one, so the thrown text describes the
                                                // retry and not the original rejection.
                                                errMsg = parentRs.ErrMsg;
                                                if (!string.IsNullOrEmpty(parentRs.SubErrMsg))//请求错误的时候读取SubErrMsg
                                                {
                                                    errMsg = parentRs.SubErrMsg;
                                                }
                                                if (appraise != null)
                                                {
                                                    appraise["isUpload"] = ConstManager.DataUpload_error;
                                                    appraise.UpdateByKey();
                                                }
                                                ExceptionLog.WriteLog(errMsg);
                                                throw new Exception(errMsg);
                                            }
                                        }
                                        else
                                        {
                                            if (appraise != null)
                                            {
                                                appraise["isUpload"] = ConstManager.DataUpload_error;
                                                appraise.UpdateByKey();
                                            }
                                            ExceptionLog.WriteLog("traderateListAddResponse请求失败");
                                            throw new Exception("请求失败");
                                        }
                                    }
                                    else
                                    {
                                        // Any other rejection ends without a retry. The header is
                                        // marked with an error, and the message is logged and
                                        // thrown.
                                        if (appraise != null)
                                        {
                                            appraise["isUpload"] = ConstManager.DataUpload_error;
                                            appraise.UpdateByKey();
                                        }
                                        ExceptionLog.WriteLog(errMsg);
                                        throw new Exception(errMsg);
                                    }
                                }
                            }
                            else
                            {
                                // A null first reply also skips the list-rating retry, because the
                                // parent-order check only runs when an error reply was received.
                                if (appraise != null)
                                {
                                    appraise["isUpload"] = ConstManager.DataUpload_error;
                                    appraise.UpdateByKey();
                                }
                                ExceptionLog.WriteLog("TraderateAddResponse请求失败");
                                throw new Exception("请求失败");
                            }
                        }
                    }
                    // Reached after success. It is also reached when the rating header or its
                    // product row is missing, in which case nothing is sent.
                    break;

                // Unknown operation codes are ignored without logging or throwing.
                default:
                    break;
            }
        }

        /// <summary>
        /// 评价等级转换
        /// </summary>
        private string RateLevelConvert(int? rateLevel)
        {
            // null and any level outside -1..1 give an empty string.
            if (rateLevel == null)
            {
                // Returning an empty string still lets the caller build and send the request with
                // an empty Result.
                return string.Empty;
            }
            switch (rateLevel ?? 0)
            {
                // These words become Result on both rating requests. For example, a stored
                // appraiseLevel of 0 is sent as neutral, and 1 is sent as good.
                case 1: return "good";

                case 0: return "neutral";
                case -1: return "bad";
                // Any other number, such as 2, also returns an empty string, the same as null.
                default: return string.Empty;
            }
        }
    }
}
