/*
 * Keeps order records in step with an online shop: it stores gathered order data locally and
 * records the result of uploading order operations such as shipping, closing, refunds, complaints,
 * ratings and price changes. SaveGatherData loads the order through GetEntity, which matches on
 * shop, order code and logged-in user name, then fills it and saves the order, its products,
 * refund and refund products in one transaction. SaveUploadRs branches on the operation type code,
 * loads the matching operation record by optId, lets a private helper change the order, marks the
 * record uploaded or failed, and commits only when that record exists. GetUploadRelEntity uses
 * optId to find the related rows to upload for a given table name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataUtil;
using System.Windows.Forms; 

using NetShopEngine;
using complainStateEnum = NetShop.OperateUtil.OrderComplainStateEnum;
using appraiseStateEnum = NetShop.OperateUtil.OrderAppraiseStateEnum;

namespace NetShop.OperateUtil
{
    /// <summary>订单相关操作
    /// </summary>
    public class OrderOperate : BaseDataOperate
    {
        /// <summary>
        /// Table name used by GetEntity to build and query order rows; CheckUploadEntity compares
        /// against its own lowercase literal rather than this property.
        /// </summary>
        public override string MainTableName
        {
            get { return "bill_order"; }
        }

        /// <summary>
        /// Validates the entity first, so a non-order entity throws instead of returning a key;
        /// shopId is not used in building the key.
        /// </summary>
        public override string GetKeyFromData(DataUtil.Entity data, int shopId)
        {
            CheckUploadEntity(data);
            return data.GetStringNull("orderCode");
        }

        public override void CheckUploadEntity(DataUtil.Entity uploadEntity)
        {
            // The table name is lowercased before comparing, so "Bill_Order" and "bill_order" both
            // pass, while a null entity is rejected before TableName is read.
            if (uploadEntity == null || uploadEntity.TableName.ToLower() != "bill_order") 
            {
                throw new SystemException("第一个参数必须是订单数据");
            }
        }

        /// <summary>
        /// Resolves related rows in one of three ways: optId is the primary key of the related row
        /// itself, a foreign key that the related rows carry, or the key of an operation row that
        /// points to the rows. fieldNames only limits the columns in the FindByWhere branches; the
        /// FindByKey branches return whole rows. A blank or unknown table name yields an empty
        /// list.
        /// </summary>
        public override IList<DataUtil.Entity> GetUploadRelEntity(DataUtil.Entity uploadEntity, int optId, string relTableName, int shopId, DataOpeType dataOpeType, string[] fieldNames)
        {
            CheckUploadEntity(uploadEntity);
            if (optId <= 0) 
            {
                throw new SysException(OpeTypeEnum.Undefined, "上传数据时必须指定上传数据的ID");
            }
         
            IList<DataUtil.Entity> entityList = new List<DataUtil.Entity>();
            if (relTableName == null || relTableName.Trim().Length <= 0)
            {
                return entityList;
            }    
            int orderId = uploadEntity.GetInt("id");
            relTableName = relTableName.ToLower().Trim();
            // In these tables the operation row itself is the related data, so optId is its key;
            // if no row is found the list stays empty.
            if (relTableName == "bill_complainoperation" ||
                relTableName == "bill_complain" ||
                relTableName == "bill_appraise" ||
                relTableName == "bill_sendgoodsrelorder" ||
                relTableName == "bill_tradeclose" ||
                relTableName == "bill_remarkoperation" ||
                relTableName == "bill_refundoperation" ||
                relTableName == "bill_priceadjust" ||
                relTableName == "bill_extendreceivegoodstime"
                 )
            {
                DataUtil.Entity entity = new Entity(relTableName).FindByKey(optId);
                if (entity != null)
                {
                    entityList.Add(entity);
                }
            }
            else if (relTableName == "bill_sendgoodsoperation")
            {
                // optId here identifies a bill_sendGoodsRelOrder link row, and the send-goods
                // operation is reached through it: link row 5 holding operation id 12 gives the
                // filter "id =12".
                DataUtil.Entity relEntity = new Entity("bill_sendGoodsRelOrder").FindByKey(optId);
                int optInt = relEntity.GetInt("bill_sendGoodsOperation_id");
                string where = "id =" + optInt;
                entityList = new DataUtil.Entity("bill_sendgoodsoperation").FindByWhere(where, fieldNames);
            }
            else if(relTableName == "bill_complainproduct")
            {
                // optId is taken as the complaint id, so every product row of that complaint is
                // returned.
                string where = "bill_complain_id=" + optId;
                entityList = new DataUtil.Entity("bill_complainProduct").FindByWhere(where, fieldNames);
            }
            else if (string.Compare(relTableName, "bill_refundproduct", true) == 0)
            {
                // optId is a refund operation id; the operation leads to its refundment, and every
                // refund product of that refundment is returned, not only those touched by this
                // operation.
                DataUtil.Entity refundment = new DataUtil.Entity("bill_refundOperation").FindByKey(optId);
                int refundId = refundment.GetInt("bill_refundment_id");
                string where = "bill_refundment_id=" + refundId;
                entityList =new DataUtil.Entity("bill_refundproduct").FindByWhere(where, fieldNames);
            }
            else if (relTableName == "bill_productofclosedtrade")
            {
                // optId is the trade-close id, and the products recorded as closed under it are
                // returned.
                string where = "bill_tradeclose_id=" + optId;
                entityList = new DataUtil.Entity("bill_productofclosedtrade").FindByWhere(where, fieldNames);
            }
            else if (relTableName == "bill_appraiseproduct")
            {
                string where = "bill_appraise_Id=" + optId;
                entityList = new DataUtil.Entity("bill_appraiseproduct").FindByWhere(where, fieldNames);
            }
            else if (relTableName == "bill_orderproduct")
            {
                // Order products are tied to the order itself, so this branch uses the order's id
                // and ignores optId.
                string where = "bill_order_id=" + uploadEntity.GetInt("id");
                entityList = new DataUtil.Entity("bill_orderProduct").FindByWhere(where, fieldNames);
            }
            else if (relTableName == "bill_productpriceadjust")
            {
                string where = "bill_priceAdjust_id=" + optId;
                entityList = new DataUtil.Entity("bill_productPriceAdjust").FindByWhere(where, fieldNames);
            }
            else if (relTableName == "bill_refundment")
            {
                // Takes the same path as the refund product branch but returns the refundment row
                // itself; if the refund operation is missing, the list stays empty.
                DataUtil.Entity refundOpt = new DataUtil.Entity("bill_refundOperation").FindByKey(optId);
                if (refundOpt != null)
                {
                    int refundId = refundOpt.GetInt("bill_refundment_id");
                    string where = "id=" + refundId;
                    entityList = new DataUtil.Entity("bill_refundment").FindByWhere(where, fieldNames);
                }

            }
            return entityList;
        }

        /// <summary>
        /// Reads the failure reason and key from the step's temporary data under dd_scsbyy and
        /// dd_gjz, then calls the full overload. The key is returned only when that call does not
        /// throw, which happens when no failure reason was stored or the cancel message is passed.
        /// </summary>
        public override string SaveUploadRs(DataUtil.Entity uploadEntity, int optId, int shopId, string shopName, UploadStep step)
        {
            string failRs = step.TmpData.GetStringNull("dd_scsbyy");
            string key = step.TmpData.GetStringNull("dd_gjz");   
            SaveUploadRs(uploadEntity, optId, shopId, shopName, step.DataOpeType, failRs, key, step.TmpData);
            return key;
        }

        #region
        /// <summary>
        /// 订单发货后保存订单
        /// </summary>
        private void SaveForOrderConsign(IDbHelper dbHelper, DataUtil.Entity orderEntiy, DataUtil.Entity bill_sendGoodsOperation)
        {
            // Copies logistics, delivery and receiver details from the send-goods operation onto
            // the order in memory; the order row is written later by the caller, and only when the
            // upload succeeded.
            orderEntiy["logisticsType"] = bill_sendGoodsOperation["logisticsType"];
            orderEntiy["logisticsCompany"] = bill_sendGoodsOperation["logisticsCompany"];
            orderEntiy["logisticsCompanyId"] = bill_sendGoodsOperation["logisticsCompanyId"];
            orderEntiy["logisticsNo"] = bill_sendGoodsOperation["logisticsNo"];
            orderEntiy["deliveryAddress"] = bill_sendGoodsOperation["deliveryAddress"];
            orderEntiy["deliveryAddressId"] = bill_sendGoodsOperation["deliveryAddressId"];
            orderEntiy["logisticsPickupAddress"] = bill_sendGoodsOperation["logisticsPickupAddress"];
            orderEntiy["logisticsPickupAddressId"] = bill_sendGoodsOperation["logisticsPickupAddressId"];
            orderEntiy["deliveryTime"] = DateTime.Now;
            // On the operation, expectedArriveTime holds a number of days counted from now: a
            // value of 3 sets the expected arrival three days after this save.
            orderEntiy["expectedArriveTime"] = DateTime.Now.AddDays(Convert.ToInt32(bill_sendGoodsOperation["expectedArriveTime"]));
            orderEntiy["receiverName"] = bill_sendGoodsOperation["receiverName"];
            orderEntiy["receiverDistrict"] = bill_sendGoodsOperation["receiverDistrict"];
            orderEntiy["receiverDistrictID"] = bill_sendGoodsOperation["receiverDistrictID"];
            orderEntiy["receiverStreetAddress"] = bill_sendGoodsOperation["receiverStreetAddress"];
            orderEntiy["receiverZip"] = bill_sendGoodsOperation["receiverZip"];
            orderEntiy["receiverPhone"] = bill_sendGoodsOperation["receiverPhone"];
            orderEntiy["receiverMobile"] = bill_sendGoodsOperation["receiverMobile"];
            orderEntiy["state"] = (int)OrderStatusEnum.ConsignGoods;

            //更改订单货物状态为已发货
            IList<DataUtil.Entity> orderProductList = new DataUtil.Entity("bill_orderProduct",dbHelper).FindByWhere("bill_order_id=" + orderEntiy.GetInt("id").ToString());
            foreach(DataUtil.Entity e in orderProductList)
            {
                if (e.GetInt("productState") == (int)OrderProductStatusEnum.WaitConsign)
                {
                    e["productState"] = (int)OrderProductStatusEnum.WaitBuyerConfirm;
                    e.UpdateByKey();
                }
            }
        }
        #endregion

        #region
        /// <summary>
        ///  提交关闭订单保存操作
        /// </summary>
        private void SaveUploadRsForOrderClose(IDbHelper dbHelper, DataUtil.Entity orderEntiy, DataUtil.Entity optEntity, int optId, string failRs)
        {
            // The order id comes from the trade-close record, not from the order entity; a failure
            // reason or a missing id leaves both products and order unchanged.
            int orderId = optEntity.GetInt("bill_order_id");
            if (failRs == null && orderId > 0)
            {
                // Builds a comma list of the products closed by this trade close, for example rows
                // 7 and 9 give "7,9", and marks all of them closed in one update.
                DataTable dt = DbUtil.FindDtBySql(dbHelper, "select bill_orderProduct_id from bill_productOfClosedTrade where bill_tradeClose_id=" + optId);
                if (dt.Rows.Count > 0)
                {
                    string strSql = string.Empty;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        strSql = strSql + dt.Rows[i]["bill_orderProduct_id"] + ",";
                    }
                    strSql = strSql.TrimEnd(',');

                    DbUtil.GetObjectBySql(dbHelper, string.Format("update bill_orderProduct set productState = {0} where id in ({1})", (int)OrderProductStatusEnum.OrderClose, strSql), null);
                }

                DataTable dtAllOrderProduuct = DbUtil.FindDtBySql(dbHelper, "select productId from bill_orderProduct where bill_order_id =" + orderId);

                DataTable dtCloseOrderProduuct = DbUtil.FindDtBySql(dbHelper, "select productId from bill_orderProduct where productState = " + (int)OrderProductStatusEnum.OrderClose + " and bill_order_id =" + orderId);


                // The order closes only when every product row is closed: 3 closed out of 3 sets
                // Closed, while 2 out of 3 leaves the state as it was. An order with no product
                // rows also compares 0 to 0 and closes.
                if (dtCloseOrderProduuct.Rows.Count == dtAllOrderProduuct.Rows.Count)
                {
                    orderEntiy["state"] = (int)OrderStatusEnum.Closed;
                }

                // The order's amounts are replaced by the remaining totals from the close record
                // even when the order stays open after a partial close.
                orderEntiy["totalFee"] = optEntity.GetDouble("totalPrice");
                orderEntiy["payment"] = optEntity.GetDouble("remainPayment");
                orderEntiy["postFee"] = optEntity.GetDouble("remainPostFee");
            }
        }
        #endregion

        #region
        /// <summary>
        /// 提交卖家拒绝退款操作
        /// </summary>
        private void SaveUploadRsForSellerRefuseBuyer(IDbHelper dbHelper, DataUtil.Entity orderEntiy, DataUtil.Entity optEntity,string failRs)
        {
            // Acts only on success with an existing refund operation; it marks the linked
            // refundment as rejected by the seller and saves it at once within the transaction.
            if (failRs == null && optEntity != null)
            {
                DataUtil.Entity entity = new DataUtil.Entity("bill_refundment", dbHelper).FindByKey(optEntity["bill_refundment_id"]);
                if (entity != null)
                {
                    entity["refundState"] = RefundStateEnum.SellReject;
                    entity["modifyTime"] = DateTime.Now;
                    entity.UpdateByKey();
                }
            }
        }
        #endregion

        /// <summary>
        /// 提交卖家同意退款操作
        /// </summary>
        private void SaveUploadRsForSellerAgreeBuyer(IDbHelper dbHelper, DataUtil.Entity orderEntiy, DataUtil.Entity optEntity, string failRs)
        {
            // Payment is parsed from its string form; if parsing fails, payment stays 0, which
            // affects the order state chosen at the end.
            int orderId = orderEntiy.GetInt("id");
            decimal payment=0.0m;
            decimal.TryParse(orderEntiy.GetString("payment"), out payment);

            if (failRs == null && optEntity != null)
            {
                DataUtil.Entity entity = new DataUtil.Entity("bill_refundment", dbHelper).FindByKey(optEntity["bill_refundment_id"]);
                if (entity != null)
                { 
                    // Only the first refund product of the refundment is read, so only one order
                    // product can be marked as refunded here.
                    DataUtil.Entity cdataR = new DataUtil.Entity("bill_refundProduct",dbHelper).GetFirstByWhere("bill_refundment_id=" + entity.GetInt("id"));
                    
                    DataUtil.Entity cData = cdataR == null ? null : new DataUtil.Entity("bill_orderProduct",dbHelper).GetFirstByWhere("id=" + cdataR.GetInt("bill_orderProduct_id"));

                    //卖家同意并且需要退货
                    if (Convert.ToBoolean(entity["needRefundGoods"]) && entity.GetInt("refundState") == 0)
                    {
                        entity["refundState"] = RefundStateEnum.WaitBuyerRefundGoods;
                    }
                    //卖家同意但不需要退货
                    else
                    {
                        entity["refundState"] = RefundStateEnum.RefundSuccess;
                        if (cData != null)
                        {
                            cData["productState"] = OrderProductStatusEnum.RefundmentSuccess;
                        }
                    }
                    entity["modifyTime"] = DateTime.Now;

                    entity.UpdateByKey();
                    if (cData != null)
                    {
                        cData.UpdateByKey();
                    }
                }

                // The refunds are read again after the update above, so the current refund appears
                // with its new state. othersSettled stays true only if each other refund of the
                // order is waiting for the seller to confirm returned goods or has succeeded.
                IList<DataUtil.Entity> entityList = new DataUtil.Entity("bill_refundment", dbHelper).FindByWhere("bill_order_id = " + orderId);
                bool othersSettled = true;
                foreach (DataUtil.Entity refund in entityList)
                {
                    if (refund.GetString("id") != entity.GetString("id") &&
                        refund.GetInt("refundState") != (int)RefundStateEnum.WaitSellConfirmRefundGoods &&                        
                        refund.GetInt("refundState") != (int)RefundStateEnum.RefundSuccess)
                    {
                        othersSettled = false;
                        break;
                    }
                }

                // Sums refundValue over the refunds that wait for the seller to confirm returned
                // goods; values that fail to parse add 0.
                decimal decV = 0;
                foreach (DataUtil.Entity refund in entityList)
                {
                    if (refund.GetInt("refundState") == (int)RefundStateEnum.WaitSellConfirmRefundGoods)
                    {
                        decimal totalPrice = 0;
                        decimal.TryParse(refund.GetString("refundValue"), out totalPrice);
                        decV = decV + totalPrice;
                    }
                }
                if (othersSettled && entity.GetInt("refundState") == (int)RefundStateEnum.WaitSellConfirmRefundGoods)
                {
                    // Payment larger than the summed refunds gives state 3, otherwise 4: payment
                    // 100 with refunds of 40 gives 3, and refunds of 100 give 4.
                    orderEntiy["state"] = payment > decV ? 3 : 4;
                }
            }
        }

        #region 订单保存为价格调整操作
        private void SaveUploadRsForAdjustPrice(IDbHelper dbHelper, DataUtil.Entity orderEntiy, DataUtil.Entity optEntity, string failRs)
        {
            // optId here is the adjustment record's bill_order_id and only serves as a presence
            // check; the products are selected by the order entity's own id.
            int optId = optEntity.GetInt("bill_order_id");
            int orderID = orderEntiy.GetInt("id");
            if (failRs == null && optId > 0)
            {
                // Closed products are skipped, so their stored prices keep their earlier values.
                string strSql = "select id,curTotalPrice,curAdjustFee from bill_orderProduct where productState<>" + (int)OrderProductStatusEnum.OrderClose + " and bill_order_id=" + orderID;
                DataTable dt = DbUtil.FindDtBySql(dbHelper, strSql);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int id = 0;
                        decimal adjFee = 0.0m;
                        decimal currPrice = 0.0m;
                        bool valuesConverted = true;
                        id = Convert.ToInt32(dt.Rows[i]["id"]);
                        DataUtil.Entity entity = new DataUtil.Entity("bill_orderProduct", dbHelper).FindByKey(id);
                        // Each conversion has its own try, and a row whose value fails to convert
                        // is not written, while the loop goes on to the next row. curAdjustFee 5
                        // with curTotalPrice 95 writes adjustFee 5 and totalPrice 95. An adjust
                        // fee of 0 or less writes only adjustFee.
                        try
                        {
                            adjFee = Convert.ToDecimal(dt.Rows[i]["curAdjustFee"]);
                            entity["adjustFee"] = adjFee;
                        }
                        catch
                        {
                            valuesConverted = false;
                        }
                        try
                        {
                            currPrice = Convert.ToDecimal(dt.Rows[i]["curTotalPrice"]);
                            if (adjFee > 0)
                            {
                                entity["totalPrice"] = currPrice;
                            }
                        }
                        catch
                        {
                            valuesConverted = false;
                        }
                        if (valuesConverted)
                        {
                            entity.UpdateByKey(id);
                        }
                    }
                }
                // The order's post fee, total and payment are replaced by the current values on
                // the adjustment record.
                orderEntiy["postFee"] = optEntity.GetDouble("currentPostFee");
                orderEntiy["totalFee"] = optEntity.GetDouble("currentTotalPrice");
                orderEntiy["payment"] = optEntity.GetDouble("currentPayment");
            }

        }
        #endregion


        #region
        /// <summary>
        /// 提交投诉保存操作
        /// </summary>
        private void SaveUploadRsForComplain(IDbHelper dbHelper, DataUtil.Entity orderEntiy, DataUtil.Entity optEntity, string failRs)
        {
            // If the seller had already complained, the order moves to complaints from both sides;
            // any other state moves to buyer complained, waiting for confirmation. failRs is not
            // checked here, but the order row is written only on success.
            if (orderEntiy.GetInt("complainState") != (int)complainStateEnum.SellerComplaint)
            {
                orderEntiy["complainState"] = (int)complainStateEnum.BuyerComplainSellerWaitComfim;
            }
            else
            {
                orderEntiy["complainState"] = (int)complainStateEnum.BothSideComplaint;
            }
            return;
        }
        #endregion

        #region
        /// <summary>
        /// 评论买家订单保存
        /// </summary>
        private void SaveUploadRsForRatebuyer(IDbHelper dbHelper, DataUtil.Entity orderEntiy, DataUtil.Entity optEntity, string failRs)
        {
            // The order moves from not rated to waiting for the buyer's rating, or from buyer
            // rated to both sides rated; any other rating state is left unchanged.
            if (orderEntiy.GetInt("appraiseState") == (int)appraiseStateEnum.NotAppraise)
            {
                orderEntiy["appraiseState"] = (int)appraiseStateEnum.WaitBuyerAppraise;
            }
            else if (orderEntiy.GetInt("appraiseState") == (int)appraiseStateEnum.BuyerAppraise)
            {
                orderEntiy["appraiseState"] = (int)appraiseStateEnum.BothSideAppraise;
            }
        }
        #endregion

        /// <summary>
        /// The order is written only on success; the operation record is written on both success
        /// and failure. A failure is then raised to the caller after the commit.
        /// </summary>
        public override void SaveUploadRs(DataUtil.Entity uploadEntity, int optId, int shopId, string shopName, DataOpeType dataOpeType, string failRs, string key, DataUtil.EntityCustom gatherData)
        {   
            // This cancel message returns before validation and database work and does not throw,
            // so nothing is marked uploaded or failed.
            if (failRs == "用户已取消操作")
            {
                return;
            }
            CheckUploadEntity(uploadEntity);

            DataUtil.Entity entity = uploadEntity;


            // The order entity is bound to the same helper, so the helpers' writes and the final
            // order update commit or roll back together.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            { 
            dbHelper.BeginTransaction();
            entity.DbHelper = dbHelper;
            int orderId = entity.GetInt("id");

            DataUtil.Entity optEntity = null;
            //订单发货后保存订单
            if (dataOpeType.Code == "order_consign")
            {
                optEntity = new DataUtil.Entity("bill_sendGoodsRelOrder", dbHelper).FindByKey(optId);
                if (optEntity != null)
                {
                    DataUtil.Entity cData = new DataUtil.Entity("bill_sendGoodsOperation").FindByKey(optEntity.GetInt("bill_sendGoodsOperation_id"));
                    if (cData != null)
                    { 
                        SaveForOrderConsign(dbHelper, entity, cData);
                    } 
                }
            }
            else if(dataOpeType.Code == "order_addmessage")//订单添加留言
            {
                // Adding a message, extending the receive time and setting a memo load only the
                // operation record; the order changes only through the shared bookkeeping further
                // down.
                optEntity = new DataUtil.Entity("bill_refundOperation", dbHelper).FindByKey(optId);
            }
            else if(dataOpeType.Code == "order_close")//提交关闭交易(卖家发起订单关闭)
            { 
                optEntity = new DataUtil.Entity("bill_tradeClose", dbHelper).FindByKey(optId);
                SaveUploadRsForOrderClose(dbHelper, entity, optEntity, optId, failRs);
            }
            else if(dataOpeType.Code == "order_sellerrefusebuyer")//提交卖家拒绝退款操作
            {
                optEntity = new DataUtil.Entity("bill_refundOperation", dbHelper).FindByKey(optId);
                SaveUploadRsForSellerRefuseBuyer(dbHelper, entity, optEntity, failRs);
            }
            else if(dataOpeType.Code == "order_extendreceivegoodstime")
            {
                optEntity = new DataUtil.Entity("bill_extendReceiveGoodsTime", dbHelper).FindByKey(optId);
            }
            else if(dataOpeType.Code == "order_complain")//提交投诉操作
            {
                optEntity = new DataUtil.Entity("bill_complainOperation", dbHelper).FindByKey(optId);
                SaveUploadRsForComplain(dbHelper, entity, optEntity, failRs);
            }
            else if(dataOpeType.Code == "order_selleragreebuyer")//提交卖家同意退款操作
            {
                optEntity = new DataUtil.Entity("bill_refundOperation", dbHelper).FindByKey(optId);
                SaveUploadRsForSellerAgreeBuyer(dbHelper, entity, optEntity, failRs);
            }
            else if(dataOpeType.Code == "order_memosetting")//订单保存为订单备注操作
            { 
                optEntity = new DataUtil.Entity("bill_remarkOperation", dbHelper).FindByKey(optId);
            }
            else if (dataOpeType.Code == "order_ratebuyer")//评论买家订单保存
            {
                optEntity = new DataUtil.Entity("bill_appraise", dbHelper).FindByKey(optId);
                SaveUploadRsForRatebuyer(dbHelper, entity, optEntity, failRs);
            }
            else if (dataOpeType.Code == "order_adjustprice")//订单保存为价格调整
            {
                optEntity = new DataUtil.Entity("bill_priceAdjust", dbHelper).FindByKey(optId);
                SaveUploadRsForAdjustPrice(dbHelper, entity, optEntity, failRs);
            }

            // Without an operation record, all changes in this transaction are rolled back,
            // including product updates that a helper already wrote.
            if (optEntity != null)
            {
                if (string.IsNullOrEmpty(failRs))
                {
                    optEntity["isUpload"] = 1;
                    optEntity["uploadFailMsg"] = "";

                    // operateTypes is a "|"-separated list of pending operation type values; the
                    // value of this operation is removed. Empty entries are dropped, so "3|7||3"
                    // with value 3 becomes "7".
                    string[] operateTypeList = entity.GetString("operateTypes").Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    string[] newArr = Array.FindAll(operateTypeList, delegate(string item) { return item != dataOpeType.Value.ToString(); });
                    entity["operateTypes"] = string.Join("|", newArr);
                    entity["modifyTime"] = DateTime.Now;
                    entity.UpdateByKey();
                }
                else
                {
                    // A failure marks the record with -1 and stores the reason with line breaks
                    // removed. Reasons longer than 2000 characters are cut to 2000 and followed by
                    // "......".
                    optEntity["isUpload"] = -1;
                    if (failRs != null)
                    {
                        failRs = failRs.Replace("\n", "").Replace("\r", "");
                    }
                    if (failRs != null && failRs.Length > 2000)
                    {
                        failRs = failRs.Substring(0, 2000) + "......";
                    }
                    optEntity["uploadFailMsg"] = failRs;
                }
                optEntity["modifyTime"] = DateTime.Now;
                optEntity.UpdateByKey();

                dbHelper.Commit();
            } 
            else
            {
                dbHelper.Rollback();
            }
            }
            catch(Exception ex)
            {
                // Any error rolls back the whole transaction and is rethrown as a SysException,
                // with the original error as its inner exception.
                dbHelper.Rollback();
                throw new SysException(OpeTypeEnum.Undefined, ex.Message, ex);
            }
            // A non-null failure reason is raised only after the failure has been committed, so
            // the saved failure record stays while the caller still sees the error.
            if (failRs != null)
            {
                    throw new Exception(failRs.ToString());
            }
        }

        /// <summary>
        /// 保存退款数据
        /// </summary>
        private void SaveRefund(IDbHelper dbHelper, EntityCustom gatherData, DataUtil.Entity order)
        {
            // Fills a refundment from the gathered data; when nothing was filled or refundState is
            // negative, no refund is saved.
            DataUtil.Entity refund = new DataUtil.Entity("bill_refundment", dbHelper);

            this.FillEntityFromCus(gatherData, refund);

            if (refund.Fields.Count <= 0)
            {
                return;
            }

            if (refund.GetInt("refundState") < 0)
            {
                return;
            }

            refund["bill_order_id"] = order.GetInt("id");
            refund["orderCode"] = order.GetString("orderCode");
            refund["buyerNick"] = order["buyerNick"];
            refund["modifyTime"] = DateTime.Now;
            // Refunds are matched on order id and refundCode, so gathering the same refund again
            // updates the existing row instead of adding a duplicate.
            DataUtil.Entity cdata = new DataUtil.Entity("bill_refundment", dbHelper).GetFirstByWhere("bill_order_id={0} and refundCode={1}", order.GetInt("id"), refund.GetString("refundCode"));
            if (cdata != null)
            {
                refund.UpdateByKey(cdata.GetInt("id"));
            }
            else
            {
                refund.Insert();
            }
        }

        #region 添加或更新订单商品
        /// <summary>
        /// Finds an existing order product in one of three ways. Taobao shops match on productGUID.
        /// Other shops match on name, quantity and sell property when the item has no online key
        /// but has a name and a quantity above zero, and on the online key otherwise.
        /// </summary>
        private void SaveOrderProduct(IDbHelper dbHelper, EntityCustom gatherData, DataUtil.Entity order, SysInfoEnum sys)
        {
            DataUtil.Entity orderPro = new DataUtil.Entity("bill_orderProduct", dbHelper);

            this.FillEntityFromCus(gatherData, orderPro);

            if (orderPro.Fields.Count <= 0)
            {
                return;
            }

            string orderCode = order.GetString("orderCode");
            string onlineKey = orderPro.GetString("productOnlineKey");
            orderPro["bill_order_id"] = order.GetInt("id");
            orderPro["orderCode"] = orderCode;
            DataUtil.Entity cdata;
            //productGUID 对淘宝有效
                if (sys == SysInfoEnum.Taobao)
                {
                    cdata = new DataUtil.Entity("bill_orderProduct", dbHelper).GetFirstByWhere("orderCode={0} and productGUID={1}", orderCode, orderPro.GetString("productGUID"));
                }
                else
                {
                    if (string.IsNullOrEmpty(onlineKey) && !string.IsNullOrEmpty(orderPro.GetString("productName")) && orderPro.GetInt("nums")>0)
                    {
                        // orderCode on orderPro was set just above, so this matches on the same
                        // order code as the other lookups.
                        cdata = new DataUtil.Entity("bill_orderProduct", dbHelper).GetFirstByWhere("orderCode={0} and productName={1} and nums={2} and productSellProperty={3}", orderPro.GetString("orderCode"), orderPro.GetString("productName"), orderPro.GetString("nums"), orderPro.GetString("productSellProperty"));
                    }
                    else
                    {
                        cdata = new DataUtil.Entity("bill_orderProduct", dbHelper).GetFirstByWhere("orderCode={0} and productOnlineKey={1}", orderPro.GetString("orderCode"), onlineKey);
                    }                   
                }
            // productId keeps the gathered value if it is positive; otherwise it falls back to the
            // existing row's value, and then to the sp_item row that has the same online key.
            int productId = orderPro.GetInt("productId");
            if (cdata != null)
            {
                if (productId <=0)
                {
                    productId = cdata.GetInt("productId");
                }
                if (productId <= 0 && !string.IsNullOrEmpty(onlineKey))
                {
                    // Single quotes in the online key are doubled before the key is placed in the
                    // SQL text.
                    productId = DbUtil.GetIntBySql("select id from sp_item where onlineKey = '" + onlineKey.Replace("'", "''") + "'");
                }
                orderPro["productId"] = productId;

                orderPro["modifyTime"] = DateTime.Now;
                orderPro.UpdateByKey(cdata.GetInt("id"));
            }
            else
            {
                // Unmatched items are inserted only for OBDEVIO or when a productGUID is present.
                // Any other unmatched item is dropped.
                if(sys==SysInfoEnum.ObdeVio)
                {
                    // productId is resolved the same way as for existing rows, except that there
                    // is no existing row to fall back on.
                    if (productId <= 0 && !string.IsNullOrEmpty(onlineKey))
                    {
                        productId = DbUtil.GetIntBySql("select id from sp_item where onlineKey = '" + onlineKey.Replace("'", "''") + "'");
                    }
                    orderPro["productId"] = productId;
                    orderPro["modifyTime"] = DateTime.Now;
                    orderPro.Insert();
                }
                else if (!string.IsNullOrEmpty(orderPro.GetString("productGUID")))
                {
                    if (productId <= 0 && !string.IsNullOrEmpty(onlineKey))
                    {
                        productId = DbUtil.GetIntBySql("select id from sp_item where onlineKey = '" + onlineKey.Replace("'", "''") + "'");
                    }
                    orderPro["productId"] = productId;
                    orderPro["modifyTime"] = DateTime.Now;
                    orderPro.Insert();
                }
            }
        }
        #endregion

        /// <summary>
        /// 保存数据
        /// </summary>
        public override DataUtil.Entity SaveGatherData(DataUtil.EntityCustom gatherData, DataUtil.Entity shop, string key, OperateContent keyContent)
        {
            // The order is loaded and filled before the transaction begins. The trans flag ensures
            // that rollback is called only after BeginTransaction has run.
            int shopId = shop.GetInt("id");
            DataUtil.Entity order = null;

            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            bool trans = false;


            try
            { 

            order = GetEntity(dbHelper, shopId, key);
            FillEntityFromCus(gatherData, order);
            int orderId = order.GetInt("id");

            order["shopId"] = shopId;
            order["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            order["billType"] = 0;
            order["isDelete"] = 0;
            order["modifyTime"] = DateTime.Now;

            dbHelper.BeginTransaction();

            trans = true;

            // A new order (id 0) is inserted only when the key is not empty; a new order with an
            // empty key goes to UpdateByKey instead.
            if (orderId == 0 && key.Length > 0)
            {
                // Insert returns the saved entity, and it is reassigned so the child rows below
                // get the new order id.
                order = order.Insert();
            }
            else
            {
                order.UpdateByKey();
            }
            //利用SaveEntity保存的gatherData（货物数组、退款数组……）进行自定义的保存
            SaveOrderProduct(dbHelper, gatherData, order, SysInfoGetter.GetSysInfo(shop.GetInt("sysid")));

            SaveRefund(dbHelper, gatherData, order);


            SaveRefundProduct(dbHelper, gatherData, order);


            dbHelper.Commit();
            }
            catch (Exception ex)
            {
                if (trans)
                {
                    dbHelper.Rollback();
                }
                // Errors are logged and rethrown after any rollback, so callers still receive the
                // exception.
                NetShopEngine.ExceptionLog.WriteLog(ex);
                throw ex;
            }
            return order;
        }

        #region 
        /// <summary>
        /// 添加或更新退款商品
        /// </summary>
        private void SaveRefundProduct(IDbHelper dbHelper, EntityCustom gatherData, DataUtil.Entity order)
        {
            DataUtil.Entity refundPro = new DataUtil.Entity("bill_refundProduct", dbHelper);
            FillEntityFromCus(gatherData, refundPro);
            //没有填充属性或者没有线上key返回
            if (refundPro.Fields.Count <= 0)
            {
                return;
            }
            // A refund product needs dd_sponlinekey to find its order product; without it, or
            // without a matching order product, nothing is saved.
            string onlineKey = gatherData.GetString("dd_sponlinekey");
            if (string.IsNullOrEmpty(onlineKey))
            {
                return;
            }

            //获取订单商品编号
            DataUtil.Entity orderProduct = new DataUtil.Entity("bill_orderProduct", dbHelper).GetFirstByWhere("bill_order_id=" + order.GetString("id") + " and productOnlineKey={0}", onlineKey);
            if (orderProduct == null)
            {
                return;
            }

            //获取退款编号
            DataUtil.Entity refundment = new DataUtil.Entity("bill_refundment", dbHelper).GetFirstByWhere(
                "orderCode={0} and refundCode={1}", orderProduct.GetString("orderCode"), gatherData.GetString("dd_tkbh"));

            //退款货物数组中商品为空或者退款编号为空返回
            if (orderProduct != null && refundment != null)
            {
                refundPro["bill_orderProduct_id"] = orderProduct.GetString("id");
                refundPro["bill_refundment_id"] = refundment.GetString("id");

                // The pair of refundment id and order product id identifies a refund product, so a
                // repeated gather updates the row instead of inserting a new one.
                DataUtil.Entity cdata = new DataUtil.Entity("bill_refundProduct", dbHelper).GetFirstByWhere("bill_refundment_id=" + refundPro.GetString("bill_refundment_id") + " and bill_orderProduct_id=" + refundPro.GetString("bill_orderProduct_id"));
                if (cdata == null)
                {
                    refundPro.Insert();
                }
                else
                {
                    refundPro.UpdateByKey(cdata.GetString("id"));
                }
            }        
        }
        #endregion
        /// <summary>
        /// 获取实体
        /// </summary>
        protected override DataUtil.Entity GetEntity(IDbHelper dbHepler, int shopId, string key)
        {
            // Orders are scoped to shop, order code and the trimmed user name of the current
            // login. When no order matches, a new blank entity is returned, and SaveGatherData
            // treats its id of 0 as an order to insert.
            DataUtil.Entity entity = new DataUtil.Entity(MainTableName, dbHepler);
            entity = entity.GetFirstByWhere("shopId={0} and orderCode={1} and renrafenUserName={2}", shopId, key, LoginOnLine.CurLoginUser.UserName.Trim()); 
            if (entity == null)
            {
                entity = new DataUtil.Entity(MainTableName, dbHepler);
            }
            return entity;
        }
    }
}
