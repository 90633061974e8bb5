/*
 * Reads an order's remark fields and product lines, and saves remark edits. A save runs in one
 * transaction. It keeps exactly one bill_remarkOperation row per order, marks that row as not
 * uploaded, and copies the remark into bill_order. When isUpload is set, it also adds the
 * memo-setting operation code to the order's pipe-separated operateTypes list. Any failure rolls
 * back both tables, is logged, and is rethrown to the caller.
 */
using System;
using System.Linq;
using System.Text;
using NetShop.Client.DTO;
using DataUtil;
using System.Data;

namespace NetShop.Client.Service
{
    public class OrderRemarkService:BaseService
    {
        UploadTaskDetailService service;
        UploadTaskDetailDTO uploadTaskDetailDTO;
        /// <summary>
        /// Set by SaveOrderRemark to the id of the bill_remarkOperation row it inserted or found;
        /// it keeps the value from the most recent save.
        /// </summary>
        int operateId;

         /// <summary>
        /// 获得订单备注信息
        /// </summary>
        /// <param name="orderRemarkDTO"></param>
        public OrderRemarkDTO GetOrderRemark(OrderRemarkDTO orderRemarkDTO)
        {
            Entity ety = new Entity("bill_order");

            ety = ety.FindByKey(orderRemarkDTO.OrderID);

            // When no order has this id, the DTO comes back holding only what the caller put in
            // it; no field is cleared.
            if (ety == null)
            {
                return orderRemarkDTO;
            }

            orderRemarkDTO.ShopID = ety.GetInt("shopid");

            orderRemarkDTO.OrderCode = ety.GetString("orderCode").Trim();

            orderRemarkDTO.OrderRemark = ety.GetString("orderRemark").Trim();
            orderRemarkDTO.OrderRemarkFlag = ety.GetInt("orderRemarkFlag");
            orderRemarkDTO.BuyerNick = ety.GetString("buyerNick").Trim();

            orderRemarkDTO.tradeTime = ety.GetDate("tradeTime");

            return orderRemarkDTO;
        }

        /// <summary>
        /// 获得订单包含的产品信息
        /// </summary>
        /// <param name="orderRemarkDTO"></param>
        public DataTable GetOrderProduct(OrderRemarkDTO orderRemarkDTO)
        {
            string sql = null;

            sql = "select productName,productSellProperty,price,nums,productGUID,productOnlineKey,";
            // Each line prefers the current figures when curTotalPrice is above zero. For example,
            // curTotalPrice 0 and totalPrice 50 yields totalPrice 50 and the original adjustFee.
            sql += "case when curTotalPrice>0 then curAdjustFee else adjustFee end as adjustFee,case when curTotalPrice>0 then curTotalPrice else totalPrice end as totalPrice,photo,productId";
            sql += " from bill_orderProduct";
            sql += " where bill_order_id={0}";

            DataTable productTable = DbUtil.FindDtBySql(string.Format(sql, orderRemarkDTO.OrderID));

            return productTable;
        }

        /// <summary>
        /// 保存订单备注,并新增操作记录
        /// </summary>
        /// <param name="orderRemarkDTO"></param>
        /// <param name="isUpload"></param>
        /// <returns></returns>
        public bool SaveOrderRemark(OrderRemarkDTO orderRemarkDTO,bool isUpload)
        {

            // Zero and negative ids are both rejected here, before any transaction is opened.
            if (orderRemarkDTO.OrderID <= 0)
            {
                throw new Exception("订单ID不能小于0");
            }

            IDbHelper dbtransaction = DbHelperFactory.GetDbHelper();
            try
            {
                // Every entity below is built on this same helper, so the operation row and the
                // order row commit or roll back together.
                dbtransaction.BeginTransaction();

                //保存备注信息记录到bill_remarkOperation
                Entity remarkOpeEty = new Entity("bill_remarkOperation", dbtransaction).GetFirstByWhere("bill_order_id=" + orderRemarkDTO.OrderID);

                // Looked up inside the try, so a failure here also rolls back. Its Value is the
                // code added to operateTypes when isUpload is true.
                NetShopEngine.DataOpeType dataOpeType = NetShopEngine.DataOpeTypeGetter.GetDataOpeTypeByCode("order_memosetting");


                // The first save for an order inserts the operation row. Later saves update the
                // existing row in place, and its orderCode is left as first stored.
                if (remarkOpeEty == null)
                {
                    remarkOpeEty = new Entity("bill_remarkOperation", dbtransaction);
                    remarkOpeEty["bill_order_id"] = orderRemarkDTO.OrderID;
                    remarkOpeEty["orderCode"] = orderRemarkDTO.OrderCode;
                    remarkOpeEty["orderRemarkFlag"] = orderRemarkDTO.OrderRemarkFlag;
                    remarkOpeEty["orderRemark"] = orderRemarkDTO.OrderRemark;
                    // Both branches reset isUpload to 0, so every save leaves the record flagged
                    // as not uploaded.
                    remarkOpeEty["isUpload"] = 0;
                    remarkOpeEty["modifyTime"] = DateTime.Now;
                    this.operateId = remarkOpeEty.Insert().GetInt("id");

                }
                else
                {
                    this.operateId = remarkOpeEty.GetInt("id");
                    //更新bill_remarkOperation
                    remarkOpeEty["orderRemarkFlag"] = orderRemarkDTO.OrderRemarkFlag;
                    remarkOpeEty["orderRemark"] = orderRemarkDTO.OrderRemark;
                    remarkOpeEty["modifyTime"] = DateTime.Now;
                    remarkOpeEty["isUpload"] = 0;
                    remarkOpeEty.UpdateByKey();
                }

                //更新订单备注信息bill_order
                Entity orderEty = new Entity("bill_order", dbtransaction).FindByKey(orderRemarkDTO.OrderID);

                orderEty["orderRemark"] = orderRemarkDTO.OrderRemark;
                // sellerMessage receives the same text as orderRemark.
                orderEty["sellerMessage"] = orderRemarkDTO.OrderRemark;
                orderEty["orderRemarkFlag"] = orderRemarkDTO.OrderRemarkFlag;
                orderEty["modifyTime"] = DateTime.Now;

                if (isUpload)
                {
                    // A null or empty list gets the code alone, with no leading pipe.
                    if (string.IsNullOrEmpty(orderEty.GetString("operateTypes")))
                    {
                        orderEty["operateTypes"] = dataOpeType.Value;
                    }
                    else
                    {
                        // Segments are compared as exact strings. With code 5, "3|7" becomes
                        // "3|7|5", while "3|5" is left unchanged, so the code appears at most
                        // once.
                        string[] types = orderEty["operateTypes"].ToString().Split('|');
                        bool isHasExist = false;
                        foreach (string type in types)
                        {
                            if (type == dataOpeType.Value.ToString())
                            {
                                isHasExist = true;
                                break;
                            }
                        }

                        if (!isHasExist)
                        {
                            orderEty["operateTypes"] = orderEty["operateTypes"] + "|" + dataOpeType.Value.ToString();
                        }
                    }
                }

                orderEty.UpdateByKey();
                // The commit comes only after both tables are written; the method returns true
                // only on this path.
                dbtransaction.Commit();
            }
            catch (Exception ex)
            {
                dbtransaction.Rollback();
                NetShopEngine.ExceptionLog.WriteLog(ex, "保存备注失败");
                // Rethrown after the rollback and log, so the caller sees the failure rather than
                // a false result.
                throw ex;
            }

            return true;
        }

    }
}
