/*
 * Each case loads the local row named by UploadTask.UploadEntityId and builds a platform request
 * from its fields and the seller number stored on the shop. It then gets a token for that shop,
 * adds an operation record and makes one platform call. The result is written back to a different
 * place in each case. Shipment updates the order, its product lines and the sys_uploadTaskDetail
 * row, while the note and rating cases set isUpload on their own rows and pass the result to
 * SaveUploadRs on success. Error and null responses save state 4 before throwing, so the caller
 * gets both the saved state and the exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using Open.Ralsavel.Business;
using Deal = Open.Ralsavel.Business.Deal;
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;
using NetShop.OperateUtil;
using NetShop.Common;
using NetShopEngine;

namespace NetShop.Synch.Presenter.Upload.Api.Ralsavel
{
    /// <summary>
    /// Pushes order changes to the marketplace, choosing the action from DataOperateCode: shipment
    /// confirmation, seller note, or buyer rating. Each result is written back locally, where 3
    /// means uploaded and 4 means failed. Unknown codes do nothing.
    /// </summary>
    public class RalsaVelApiUploadOfOrder : IRalsaVelApiUpload
    {
        #region IRalsaVelApiUpload 成员

        /// <summary>
        /// 上传任务
        /// </summary>
        public IUploadTask UploadTask
        {
            // This must be set before Begin is called, because Begin reads DataOperateCode from it
            // on its first step.
            get;
            set;
        }

        #endregion

        #region ITask 成员

        /// <summary>
        /// Runs one upload synchronously. It returns normally on success or when there is nothing
        /// to upload, and throws only after a failure state has been saved, or when a lookup or the
        /// platform call itself throws.
        /// </summary>
        public void Begin()
        {
            // The code must match one of the case labels exactly, including case; a null code
            // matches no case and also does nothing.
            switch (UploadTask.DataOperateCode)
            {
                case "order_consign"://发货
                    {
                        // An entity id of 0, or a missing order, ends the task silently without
                        // touching the task detail state.
                        if (UploadTask.UploadEntityId == 0)
                        {
                            break;
                        }
                        // The task detail is loaded by TaskId and receives the upload state 3 or 4
                        // below.
                        Entity uploadTaskDetail = new Entity("sys_uploadTaskDetail").FindByKey(UploadTask.TaskId);
                        // The seller's account number is read as a long from the shop's username
                        // column and is the first argument of every request built in this method.
                        long userName = UploadTask.Shop.GetLong("username");//分销账号卖家拍拍号    
                        // In this case UploadEntityId is the bill_order primary key, and the order
                        // row supplies every field sent to the platform.
                        Entity billOrder = new Entity("bill_order").FindByKey(UploadTask.UploadEntityId);
                        if (billOrder == null)
                        {
                            break;
                        }
                        string dealId = billOrder.GetString("orderCode");//拍拍订单编号
                        string logisticsNo = billOrder.GetString("logisticsNo");//物流运单号
                        string logisticsCompany = billOrder.GetString("logisticsCompany");//物流公司名称
                        // A stored carrier id above 0 replaces the downloaded carrier name with
                        // the name from sys_sysShipCompany. When that row is missing, the name
                        // saved on the order is kept.
                        if (billOrder.GetInt("logisticsCompanyId") > 0)
                        {
                            Entity exPress = new Entity("sys_sysShipCompany").FindByKey(billOrder.GetInt("logisticsCompanyId"));
                            if (exPress != null)
                            {
                                logisticsCompany = exPress.GetString("name");
                            }
                        }
                        // These are the values the order download stores from the platform's
                        // expected arrival days and its transport type mapped to the numbers 0 to
                        // 4.
                        int deliveryDays = billOrder.GetInt("deliveryDays");//发货后几天内送达订单
                        int logisticsType = billOrder.GetInt("logisticsType");//配送方式
                        // logisticsType 1 comes from third-party storage delivery, and for it the
                        // call is sent with the carrier "NO" and an empty waybill.
                        if (logisticsType == 1)
                        {
                            logisticsCompany = "NO";
                            logisticsNo = string.Empty;
                        }
                        SellerConsignDealItemRequest reqSellerConsignDealItem = new SellerConsignDealItemRequest(userName, dealId, logisticsCompany, logisticsNo, deliveryDays);
                        Deal deal = new Deal();
                        // The token is built from the shop row of this task, so the call is made
                        // for the shop that owns the order.
                        RalsaVelToken ralsavelToken = RalsaVelTokenFactory.GetRalsaVelToken(UploadTask.Shop);
                        // The operation is logged before the call, so it is recorded even when the
                        // call fails.
                        OperateRecordOpt.AddOperateRecord(billOrder.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.订单发货, deal.GetUrl("deal.sellerConsignDealItem"));

                        // An exception thrown by this call is not caught here. The task detail
                        // then keeps its earlier state, and the exception reaches the caller.
                        SellerConsignDealItemResponse res = deal.GetSellerConsignDealItemResponse(reqSellerConsignDealItem, ralsavelToken);
                        if (res != null)
                        {
                            // A response counts as accepted only when it is not null and IsError
                            // is false. Otherwise ErrMsg holds the platform's reason.
                            if (!res.IsError)
                            {
                                // Runs only after the platform accepts: the order moves to state 3
                                // (awaiting receipt confirmation) and every product line moves to
                                // productState 4.
                                billOrder["state"] = 3; //修改订单状态
                                // deliveryTime becomes the local time of the upload and replaces
                                // any consign time copied from the platform during download.
                                billOrder["deliveryTime"] = DateTime.Now;
                                billOrder["modifyTime"] = DateTime.Now;
                                billOrder.UpdateByKey(); //见订单发货后的状态置为待确认收货
                                
                                // The order row is saved first, and the task detail is marked
                                // uploaded only after that save returns.
                                uploadTaskDetail["uploadState"] = 3;
                                uploadTaskDetail["stateChangeTime"] = DateTime.Now;
                                uploadTaskDetail["modifyTime"] = DateTime.Now;
                                uploadTaskDetail.UpdateByKey();

                                int billOrderId = billOrder.GetInt("id");
                                IList<Entity> orderProducts = new Entity("bill_orderproduct").FindByWhere("bill_order_id={0}", billOrderId);
                                if (orderProducts == null)
                                {
                                    break;
                                }
                                foreach (Entity orderProduct in orderProducts)
                                {
                                    // Every line of the order is set to 4, whatever state it had
                                    // before, and each line is saved on its own.
                                    orderProduct["productState"] = 4;
                                    orderProduct.UpdateByKey();
                                }

                            }
                            else
                            {
                                // Unlike the note and rating cases, shipment stores the failure
                                // text as well as state 4, on the task detail row.
                                uploadTaskDetail["uploadFailMsg"] = res.ErrMsg;
                                uploadTaskDetail["uploadState"] = 4;
                                uploadTaskDetail["stateChangeTime"] = DateTime.Now;
                                uploadTaskDetail["modifyTime"] = DateTime.Now;
                                uploadTaskDetail.UpdateByKey();
                                // The failure is saved on the task detail first, then rethrown so
                                // the caller also sees it.
                                throw new Exception(res.ErrMsg);
                            }
                        }
                        else
                        {
                            // A null response is treated as a lost connection. State 4 is saved
                            // with a fixed network message, and the same message is thrown.
                            uploadTaskDetail["uploadFailMsg"] = "网络连接已断开，请检测网路";
                            uploadTaskDetail["stateChangeTime"] = DateTime.Now;
                            uploadTaskDetail["uploadState"] = 4;

                            uploadTaskDetail["modifyTime"] = DateTime.Now;
                            uploadTaskDetail.UpdateByKey();
                            throw new Exception("网络连接已断开，请检测网路");
                        }
                        break;
                    }
                #region 更新订单备注    拍拍只能修改订单备注
                // Only the seller note and its colour go to the platform. The order row itself is
                // not changed in this case.
                case "order_memosetting":
                    {
                        // As in the other cases, an id of 0 means there is nothing to upload, and
                        // Begin returns without error.
                        if (UploadTask.UploadEntityId == 0)
                        {
                            break;
                        }
                        // The note row is looked up by bill_order_id in string-concatenated SQL.
                        // Note colours run 1 to 5 for RED through PINK, and any other flag sends a
                        // null colour.
                        Entity entity = new Entity("bill_remarkOperation").GetFirstByWhere("bill_order_id =" + UploadTask.UploadEntityId);
                        // The order row is loaded before the note row is checked. It gives the
                        // shop id for the operation record and is passed to SaveUploadRs on
                        // success.
                        Entity orderh = new Entity("bill_order").FindByKey(UploadTask.UploadEntityId);
                        // A missing note row ends the task with nothing sent and nothing marked,
                        // even when the order exists.
                        if (entity == null)
                        {
                            break;
                        }
                        long userName = UploadTask.Shop.GetLong("username");//分销账号卖家拍拍号
                        int entityId = entity.GetInt("id");
                        // The deal id is taken from the note row's own orderCode, not from the
                        // order row.
                        string dealId = entity.GetString("orderCode");//拍拍订单编号
                        string sellerNote = entity.GetString("orderRemark");//订单备注
                        string noteColor= null;//订单备注颜色

                        switch (entity.GetInt("orderRemarkFlag"))
                        {
                            case 1:
                                noteColor = "RED";
                                break;
                            case 2:
                                noteColor = "YELLOW";
                                break;
                            case 3:
                                noteColor = "GREEN";
                                break;
                            case 4:
                                noteColor = "BLUE";
                                break;
                            case 5:
                                noteColor = "PINK";
                                break;

                        }
                        ModifySellerNoteRequest rmf = new ModifySellerNoteRequest(userName, dealId, sellerNote, noteColor);
                        Deal daffl = new Deal();
                        // orderh is not null-checked, so a deleted order throws here after the
                        // note row was found.
                        OperateRecordOpt.AddOperateRecord(orderh.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.订单备注, daffl.GetUrl("deal.modifySellerNote"));
                        RalsaVelToken ralsavelToken = RalsaVelTokenFactory.GetRalsaVelToken(UploadTask.Shop);
                        ModifySellerNoteResponse res = daffl.ModifySellerNote(rmf, ralsavelToken);
                        if (res != null)
                        {
                            if (!res.IsError)
                            {
                                //成功
                                if (entity != null)
                                {
                                    // In this case the result is kept in the note row's isUpload
                                    // column. sys_uploadTaskDetail is never read or written here.
                                    entity["isUpload"] = 3;
                                    entity.UpdateByKey();
                                }
                                //保存上传结果
                                BaseDataOperate dataOperate = DataOperateFactory.GetDataOperate(UploadTask.ContentType);
                                // The upload result is saved against the note row id and the deal
                                // id after the note is marked uploaded.
                                dataOperate.SaveUploadRs(orderh, entityId, UploadTask.ShopId, UploadTask.ShopName, UploadTask.DataOpeType, null, dealId, new EntityCustom());
                            }
                            else
                            {
                                //失败
                                if (entity != null)
                                {
                                    entity["isUpload"] = 4;
                                    entity.UpdateByKey();
                                }
                                // No failure text is saved for the note; the platform's message
                                // reaches the caller only through the exception.
                                throw new Exception(res.ErrMsg);
                            }
                        }
                        else
                        {
                            //失败
                            if (entity != null)
                            {
                                entity["isUpload"] = 4;
                                entity.UpdateByKey();
                            }
                            // A null response is handled like an error response, except that a
                            // fixed network message is thrown.
                            throw new Exception("网络连接已断开，请检测网路");
                        }
                        break;
                    }
                #endregion
                #region 评价   拍拍商户版 提交订单评价【deal.evaluateDeal】
                // Rates the buyer of the order with the level and text stored in bill_appraise and
                // its product rows. The flow mirrors the note case.
                case "order_ratebuyer":
                    {
                        if (UploadTask.UploadEntityId == 0)
                        {
                            break;
                        }
                        // Only the first appraise product's level and text are sent. When the
                        // appraise has no product row, nothing is sent and nothing is marked.
                        Entity billAppraise = new Entity("bill_appraise").GetFirstByWhere("bill_order_id =" + UploadTask.UploadEntityId);
                        // A missing appraise row ends the task quietly, just as a missing note row
                        // does.
                        if (billAppraise == null)
                        {
                            break;
                        }
                        // The appraise id is used to find its product row and is also the entity
                        // id given to SaveUploadRs.
                        int billAppraiseId = billAppraise.GetInt("id");
                        long userName = UploadTask.Shop.GetLong("username");//分销账号卖家拍拍号
                        string dealId = billAppraise.GetString("orderCode");//拍拍订单编号
                        // The order row is needed only for the shop id of the operation record and
                        // as the first argument of SaveUploadRs.
                        Entity orderh = new Entity("bill_order").FindByKey(UploadTask.UploadEntityId);
                        Entity e = new Entity("bill_appraiseProduct").GetFirstByWhere("bill_appraise_Id=" + billAppraiseId);
                        if (e != null)
                        {
                            int? appraiseLevel = e.GetInt("appraiseLevel");
                            string appraiseContent = e.GetString("appraiseContent");
                            EvaluateDealRequest replyReq = new EvaluateDealRequest(userName, dealId, appraiseLevel, appraiseContent);
                            Evaluation evaluation = new Evaluation();
                            OperateRecordOpt.AddOperateRecord(orderh.GetInt("shopId"), OperateRecordOpt.UserOperateEnum.订单评价, evaluation.GetUrl("evaluation.evaluateDeal"));
                            RalsaVelToken ralsavelToken = RalsaVelTokenFactory.GetRalsaVelToken(UploadTask.Shop);
                            EvaluateDealResponse res = evaluation.GetDealDetail(replyReq, ralsavelToken);

                            // The result is handled as in the note case: isUpload 3 and
                            // SaveUploadRs on success, or isUpload 4 and a thrown exception
                            // otherwise.
                            if (res != null)
                            {
                                if (!res.IsError)
                                {
                                    //成功
                                    if (billAppraise != null)
                                    {
                                        billAppraise["isUpload"] = 3;
                                        billAppraise.UpdateByKey();
                                    }
                                    //保存上传结果
                                    BaseDataOperate dataOperate = DataOperateFactory.GetDataOperate(UploadTask.ContentType);
                                    // The saved result is keyed by the appraise id and the deal id
                                    // and, like the note case, passes a null and an empty
                                    // EntityCustom.
                                    dataOperate.SaveUploadRs(orderh, billAppraiseId, UploadTask.ShopId, UploadTask.ShopName, UploadTask.DataOpeType, null, dealId, new EntityCustom());
                                }
                                else
                                {
                                    //失败
                                    if (billAppraise != null)
                                    {
                                        billAppraise["isUpload"] = 4;
                                        billAppraise.UpdateByKey();
                                    }
                                    throw new Exception(res.ErrMsg);
                                }
                            }
                            else
                            {
                                //失败
                                if (billAppraise != null)
                                {
                                    billAppraise["isUpload"] = 4;
                                    billAppraise.UpdateByKey();
                                }
                                throw new Exception("网络连接已断开，请检测网路");
                            }
                        }
                        // This is also reached when no appraise product row exists, so the task
                        // then ends without an error.
                        break;
                    }
                #endregion
                }
        }

        #endregion
    }
}
