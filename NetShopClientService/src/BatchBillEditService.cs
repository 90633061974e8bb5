/*
 * Builds the data behind a batch order-edit grid and writes each edited order back.
 * GetBatchBillEditInfo splits the selected ids into comma-joined chunks of up to 100, runs one
 * query per chunk, and collects every result into a single list. The edit type decides which query
 * runs: four types read only order ids, and the rest join bill_order to bill_orderProduct and read
 * the one order column their editor changes. Save works on one order per call inside its own
 * transaction, stamping modifyTime and updating bill_order by key.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Client.DTO;

namespace NetShop.Client.Service
{
    /// <summary>
    /// Loads orders for the batch-edit grid and saves each edited order back to bill_order.
    /// </summary>
    public class BatchBillEditService : BaseService
    {

        /// <summary>
        /// 获取批量编辑订单的数据
        /// </summary>
        /// <param name="lstBillIds"></param>
        /// <returns></returns>
        public IList<EntityCustom> GetBatchBillEditInfo(List<int> lstBillIds, BatchBillEditTypeEnum batchEditType)
        {
            // list collects rows from every chunk in chunk order; newIds holds one comma-joined id
            // string per chunk.
            IList<EntityCustom> list = new List<EntityCustom>();
            IList<string> newIds = new List<string>();

            // An empty id list returns an empty list without querying.
            if (lstBillIds.Count <= 0)
            {
                // A null lstBillIds is not handled: reading Count on it throws before this check.
                return new List<EntityCustom>();
            }

            // Ids are joined into comma-separated chunks of at most 100, and each chunk is queried
            // with its own IN list.
            if (lstBillIds.Count > 100)
            {
                // each is the chunk size and tag the total id count; both feed the ceiling
                // division in the loop header.
                int each = 100;
                int tag = lstBillIds.Count;
                // page is the number of chunks, rounded up: 250 ids give 3 pages covering indexes
                // 0-99, 100-199 and 200-249.
                for (int i = 1, page = tag % each == 0 ? tag / each : tag / each + 1; i <= page; i++)
                {
                    string orderIds = null;
                    int count = 0;
                    // count is the exclusive end index of this chunk; the last chunk stops at the
                    // list length.
                    if (tag > i * each)
                    {
                        // With 250 ids, chunk i=2 ends at 200 because 250 > 200.
                        count = i * each;
                    }
                    else
                    {
                        // With 250 ids, chunk i=3 ends at 250 because 250 is not greater than 300.
                        count = tag;
                    }
                    // The chunk starts at index (i - 1) * 100, so chunk 3 of 250 ids covers
                    // indexes 200 to 249.
                    for (int j = (i - 1) * each; j < count; j++)
                    {
                        // orderIds starts as null, and C# treats a null operand in string
                        // concatenation as empty, so the first pass gives ",id".
                        orderIds += "," + lstBillIds[j];
                        // Trimming after each append removes the leading comma that the first id
                        // brings in.
                        orderIds = orderIds.TrimStart(',');
                    }
                    // Every chunk built here holds at least one id, because page is the ceiling of
                    // tag / 100.
                    newIds.Add(orderIds);
                }
            }
            else
            {

                // At most 100 ids reach this branch, so they form a single chunk.
                string orderIds = null;
                for (int i = 0; i < lstBillIds.Count; i++)
                {
                    // The leading comma is removed once after the loop: ids 4 and 9 give ",4,9",
                    // then "4,9".
                    orderIds += "," + lstBillIds[i];
                }
                // The early return above guarantees at least one id here, so orderIds is never
                // null at this point.
                orderIds = orderIds.TrimStart(',');
                newIds.Add(orderIds);
            }

            // Each edit type selects only the columns its editor needs. Product-level queries join
            // bill_orderProduct, so an order appears once per product line, and an order with no
            // product lines is left out.
            switch (batchEditType)
            {
                case BatchBillEditTypeEnum.BatchEditBillNewCommodity:
                case BatchBillEditTypeEnum.BatchEditBillCommodityQuantity:
                case BatchBillEditTypeEnum.BatchEditBillCommodityPrice:
                case BatchBillEditTypeEnum.BatchEditBillTransPortFee:
                    // These types need only the order ids.
                    foreach (string idSg in newIds)
                    {
                        // This check passes for every chunk the code above builds, since none of
                        // them is empty.
                        if (!string.IsNullOrEmpty(idSg))
                        {
                            // This query has no ORDER BY, so SQL does not guarantee the rows match
                            // the caller's id order.
                            IList<EntityCustom> eciList = new EntityCustom().FindBySql(string.Format("select id from bill_order where id in({0})", idSg));
                            foreach (EntityCustom item in eciList)
                            {
                                // Results are appended chunk by chunk, so rows from the first 100
                                // ids always come before rows from the next 100.
                                list.Add(item);
                            }
                        }
                    }
                    break;
                // The delivery editor receives both the order id and orderProId, the product-line
                // id, along with logistics and buyer fields.
                case BatchBillEditTypeEnum.BatchEditBillDeliveryNoDeliverGoods:
                    foreach (string idNdg in newIds)
                    {
                        // STR right-justifies the number in ten characters, so LTRIM and RTRIM
                        // strip the padding before commas are added; without the trim ", 7," would
                        // not match inside ",7,3,".
                        if (!string.IsNullOrEmpty(idNdg))
                        {
                            // ORDER BY CHARINDEX finds ",id," inside ",ids," so rows come back in
                            // the caller's id order. With ids "7,3", ",7," is at position 1 and
                            // ",3," at position 3, so order 7 sorts first.
                            IList<EntityCustom> eciList = new EntityCustom().FindBySql(string.Format("SELECT a.id,b.id as orderProId, a.orderCode,a.LogisticsNo,a.logisticsCompanyId,a.logisticsCompany,a.buyernick,a.receivername,a.buyerAddress, b.productName FROM bill_order AS a INNER JOIN bill_orderProduct AS b ON a.id = b.bill_order_id WHERE (a.id  IN ({0})) ORDER BY CHARINDEX({1} ,'{2}')", idNdg, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + idNdg + ","));
                            foreach (EntityCustom item in eciList)
                            {
                                list.Add(item);
                            }
                        }
                    }
                    break;
                case BatchBillEditTypeEnum.BatchEditBillDeliveryTelephoneFee:
                    //订单的物流费
                    foreach (string idTf in newIds)
                    {
                        if (!string.IsNullOrEmpty(idTf))
                        {
                            // Same ordering and join as the delivery query, but it reads
                            // realPostFee.
                            IList<EntityCustom> eciList = new EntityCustom().FindBySql(string.Format("SELECT a.id,b.id as orderProId, a.orderCode,a.realPostFee,b.productName FROM bill_order AS a INNER JOIN bill_orderProduct AS b ON a.id = b.bill_order_id WHERE (a.id  IN ({0})) ORDER BY CHARINDEX({1} ,'{2}')", idTf, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + idTf + ","));
                            foreach (EntityCustom item in eciList)
                            {
                                list.Add(item);
                            }
                        }
                    }
                    break;
                // Same join and id ordering as the delivery query, but it reads deliveryDays.
                case BatchBillEditTypeEnum.BatchEditBillDeliveryTiming:
                    foreach (string idTd in newIds)
                    {
                        if (!string.IsNullOrEmpty(idTd))
                        {
                            IList<EntityCustom> eciList = new EntityCustom().FindBySql(string.Format("SELECT a.id,b.id as orderProId, a.orderCode,a.deliveryDays,b.productName FROM bill_order AS a INNER JOIN bill_orderProduct AS b ON a.id = b.bill_order_id WHERE (a.id  IN ({0})) ORDER BY CHARINDEX({1} ,'{2}')", idTd, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + idTd + ","));
                            foreach (EntityCustom item in eciList)
                            {
                                list.Add(item);
                            }
                        }
                    }
                    break;
                case BatchBillEditTypeEnum.BatchEditBillMemoMessage:
                    //订单的买家留言
                    foreach (string idMsg in newIds)
                    {
                        if (!string.IsNullOrEmpty(idMsg))
                        {
                            // Unlike the delivery queries, this one selects no product-line id, so
                            // an order with several products repeats the same id and memo with
                            // only productName differing.
                            IList<EntityCustom> eciList = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.orderCode,a.BuyerMemo, b.productName FROM bill_order AS a INNER JOIN bill_orderProduct AS b ON a.id  = b.bill_order_id WHERE (a.id  IN ({0})) ORDER BY CHARINDEX({1} ,'{2}')", idMsg, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + idMsg + ","));
                            foreach (EntityCustom item in eciList)
                            {
                                list.Add(item);
                            }
                        }
                    }
                    break;
                case BatchBillEditTypeEnum.BatchEditBillCompany:
                    //订单的我方公司名称
                    foreach (string idBc in newIds)
                    {
                        if (!string.IsNullOrEmpty(idBc))
                        {
                            // This and the following queries differ only in the single bill_order
                            // column they read: SellerCompany, BuyerCustom1 to 3 or SalerCustom1
                            // to 3.
                            IList<EntityCustom> eciList = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.orderCode,a.SellerCompany ,b.productName FROM bill_order AS a INNER JOIN bill_orderProduct AS b ON a.id  = b.bill_order_id WHERE (a.id  IN ({0})) ORDER BY CHARINDEX({1} ,'{2}')", idBc, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + idBc + ","));
                            foreach (EntityCustom item in eciList)
                            {
                                list.Add(item);
                            }
                        }
                    }
                    break;
                case BatchBillEditTypeEnum.BatchEditBillBuyerCustom1:
                    //订单的买家私有字段1
                    foreach (string idBc1 in newIds)
                    {
                        if (!string.IsNullOrEmpty(idBc1))
                        {
                            IList<EntityCustom> eciList = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.orderCode,a.BuyerCustom1 ,b.productName FROM bill_order AS a INNER JOIN bill_orderProduct AS b ON a.id  = b.bill_order_id WHERE (a.id  IN ({0})) ORDER BY CHARINDEX({1} ,'{2}')", idBc1, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + idBc1 + ","));
                            foreach (EntityCustom item in eciList)
                            {
                                list.Add(item);
                            }
                        }
                    }
                    break;
                case BatchBillEditTypeEnum.BatchEditBillBuyerCustom2:
                    //订单的买家私有字段2
                    foreach (string idBc2 in newIds)
                    {
                        if (!string.IsNullOrEmpty(idBc2))
                        {
                            IList<EntityCustom> eciList = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.orderCode,a.BuyerCustom2 ,b.productName FROM bill_order AS a INNER JOIN bill_orderProduct AS b ON a.id  = b.bill_order_id WHERE (a.id IN ({0})) ORDER BY CHARINDEX({1} ,'{2}')", idBc2, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + idBc2 + ","));
                            foreach (EntityCustom item in eciList)
                            {
                                list.Add(item);
                            }
                        }
                    }
                    break;
                case BatchBillEditTypeEnum.BatchEditBillBuyerCustom3:
                    //订单的买家私有字段3
                    foreach (string idBc3 in newIds)
                    {
                        if (!string.IsNullOrEmpty(idBc3))
                        {
                            IList<EntityCustom> eciList = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.orderCode,a.BuyerCustom3, b.productName FROM bill_order AS a INNER JOIN bill_orderProduct AS b ON a.id  = b.bill_order_id WHERE (a.id  IN ({0})) ORDER BY CHARINDEX({1} ,'{2}')", idBc3, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + idBc3 + ","));
                            foreach (EntityCustom item in eciList)
                            {
                                list.Add(item);
                            }
                        }
                    }
                    break;
                case BatchBillEditTypeEnum.BatchEditBillSalerCustom1:
                    //订单的卖家私有字段1
                    foreach (string idSc1 in newIds)
                    {
                        if (!string.IsNullOrEmpty(idSc1))
                        {
                            IList<EntityCustom> eciList = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.orderCode,a.SalerCustom1, b.productName FROM bill_order AS a INNER JOIN bill_orderProduct AS b ON a.id  = b.bill_order_id WHERE (a.id  IN ({0})) ORDER BY CHARINDEX({1} ,'{2}')", idSc1, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + idSc1 + ","));
                            foreach (EntityCustom item in eciList)
                            {
                                list.Add(item);
                            }
                        }
                    }
                    break;
                case BatchBillEditTypeEnum.BatchEditBillSalerCustom2:
                    //订单的卖家私有字段2
                    foreach (string idSc2 in newIds)
                    {
                        if (!string.IsNullOrEmpty(idSc2))
                        {
                            IList<EntityCustom> eciList = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.orderCode,a.SalerCustom2, b.productName FROM bill_order AS a INNER JOIN bill_orderProduct AS b ON a.id  = b.bill_order_id WHERE (a.id  IN ({0})) ORDER BY CHARINDEX({1} ,'{2}')", idSc2, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + idSc2 + ","));
                            foreach (EntityCustom item in eciList)
                            {
                                list.Add(item);
                            }
                        }
                    }
                    break;
                case BatchBillEditTypeEnum.BatchEditBillSalerCustom3:
                    //订单的卖家私有字段3
                    foreach (string idSc3 in newIds)
                    {
                        if (!string.IsNullOrEmpty(idSc3))
                        {
                            IList<EntityCustom> eciList = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.orderCode,a.SalerCustom3 ,b.productName FROM bill_order AS a INNER JOIN bill_orderProduct AS b ON a.id = b.bill_order_id WHERE (a.id IN ({0})) ORDER BY CHARINDEX({1} ,'{2}')", idSc3, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + idSc3 + ","));
                            foreach (EntityCustom item in eciList)
                            {
                                list.Add(item);
                            }
                        }
                    }
                    break;
                // Any edit type not listed here returns an empty list.
                default:
                    break;
                
            }
            // The result is never null; a type that matches no case, or a chunk with no matching
            // orders, just adds no rows.
            return list;
        }

        /// <summary>
        /// 保存订单变更
        /// </summary>
        /// <param name="entCus"></param>
        /// <param name="batchEditType"></param>
        public EntityCustom Save(EntityCustom entCus, BatchBillEditTypeEnum batchEditType)
        {
            // billId is read before the transaction.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            // This read happens outside the try block, so an exception here skips the rollback and
            // logging below.
            int billId = entCus.GetInt("id");
            try
            {
                // The transaction opened here covers only this one order, so in a batch each saved
                // order commits on its own.
                dbHelper.BeginTransaction();
                // modifyTime is written onto entCus itself, so the caller's object and the
                // returned entity both carry the new time.
                entCus["modifyTime"] = DateTime.Now;
                // The custom entity's values, including the new modifyTime, are mapped onto
                // bill_order and written by key.
                Entity entBill = entCus.ToEntity(dbHelper, "bill_order");
                // All fifteen enum values handled by GetBatchBillEditInfo are listed here, so
                // every type that loader supports reaches UpdateByKey.
                switch (batchEditType)
                {
                     case BatchBillEditTypeEnum.BatchEditBillDeliveryNoDeliverGoods:

                    case BatchBillEditTypeEnum.BatchEditBillMemoMessage:
                    case BatchBillEditTypeEnum.BatchEditBillCompany:
                    case BatchBillEditTypeEnum.BatchEditBillBuyerCustom1:
                    case BatchBillEditTypeEnum.BatchEditBillBuyerCustom2:
                    case BatchBillEditTypeEnum.BatchEditBillBuyerCustom3:
                    case BatchBillEditTypeEnum.BatchEditBillSalerCustom1:
                    case BatchBillEditTypeEnum.BatchEditBillSalerCustom2:
                    case BatchBillEditTypeEnum.BatchEditBillSalerCustom3:
                     case BatchBillEditTypeEnum.BatchEditBillNewCommodity:
                    case BatchBillEditTypeEnum.BatchEditBillCommodityQuantity:
                    case BatchBillEditTypeEnum.BatchEditBillCommodityPrice:
                    case BatchBillEditTypeEnum.BatchEditBillTransPortFee:
                    case BatchBillEditTypeEnum.BatchEditBillDeliveryTiming:
                    case BatchBillEditTypeEnum.BatchEditBillDeliveryTelephoneFee:
                        // Every listed type performs the same update. An unlisted type writes
                        // nothing, but still commits and returns the entity with modifyTime
                        // already changed.
                        entBill.UpdateByKey();
                        break;
                }
                 //完结提交
                 dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // The rollback undoes the update made through dbHelper if UpdateByKey or Commit
                // throws.
                dbHelper.Rollback();
                // Only the message is logged; the exception is rethrown after the rollback.
                ExceptionLog.WriteLog(ex.Message);
                throw ex;
            }          
            // The same instance that was passed in is returned, holding the values just written
            // plus the new modifyTime.
            return entCus;
        }

    }

}
