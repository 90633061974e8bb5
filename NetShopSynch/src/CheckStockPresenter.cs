/*
 * Adjusts warehouse stock when an online-shop order changes state, and records each movement as a
 * sale-check document. CheckStockAvailabeNums picks the direction: refunded orders, and paid or
 * delivered orders with a closed refund that needs goods returned, go to RestoreStock, and every
 * other order goes to ReduceStock. Both walk the order's bill_orderProduct rows. For each row they
 * resolve a SKU code, change availabeNums on the warehouse-item, SKU and item rows, log a stock
 * change, and gather per-item and per-SKU lines into a SaleCheckDTO. SaleCheckSave then writes the
 * header, its print info, the lines, buyer records, order flags and customer totals through a
 * single IDbHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using NetShop.OperateUtil;
using System.Data;
using NetShop.Common;
using Renrafen.CommonUtil;
using System.Web;
using System.Web.UI;
namespace NetShop.Synch
{
    /// <summary>
    /// Every member is static, so the shop cache and the service instance below are shared by all
    /// callers in the process.
    /// </summary>
    public class CheckStockPresenter
    {
        /// <summary>
        /// Shop rows cached by GetShop; null until the first lookup, and replaced as a whole when a
        /// requested shop id is not in it.
        /// </summary>
        private static IList<Entity> _shops;
        /// <summary>
        /// 根据订单状态判断是否出库减少库存
        /// </summary>
        /// <param name="orderEnt"></param>
        public static void CheckStockAvailabeNums(Entity orderEnt)
        {
            // Anything other than a bill_order entity (compared case-insensitively via ToUpper) is
            // ignored, so callers may pass any entity; GetSaleCheckDTO repeats the same check with
            // ToLower.
            if (orderEnt == null || orderEnt.TableName.ToUpper() != "BILL_ORDER")
                return;
            // The state drives the branch below; states not handled there all fall through to
            // ReduceStock.
            int state = orderEnt.GetInt("state");  //订单状态
            string orderEntId = orderEnt.GetString("id");
            // Finds a refund on this order that is CLOSED and flagged needRefundGoods = 1; the
            // result only matters for PAID or DELIVERED orders below, where it turns a stock
            // reduction into a restore.
            Entity entity = new Entity("bill_refundment").GetFirstByWhere("bill_order_id = '" + orderEntId + "' and refundState = '"
                + (int)RefundmentStateEnum.CLOSED + "' and needRefundGoods = 1"); //退款完成退货不出库,判断退款是退货，退款完成不用退库

            // A REFUNDED order restores stock whatever the refund lookup returned.
            if (state == (int)OrderStateEnum.REFUNDED) //退款
            {
                RestoreStock(orderEnt);
                return;
            }
            // Example: a DELIVERED order with a closed refund that needs goods returned restores
            // stock; the same order with no such refund falls through and reduces stock instead.
            if (state == (int)OrderStateEnum.PAID || state == (int)OrderStateEnum.DELIVERED)
            {
                if (entity != null)
                {
                    RestoreStock(orderEnt);
                    return;
                }
            }
            // Reaching this call does not mean stock changes: ReduceStock applies its own
            // configuration, state and date filters first.
            ReduceStock(orderEnt);
        }
        /// <summary>
        /// 减少库存
        /// </summary>
        private static void ReduceStock(Entity orderEnt)
        {
            // Reduces available stock for the lines of one order, writing a kc_stockReduceByOrder
            // record per line so a later call for the same order does not reduce the same line
            // again, then builds an outbound sale-check document from the lines that were reduced.
            if (orderEnt == null)
                return;
            // The controller is used here only to read user settings from the NetShopStock / Basic
            // group.
            BaseController baseController = new BaseController();
            // The whole reduction is opt-in: with the setting absent it defaults to "false" and
            // the method returns before touching any data.
            bool autoUpdateStockCount = Renrafen.CommonUtil.DataConvert.ToBoolean(baseController.GetUserConfig("NetShopStock", "Basic", "autoUpdateStockCount", "false")); //是否自动下载
            // Kept as a string and converted each time it is used; a value of 0 switches to the
            // start/end date window further down.
            string updateOrderStockDays = baseController.GetUserConfig("NetShopStock", "Basic", "updateOrderStockDays", "0"); //下载最近天数
            if (!autoUpdateStockCount)
                return;
            // Minimum order state that may reduce stock, defaulting to "1"; orders whose numeric
            // state is lower are skipped.
            int updateOrderStockState = Renrafen.CommonUtil.DataConvert.ToInt(baseController.GetUserConfig("NetShopStock", "Basic", "autoOrderState", "1"));  //同步订单状态
            int curOrderState = orderEnt.GetInt("state");
            // Example: with autoOrderState 3, an order in state 2 is skipped; REFUNDED and
            // OTHERSENDED orders are skipped whatever the threshold.
            if (curOrderState < updateOrderStockState || curOrderState == (int)OrderStateEnum.REFUNDED || curOrderState == (int)OrderStateEnum.OTHERSENDED)
                return;
            // The order's reference date is payTime when it is set, otherwise TradeTime; both date
            // filters below compare against it.
            DateTime orderDate = string.IsNullOrEmpty(orderEnt.GetString("payTime")) ? orderEnt.GetDate("TradeTime") : orderEnt.GetDate("payTime");
            // Non-zero day count: only an age limit applies. Zero: the configured start and end
            // dates bound the order date instead.
            if (Renrafen.CommonUtil.DataConvert.ToInt(updateOrderStockDays) != 0)
            {
                // Example: with 7 days, a DELIVERED or PAID order dated 10 days ago is skipped,
                // while an equally old order in another state still passes this check.
                if (orderDate < DateTime.Now.AddDays(-Renrafen.CommonUtil.DataConvert.ToInt(updateOrderStockDays)) && (curOrderState == (int)OrderStateEnum.DELIVERED || curOrderState == (int)OrderStateEnum.PAID))
                    return;
            }
            else
            {
                // Both bounds default to the current time as text, so with neither date configured
                // the window has practically no width and almost every order falls outside it.
                string updateOrderStockStartDate = baseController.GetUserConfig("NetShopStock", "Basic", "updateOrderStockStartDate", DateTime.Now.ToString());  //下载开始时间
                string updateOrderStockEndDate = baseController.GetUserConfig("NetShopStock", "Basic", "updateOrderStockEndDate", DateTime.Now.ToString()); //下载结束时间
                // Both bounds are inclusive: an order dated exactly on the start or end date is
                // processed.
                if (orderDate < Renrafen.CommonUtil.DataConvert.ToDateTime(updateOrderStockStartDate) || orderDate > Renrafen.CommonUtil.DataConvert.ToDateTime(updateOrderStockEndDate))
                    return;
            }
            // The id is read as an int for the line-item query; the entry method read the same
            // column as a string.
            int orderId = orderEnt.GetInt("id");
            // An order with no product lines stops here, before any sale-check document is
            // created.
            IList<Entity> productEntities = new Entity("bill_orderProduct").FindByWhere("bill_order_id=" + orderId); //商品明细集合
            if (productEntities == null || productEntities.Count == 0)
                return;
            SaleCheckDTO saleCheckDTO = GetSaleCheckDTO(orderEnt, StockSaleCheckEnum.SALE_OUTSTOCK);
            IList<SaleCheckItemDTO> saleCheckItemDTOList = new List<SaleCheckItemDTO>();
            Dictionary<int, List<SaleCheckItemSkuDTO>> dicItemIdAndItemSku = new Dictionary<int, List<SaleCheckItemSkuDTO>>();
            Dictionary<int, SaleCheckItemDTO> dicSaleCheckItemDTO = new Dictionary<int, SaleCheckItemDTO>();
            foreach (Entity productEnt in productEntities)
            {
                string outerCode = productEnt.GetString("outerCode");  //商品外部编码
                string skuOuterCode = productEnt.GetString("skuOuterCode");  //规格外部编码
                int proNums = productEnt.GetInt("nums");  //商品数量
                string skuCode = skuOuterCode;  //产品编码：外部编码如sku明细，则用外部sku，否则用产品外部编码
                // Example: skuOuterCode empty and outerCode "A1" gives skuCode "A1"; a non-empty
                // skuOuterCode always wins.
                if (string.IsNullOrEmpty(skuOuterCode))
                    skuCode = outerCode;
                // Lines with neither code cannot be matched to stock, so they are neither reduced
                // nor counted in the document.
                if (string.IsNullOrEmpty(skuCode))
                    continue;
                // A reduce record for this order code, shop and SKU code means the line was
                // already reduced; the record only gets the current order and line ids, and the
                // line is left out of stock changes and the document, so repeated calls do not
                // reduce twice.
                string sqlWhere = "orderNo={0} and shopId={1} and code={2}";
                Entity entity = new Entity("kc_stockReduceByOrder").GetFirstByWhere(sqlWhere, orderEnt["orderCode"], orderEnt["shopId"], skuCode);
                if (entity != null)
                {
                    entity["orderId"] = orderEnt["id"];
                    entity["orderProductId"] = productEnt["id"];
                    entity.UpdateByKey();
                    continue;
                }
                // Matches the SKU code among the current login user's items, on non-deleted SKUs
                // that have a warehouse row, returning warehouse id, SKU id and item id.
                string strSql = "select wi.warehouseId, kis.id as itemSkuId,kis.itemId from kc_warehouseItem wi inner join  kc_itemSku kis on wi.itemSkuId=kis.id join " +
                    " kc_item2  ki   on kis.itemId=ki.id where ki.renrafenUserName={0} and " +
                    " kis.code={1} and kis.del = 0";  //找出商品id、sku id、仓库
                DataTable dt = DbUtil.FindDtBySql(strSql, LoginOnLine.CurLoginUser.UserName, skuCode);
                // A code with no warehouse stock row is skipped without a record, so it will also
                // be skipped by RestoreStock later.
                if (dt == null || dt.Rows.Count == 0)
                    continue;
                // This helper carries every write for the current line: the reduce record, the
                // three stock rows and the stock-change log.
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                //插入出库记录
                Entity stockEnt = new Entity("kc_stockReduceByOrder", dbHelper);
                // The shop name is copied onto the record from the cached shop list.
                stockEnt["shopName"] = GetShop(orderEnt.GetInt("shopId")).GetString("name");
                stockEnt["orderId"] = orderEnt["id"];
                stockEnt["orderNo"] = orderEnt["orderCode"];
                stockEnt["orderProductId"] = productEnt["id"];
                stockEnt["orderState"] = orderEnt["state"];
                // Only the first result row is used, so when the SKU is stocked in several
                // warehouses the warehouse depends on the row order the query returns.
                stockEnt["warehouseId"] = dt.Rows[0]["warehouseId"];
                stockEnt["itemId"] = dt.Rows[0]["itemId"];
                stockEnt["itemSkuId"] = dt.Rows[0]["itemSkuId"];
                stockEnt["nums"] = productEnt["nums"];
                // Records start in WAIT_SEND; RestoreStock only picks up records in that state and
                // moves them to REFUNDED, so each reduction can be restored once.
                stockEnt["state"] = (int)OrderStateEnum.WAIT_SEND;
                stockEnt["modifytime"] = DateTime.Now;
                stockEnt["shopId"] = orderEnt["shopId"];
                stockEnt["code"] = skuCode;
                // The record is written before the stock figures change; the dedupe check above
                // relies on it on the next call.
                stockEnt.Insert();

                // Re-reads the warehouse row for the exact warehouse, item and SKU triple taken
                // from the query result.
                Entity entWarehouseItem = new Entity("kc_warehouseItem", dbHelper).GetFirstByWhere("warehouseId={0} and itemId={1} and itemSkuId={2}"
                    , stockEnt["warehouseId"], stockEnt["itemId"], stockEnt["itemSkuId"]);
                //从仓库减可用库存，把仓库-商品的可用库存减掉
                double itemAvailabeNums = entWarehouseItem.GetDouble("availabeNums"); //商品可用库存
                double itemNums = productEnt.GetDouble("nums");   //商品出库数量
                // Example: 10 available and 3 ordered gives 7; nothing clamps the result, so 2
                // available and 5 ordered gives -3.
                double newItemAvailabeNums = itemAvailabeNums - itemNums;
                entWarehouseItem["availabeNums"] = newItemAvailabeNums;
                entWarehouseItem["modifytime"] = DateTime.Now;
                entWarehouseItem.UpdateByKey();

                //sku可用库存
                Entity entItemSku = new Entity("kc_itemSku", dbHelper).FindByKey(dt.Rows[0]["itemSkuId"]);
                // The SKU's own available total drops by the same quantity as the warehouse row.
                entItemSku["availabeNums"] = entItemSku.GetDouble("availabeNums") - itemNums;
                entItemSku["modifytime"] = DateTime.Now;
                entItemSku.UpdateByKey();

                //item可用库存
                Entity entItem = new Entity("kc_item2", dbHelper).FindByKey(entItemSku.GetInt("itemId"));
                // The parent item, found through the SKU's itemId, drops by the same quantity,
                // keeping item, SKU and warehouse totals moving together.
                entItem["availabeNums"] = entItem.GetDouble("availabeNums") - itemNums;
                entItem["modifytime"] = DateTime.Now;
                entItem.UpdateByKey();

                //生成库存变更记录
                Entity entWarehouse = new Entity("kc_warehouse", dbHelper).FindByKey(stockEnt["warehouseId"]);
                // Only available stock moves on a sale reservation; physical nums stay the same,
                // which is why AlterNums is 0 and the before and after counts are equal.
                StockChangesDTO changesEnt = new StockChangesDTO()
                {
                    BeforeNums = entWarehouseItem.GetInt("nums"),  //库存数
                    AlterNums = 0,  //变更数
                    AfterNums = entWarehouseItem.GetInt("nums"),  //变更后数
                    AfterAvailableNums = newItemAvailabeNums,
                    AlterAvailableNums = -itemNums,
                    BeforeAvailableNums = itemAvailabeNums,  //变更前可用库存
                    ItemId = entItemSku.GetInt("itemId"),   //商品id
                    ItemSkuId = entItemSku.GetInt("id"),     //商品sku id
                    SourceCode = orderEnt.GetString("orderCode"), //单据编号
                    WarehouseId = stockEnt.GetInt("warehouseId"),
                    WarehouseName = entWarehouse.GetString("name")
                };
                // Logged as SALE_OUTSTOCK with a negative available change, on the same helper as
                // the stock updates.
                StockChangeOperation.SaveStockChange(StockLookOrderOptEnum.SALE_OUTSTOCK, changesEnt, dbHelper);

                // The DTO is null only when GetSaleCheckDTO rejected the order; stock has already
                // been changed by this point either way.
                if (saleCheckDTO == null)
                    continue;
                // Header warehouse fields are overwritten for each line, so the warehouse of the
                // last processed line ends up on the document.
                saleCheckDTO.WarehouseId = stockEnt.GetInt("warehouseId");
                saleCheckDTO.WarehouseName = entWarehouse.GetString("name");//--暂时处理
                // Lines are grouped by item id: lines of the same item merge into one item line.
                // Example: two lines of one item with nums 2 and 3 and totalprice 20 and 30 give
                // Nums 5 and Amount 50.
                if (dicSaleCheckItemDTO.ContainsKey(entItem.GetInt("Id")))
                {
                    SaleCheckItemDTO saleCheckItem = dicSaleCheckItemDTO[entItem.GetInt("Id")];
                    saleCheckItem.Nums += Renrafen.CommonUtil.DataConvert.ToDouble(itemNums);
                    saleCheckItem.Amount += Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt["totalprice"]);
                    // The header quantity is summed in both branches, so it equals the total of
                    // all reduced lines.
                    saleCheckDTO.Nums += Renrafen.CommonUtil.DataConvert.ToDouble(itemNums);
                }
                else
                {
                    SaleCheckItemDTO saleCheckItemDTO = new SaleCheckItemDTO();
                    saleCheckItemDTO.Id = 0;
                    saleCheckItemDTO.ItemId = entItem.GetInt("Id");
                    saleCheckItemDTO.UnitName = string.Empty;
                    saleCheckItemDTO.Remark = Renrafen.CommonUtil.DataConvert.ToString(entItem["remark"]);
                    saleCheckItemDTO.Nums = Renrafen.CommonUtil.DataConvert.ToDouble(itemNums);
                    saleCheckItemDTO.Amount = Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt["totalprice"]);
                    // The item line's price comes from the item's standardSalePrice, not from the
                    // order line, while Amount comes from the order's totalprice.
                    saleCheckItemDTO.Price = Renrafen.CommonUtil.DataConvert.ToDecimal(entItem["standardSalePrice"]);
                    dicSaleCheckItemDTO.Add(Renrafen.CommonUtil.DataConvert.ToInt(entItem["Id"]), saleCheckItemDTO);
                    saleCheckDTO.Nums += Renrafen.CommonUtil.DataConvert.ToDouble(itemNums);
                }
                SaleCheckItemSkuDTO saleCheckItemSkuDTO = new SaleCheckItemSkuDTO();
                saleCheckItemSkuDTO.Id = 0;
                saleCheckItemSkuDTO.ItemId = entItem.GetInt("Id");
                saleCheckItemSkuDTO.ItemSkuId = Renrafen.CommonUtil.DataConvert.ToInt(dt.Rows[0]["itemSkuId"]);
                saleCheckItemSkuDTO.Remark = Renrafen.CommonUtil.DataConvert.ToString(entItem["remark"]);
                // The SKU-level quantity is converted to int, while the item-level quantity above
                // stays a double.
                saleCheckItemSkuDTO.Nums = Renrafen.CommonUtil.DataConvert.ToInt(itemNums);
                saleCheckItemSkuDTO.Amount = Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt["totalprice"]);
                // A zero quantity uses the plain price, which keeps the division below from
                // dividing by zero.
                if (proNums == 0)
                {
                    saleCheckItemSkuDTO.Price = Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt["price"]);
                }
                else
                {
                    // Unit price includes the line's adjustment spread over the quantity. Example:
                    // price 10, adjustFee -4, nums 2 gives 10 + (-4 / 2) = 8.
                    saleCheckItemSkuDTO.Price = Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt.GetString("price")) + Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt.GetString("adjustFee")) / Math.Abs(proNums);
                }

                // SKU lines are kept in a list per item id so that
                // SaveOrUpdateSCheckItemAndItemSku can write them under the matching item line.
                if (dicItemIdAndItemSku.ContainsKey(entItem.GetInt("Id")))
                {
                    dicItemIdAndItemSku[entItem.GetInt("id")].Add(saleCheckItemSkuDTO);
                }
                else
                {
                    List<SaleCheckItemSkuDTO> list = new List<SaleCheckItemSkuDTO>();
                    list.Add(saleCheckItemSkuDTO);
                    dicItemIdAndItemSku.Add(Renrafen.CommonUtil.DataConvert.ToInt(entItem["Id"]), list);
                }
            }
            // Turns the grouped item lines into the list passed on for saving; its count becomes
            // ItemNums.
            if (dicSaleCheckItemDTO.Count > 0)
            {
                foreach (int key in dicSaleCheckItemDTO.Keys)
                {
                    saleCheckItemDTOList.Add(dicSaleCheckItemDTO[key]);
                }
            }
            // A document is written only when at least one line was newly reduced; an order whose
            // lines were all already recorded or unmatched produces none.
            if (saleCheckDTO != null && saleCheckItemDTOList.Count > 0 && dicItemIdAndItemSku.Count > 0)
            {
                // ItemNums counts distinct items, not order lines; two SKUs of one item count
                // once.
                saleCheckDTO.ItemNums = saleCheckItemDTOList.Count;
                // When saving reports failure the stock changes made above remain and the failure
                // is only written to the log.
                bool isSaleCheck = SaleCheckSave(saleCheckDTO, saleCheckItemDTOList, dicItemIdAndItemSku);
                if (!isSaleCheck)
                {
                    Log.WriteLog("库存同步自动创建销售出库单失败");
                }
            }
        }
        /// <summary>
        /// 恢复库存
        /// </summary>
        private static void RestoreStock(Entity orderEnt)
        {
            // Puts back the available stock taken by ReduceStock for each line that still has a
            // WAIT_SEND record, marks those records REFUNDED, and builds a return-to-stock
            // document with negated quantities and amounts. It is reached only from
            // CheckStockAvailabeNums after its null and table checks.
            int orderEntId = orderEnt.GetInt("id");
            IList<Entity> productEntities = new Entity("bill_orderProduct").FindByWhere("bill_order_id=" + orderEntId); //商品明细集合
            if (productEntities == null || productEntities.Count == 0)
                return;
            // SALE_THINSTORAGE gives a document with its own code rule and negated order amounts.
            SaleCheckDTO saleCheckDTO = GetSaleCheckDTO(orderEnt, StockSaleCheckEnum.SALE_THINSTORAGE);
            IList<SaleCheckItemDTO> saleCheckItemDTOList = new List<SaleCheckItemDTO>();
            Dictionary<int, List<SaleCheckItemSkuDTO>> dicItemIdAndItemSku = new Dictionary<int, List<SaleCheckItemSkuDTO>>();
            Dictionary<int, SaleCheckItemDTO> dicSaleCheckItemDTO = new Dictionary<int, SaleCheckItemDTO>();
            foreach (Entity productEnt in productEntities)
            {
                string outerCode = productEnt.GetString("outerCode");  //商品外部编码
                string skuOuterCode = productEnt.GetString("skuOuterCode");  //规格外部编码
                string skuCode = skuOuterCode;  //产品编码：外部编码如sku明细，则用外部sku，否则用产品外部编码
                if (string.IsNullOrEmpty(skuOuterCode))
                    skuCode = outerCode;
                if (string.IsNullOrEmpty(skuCode))
                    continue;
                // Only records still in WAIT_SEND qualify, so lines never reduced, or already
                // restored, are skipped and a second call adds no stock.
                string sqlWhere = "orderNo={0} and shopId={1} and code={2} and state=" + (int)OrderStateEnum.WAIT_SEND; //出库状态
                Entity entity = new Entity("kc_stockReduceByOrder").GetFirstByWhere(sqlWhere, orderEnt["orderCode"], orderEnt["shopId"], skuCode);
                if (entity == null)
                    continue;
                int itemSkuId = entity.GetInt("itemSkuId"); //skuId
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                Entity entWarehouseItem = new Entity("kc_warehouseItem", dbHelper).GetFirstByWhere("warehouseId={0} and itemId={1} and itemSkuId={2}"
                    , entity["warehouseId"], entity["itemId"], entity["itemSkuId"]);//找出仓库与商品关系
                // Without the warehouse row nothing is restored for the line and its record stays
                // in WAIT_SEND.
                if (entWarehouseItem == null)
                    continue;
                // The quantity restored is taken from the current order line, not from the nums
                // stored on the reduce record.
                int proNums = productEnt.GetInt("nums");    //商品数量
                int availableNums = entWarehouseItem.GetInt("availabeNums");//可用库存
                // Example: 7 available and 3 returned gives 10, reversing the earlier reduction
                // when the line quantity has not changed.
                int NewAvailabeNums = availableNums + proNums;
                entWarehouseItem["availabeNums"] = NewAvailabeNums;
                entWarehouseItem["modifytime"] = DateTime.Now;
                entWarehouseItem.UpdateByKey();

                Entity entSku = new Entity("kc_itemSku", dbHelper).FindByKey(itemSkuId);
                // The SKU and, below, the item totals rise by the same quantity, mirroring
                // ReduceStock.
                entSku["availabeNums"] = entSku.GetInt("availabeNums") + proNums;
                entSku["modifytime"] = DateTime.Now;
                entSku.UpdateByKey();

                Entity entItem = new Entity("kc_item2", dbHelper).FindByKey(entSku["itemId"]);
                entItem["availabeNums"] = entItem.GetInt("availabeNums") + proNums;
                entItem["modifytime"] = DateTime.Now;
                entItem.UpdateByKey();       

                //改变出库记录
                entity.DbHelper = dbHelper;
                // Marking the record REFUNDED is what excludes it from the WAIT_SEND lookup on a
                // later call.
                entity["state"] = (int)OrderStateEnum.REFUNDED;  //已退货
                entity["modifytime"] = DateTime.Now;
                entity.UpdateByKey();

                //生成库存变更记录 RestoreStock
                Entity entWarehouse = new Entity("kc_warehouse", dbHelper).FindByKey(entity["warehouseId"]);
                // Physical nums are again unchanged; only the available count moves, this time
                // upward.
                StockChangesDTO changesEnt = new StockChangesDTO()
                {
                    BeforeNums = entWarehouseItem.GetInt("nums"),  //变更前库存数
                    AlterNums = 0,  //变更数
                    AfterNums = entWarehouseItem.GetInt("nums"),  //变更后数
                    AfterAvailableNums = NewAvailabeNums,
                    AlterAvailableNums = proNums,
                    BeforeAvailableNums = availableNums,  //变更前可用库存
                    ItemId = entSku.GetInt("itemId"),   //商品id
                    ItemSkuId = entSku.GetInt("id"),     //商品sku id
                    SourceCode = orderEnt.GetString("orderCode"), //单据编号
                    WarehouseId = entity.GetInt("warehouseId"),
                    WarehouseName = entWarehouse.GetString("name")
                };
                // Logged as SALE_THINSTORAGE on the same helper as the stock writes.
                StockChangeOperation.SaveStockChange(StockLookOrderOptEnum.SALE_THINSTORAGE, changesEnt, dbHelper);

                if (saleCheckDTO == null)
                    continue;
                saleCheckDTO.WarehouseId = entity.GetInt("warehouseId");
                saleCheckDTO.WarehouseName = entWarehouse.GetString("name");//--暂时处理
                // Same item grouping as ReduceStock with every quantity and amount negated.
                // Example: two lines of one item with nums 2 and 3 give item Nums -5.
                if (dicSaleCheckItemDTO.ContainsKey(entItem.GetInt("Id")))
                {
                    SaleCheckItemDTO saleCheckItem = dicSaleCheckItemDTO[entItem.GetInt("Id")];
                    saleCheckItem.Nums += -Renrafen.CommonUtil.DataConvert.ToDouble(proNums);
                    saleCheckItem.Amount += -Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt["totalprice"]);
                    saleCheckDTO.Nums += -Renrafen.CommonUtil.DataConvert.ToDouble(proNums);
                }
                else
                {
                    SaleCheckItemDTO saleCheckItemDTO = new SaleCheckItemDTO();
                    saleCheckItemDTO.Id = 0;
                    saleCheckItemDTO.ItemId = entItem.GetInt("Id");
                    saleCheckItemDTO.UnitName = string.Empty;
                    saleCheckItemDTO.Remark = Renrafen.CommonUtil.DataConvert.ToString(entItem["remark"]);
                    saleCheckItemDTO.Nums = -Renrafen.CommonUtil.DataConvert.ToDouble(proNums);
                    saleCheckItemDTO.Amount = -Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt["totalprice"]);
                    saleCheckItemDTO.Price = Renrafen.CommonUtil.DataConvert.ToDecimal(entItem["standardSalePrice"]);
                    dicSaleCheckItemDTO.Add(Renrafen.CommonUtil.DataConvert.ToInt(entItem["Id"]), saleCheckItemDTO);
                    saleCheckDTO.Nums += -Renrafen.CommonUtil.DataConvert.ToDouble(proNums);
                }

                SaleCheckItemSkuDTO saleCheckItemSkuDTO = new SaleCheckItemSkuDTO();
                saleCheckItemSkuDTO.Id = 0;
                saleCheckItemSkuDTO.ItemId = entItem.GetInt("Id");
                saleCheckItemSkuDTO.ItemSkuId = itemSkuId;
                saleCheckItemSkuDTO.Remark = Renrafen.CommonUtil.DataConvert.ToString(entItem["remark"]);
                // The SKU quantity is negated, so the SKU line amount computed later as Nums *
                // Price comes out negative too.
                saleCheckItemSkuDTO.Nums = -proNums;
                saleCheckItemSkuDTO.Amount = -Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt["totalprice"]);
                // The zero test reads nums as a decimal here, where ReduceStock tests the int
                // value.
                if (System.Math.Abs(Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt["nums"])) == 0)
                {
                    saleCheckItemSkuDTO.Price = Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt["price"]);
                }
                else
                {
                    // Example: price 10, adjustFee 6, nums -2 gives 10 + 6 / 2 = 13, because the
                    // divisor uses the absolute quantity.
                    saleCheckItemSkuDTO.Price = Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt["price"]) + Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt["adjustFee"]) / Math.Abs(Renrafen.CommonUtil.DataConvert.ToDecimal(productEnt["nums"]));
                }
                if (dicItemIdAndItemSku.ContainsKey(entItem.GetInt("Id")))
                {
                    dicItemIdAndItemSku[entItem.GetInt("id")].Add(saleCheckItemSkuDTO);
                }
                else
                {
                    List<SaleCheckItemSkuDTO> list = new List<SaleCheckItemSkuDTO>();
                    list.Add(saleCheckItemSkuDTO);
                    dicItemIdAndItemSku.Add(Renrafen.CommonUtil.DataConvert.ToInt(entItem["Id"]), list);
                }
            }
            if (dicSaleCheckItemDTO.Count > 0)
            {
                foreach (int key in dicSaleCheckItemDTO.Keys)
                {
                    saleCheckItemDTOList.Add(dicSaleCheckItemDTO[key]);
                }
            }
            // As in ReduceStock, a return document is written only when at least one line was
            // restored.
            if (saleCheckDTO != null && saleCheckItemDTOList.Count > 0 && dicItemIdAndItemSku.Count > 0)
            {
                saleCheckDTO.ItemNums = saleCheckItemDTOList.Count;
                bool isSaleCheck = SaleCheckSave(saleCheckDTO, saleCheckItemDTOList, dicItemIdAndItemSku);
                if (!isSaleCheck)
                {
                    Log.WriteLog("库存同步自动创建销售退货单失败");
                }
            }
        }
        /// <summary>
        /// 订单退款，原先已发货，修改出库记录状态
        /// </summary>
        /// <param name="orderEnt"></param>
        private static void CheckStock(Entity orderEnt)
        {
            // Sets every reduce record of the order's lines back to DELIVERED, leaving all stock
            // figures untouched.
            int orderEntId = orderEnt.GetInt("id");
            IList<Entity> productEntities = new Entity("bill_orderProduct").FindByWhere("bill_order_id=" + orderEntId); //商品明细集合
            if (productEntities == null || productEntities.Count == 0)
                return;
            foreach (Entity productEnt in productEntities)
            {
                string outerCode = productEnt.GetString("outerCode");  //商品外部编码
                string skuOuterCode = productEnt.GetString("skuOuterCode");  //规格外部编码
                string skuCode = skuOuterCode;  //产品编码：外部编码如sku明细，则用外部sku，否则用产品外部编码
                if (string.IsNullOrEmpty(skuOuterCode))
                    skuCode = outerCode;
                if (string.IsNullOrEmpty(skuCode))
                    continue;
                // Unlike RestoreStock, this lookup has no state filter, so records in any state
                // are reset.
                string sqlWhere = "orderNo={0} and shopId={1} and code={2}";
                Entity entity = new Entity("kc_stockReduceByOrder").GetFirstByWhere(sqlWhere, orderEnt["orderCode"], orderEnt["shopId"], skuCode);
                if (entity == null)
                    continue;
                int itemSkuId = entity.GetInt("itemSkuId"); //skuId
                //改变出库记录
                entity["state"] = (int)OrderStateEnum.DELIVERED;  //已发货
                // Each record gets its own update with no shared helper; a failure partway leaves
                // earlier lines already changed.
                entity["modifytime"] = DateTime.Now;
                entity.UpdateByKey();
            }
        }

        private static bool SaleCheckSave(SaleCheckDTO saleCheckDTO, IList<SaleCheckItemDTO> saleCheckItemDTOList,
    Dictionary<int, List<SaleCheckItemSkuDTO>> dicItemIdAndItemSku)
        {
            // One helper is created here and passed to every write of the document, so header,
            // lines and follow-up updates all use it.
            IDbHelper dbhelper = DbHelperFactory.GetDbHelper();
            // The header is written first because its id is needed as the parent key of every
            // line.
            int saleCheckId = SCheckSaveOrUpdate(dbhelper, saleCheckDTO);
            // The customer id is read back from the saved header because SCheckSaveOrUpdate may
            // have set it by matching the buyer name.
            SaveOrUpdateSCheckItemAndItemSku(dbhelper, saleCheckItemDTOList, dicItemIdAndItemSku, saleCheckId, saleCheckDTO, new Entity("kc_saleCheck", dbhelper).FindByKey(saleCheckId).GetInt("customerId"));
            return true;
        }

        private static SaleCheckDTO GetSaleCheckDTO(Entity orderEnt, StockSaleCheckEnum saleCheckEnum)
        {
            // Returns null for anything not from bill_order; callers then still change stock but
            // build no document.
            if (orderEnt == null || orderEnt.TableName.ToLower() != "bill_order")
                return null;
            SaleCheckDTO saleCheckDTO = new SaleCheckDTO();
            // Outbound documents take order amounts as they are. Example: totalfee 100 and payment
            // 90 give Amount and DiscountAount 100 and TotalAmount 90; a return gives -100 and
            // -90.
            if (saleCheckEnum == StockSaleCheckEnum.SALE_OUTSTOCK)
            {
                saleCheckDTO.Code = CodeGenerator.GetNextCode(CodeRuleEnum.SaleCheckOut);
                saleCheckDTO.Amount = Renrafen.CommonUtil.DataConvert.ToDecimal(orderEnt["totalfee"]);
                saleCheckDTO.DiscountAount = Renrafen.CommonUtil.DataConvert.ToDecimal(orderEnt["totalfee"]);
                saleCheckDTO.TotalAmount = Renrafen.CommonUtil.DataConvert.ToDecimal(orderEnt["payment"]);
            }
            else if (saleCheckEnum == StockSaleCheckEnum.SALE_THINSTORAGE)
            {
                saleCheckDTO.Code = CodeGenerator.GetNextCode(CodeRuleEnum.SaleCheckIn);
                saleCheckDTO.Amount = -Renrafen.CommonUtil.DataConvert.ToDecimal(orderEnt["totalfee"]);
                saleCheckDTO.DiscountAount = -Renrafen.CommonUtil.DataConvert.ToDecimal(orderEnt["totalfee"]);
                saleCheckDTO.TotalAmount = -Renrafen.CommonUtil.DataConvert.ToDecimal(orderEnt["payment"]);
            }
            // CheckType stores the enum value; SCheckSaveOrUpdate and
            // SaveOrUpdateSCheckItemAndItemSku branch on it.
            saleCheckDTO.CheckType = (int)saleCheckEnum;//默认为销售出库
            saleCheckDTO.BillNo = string.Empty;
            saleCheckDTO.SourceCode = orderEnt.GetString("ordercode");
            // SourceIds holds this one order id; SaveOrUpdateSCheckItemAndItemSku splits it on
            // commas to update the referenced orders.
            saleCheckDTO.SourceIds = orderEnt.GetString("id");
            saleCheckDTO.WarehouseId = 0;  //仓库id
            saleCheckDTO.WarehouseName = string.Empty;//仓库名称，目前暂时没有配置仓库，所以为空
            saleCheckDTO.CreateTime = System.DateTime.Now;
            saleCheckDTO.ShopId = orderEnt.GetInt("shopId");
            saleCheckDTO.ShopName = string.Empty;
            //根据财务系统配置表(快递公司匹配表)把网店对应的物流公司转化为ERP的物流公司
            if (orderEnt.GetInt("logisticsCompanyId") > 0)
            {
                // Maps the shop's logistics company to a company through sys_shipCompanyRel,
                // ignoring deleted mappings; with no mapping the shipping fields stay unset.
                Entity caiwuCompany = new Entity("sys_shipCompanyRel").GetFirstByWhere("sysShipCompanyId={0} and del=0"
                    , orderEnt.GetInt("logisticsCompanyId"));
                if (caiwuCompany != null)
                {
                    saleCheckDTO.ShipCompanyId = caiwuCompany.GetInt("shipCompanyId");
                    Entity erpShipCompany = new Entity("sys_shipcompany").FindByKey(caiwuCompany.GetInt("shipCompanyId"));
                    if (erpShipCompany != null)
                    {
                        saleCheckDTO.ShipCompany = erpShipCompany.GetString("name");
                    }
                }
            }
            saleCheckDTO.LogisticsNo = orderEnt.GetString("logisticsNo");
            // The person responsible is the employee row of the current login user; with no such
            // row those fields stay at their defaults.
            Entity employee = new Entity("kc_employee").GetFirstByWhere("renrafenUserName={0}", LoginOnLine.CurLoginUser.UserName.Trim());
            if (employee != null)
            {
                saleCheckDTO.FunctionaryId = employee.GetInt("Id");
                saleCheckDTO.Functionary = employee.GetString("name");
            }
            // Counts start at zero and are accumulated by the caller as lines are processed.
            saleCheckDTO.ItemNums = 0;
            saleCheckDTO.Nums = 0;
            saleCheckDTO.SysInfo = "";
            saleCheckDTO.PostFee = Renrafen.CommonUtil.DataConvert.ToDecimal(orderEnt["postFee"]);
            // The buyer account is kept as text and CustomerId left at 0, so SCheckSaveOrUpdate
            // falls back to a name search.
            saleCheckDTO.Customer = orderEnt.GetString("buyerAccount");
            saleCheckDTO.CustomerId = 0;
            saleCheckDTO.Remark = "库存同步自动创建";
            return saleCheckDTO;
        }

        private static int SCheckSaveOrUpdate(IDbHelper dbhelper, SaleCheckDTO saleCheckDTO)
        {
            // Looks up an existing header by document code; the update branch runs only when a
            // header with that code already exists.
            Entity entSaleCheck = new Entity("kc_saleCheck", dbhelper).GetFirstByWhere("code = {0}", saleCheckDTO.Code);
            if (entSaleCheck == null)
            {
                entSaleCheck = new Entity("kc_saleCheck", dbhelper);
                entSaleCheck["checkType"] = saleCheckDTO.CheckType;
                entSaleCheck["code"] = saleCheckDTO.Code;
                entSaleCheck["createTime"] = saleCheckDTO.CreateTime;
                entSaleCheck["sourceIds"] = saleCheckDTO.SourceIds;
                entSaleCheck["sourceCodes"] = saleCheckDTO.SourceCode;
                entSaleCheck["shopId"] = saleCheckDTO.ShopId;
                Entity shop = new Entity("sys_shop", dbhelper).FindByKey(saleCheckDTO.ShopId);
                if (shop != null)
                {
                    // The system info id and name come from the order's shop; when the shop is not
                    // found these and shopName stay unset.
                    entSaleCheck["sysInfoId"] = shop.GetInt("sysid");
                    Entity sysInfo = new Entity("sys_sysinfo", dbhelper).FindByKey(shop.GetInt("sysid"));
                    if (sysInfo != null)
                    {
                        entSaleCheck["sysInfo"] = sysInfo.GetString("name");
                    }
                    entSaleCheck["shopName"] = shop.GetString("name");
                }
                entSaleCheck["warehouseId"] = saleCheckDTO.WarehouseId;
                entSaleCheck["warehouseName"] = saleCheckDTO.WarehouseName;
                entSaleCheck["billNo"] = saleCheckDTO.BillNo;
                entSaleCheck["functionaryId"] = saleCheckDTO.FunctionaryId;
                entSaleCheck["functionary"] = saleCheckDTO.Functionary;
                entSaleCheck["manipulaterId"] = saleCheckDTO.FunctionaryId;
                entSaleCheck["manipulater"] = saleCheckDTO.Functionary;
                entSaleCheck["itemNums"] = saleCheckDTO.ItemNums;
                entSaleCheck["nums"] = saleCheckDTO.Nums;
                entSaleCheck["amount"] = saleCheckDTO.Amount;
                entSaleCheck["discountAount"] = saleCheckDTO.DiscountAount;
                entSaleCheck["shipCompanyId"] = saleCheckDTO.ShipCompanyId;
                entSaleCheck["shipCompany"] = saleCheckDTO.ShipCompany;
                entSaleCheck["logisticsNo"] = saleCheckDTO.LogisticsNo;
                entSaleCheck["totalAmount"] = saleCheckDTO.TotalAmount;
                // The document is written straight into APPROVED state with the check date set to
                // now.
                entSaleCheck["state"] = (int)SaleCheckStateEnum.APPROVED;
                entSaleCheck["checkDate"] = System.DateTime.Now;
                entSaleCheck["checkPersonId"] = saleCheckDTO.CheckPersonId;
                entSaleCheck["undoPersonId"] = saleCheckDTO.UndoPersonId;
                entSaleCheck["undoPerson"] = saleCheckDTO.UndoPerson;
                entSaleCheck["cancelPersonId"] = saleCheckDTO.CancelPersonId;
                entSaleCheck["cancelPerson"] = saleCheckDTO.CancelPerson;
                entSaleCheck["printedPersonId"] = saleCheckDTO.PrintedPersonId;
                entSaleCheck["printedPerson"] = saleCheckDTO.PrintedPerson;
                entSaleCheck["printed"] = saleCheckDTO.Printed;
                entSaleCheck["remark"] = saleCheckDTO.Remark;
                entSaleCheck["orderNo"] = saleCheckDTO.OrderNo;
                entSaleCheck["postFee"] = saleCheckDTO.PostFee;
                entSaleCheck["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                entSaleCheck["modifyTime"] = System.DateTime.Now;
                entSaleCheck["customer"] = saleCheckDTO.Customer;
                if (saleCheckDTO.CustomerId > 0)
                {
                    entSaleCheck["customerId"] = saleCheckDTO.CustomerId;
                }
                else if (!string.IsNullOrEmpty(saleCheckDTO.Customer))
                {
                    // Name search with special characters passed through DbUtil.OerateSpecialChar.
                    // Example: "bob" also matches "bobby"; customerId is set only when exactly one
                    // customer matches, and zero or several matches leave it unset.
                    string strSql = "select * from kc_customer where name like {0}";
                    DataTable customerDt = DbUtil.FindDtBySql(strSql, "%" + DbUtil.OerateSpecialChar(saleCheckDTO.Customer) + "%");
                    if (customerDt.Rows.Count == 1)
                    {
                        entSaleCheck["customerId"] = customerDt.Rows[0]["id"].ToString();
                    }
                }
                entSaleCheck.Insert();
            }
            else
            {
                // The update branch writes the same fields as the insert, except that checkDate
                // keeps its earlier value.
                entSaleCheck["checkType"] = saleCheckDTO.CheckType;
                entSaleCheck["code"] = saleCheckDTO.Code;
                entSaleCheck["createTime"] = saleCheckDTO.CreateTime;
                entSaleCheck["sourceIds"] = saleCheckDTO.SourceIds;
                entSaleCheck["sourceCodes"] = saleCheckDTO.SourceCode;
                entSaleCheck["shopId"] = saleCheckDTO.ShopId;
                Entity shop = new Entity("sys_shop", dbhelper).FindByKey(saleCheckDTO.ShopId);
                if (shop != null)
                {
                    entSaleCheck["sysInfoId"] = shop.GetInt("sysid");
                    Entity sysInfo = new Entity("sys_sysinfo", dbhelper).FindByKey(shop.GetInt("sysid"));
                    if (sysInfo != null)
                    {
                        entSaleCheck["sysInfo"] = sysInfo.GetString("name");
                    }
                    entSaleCheck["shopName"] = shop.GetString("name");
                }
                entSaleCheck["warehouseId"] = saleCheckDTO.WarehouseId;
                entSaleCheck["warehouseName"] = saleCheckDTO.WarehouseName;
                entSaleCheck["billNo"] = saleCheckDTO.BillNo;
                entSaleCheck["functionaryId"] = saleCheckDTO.FunctionaryId;
                entSaleCheck["functionary"] = saleCheckDTO.Functionary;
                entSaleCheck["manipulaterId"] = saleCheckDTO.FunctionaryId;
                entSaleCheck["manipulater"] = saleCheckDTO.Functionary;
                entSaleCheck["itemNums"] = saleCheckDTO.ItemNums;
                entSaleCheck["nums"] = saleCheckDTO.Nums;
                entSaleCheck["amount"] = saleCheckDTO.Amount;
                entSaleCheck["discountAount"] = saleCheckDTO.DiscountAount;
                entSaleCheck["shipCompanyId"] = saleCheckDTO.ShipCompanyId;
                entSaleCheck["shipCompany"] = saleCheckDTO.ShipCompany;
                entSaleCheck["logisticsNo"] = saleCheckDTO.LogisticsNo;
                entSaleCheck["totalAmount"] = saleCheckDTO.TotalAmount;
                entSaleCheck["state"] = (int)SaleCheckStateEnum.APPROVED;
                entSaleCheck["checkPersonId"] = saleCheckDTO.CheckPersonId;
                entSaleCheck["undoPersonId"] = saleCheckDTO.UndoPersonId;
                entSaleCheck["undoPerson"] = saleCheckDTO.UndoPerson;
                entSaleCheck["cancelPersonId"] = saleCheckDTO.CancelPersonId;
                entSaleCheck["cancelPerson"] = saleCheckDTO.CancelPerson;
                entSaleCheck["printedPersonId"] = saleCheckDTO.PrintedPersonId;
                entSaleCheck["printedPerson"] = saleCheckDTO.PrintedPerson;
                entSaleCheck["printed"] = saleCheckDTO.Printed;
                entSaleCheck["remark"] = saleCheckDTO.Remark;
                entSaleCheck["orderNo"] = saleCheckDTO.OrderNo;
                entSaleCheck["postFee"] = saleCheckDTO.PostFee;
                entSaleCheck["modifyTime"] = System.DateTime.Now;
                entSaleCheck["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                entSaleCheck["customer"] = saleCheckDTO.Customer;
                if (saleCheckDTO.CustomerId > 0)
                {
                    entSaleCheck["customerId"] = saleCheckDTO.CustomerId;
                }
                else if (!string.IsNullOrEmpty(saleCheckDTO.Customer))
                {
                    string strSql = "select * from kc_customer where name like {0}";
                    DataTable customerDt = DbUtil.FindDtBySql(strSql, "%" + DbUtil.OerateSpecialChar(saleCheckDTO.Customer) + "%");
                    if (customerDt.Rows.Count == 1)
                    {
                        entSaleCheck["customerId"] = customerDt.Rows[0]["id"].ToString();
                    }
                }
                entSaleCheck.UpdateByKey();
            }
            //保存销售出库单打印信息表
            if (entSaleCheck.GetInt("checkType") == (int)StockSaleCheckEnum.SALE_OUTSTOCK)
            {
                // Print info is kept only for outbound documents, using whatever customerId the
                // header ended up with.
                SaveSaleCheckPrintInfo(dbhelper, entSaleCheck.GetInt("customerId"), entSaleCheck.GetInt("id"));
            }
            // The id read here is the parent key the lines are written under.
            return entSaleCheck.GetInt("id");
        }


        private static void SaveSaleCheckPrintInfo(IDbHelper dbhelper, int customerId, int saleCheckId)
        {
            // Without a resolved customer no print info is written, so a document whose buyer name
            // did not match exactly one customer has none.
            Entity entCustomer = new Entity("kc_customer", dbhelper).FindByKey(customerId);
            if (entCustomer == null)
                return;
            // At most one print-info row is kept per document; an existing one is overwritten with
            // current customer data.
            Entity entSaleCheckPrintInfo = new Entity("kc_saleCheckPrintInfo", dbhelper).GetFirstByWhere("saleCheckId = {0}", saleCheckId);
            if (entSaleCheckPrintInfo == null)
            {
                entSaleCheckPrintInfo = new Entity("kc_saleCheckPrintInfo", dbhelper);
                // Both buyerAccount and receiverName take the customer's consignee field.
                entSaleCheckPrintInfo["buyerAccount"] = entCustomer.GetString("consignee");
                entSaleCheckPrintInfo["receiverName"] = entCustomer.GetString("consignee");
                entSaleCheckPrintInfo["receiverDistrict"] = entCustomer.GetString("sysDistrict");
                entSaleCheckPrintInfo["receiverDistrictID"] = entCustomer.GetString("sysDistrictId");
                entSaleCheckPrintInfo["receiverStreetAddress"] = entCustomer.GetString("address");
                entSaleCheckPrintInfo["receiverZip"] = entCustomer.GetString("zip");
                entSaleCheckPrintInfo["receiverPhone"] = entCustomer.GetString("phone");
                entSaleCheckPrintInfo["receiverMobile"] = entCustomer.GetString("mobile");
                entSaleCheckPrintInfo["shopId"] = entCustomer.GetString("shopId");
                entSaleCheckPrintInfo["modifyTime"] = System.DateTime.Now;
                entSaleCheckPrintInfo["saleCheckId"] = saleCheckId;
                entSaleCheckPrintInfo.Insert();
            }
            else
            {
                entSaleCheckPrintInfo["buyerAccount"] = entCustomer.GetString("consignee");
                entSaleCheckPrintInfo["receiverName"] = entCustomer.GetString("consignee");
                entSaleCheckPrintInfo["receiverDistrict"] = entCustomer.GetString("sysDistrict");
                entSaleCheckPrintInfo["receiverDistrictID"] = entCustomer.GetString("sysDistrictId");
                entSaleCheckPrintInfo["receiverStreetAddress"] = entCustomer.GetString("address");
                entSaleCheckPrintInfo["receiverZip"] = entCustomer.GetString("zip");
                entSaleCheckPrintInfo["receiverPhone"] = entCustomer.GetString("phone");
                entSaleCheckPrintInfo["receiverMobile"] = entCustomer.GetString("mobile");
                entSaleCheckPrintInfo["shopId"] = entCustomer.GetString("shopId");
                entSaleCheckPrintInfo["modifyTime"] = System.DateTime.Now;
                entSaleCheckPrintInfo["saleCheckId"] = saleCheckId;
                entSaleCheckPrintInfo.UpdateByKey();
            }
        }

        private static void SaveOrUpdateSCheckItemAndItemSku(IDbHelper dbhelper,
            IList<SaleCheckItemDTO> saleCheckItemDTOList,
            Dictionary<int, List<SaleCheckItemSkuDTO>> dicItemIdAndItemSku,
            int saleCheckId, SaleCheckDTO saleCheckDTO, int customerId)
        {
            // Writes each grouped item line, then the SKU lines filed under its item id, then
            // buyer records for outbound documents, and finally flags the source orders and
            // updates the customer totals.
            int saleCheckItemId;
            foreach (SaleCheckItemDTO saleCheckItemDTO in saleCheckItemDTOList)
            {
                // Reset per item so a SKU line is never filed under the previous item's line id.
                saleCheckItemId = 0;
                // Callers always set Id to 0 on these DTOs, so the lookup uses that value as the
                // key.
                Entity entSaleCheckItem = new Entity("kc_saleCheckItem", dbhelper).FindByKey(saleCheckItemDTO.Id);
                if (entSaleCheckItem == null)
                {
                    entSaleCheckItem = new Entity("kc_saleCheckItem", dbhelper);
                    entSaleCheckItem["saleCheckId"] = saleCheckId;
                    entSaleCheckItem["itemId"] = saleCheckItemDTO.ItemId;
                    entSaleCheckItem["unitName"] = saleCheckItemDTO.UnitName;
                    entSaleCheckItem["nums"] = saleCheckItemDTO.Nums;
                    entSaleCheckItem["amount"] = saleCheckItemDTO.Amount;
                    entSaleCheckItem["remark"] = saleCheckItemDTO.Remark;
                    entSaleCheckItem["price"] = saleCheckItemDTO.Price;
                    entSaleCheckItem["amount"] = saleCheckItemDTO.Amount;
                    entSaleCheckItem["modifyTime"] = System.DateTime.Now;
                    // The id returned by the insert becomes the parent key of the SKU lines
                    // written below.
                    saleCheckItemId = entSaleCheckItem.Insert().GetInt("id");
                }
                else
                {
                    entSaleCheckItem["saleCheckId"] = saleCheckId;
                    entSaleCheckItem["itemId"] = saleCheckItemDTO.ItemId;
                    entSaleCheckItem["unitName"] = saleCheckItemDTO.UnitName;
                    entSaleCheckItem["nums"] = saleCheckItemDTO.Nums;
                    entSaleCheckItem["amount"] = saleCheckItemDTO.Amount;
                    entSaleCheckItem["remark"] = saleCheckItemDTO.Remark;
                    entSaleCheckItem["price"] = saleCheckItemDTO.Price;
                    entSaleCheckItem["amount"] = saleCheckItemDTO.Amount;
                    entSaleCheckItem["modifyTime"] = System.DateTime.Now;
                    saleCheckItemId = entSaleCheckItem.UpdateByKey().GetInt("id");
                }
                // Scans every key for the one matching this item, so each item line only gets its
                // own SKU lines.
                foreach (int key in dicItemIdAndItemSku.Keys)
                {
                    if (key == saleCheckItemDTO.ItemId)
                    {
                        if (dicItemIdAndItemSku[key].Count > 0)
                        {
                            foreach (SaleCheckItemSkuDTO saleCheckItemSkuDTO in dicItemIdAndItemSku[key])
                            {
                                // SKU lines are keyed by item line and SKU; a second DTO for the
                                // same SKU under the same item line matches the row written for
                                // the first and overwrites its figures.
                                Entity entSaleCheckItemSku = new Entity("kc_saleCheckItemSku", dbhelper).GetFirstByWhere("saleCheckItemId = {0} and itemSkuId = {1}", saleCheckItemId, saleCheckItemSkuDTO.ItemSkuId);
                                if (entSaleCheckItemSku == null)
                                {
                                    entSaleCheckItemSku = new Entity("kc_saleCheckItemSku", dbhelper);
                                    entSaleCheckItemSku["itemId"] = key;
                                    entSaleCheckItemSku["itemSkuId"] = saleCheckItemSkuDTO.ItemSkuId;
                                    entSaleCheckItemSku["saleCheckId"] = saleCheckId;
                                    entSaleCheckItemSku["saleCheckItemId"] = saleCheckItemId;
                                    entSaleCheckItemSku["nums"] = saleCheckItemSkuDTO.Nums;
                                    entSaleCheckItemSku["price"] = saleCheckItemSkuDTO.Price;
                                    // Example: Nums -2 and Price 8 give an amount of -16 on a
                                    // return line.
                                    entSaleCheckItemSku["amount"] = Renrafen.CommonUtil.DataConvert.ToDecimal(saleCheckItemSkuDTO.Nums * saleCheckItemSkuDTO.Price);
                                    entSaleCheckItemSku["modifyTime"] = System.DateTime.Now;
                                    entSaleCheckItemSku.Insert();
                                }
                                else
                                {
                                    entSaleCheckItemSku["saleCheckId"] = saleCheckId;
                                    entSaleCheckItemSku["saleCheckItemId"] = saleCheckItemId;
                                    entSaleCheckItemSku["nums"] = saleCheckItemSkuDTO.Nums;
                                    entSaleCheckItemSku["price"] = saleCheckItemSkuDTO.Price;
                                    entSaleCheckItemSku["amount"] = Renrafen.CommonUtil.DataConvert.ToDecimal(saleCheckItemSkuDTO.Nums * saleCheckItemSkuDTO.Price);
                                    entSaleCheckItemSku["modifyTime"] = System.DateTime.Now;
                                    entSaleCheckItemSku.UpdateByKey();
                                }
                                //记录销售流水账
                                if (saleCheckDTO.CheckType == (int)StockSaleCheckEnum.SALE_OUTSTOCK)
                                {
                                    // One buyer record per outbound SKU line; customerId may be 0
                                    // when no customer was resolved.
                                    Entity entCustomerBuyRecord = new Entity("kc_customerBuyRecord", dbhelper);
                                    entCustomerBuyRecord["customerId"] = customerId;
                                    entCustomerBuyRecord["buyDate"] = DateTime.Now;
                                    entCustomerBuyRecord["sysInfoId"] = saleCheckDTO.SysInfoId;
                                    entCustomerBuyRecord["sysInfo"] = saleCheckDTO.SysInfo;
                                    entCustomerBuyRecord["shopId"] = saleCheckDTO.ShopId;
                                    entCustomerBuyRecord["shopName"] = saleCheckDTO.ShopName;
                                    entCustomerBuyRecord["orderNo"] = saleCheckDTO.SourceCode;
                                    entCustomerBuyRecord["sourceCode"] = saleCheckId;
                                    entCustomerBuyRecord["itemId"] = key;
                                    entCustomerBuyRecord["itemSkuId"] = saleCheckItemSkuDTO.ItemSkuId;
                                    entCustomerBuyRecord["nums"] = saleCheckItemSkuDTO.Nums;
                                    entCustomerBuyRecord["price"] = saleCheckItemSkuDTO.Price;
                                    entCustomerBuyRecord["amount"] = saleCheckItemSkuDTO.Nums * saleCheckItemSkuDTO.Price;
                                    entCustomerBuyRecord["modifyTime"] = System.DateTime.Now;
                                    entCustomerBuyRecord.Insert();
                                }
                            }
                        }
                    }
                }
            }
            #region 将订单状态设为已出库,订单金额
            //帐单系统的订单更新
            if (!string.IsNullOrEmpty(saleCheckDTO.SourceIds))
            {
                // Empty entries are dropped, so a trailing comma or an empty id does no harm to
                // the loop.
                string[] arrOrderIds = saleCheckDTO.SourceIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string orderId in arrOrderIds)
                {
                    Entity entOrder = new Entity("bill_order", dbhelper).FindByKey(orderId);
                    if (entOrder != null)
                    {
                        // Return documents set the return-in id and code on the order; outbound
                        // documents set the sale-check id and code, with KcSaleCheckState marking
                        // which happened last.
                        if (saleCheckDTO.CheckType == (int)StockSaleCheckEnum.SALE_THINSTORAGE)
                        {
                            entOrder["KcSaleCheckState"] = (int)StockSaleCheckEnum.SALE_THINSTORAGE;  //已退货入库
                            entOrder["kcSaleCheckInId"] = saleCheckId;  //退库单id
                            entOrder["kcSaleCheckInCode"] = saleCheckDTO.Code; //退库单号
                            entOrder["modifyTime"] = DateTime.Now;
                            entOrder.UpdateByKey();
                        }
                        else if (saleCheckDTO.CheckType == (int)StockSaleCheckEnum.SALE_OUTSTOCK)
                        {
                            entOrder["KcSaleCheckState"] = (int)StockSaleCheckEnum.SALE_OUTSTOCK;  //已出库
                            entOrder["kcSaleCheckId"] = saleCheckId;  //销售出库id
                            entOrder["kcSaleCheckCode"] = saleCheckDTO.Code; //销售出库单号
                            entOrder["modifyTime"] = DateTime.Now;
                            entOrder.UpdateByKey();
                        }
                    }
                }
            }
            #endregion
            #region 更新客户最后订单号、最后交易时间
            // Runs for both document types: totalbuyTimes rises by 1 on every save, and Amount,
            // negative for returns, is added. Example: a 100 sale followed by its return leaves
            // totalBuyAmount unchanged but totalbuyTimes up by 2.
            Entity entCustomer = new Entity("kc_customer", dbhelper).FindByKey(customerId);
            if (entCustomer != null)
            {
                entCustomer["lasrOrderNo"] = saleCheckDTO.SourceCode;
                entCustomer["totalbuyTimes"] = entCustomer.GetInt("totalbuyTimes") + 1;
                entCustomer["totalBuyAmount"] = Renrafen.CommonUtil.DataConvert.ToDecimal(entCustomer.GetString("totalBuyAmount")) + Renrafen.CommonUtil.DataConvert.ToDecimal(saleCheckDTO.Amount);
                entCustomer["modifyTime"] = DateTime.Now;
                entCustomer["lastBuyTime"] = DateTime.Now;
                entCustomer.UpdateByKey();
            }
            #endregion
        }

        /// <summary>
        /// Source of the shop list used by GetShop; one instance is shared by all calls.
        /// </summary>
        private static BaseService _baseService = new BaseService();
        /// <summary>
        /// 获取店铺
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        private static Entity GetShop(int shopId)
        {
            // The shop list is loaded on first use and kept for the life of the process; it is
            // loaded again when the shop is not in it, so shops added later are seen.
            if (_shops == null || !_shops.Any(s => s.GetInt("id") == shopId))
            {
                // The whole list is replaced, not merged.
                _shops = _baseService.GetShopList();
            }
            // When the service yields no list the lookup returns null and the cache stays empty,
            // so the next call loads again.
            if (_shops == null)
                return null;
            // Linear search by id over the cached rows.
            foreach (Entity shopEnt in _shops)
            {
                if (shopEnt.GetInt("id") == shopId)
                    return shopEnt;
            }
            // Null means the id was missing even after reloading the list.
            return null;
        }

    }
}
