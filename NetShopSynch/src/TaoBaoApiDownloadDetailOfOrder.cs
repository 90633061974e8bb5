/*
 * Downloads one trade's full detail by its trade number through the Top API and saves it locally
 * as an order, its product lines and its refunds, linking each refund to its product line. Begin
 * drives the flow. GetBillOrderInfo builds the order entity, GetOderProductInfo builds each line,
 * and SaveRefund builds each fetched refund, all held in memory first. The order is then written,
 * then the lines stamped with its id, then the refunds. The private converters map API status and
 * type strings to local enum codes; each calls Trim on its input, so a null string throws.
 */
using System;
using System.Data;
using NetShop.OperateUtil.Top;
using DataUtil;
using System.Collections.Generic;
using NetShop.Common;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    public class TaoBaoApiDownloadDetailOfOrder : ITaoBaoApiDownloadDetail
    {
        #region IApiDownloadDetail 接口
        /// <summary>
        /// Supplies the task row, the shop id and the system value this download works from; it
        /// must be set before Begin is called.
        /// </summary>
        public IDownloadTaskDetail DownloadTaskDetail
        {
            get;
            set;
        }

        public void Begin()
        {
            // The task row's dataName field carries the trade number to fetch.
            Entity downTaskDetailEntity = this.DownloadTaskDetail.DownloadTaskDetailEntity;

            Top.Api.Request.TradeFullinfoGetRequest param = new Top.Api.Request.TradeFullinfoGetRequest();
            // An operate record is written before the request is built or sent, so one is kept
            // even when the download later fails.
            OperateRecordOpt.AddOperateRecord(this.DownloadTaskDetail.ShopId, OperateRecordOpt.UserOperateEnum.SingleDownloadByOnLineKey, param.GetApiName());
            // Only these fields come back in the response; any order, line or refund property read
            // below that is not listed here will be empty.
            param.Fields = "seller_nick,alipay_no,buyer_alipay_no,type,seller_memo,seller_flag,buyer_email,buyer_nick,buyer_message,created,sid,tid,seller_rate,buyer_rate,status,payment,discount_fee,adjust_fee,post_fee,total_fee,pay_time,end_time,modified,consign_time,received_payment,pic_path,num,price,cod_fee,cod_status,shipping_type,receiver_name,receiver_state,receiver_city,receiver_district,receiver_address,receiver_zip,receiver_mobile,receiver_phone,orders.title,orders.pic_path,orders.price,orders.num,orders.iid,orders.num_iid,orders.sku_id,orders.refund_status,orders.status,orders.oid,orders.total_fee,orders.payment,orders.discount_fee,orders.adjust_fee,orders.sku_properties_name,orders.item_meal_name,orders.buyer_rate,orders.seller_rate,orders.outer_iid,orders.outer_sku_id,orders.refund_id,orders.seller_type,trade_memo,service_orders,service_orders.payment,service_orders.total_fee,invoice_name";
            string tidStr = downTaskDetailEntity.GetString("dataName");
            if (string.IsNullOrEmpty(tidStr))
            {
                throw new Exception("未采集到订单编号");
            }
            // Parsed as base ten, so a value that is not all digits throws a FormatException here,
            // before any remote call is made.
            param.Tid = Convert.ToInt64(tidStr, 10);

            // The client is bound to the shop, and the same client is reused for the refund and
            // logistics requests that follow.
            NetShop.OperateUtil.Top.DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(this.DownloadTaskDetail.ShopId);
            if (topClient == null)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                throw new Exception("无法获取API信息");
            }

            Top.Api.Response.TradeFullinfoGetResponse rsp = null;
            // Both a null response and an error response end the download with an exception, so
            // nothing is written unless the trade itself was fetched.
            rsp = topClient.ExecuteWithRetry(param);
            if (rsp != null)
            {
                if (!rsp.IsError)
                {
                    Top.Api.Domain.Trade trade = rsp.Trade;
                    int sysid = (int)(this.DownloadTaskDetail.SysInfo);
                    int billOrderId = 0;
                    // Keys are the built line and refund entities; each value is the line id (oid)
                    // they belong to, and the save phase uses it to link refunds to lines.
                    Dictionary<Entity, long> dicOrderProduct = new Dictionary<Entity, long>();
                    Dictionary<Entity, long> dicRefundment = new Dictionary<Entity, long>();

                    //先保存单子，再保存产品信息，再保存退货信息
                    IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                    // GetBillOrderInfo throws when trade is null, so the later trade != null check
                    // only guards that path.
                    Entity billOrder = this.GetBillOrderInfo(dbHelper, topClient, sysid, trade);
                    if (billOrder != null)
                    {
                        // An existing order row brings its id, so billOrderId is non-zero only
                        // when this trade was saved before. GetOderProductInfo needs it next to
                        // find line rows to update.
                        billOrderId = billOrder.GetInt("id");
                    }

                    if (trade != null)
                    {
                        foreach (Top.Api.Domain.Order order in trade.Orders)
                        {
                            long oId = 0;
                            // A line closed by the platform while the trade as a whole is still
                            // open is removed from storage, if it was saved before, instead of
                            // being rebuilt; such a line gets no refund fetch and no entry in
                            // dicOrderProduct.
                            if (order.Status == "TRADE_CLOSED_BY_TAOBAO" && trade.Status != "TRADE_CLOSED_BY_TAOBAO" && trade.Status != "TRADE_CLOSED")
                            {
                                Entity orderProTemp = new Entity("bill_orderProduct");
                                // A stored line is matched by its online item key plus its line
                                // id, the same pair GetOderProductInfo uses to choose update over
                                // insert.
                                Entity orderPro = orderProTemp.GetFirstByWhere("productOnlineKey = {0} and productGUID = {1}", order.NumIid.ToString(), order.Oid.ToString());
                                if (orderPro != null)
                                {
                                    orderPro.DeleteByKey();
                                }

                            }
                            else
                            {
                                Entity orderPro = this.GetOderProductInfo(dbHelper, order, out oId, billOrderId);
                                // Dictionary.Add throws on a duplicate key, but each call builds a
                                // new entity, so keys differ by reference.
                                dicOrderProduct.Add(orderPro, oId);

                                #region RefundGet
                                Top.Api.Request.RefundGetRequest refundGetReq = new Top.Api.Request.RefundGetRequest();
                                refundGetReq.Fields = "refund_id, alipay_no, tid, oid, buyer_nick, seller_nick, total_fee, status, created, refund_fee, good_status, has_good_return, payment, reason, desc, num_iid, title, price, num, good_return_time, company_name, sid, address, shipping_type, refund_remind_timeout ";
                                // A refund is fetched only for a line with a positive refund id;
                                // one failed refund request aborts the whole download before
                                // anything is saved.
                                if (order != null && order.RefundId > 0)
                                {
                                    refundGetReq.RefundId = order.RefundId;
                                    Top.Api.Response.RefundGetResponse refundGetRes = null;
                                    refundGetRes = topClient.ExecuteWithRetry(refundGetReq);
                                    if (refundGetRes != null)
                                    {
                                        if (!refundGetRes.IsError)
                                        {
                                            Top.Api.Domain.Refund refund = refundGetRes.Refund;
                                            // SaveRefund overwrites oId with the refund's own line
                                            // id; a null refund leaves it 0, and such a refund is
                                            // saved without a link row.
                                            Entity refundment = this.SaveRefund(dbHelper, refund, out oId);
                                            dicRefundment.Add(refundment, oId);
                                        }
                                        else
                                        {
                                            string strErr = refundGetRes.ErrMsg;
                                            if (!string.IsNullOrEmpty(refundGetRes.SubErrMsg))
                                            {
                                                strErr = refundGetRes.SubErrMsg;
                                            }
                                            ExceptionLog.WriteLog(strErr);
                                            throw new Exception(strErr);
                                        }
                                    }
                                    else
                                    {
                                        ExceptionLog.WriteLog("单笔退款详情请求失败");
                                        throw new Exception("请求失败");
                                    }
                                }
                                #endregion
                            }
                        }
                    }

                    //先删除退货单子
                    if (billOrderId != 0)
                    {
                        // Refunds are always inserted fresh below, so for an order saved before,
                        // the existing refunds and their child rows for this trade number are
                        // deleted first to avoid duplicates. A new order has none to delete.
                        Entity refund = new Entity("bill_refundment", dbHelper);
                        refund.DeleteByWhereContainChild("orderCode={0}", trade.Tid.ToString());
                    }
                    try
                    {
                        int oprProductId = 0;
                        int refundmentId = 0;
                        string orderCode = null;
                        Dictionary<long, int> tempDic = new Dictionary<long, int>();
                        // The order is saved first so its id and orderCode can be stamped onto
                        // every line and refund.
                        if (billOrder != null)
                        {
                            if (billOrderId > 0)
                            {
                                // billOrderId still holds the id read before the loop, so a stored
                                // order is updated and a new one is inserted; the saved id
                                // replaces it either way.
                                billOrderId = billOrder.UpdateByKey().GetInt("id");
                            }
                            else
                            {
                                billOrderId = billOrder.Insert().GetInt("id");
                            }
                            orderCode = billOrder.GetString("orderCode");
                        }
                        foreach (Entity orderPro in dicOrderProduct.Keys)
                        {
                            if (orderPro != null)
                            {
                                orderPro.SetValue("bill_order_id", billOrderId);
                                orderPro.SetValue("orderCode", orderCode);

                                // An id was set by GetOderProductInfo only when a matching stored
                                // line was found, so such a line is updated and any other is
                                // inserted.
                                if (orderPro.GetInt("id") > 0)
                                {
                                    oprProductId = orderPro.UpdateByKey().GetInt("id");
                                }
                                else
                                {
                                    oprProductId = orderPro.Insert().GetInt("id");
                                }
                                // Maps line id to saved row id for the refund links below; two
                                // lines with the same line id would make Add throw and stop the
                                // save partway through.
                                tempDic.Add(dicOrderProduct[orderPro], oprProductId);
                            }
                        }
                        foreach (Entity refundment in dicRefundment.Keys)
                        {
                            refundment.SetValue("bill_order_id", billOrderId);
                            refundment.SetValue("orderCode", orderCode);
                            refundmentId = refundment.Insert().GetInt("id");
                            if (tempDic.ContainsKey(dicRefundment[refundment]))
                            {
                                Entity refundProduct = new Entity("bill_refundProduct", dbHelper);
                                refundProduct.SetValue("bill_refundment_id", refundmentId);
                                refundProduct.SetValue("bill_orderProduct_id", tempDic[dicRefundment[refundment]]);
                                refundProduct.Insert();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is logged, then passed on; rows written before the failure
                        // stay written.
                        Renrafen.CommonUtil.Log.WriteLog(ex);
                        throw ex;
                    }
                    //保存用户信息到客服表
                    NetShop.Synch.Presenter.AddKcCustomerPresenter.AddKcCustomer(billOrder);

                    CheckStockPresenter.CheckStockAvailabeNums(billOrder);
                }
                else
                {
                    // A sub error message, when present, is preferred because it is usually more
                    // specific than the general one.
                    string strErr = rsp.ErrMsg;
                    if (!string.IsNullOrEmpty(rsp.SubErrMsg))
                    {
                        strErr = rsp.SubErrMsg;
                    }
                    ExceptionLog.WriteLog(strErr);
                    throw new Exception(strErr);
                }
            }
            else
            {
                ExceptionLog.WriteLog("单笔交易的详细信息请求失败");
                throw new Exception("请求失败");
            }
        }
        #endregion

        #region 所有功能函数
        //保存退货信息
        private Entity SaveRefund(IDbHelper dbhelper, Top.Api.Domain.Refund refund, out long oId)
        {
            Entity result = new Entity("bill_refundment", dbhelper);
            oId = 0;
            if (refund != null)
            {
                result.SetValue("buyerNick", refund.BuyerNick);
                // A refund id of 0 leaves refundCode unset rather than storing "0".
                if (refund.RefundId != 0)
                {
                    result.SetValue("refundCode", refund.RefundId.ToString());
                }
                if (!string.IsNullOrEmpty(refund.Created))
                {
                    // API time strings are reformatted to a fixed sortable pattern; this is only
                    // done when the string is non-empty.
                    result.SetValue("applyTime", DataConvert.ToDateTime(refund.Created).ToString("yyyy-MM-dd HH:mm:ss"));
                }
                if (!string.IsNullOrEmpty(refund.Modified))
                {
                    result.SetValue("updateTime", DataConvert.ToDateTime(refund.Modified).ToString("yyyy-MM-dd HH:mm:ss"));
                }
                // Status strings are mapped to local codes: 0 waiting for the seller, 1 refused, 2
                // waiting for goods, 3 waiting for the seller to confirm goods, 4 succeeded, 5
                // closed.
                result.SetValue("refundState", this.RefundStateConvert(refund.Status));
                result.SetValue("goodsStatus", this.RefundItemStateConvert(refund.GoodStatus));
                result.SetValue("needRefundGoods", refund.HasGoodReturn);
                result.SetValue("refundValue", refund.RefundFee);
                result.SetValue("paySellerValue", refund.Payment);
                result.SetValue("reason", refund.Reason);
                result.SetValue("refundDesc", refund.Desc);
                result.SetValue("sellerAddress", refund.Address);
                if (!string.IsNullOrEmpty(refund.GoodReturnTime))
                {
                    result.SetValue("sendRefundGoodsTime", DataConvert.ToDateTime(refund.GoodReturnTime).ToString("yyyy-MM-dd HH:mm:ss"));
                }
                result.SetValue("logisticsCompany", refund.CompanyName);
                result.SetValue("logisticsNo", refund.Sid);
                result.SetValue("refundMessage", "");
                result.SetValue("modifyTime", DateTime.Now);
                oId = refund.Oid;//订单号码
            }
            return result;
        }

        //获得某个订单商品的详细信息
        private Entity GetOderProductInfo(IDbHelper dbhelper, Top.Api.Domain.Order order, out long oId, int billOrderId)
        {
            Entity result = new Entity("bill_orderProduct", dbhelper);
            oId = 0;
            if (order != null)
            {
                result.SetValue("productId", order.OuterIid);
                result.SetValue("productName", order.Title);
                result.SetValue("productGUID", order.Oid);
                result.SetValue("productOnlineKey", order.NumIid);
                result.SetValue("productSellProperty", order.SkuPropertiesName);
                result.SetValue("productState", this.OrderProductStateConvert(order.Status));
                //如果有商品短标题这用商品自己的
                if (!string.IsNullOrEmpty(result.GetString("productOnlineKey")))
                {
                    string tempShortTitle = string.Empty;
                    foreach (EntityCustom entity in DbUtil.FindBySql(@"select shortTitle from bill_orderProduct where productOnlineKey={0}",result.GetString("productOnlineKey")))
                    {
                        if (!string.IsNullOrEmpty(entity.GetString("shorttitle")))
                        {
                            tempShortTitle = entity.GetString("shorttitle");
                            break;
                        }
                    }
                    result.SetValue("shortTitle", tempShortTitle);
                }

                // The line picture is downloaded with the two timeout values passed, then
                // converted by TransPicture, and the path it returns is what is stored; lines
                // without a picture path store no photo.
                ImageOperator iO = new ImageOperator();
                if (!string.IsNullOrEmpty(order.PicPath))
                {
                    string srcColPath = iO.DownLoadPicture(order.PicPath, "", 60000, 60000);
                    string localPicPath = iO.TransPicture(srcColPath, TransPictureType.ShopSetting);
                    result.SetValue("photo", localPicPath);
                }
                result.SetValue("price", order.Price);
                result.SetValue("nums", order.Num);
                // The stored adjustFee ends up as totalFee minus price times quantity. Example:
                // price 10, num 3, totalFee 25 gives 30 - 25 = 5, which is positive, so "-5" is
                // stored. With totalFee 32 the difference is -2 and its negation, 2, is stored.
                string adjustFee = DataConvert.ToString(DataConvert.ToDecimal(order.Price) * DataConvert.ToInt(order.Num) - DataConvert.ToDecimal(order.TotalFee));
                if (DataConvert.ToDouble(adjustFee) > 0)
                {
                    adjustFee = "-" + adjustFee;
                }
                else
                {
                    adjustFee = DataConvert.ToString(-DataConvert.ToDecimal(adjustFee));
                }
                result.SetValue("adjustFee", adjustFee);
                result.SetValue("totalPrice", order.TotalFee);
                result.SetValue("modifyTime", DateTime.Now);
                result.SetValue("outerCode", order.OuterIid);
                result.SetValue("skuOnlineKey", order.SkuId);
                result.SetValue("skuOuterCode", order.OuterSkuId);
                oId = order.Oid;//订单详情uniqueId

                //根据bill_order_id和productOnlineKey+productGUID查询是否要更新
                Entity orderProduct = new Entity("bill_orderProduct", dbhelper);
                // The lookup runs on billOrderId. For a new order that id is 0, so only rows
                // stored under id 0 could be matched.
                IList<Entity> orderEntitys = orderProduct.FindByWhere("bill_order_id={0}", billOrderId);
                if (orderEntitys.Count > 0)
                {
                    foreach (Entity tempOrderEntity in orderEntitys)
                    {
                        // Both keys are trimmed before comparing, so stored values with stray
                        // spaces still match.
                        if (tempOrderEntity != null && tempOrderEntity.GetString("productOnlineKey").Trim() == result.GetString("productOnlineKey").Trim() && tempOrderEntity.GetString("productGUID").Trim() == result.GetString("productGUID").Trim())
                        {
                            result.SetValue("id", tempOrderEntity.GetInt("id"));
                            break;
                        }
                    }
                }
            }
            return result;
        }

        //获得订单信息
        private Entity GetBillOrderInfo(IDbHelper dbhelper, NetShop.OperateUtil.Top.DefaultTopClientExtend topClient, int sysId, Top.Api.Domain.Trade trade)
        {
            if (trade == null)
            {
                throw new Exception("获取接口订单详情失败");
            }
            Entity billOrder = new Entity("bill_order", dbhelper);
            Entity result = billOrder.GetFirstByWhere("shopId = {0} and orderCode = {1}", this.DownloadTaskDetail.ShopId, trade.Tid.ToString());
            if (result == null)
            {
                result = new Entity("bill_order", dbhelper);
                // realPostFee is set only on a new order, so a later download of the same trade
                // keeps the value already stored.
                result.SetValue("realPostFee", trade.PostFee);
            }

            #region 调整
            result.SetValue("receiverStreetAddress", trade.ReceiverAddress);
            // The readable district is the province, city and district names joined with no
            // separator.
            result.SetValue("receiverDistrict", trade.ReceiverState + trade.ReceiverCity + trade.ReceiverDistrict);
            //显示到区县
            string sql = @"select * from sys_sysdistrict where sysId=1 and district={0} and parent={1}";//查找县镇没有这个字段要判断
            // The district is looked up first by district name under the city; when that returns
            // no table, the city is looked up under the province instead.
            DataTable dt = DbUtil.FindDtBySql(sql, trade.ReceiverDistrict, trade.ReceiverCity);
            if (dt == null)
            {
                dt = DbUtil.FindDtBySql(sql, trade.ReceiverCity, trade.ReceiverState);
                // Only a single match is trusted; several matches on the fallback leave
                // receiverDistrictId unset.
                if (dt != null && dt.Rows.Count == 1)
                {
                    result.SetValue("receiverDistrictId", dt.Rows[0]["id"]);
                }
            }
            else if (dt.Rows.Count == 1)
            {
                result.SetValue("receiverDistrictId", dt.Rows[0]["id"]);
            }
            else
            {
                // Several districts can share a name under the same city name, so each candidate's
                // parent row is read and the first whose parent name equals the receiver's
                // province wins.
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    //先查找该地方的父亲是什么
                    int parentId = DataConvert.ToInt(dr["parentId"]);
                    sql = @"select parent from sys_sysdistrict where id=" + parentId;
                    string parentName = DbUtil.GetStringBySql(sql);
                    if (parentName == trade.ReceiverState)
                    {
                        result.SetValue("receiverDistrictId", dr["id"]);
                        break;
                    }
                }
            }
            #endregion

            result.SetValue("buyerMemo", trade.TradeMemo);
            result.SetValue("receiverName", trade.ReceiverName);
            result.SetValue("receiverZip", trade.ReceiverZip);
            result.SetValue("receiverPhone", trade.ReceiverPhone);
            result.SetValue("receiverMobile", trade.ReceiverMobile);
            result.SetValue("billType", (int)BillType.OrderBill);
            result.SetValue("shopId", this.DownloadTaskDetail.ShopId);
            result.SetValue("orderCode", trade.Tid.ToString());
            result.SetValue("state", OrderStateConvert(trade.Status));
            // Optional trace of trade number and raw status, turned on by a user setting that
            // defaults to off.
            if(DataConvert.ToBoolean(NetShop.OperateUtil.UserConfig.GetUserConfig("NetShopClient", "Basic", "ReminderWriteLog", "false"))){
                Renrafen.CommonUtil.Log.WriteLog(trade.Tid.ToString() + ":" + trade.Status);
            }
            if (!string.IsNullOrEmpty(trade.Created))
            {
                result.SetValue("tradeTime", DataConvert.ToDateTime(trade.Created).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            result.SetValue("buyerAccount", trade.BuyerNick);
            result.SetValue("buyerName", trade.ReceiverName);
            result.SetValue("buyerNick", trade.BuyerNick);
            result.SetValue("buyerAddress", trade.ReceiverAddress);
            // The landline number is preferred; the mobile number is used only when the landline
            // is empty.
            result.SetValue("buyerPhone", string.IsNullOrEmpty(trade.ReceiverPhone) ? trade.ReceiverMobile : trade.ReceiverPhone);
            result.SetValue("buyerEmail", trade.BuyerEmail);
            result.SetValue("buyerIMAccount", trade.BuyerNick);
            result.SetValue("buyerMessage", trade.BuyerMessage);
            result.SetValue("shippingType", this.OrderShipWayConvert(trade.ShippingType));
            result.SetValue("postFee", trade.PostFee);
            // totalFee is the payment less postage. Example: payment 105 and postFee 5 store 100.
            result.SetValue("totalFee", DataConvert.ToString(DataConvert.ToDecimal(trade.Payment) - DataConvert.ToDecimal(trade.PostFee)));
            result.SetValue("payment", trade.Payment);
            // Cash-on-delivery trades get pay account type "3" and all others "0"; virtual
            // shipping sets logistics type "1".
            result.SetValue("payAcountType", trade.Type == "cod" ? "3" : "0");
            result.SetValue("logisticsType", trade.ShippingType == "virtual" ? "1" : "0");

            result.SetValue("payAcount", trade.BuyerAlipayNo);
            result.SetValue("tradeCode", trade.AlipayNo);
            if (!string.IsNullOrEmpty(trade.PayTime))
            {
                result.SetValue("payTime", DataConvert.ToDateTime(trade.PayTime).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (!string.IsNullOrEmpty(trade.EndTime))
            {
                result.SetValue("receiptTime", DataConvert.ToDateTime(trade.EndTime).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (!string.IsNullOrEmpty(trade.ConsignTime))
            {
                result.SetValue("deliveryTime", DataConvert.ToDateTime(trade.ConsignTime).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            result.SetValue("appraiseState", AppraiseStateConvert(trade.SellerRate, trade.BuyerRate));
            result.SetValue("detailUrl", "http://trade.taobao.com/trade/detail/trade_item_detail.htm?biz_order_id=" + trade.Tid + "&his=false");
            result.SetValue("orderRemark", trade.SellerMemo);
            result.SetValue("sellerMessage", trade.SellerMemo);
            result.SetValue("orderRemarkFlag", trade.SellerFlag);
            result.SetValue("invoiceName", trade.InvoiceName);
            result.SetValue("discountFee", DataConvert.ToDecimal(trade.DiscountFee));//折扣价格

            //保修金
            if (trade.ServiceOrders != null && trade.ServiceOrders.Count > 0)
            {
                decimal servicePayment = 0;
                foreach (Top.Api.Domain.ServiceOrder serviceOrder in trade.ServiceOrders)
                {
                    servicePayment += DataConvert.ToDecimal(serviceOrder.TotalFee);
                }
                result.SetValue("servicePayment", servicePayment);
            }
            // The current logged-in user's name is recorded as the operator of this download.
            result.SetValue("renrafenUserName", NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName);//操作者
            result.SetValue("isDelete", 0);//delFlag

            //获取物流信息
            if (topClient != null && trade.Tid > 0)
            {
                Top.Api.Request.LogisticsOrdersDetailGetRequest logisticRequest = new Top.Api.Request.LogisticsOrdersDetailGetRequest();
                logisticRequest.Tid = trade.Tid;
                logisticRequest.Fields = "company_name,delivery_start,out_sid";
                try
                {
                    // Logistics are requested only for orders mapped to Complete or
                    // WaitConfirmBuy, reading the state value just set above.
                    if (result.GetInt("state") == (int)OrderState.Complete || result.GetInt("state") == (int)OrderState.WaitConfirmBuy)
                    {
                        Top.Api.Response.LogisticsOrdersDetailGetResponse logisticResponse = topClient.ExecuteWithRetry(logisticRequest);
                        if (logisticResponse != null)
                        {
                            if (!logisticResponse.IsError)
                            {
                                if (logisticResponse.Shippings != null && logisticResponse.Shippings.Count > 0)
                                {
                                    // Only the first shipping record is used, and it fills company
                                    // and tracking number only where the order has none, so values
                                    // already stored are kept.
                                    Top.Api.Domain.Shipping shipping = logisticResponse.Shippings[0];
                                    if (string.IsNullOrEmpty(result.GetString("logisticsCompany")))
                                    {
                                        result.SetValue("logisticsCompany", shipping.CompanyName);
                                    }
                                    if (string.IsNullOrEmpty(result.GetString("logisticsNo")))
                                    {
                                        result.SetValue("logisticsNo", shipping.OutSid);
                                    }
                                    // The company id is looked up only when a company name came
                                    // back and the order has no id yet.
                                    if(!string.IsNullOrEmpty(shipping.CompanyName) && (result.GetInt("logisticsCompanyId")==0 || string.IsNullOrEmpty(result.GetString("logisticsCompanyId"))))
                                    {
                                        result.SetValue("logisticsCompanyId", this.GetLogisticsCompanyid(shipping.CompanyName));
                                    }
                                    
                                }
                            }
                            else
                            {
                                string strErr = logisticResponse.ErrMsg;
                                if (!string.IsNullOrEmpty(logisticResponse.SubErrMsg))
                                {
                                    strErr = logisticResponse.SubErrMsg;
                                }
                                ExceptionLog.WriteLog(strErr);
                                throw new Exception(strErr);
                            }
                        }
                        else
                        {
                            ExceptionLog.WriteLog("单笔物流信息请求失败");
                            throw new Exception("物流信息请求失败");
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExceptionLog.WriteLog(ex, "单笔物流信息请求失败");
                }
            }
            return result;
        }

        //获取物流公司id
        private int GetLogisticsCompanyid(string name)
        {
            Entity logisticsEntity = new Entity("sys_sysShipCompany");
            Entity temp = logisticsEntity.GetFirstByWhere("name = {0} and sysId = 1", name);
            if (temp != null)
            {
                return temp.GetInt("id");
            }
            else
            {
                temp = logisticsEntity.GetFirstByWhere("name = {0} and sysId = 1", "其他");
                if (temp != null)
                {
                    return temp.GetInt("id");
                }
            }
            return 0;
        }

        //订单物流方式转换（淘宝=》本地）
        private int OrderShipWayConvert(string apiShipWay)
        {
            switch (apiShipWay.Trim())
            {
                case "free":
                    return (int)TransportType.FreeSend;
                case "post":
                    return (int)TransportType.PostSend;
                case "express":
                    return (int)TransportType.ExpressSend;
                case "ems":
                    return (int)TransportType.EMSSend;
                case "virtual":
                    return 0;
            }
            return 0;
        }

        //订单状态转换（淘宝=》本地）
        private int OrderStateConvert(string apiOrderState)
        {
            switch (apiOrderState.Trim())
            {
                case "TRADE_NO_CREATE_PAY":
                    return 0;
                case "WAIT_BUYER_PAY":
                    return (int)OrderState.WaitPayBuy;
                case "WAIT_SELLER_SEND_GOODS":
                    return (int)OrderState.WaitSendBuy;
                case "WAIT_BUYER_CONFIRM_GOODS":
                    return (int)OrderState.WaitConfirmBuy;
                case "TRADE_BUYER_SIGNED"://已签收
                    return (int)OrderState.Complete;
                case "TRADE_FINISHED":
                    return (int)OrderState.Complete;
                case "TRADE_CLOSED":
                    return (int)OrderState.OrderClose;
                case "TRADE_CLOSED_BY_TAOBAO":
                    return (int)OrderState.OrderClose;
            }
            return (int)OrderState.WaitPayBuy;
        }

        //订单评论状态转换（淘宝=》本地）
        private int AppraiseStateConvert(bool sellerRate, bool buyerRate)
        {
            if (sellerRate && buyerRate)
                return (int)OrderAppraiseState.ShopBuyerBothAppraise;
            else
                if (sellerRate && !buyerRate)
                    return (int)OrderAppraiseState.ShopAppraise;
                else
                    if (!sellerRate && buyerRate)
                        return (int)OrderAppraiseState.BuyerAppraise;

            return (int)OrderAppraiseState.Nothing;
        }

        //订单产品状态转换（淘宝API=》本地）
        private int OrderProductStateConvert(string apiOrderState)
        {
            switch (apiOrderState.Trim())
            {
                case "WAIT_BUYER_PAY":
                    return (int)OrderProductState.WaitPayBuy;
                case "TRADE_NO_CREATE_PAY":
                    return (int)OrderProductState.WaitPayBuy;
                case "WAIT_SELLER_SEND_GOODS":
                    return (int)OrderProductState.WaitSendBuy;
                case "WAIT_BUYER_CONFIRM_GOODS":
                    return (int)OrderProductState.HasSended;
                case "TRADE_CLOSED":
                    return (int)OrderProductState.BuyCancel;
                case "TRADE_CLOSED_BY_TAOBAO":
                    return (int)OrderProductState.BuyCancel;
                case "TRADE_BUYER_SIGNED"://已签收
                    return (int)OrderProductState.Complete;
                case "TRADE_FINISHED":
                    return (int)OrderProductState.Complete;
            }
            return -1;
        }

        //退货状态转换（淘宝API=》本地）
        private int RefundStateConvert(string apiRefundState)
        {
            switch (apiRefundState.Trim())
            {
                case "WAIT_SELLER_AGREE"://卖家未同意退货
                    return 0;
                case "WAIT_BUYER_RETURN_GOODS"://买家已经申请退货，等待买家退货
                    return 2;
                case "WAIT_SELLER_CONFIRM_GOODS"://买家已经退货，等待卖家确认收货
                    return 3;
                case "SELLER_REFUSE_BUYER"://卖家拒绝退款
                    return 1;
                case "CLOSED"://退款关闭
                    return 5;
                case "SUCCESS"://退款成功
                case "DS_REFUND_OK"://代销退款成功
                    return 4;
            }
            return 0;
        }

        //退款商品状态转换（淘宝API=》本地）
        private int RefundItemStateConvert(string apiRefundItemState)
        {
            switch (apiRefundItemState.Trim())
            {
                case "BUYER_NOT_RECEIVED":
                    return 0;
                case "BUYER_RECEIVED":
                    return 1;
                case "BUYER_RETURNED_GOODS":
                    return 1;
            }
            return 0;
        }
        #endregion
    }
}
