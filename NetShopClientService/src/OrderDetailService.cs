/*
 * Reads and edits the local data behind an order's detail view: the order row, its products,
 * refunds and refund operations, product links, delivery data, short titles and invoice titles.
 * Most readers build SQL text, passing string arguments through EscapeSql; GetOrderDetail gathers
 * four of them into one named DataSet. AddNewOrder stores fetched orders, each in its own
 * transaction on the caller's helper. Before saving an order, it uses CheckIsOrderExists to delete
 * local rows with the same order code and shop. Several writers filter or stamp rows with the
 * current login user's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using DataUtil;
using System.Data.SqlServerCe;
using NetShop.OperateUtil;
using System.Data;
using NetShop.Client.DTO;
using NetShopEngine;

using Renrafen.ApiClient;

namespace NetShop.Client.Service
{
    public class OrderDetailService : BaseService
    {
        public DataTable GetSingleRowOrderTableById(string orderId)
        {
            string strSql = "SELECT  * from bill_order where id ='" + EscapeSql(orderId) + "'";
            return DbUtil.FindDtBySql(strSql);
        }

        public DataTable GetProductsByOrderId(string orderId)
        {
            // Each case expression prefers the current value when there is one. For example,
            // curTotalPrice 0 with totalPrice 50 yields 50, and curProductState -1 falls back to
            // ProductState. The short title comes from the left-joined bill_itemshortname, so it
            // is null when no short name exists for the product's online key.
            string strSql = @"SELECT a.id, a.bill_order_id, a.orderCode, a.productId, a.productName,b.itemShortName as shorttitle,a.productGUID,a.productOnlineKey,
                           a.productSellProperty, a.photo,a.price, a.nums, a.modifyTime,a.invoiceRequirement,a.buyerSelectedInvoiceCategory,a.invoiceTitle,a.invoiceInformation,
                          case when a.curTotalPrice>0 then a.curTotalPrice else a.totalPrice end as totalPrice,
                          case when a.curAdjustFee>0 then a.curAdjustFee else a.adjustFee end as adjustFee,
                           case when a.curProductState>=0 then a.curProductState else a.ProductState end as productState,
                           case when a.skuOuterCode is not null then a.skuOuterCode else a.outerCode end as skuOuterCode 
                           ";
           
            strSql += "FROM bill_orderProduct a left join bill_itemshortname b on b.onlineKey=a.productOnlineKey  ";
            strSql += "where a.bill_order_id='" + EscapeSql(orderId) + "'";

           
            return DbUtil.FindDtBySql(strSql);
        }

        public DataTable GetRefundmentByOrderId(string orderId)
        {
            return DbUtil.FindDtBySql("select * from bill_refundment where bill_order_id='" + EscapeSql(orderId) + "'");
        }

        public DataTable GetRefundmentById(int id)
        {
            return DbUtil.FindDtBySql("select * from bill_refundment where id=" + id);
        }

        public DataTable GetRefundmentByRefundCode(string refundCode)
        {
            return DbUtil.FindDtBySql("select * from bill_refundment where refundCode='" + EscapeSql(refundCode)+"'");
        }

        public DataTable GetRefundmentProductByRefundmentId(int refundmentId)
        {
            return DbUtil.FindDtBySql("select bop.* from bill_orderProduct bop,bill_refundProduct brp where bop.id=brp.bill_orderProduct_id and brp.bill_refundment_id=" + refundmentId);
        }

        public DataTable GetRefundmentProductByOrderId(string orderId)
        {
            return DbUtil.FindDtBySql(@"select bop.*,brp.bill_refundment_id from bill_refundProduct brp,bill_orderProduct bop,bill_refundment br
                                        where brp.bill_orderProduct_id=bop.id and brp.bill_refundment_id=br.id
                                        and br.bill_order_id='" + EscapeSql(orderId) + "'");
        }

        /// <summary>
        /// Reads the shop row by key and returns its sysId.
        /// </summary>
        public int GetSysIdByShopId(int shopid)
        { 
             DataUtil.Entity entity=new Entity("sys_shop").FindByKey(shopid);
             return entity.GetInt("sysId");
        }

        /// <summary>
        /// Returns 0 for a null or empty value without querying.
        /// </summary>
        public int GetIdByValue(string val)
        {
            if (string.IsNullOrEmpty(val))
            {
                return 0;
            }
            string strSql = "select id from sys_sysShipCompany where value='"+EscapeSql(val) +"'";
            int id = DbUtil.GetIntBySql(strSql);
            return id;
        }

        /// <summary>
        /// 根据退款单id获取未上传的退货处理操作
        /// </summary>
        public DataTable GetNotUploadRefundOperationByRefundmentId(int refundmentId)
        {
            // The filter is on the refund id, and only operations not yet uploaded are returned.
            return DbUtil.FindDtBySql("select * from bill_refundOperation where isUpload=0 and bill_refundment_id={0}", refundmentId);
        }

        /// <summary>
        /// 根据id修改退货处理操作备注
        /// </summary>
        public void UpdateRefundOperationRemarkById(int refundmentId, string remark)
        {
            // The parameter is used as the bill_refundOperation row id, not as a refund id.
            // Resetting isUpload to 0 makes the edited row appear again in
            // GetNotUploadRefundOperationByRefundmentId.
            Entity entity = new Entity("bill_refundOperation");
            entity["id"] = refundmentId;
            entity["remark"] = remark;
            entity["isUpload"] = 0;
            entity.UpdateByKey();
        }

        /// <summary>
        /// 添加退货操作备注
        /// </summary>
        public void InsertRefundOperationRemark(int bill_refundment_id, string orderCode,string refundCode, string remark)
        {
            // Each call inserts a new seller-remark operation with isUpload 0, so it is picked up
            // as not yet uploaded.
            Entity entity = new Entity("bill_refundOperation");
            entity["bill_refundment_id"] = bill_refundment_id;
            entity["orderCode"] = orderCode;
            entity["refundCode"] = refundCode;
            entity["refundOperationType"] = (int)RefundmentOperateType.REFUNDMENT_SELLERREMARK;
            entity["remark"] = remark;
            entity["isUpload"] = 0;
            // modifyTime is stored as formatted text such as 2020-01-31 08:05:09, not as a
            // DateTime.
            entity["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entity.Insert();
        }

        public DataSet GetOrderDetail(string orderId)
        {
            // Table names order, order_product, order_refundment and order_refundment_product are
            // what consumers of the set look up; renaming them changes that contract.
            DataSet set = new DataSet("orderset");
            DataTable orderTable = this.GetSingleRowOrderTableById(orderId);
            orderTable.TableName = "order";
            set.Tables.Add(orderTable);

            DataTable orderProductTable = this.GetProductsByOrderId(orderId);
            orderProductTable.TableName = "order_product";
            set.Tables.Add(orderProductTable);

            DataTable refundmentTable = this.GetRefundmentByOrderId(orderId);
            refundmentTable.TableName = "order_refundment";
            set.Tables.Add(refundmentTable);

            DataTable refundmentProductTable = this.GetRefundmentProductByOrderId(orderId);
            refundmentProductTable.TableName = "order_refundment_product";
            set.Tables.Add(refundmentProductTable);
            return set;
        }

        /// <summary>
        /// Both branches read the same orderProductUrl template; they differ only in which
        /// placeholder the productGUID replaces.
        /// </summary>
        public string Geturl(int shopId,string productGUID)
        {
            string strUrl = "";
            // Throws if the shop row does not exist, since FindByKey's result is used directly.
            int sysId = new Entity("sys_shop").FindByKey(shopId).GetInt("sysId");
            if (sysId == (int)SysInfoEnum.Pinju)
            {
                strUrl = new Entity("sys_sysInfo").FindByKey(sysId).GetString("orderProductUrl");
                strUrl = strUrl.Replace("{onlineKey}", productGUID);
            }
            else
            {
                strUrl = new Entity("sys_sysInfo").FindByKey(sysId).GetString("orderProductUrl");
                strUrl = strUrl.Replace("{tradeId}", productGUID);
            }
            return strUrl;
         }

        public string GetProducturl(int bill_order_id, string productGUID,out int shopId)
        {
            string strUrl = "";
            // The order is looked up by id to find its shop, and shopId is returned through the
            // out parameter even though the caller passed only the order id.
            shopId = new Entity("bill_order").FindByKey(bill_order_id).GetInt("shopId");
            int sysId = new Entity("sys_shop").FindByKey(shopId).GetInt("sysId");
            strUrl = new Entity("sys_sysInfo").FindByKey(sysId).GetString("orderProductUrl");
            // As in Geturl, a sysId of 6 fills {onlineKey} and every other system fills {tradeId}.
            strUrl = strUrl.Replace(sysId == (int)SysInfoEnum.Pinju ? "{onlineKey}" : "{tradeId}", productGUID);
            return strUrl;
        }

        /// <summary>
        /// 保存发货、备货等消息
        /// </summary>
        public void SaveMessage(OrderSaveMessageDTO dto)
        {
            // An unknown order id makes this a no-op; no error is raised.
            Entity entity = new Entity("bill_order").FindByKey(dto.id);
            if (entity != null)
            {
                entity["buyerCustom1"] = dto.buyerCustom1;
                entity["buyerCustom2"] = dto.buyerCustom2;
                entity["buyerCustom3"] = dto.buyerCustom3;
                entity["realPostFee"] = dto.realPostFee;
                entity["deliveryCopy"] = dto.deliveryCopy;
                entity["logisticsNo"] = dto.logisticsNo;
                // The DTO's tag field is what is written into buyerMemo.
                entity["buyerMemo"] = dto.tag;
                entity["logisticsCompany"] = dto.logisticsCompany;
                entity["logisticsCompanyId"] = dto.logisticsCompanyId;
                entity["deliveryDays"] = dto.deliveryDays;
              
                entity["receiverDistrict"] = dto.receiverDistrict;
                entity["receiverDistrictID"] = dto.receiverDistrictID;
                entity["receiverMobile"] = dto.receiverMobile;
                entity["receiverName"] = dto.receiverName;
                entity["receiverPhone"] = dto.receiverPhone;
                entity["receiverStreetAddress"] = dto.receiverStreetAddress;
                entity["receiverZip"] = dto.receiverZip;
                entity["deliveryAddressId"] = dto.deliveryAddressId;
                entity["deliveryAddress"] = dto.deliveryAddress;

                entity["logisticsType"] = dto.logisticsType;
                entity["sellermessage"] = dto.sellerMsg;
                // All listed fields are overwritten, so null DTO values clear the stored ones.
                entity["modifyTime"] = DateTime.Now;

                entity.UpdateByKey();
            }

        }


        /// <summary>
        /// 设置淘宝订单商品简称
        /// </summary>
        public void SaveShortTitle(LoginsiticsBillProDTO billProDTO, int shopid)
        {
            // A null DTO or a shop id of 0 makes the call a no-op.
            if (billProDTO == null)
            {
                return;
            }
            if (shopid == 0)
            {
                return;
            }

            // With an online key, the short title goes to every product row with that key in the
            // shop for the current user, limited to orders not flagged deleted. Without a key,
            // only the single row with the DTO's id changes.
            if (billProDTO.productOnlineKey != null)
            {
                string strSql = "select a.id,a.bill_order_id from bill_orderproduct a left join bill_order b on a.bill_order_id=b.id where a.productOnlineKey={0} and shopid={1} and b.renrafenUserName={2} and b.isDelete=0";
                IList<EntityCustom> orderProductList = DbUtil.FindBySql(strSql, new object[] { billProDTO.productOnlineKey, shopid, LoginOnLine.CurLoginUser.UserName });
                foreach (var item in orderProductList)
                {
                    // Each row is reloaded by key so that UpdateByKey writes a full entity.
                    Entity entity = new Entity("bill_orderproduct").FindByKey(item.GetInt("id"));
                    if (entity != null)
                    {
                        entity["shorttitle"] = billProDTO.proShortName;
                        entity["modifytime"] = DateTime.Now;
                        entity.UpdateByKey();
                    }
                }
            }
            else
            {
                Entity entity = new Entity("bill_orderproduct").FindByKey(billProDTO.id);
                if (entity != null)
                {
                    entity["shorttitle"] = billProDTO.proShortName;
                    entity["modifytime"] = DateTime.Now;
                    entity.UpdateByKey();
                }
            }
        }






        /// <summary>
        /// 3.5 设置物流汇总商品简称
        /// </summary>
        public void SaveShortTitle(OrderItemShortNameDTO DTO)
        {
            if (DTO == null)
            {
                return;
            }

            // Existing short-name rows for this online key and current user are all updated and
            // the method returns. A null key, or no match, falls through to inserting a new row.
            if (DTO.OnlineKey != null)
            {
                string strSql = "select *from bill_itemShortName where onlineKey={0} and renrafenUserName={1}";
                IList<EntityCustom> orderProductList = DbUtil.FindBySql(strSql, new object[] { DTO.OnlineKey, LoginOnLine.CurLoginUser.UserName });
                if (orderProductList != null && orderProductList.Count > 0)
                {
                    foreach (var item in orderProductList)
                    {
                        Entity entity = item.ToEntity("bill_itemShortName");
                        if (entity != null)
                        {
                            entity["ItemShortName"] = DTO.ItemShortName;
                            entity["modifytime"] = DateTime.Now;
                            entity.UpdateByKey();
                        }
                    }
                    return;
                }
            }
            // Reached for a null OnlineKey or when no existing row matched, so a null key always
            // inserts.
            Entity newEntity = new Entity("bill_itemShortName");
            newEntity["ItemName"] = DTO.ItemName;
            newEntity["code"] = DTO.Code;
            newEntity["OnlineKey"] = DTO.OnlineKey;
            newEntity["ItemShortName"] = DTO.ItemShortName;
            newEntity["shopid"] = DTO.shopId;
            newEntity["modifytime"] = DateTime.Now;
            newEntity["sszgusername"] = LoginOnLine.CurLoginUser.UserName;

            newEntity.Insert();
        }

        /// <summary>
        /// 保存发票抬头
        /// </summary>
        public void saveInvoiceTitle(LoginsiticsBillProDTO billProDTO)
        {
            if (billProDTO == null)
            {
                return;
            }

            // Only invoiceTitle changes; an unknown id is ignored.
            Entity entity = new Entity("bill_orderProduct").FindByKey(billProDTO.id);
            if (entity != null)
            {
                entity["invoiceTitle"] = billProDTO.invoiceTitle;
                entity.UpdateByKey();
            }

        }

        /// <summary>
        /// 用于订单的抓取，获取订单保存到本地数据库
        /// </summary>
        public bool AddNewOrder(IDbHelper dbhelper, List<OrderPropertyDTO> orderList)
        {
            // billorderId carries the saved order's id from the header step into every product row
            // of the same order.
            int billorderId = 0;
            // Stays true only if every order in the list commits. A failure is recorded but does
            // not stop the loop, so later orders are still saved.
            bool allSaved = true;
            OrderPropertyDTO billorder = new OrderPropertyDTO();
            OrderProductPropertyDTO billorderProduct = new OrderProductPropertyDTO();
            foreach (OrderPropertyDTO order in orderList)
            {
                try
                {
                    // Each order gets its own transaction on the shared helper, so one failing
                    // order does not undo those already committed.
                    dbhelper.BeginTransaction();
                    billorder = order;
                    // Local rows with the same order code and shop are deleted first, and the call
                    // returns 0, so the header is always rebuilt here.
                    billorderId = CheckIsOrderExists(billorder, dbhelper);
                    if (billorderId == 0)
                    {
                        Entity entity_order = new Entity("bill_order", dbhelper);
                        entity_order.SetValue("orderCode", billorder.orderCode);
                        entity_order.SetValue("shopId", billorder.shopId);
                        entity_order.SetValue("billType",(int)OrderBillType.BILL_ORDER);
                        entity_order.SetValue("tradeTime", billorder.tradeTime);
                        entity_order.SetValue("state", billorder.state);
                        entity_order.SetValue("buyerNick", billorder.buyerNick);
                        entity_order.SetValue("buyerPhone", billorder.buyerPhone);
                        entity_order.SetValue("buyerEmail", billorder.buyerEmail);
                        entity_order.SetValue("buyerMessage", billorder.buyerMessage);

                        entity_order.SetValue("postFee", billorder.postFee);
                        entity_order.SetValue("payment", billorder.payment);
                        entity_order.SetValue("tradeCode", billorder.tradeCode);
                        entity_order.SetValue("receiverName", billorder.receiverName);
                        entity_order.SetValue("shippingType", billorder.shippingType);
                        entity_order.SetValue("buyerIMAccount", billorder.buyerIMAccount);
                        entity_order.SetValue("payAcountType", billorder.payAcountType);
                        entity_order.SetValue("receiverStreetAddress", billorder.receiverStreetAddress);
                        entity_order.SetValue("logisticsCompany", billorder.logisticsCompany);
                        entity_order.SetValue("logisticsNo", billorder.logisticsNo);
                        entity_order.SetValue("receiverPhone", billorder.receiverPhone);
                        entity_order.SetValue("receiverMobile", billorder.receiverMobile);
                        // buyerPhone is set again from the receiver's mobile number, falling back
                        // to the receiver's phone when the mobile is null or empty.
                        entity_order.SetValue("buyerPhone", !string.IsNullOrEmpty(billorder.receiverMobile)?billorder.receiverMobile:billorder.receiverPhone);

                        entity_order.SetValue("receiverDistrict", billorder.receiverDistrict);
                        entity_order.SetValue("receiverDistrictID", billorder.receiverDistrictID);
                        entity_order.SetValue("sellerMessage", billorder.sellerMessage);
                        entity_order.SetValue("renrafenUserName", billorder.renrafenUserName);
                        entity_order.SetValue("isDelete", (int)DeleteFlag.UNREMOVE);//标记为未删除，逻辑删除
                        // A positive DTO id updates that row by key; otherwise a new row is
                        // inserted. Either way the resulting id must be nonzero.
                        if (billorder.id > 0) // 0表示增加，1>表示修改
                        {
                            billorderId = entity_order.UpdateByKey(billorder.id).GetInt("Id");
                        }
                        else
                        {
                            billorderId = entity_order.Insert().GetInt("Id");
                        }
                        // 增加到客户

                        if (billorderId == 0)
                        {
                            // Thrown inside the try, so the order's transaction rolls back and
                            // allSaved becomes false.
                            throw new Exception("保存订单信息失败");
                        }

                        // The customer record is added from the order entity after the order row
                        // has been saved.
                        NetShop.Synch.Presenter.AddKcCustomerPresenter.AddKcCustomer(entity_order);
                    }
                    foreach (OrderProductPropertyDTO orderProductItem in billorder.orderProducts)
                    {
                        billorderProduct = orderProductItem;
                        // The product name is split on the full-width comma '，', and each part
                        // becomes its own product row with the same prices and keys. For example,
                        // "A，B" yields rows named "A" and "B". A null name throws, which rolls
                        // back the whole order.
                        string[] proNames = billorderProduct.productName.Split('，');
                        
                        foreach(string proName in proNames)
                        {
                            Entity entity_orderProduct = new Entity("bill_orderProduct", dbhelper);
                            entity_orderProduct.SetValue("bill_order_id", billorderId);
                            entity_orderProduct.SetValue("adjustFee", billorderProduct.adjustFee);
                            entity_orderProduct.SetValue("skuOuterCode", billorderProduct.skuOuterCode);
                            entity_orderProduct.SetValue("curAdjustFee", billorderProduct.curAdjustFee);
                            entity_orderProduct.SetValue("curProductState", billorderProduct.curProductState);
                            entity_orderProduct.SetValue("curTotalPrice", billorderProduct.curTotalPrice);
                            entity_orderProduct.SetValue("modifyTime", billorderProduct.modifyTime);
                            entity_orderProduct.SetValue("nums", billorderProduct.nums);
                            entity_orderProduct.SetValue("orderCode", billorderProduct.orderCode);
                            entity_orderProduct.SetValue("outerCode", billorderProduct.outerCode);
                            entity_orderProduct.SetValue("photo", billorderProduct.photo);
                            entity_orderProduct.SetValue("price", billorderProduct.price);
                            entity_orderProduct.SetValue("productGUID", billorderProduct.productGUID);
                            entity_orderProduct.SetValue("productId", billorderProduct.productId);
                            entity_orderProduct.SetValue("productName", proName);
                            entity_orderProduct.SetValue("productOnlineKey", billorderProduct.productOnlineKey);
                            entity_orderProduct.SetValue("productSellProperty", billorderProduct.productSellProperty);
                            entity_orderProduct.SetValue("productState", billorderProduct.productState);
                            entity_orderProduct.SetValue("shortTitle", billorderProduct.shortTitle);
                            entity_orderProduct.SetValue("skuOnlineKey", billorderProduct.skuOnlineKey);
                            entity_orderProduct.SetValue("skuOuterCode", billorderProduct.skuOuterCode);
                            entity_orderProduct.SetValue("totalPrice", billorderProduct.totalPrice);
                                
                            entity_orderProduct.SetValue("invoiceRequirement", orderProductItem.invoiceRequirement);
                            entity_orderProduct.SetValue("buyerSelectedInvoiceCategory", orderProductItem.buyerSelectedInvoiceCategory);
                            entity_orderProduct.SetValue("invoiceTitle", orderProductItem.invoiceTitle);
                            entity_orderProduct.SetValue("invoiceInformation", orderProductItem.invoiceInformation);

                            // A positive product id updates that row; otherwise a new row is
                            // inserted under billorderId.
                            if (orderProductItem.id > 0)
                            {
                                entity_orderProduct.UpdateByKey(orderProductItem.id);
                            }
                            else
                            {
                                entity_orderProduct.Insert();
                            }
                        }
                    }

                    dbhelper.Commit();
                }
                catch (Exception)
                {
                    // The failed order is rolled back, and the method returns false at the end.
                    dbhelper.Rollback();
                    allSaved = false;
                }
            }
            return allSaved;
        }



        /// <summary>
        /// 检查本地是否存在要增加的订单，存在则删除
        /// </summary>
        private int CheckIsOrderExists(OrderPropertyDTO orderdto, IDbHelper dbhelper)
        {
            // Deletion is a physical delete, not the logical isDelete flag. Products are removed
            // before the order that owns them, inside the caller's transaction.
            DataTable dt = new EntityCustom().FindDtBySql("select id from bill_order where orderCode = '" + EscapeSql(orderdto.orderCode) + "' and shopId= "+orderdto.shopId);
            // Every matching order is removed, so duplicates sharing an order code and shop are
            // all cleared.
            if (dt.Rows.Count > 0)
            {
                Entity entity_orderProduct = new Entity("bill_orderProduct", dbhelper);
                Entity entity_order = new Entity("bill_order", dbhelper);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Product rows go first because they point at the order through bill_order_id.
                    entity_orderProduct.DeleteByWhere("bill_order_id = " + Renrafen.CommonUtil.DataConvert.ToInt(dt.Rows[i][0].ToString()));
                    entity_order.DeleteByWhere("id = " + Renrafen.CommonUtil.DataConvert.ToInt(dt.Rows[i][0].ToString()));
                }
            }
            return 0;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: a'b becomes
        /// a''b. Null is returned as null, which string concatenation then treats as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
