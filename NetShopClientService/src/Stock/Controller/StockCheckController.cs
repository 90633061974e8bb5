/*
 * Manages stock checks stored in kc_saleCheck, with their lines in kc_saleCheckItem, all tagged
 * with the logged-in user. While a check is unapproved, Save writes the header and rewrites every
 * line, and Delete removes the check with its lines. Check applies the lines once to the item
 * totals in kc_item2 and to the per-warehouse rows in kc_warehouseItem, logs each change in
 * kc_stockChanges, then sets state to Approved. Save and Delete refuse approved checks and Check
 * returns early on them, so stock already moved by a check cannot be changed or applied again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataUtil;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.Stock.DTO;

namespace NetShop.Stock.Controller
{
    /// <summary>
    /// 进销存单据（kc_saleCheck 及其明细 kc_saleCheckItem）：保存、审核、删除与查询。
    /// 审核后的单据按类型改变其商品的库存（kc_item2、kc_warehouseItem），并记入库存变更（kc_stockChanges）。
    /// </summary>
    public class StockCheckController : BaseController
    {
        /// <summary>
        /// kc_saleCheck.state：已审核（同 NetShopSynch 的 SaleCheckStateEnum.APPROVED）；0 为未审核
        /// </summary>
        public const int Approved = 1;

        /// <summary>
        /// 单据类型对应的编码规则
        /// </summary>
        private static CodeRuleEnum CodeRuleOf(StockCheckTypeEnum type)
        {
            switch (type)
            {
                case StockCheckTypeEnum.SaleCheckIn: return CodeRuleEnum.SaleCheckIn;
                case StockCheckTypeEnum.Purchase: return CodeRuleEnum.Purchase;
                case StockCheckTypeEnum.PurchaseCheckIn: return CodeRuleEnum.PurchaseCheckIn;
                case StockCheckTypeEnum.PurchaseCheckOut: return CodeRuleEnum.PurchaseCheckOut;
                case StockCheckTypeEnum.StockAdjust: return CodeRuleEnum.StockAdjust;
                case StockCheckTypeEnum.StockTake: return CodeRuleEnum.StockTake;
                // Any type not listed, SaleCheckOut included, gets the sale-out code rule.
                default: return CodeRuleEnum.SaleCheckOut;
            }
        }

        /// <summary>
        /// 某类单据的列表
        /// </summary>
        public DataTable GetList(StockCheckTypeEnum type)
        {
            // Rows come newest first by id. stateName is computed from state, and any value other
            // than 1 shows as unapproved.
            return DbUtil.FindDtBySql("select id, code, createTime, customer, warehouseName, nums, amount, "
                + "case when state=1 then '已审核' else '未审核' end as stateName, checkDate, remark from kc_saleCheck "
                + "where checkType={0} and renrafenUserName={1} order by id desc", (int)type, LoginOnLine.CurLoginUser.UserName);
        }

        /// <summary>
        /// 单据
        /// </summary>
        public Entity Get(int id)
        {
            return new Entity("kc_saleCheck").FindByKey(id);
        }

        /// <summary>
        /// 单据的明细（商品编码、名称）
        /// </summary>
        public DataTable GetItems(int id)
        {
            // The left join keeps lines whose item row is gone; those lines have a null code and
            // name.
            return DbUtil.FindDtBySql("select i.itemId, t.code, t.name, i.nums, i.price, i.amount from kc_saleCheckItem i "
                + "left join kc_item2 t on t.id=i.itemId where i.saleCheckId={0} order by i.id", id);
        }

        /// <summary>
        /// 保存单据：新单据（id 为 0）取下一个编码；明细为 (itemId, nums, price)，重写全部明细并合计数量与金额。
        /// 已审核的单据不再修改。返回单据 id。
        /// </summary>
        public int Save(int id, StockCheckTypeEnum type, int warehouseId, int customerId, string remark, IList<decimal[]> items)
        {
            // An id of 0 and an id that is no longer found both lead to a new check with a fresh
            // code. Only a found, approved check is rejected.
            Entity check = id > 0 ? Get(id) : null;
            if (check != null && check.GetInt("state") == Approved)
            {
                throw new InvalidOperationException("单据已审核，不能修改");
            }
            if (check == null)
            {
                check = new Entity("kc_saleCheck");
                check["code"] = CodeGenerator.GetNextCode(CodeRuleOf(type));
                check["checkType"] = (int)type;
                check["state"] = 0;
                check["createTime"] = DateTime.Now;
                check["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
            }
            Entity warehouse = new Entity("kc_warehouse").FindByKey(warehouseId);
            Entity customer = new Entity("kc_customer").FindByKey(customerId);
            check["warehouseId"] = warehouseId;
            check["warehouseName"] = warehouse == null ? string.Empty : warehouse.GetString("name");
            check["customerId"] = customerId;
            check["customer"] = customer == null ? string.Empty : customer.GetString("name");
            check["remark"] = remark;
            check["manipulater"] = LoginOnLine.CurLoginUser.UserName;
            check["modifyTime"] = DateTime.Now;
            // Each items entry is read as [itemId, nums, price]. Example: (5, 2, 3.5) and (7, 1,
            // 10) give itemNums 2, nums 3 and amount 17.
            int nums = 0;
            decimal amount = 0;
            foreach (decimal[] item in items)
            {
                nums += (int)item[1];
                amount += item[1] * item[2];
            }
            check["itemNums"] = items.Count;
            check["nums"] = nums;
            check["amount"] = amount;
            check["totalAmount"] = amount;
            // The header is written first so that a new check has its id before the lines that
            // point at it are inserted.
            if (check.GetInt("id") > 0)
            {
                check.UpdateByKey();
            }
            else
            {
                check.Insert();
            }
            id = check.GetInt("id");

            // All old lines are deleted and the given ones reinserted. Lines left out of items
            // disappear, and an empty list leaves the check with no lines and zero totals.
            new Entity("kc_saleCheckItem").DeleteByWhere("saleCheckId={0}", id);
            foreach (decimal[] item in items)
            {
                Entity line = new Entity("kc_saleCheckItem");
                line["saleCheckId"] = id;
                line["itemId"] = (int)item[0];
                line["nums"] = (int)item[1];
                line["price"] = item[2];
                line["amount"] = item[1] * item[2];
                line["modifyTime"] = DateTime.Now;
                line.Insert();
            }
            return id;
        }

        /// <summary>
        /// 删除未审核的单据
        /// </summary>
        public void Delete(int id)
        {
            // A missing or approved check is ignored silently, unlike in Save, which throws for an
            // approved one.
            Entity check = Get(id);
            if (check == null || check.GetInt("state") == Approved)
            {
                return;
            }
            new Entity("kc_saleCheckItem").DeleteByWhere("saleCheckId={0}", id);
            check.DeleteByKey();
        }

        /// <summary>
        /// 审核单据：入库类加库存，出库类减库存，调整单按明细增减，盘点单把库存改为明细数量；采购订单不动库存。
        /// 由订单生成的销售出库单（sourceIds 非空）在下载订单时已减可用库存，审核时只减库存数。
        /// </summary>
        public void Check(int id)
        {
            Entity check = Get(id);
            if (check == null || check.GetInt("state") == Approved)
            {
                return;
            }
            StockCheckTypeEnum type = (StockCheckTypeEnum)check.GetInt("checkType");
            bool availableTaken = type == StockCheckTypeEnum.SaleCheckOut && !string.IsNullOrEmpty(check.GetString("sourceIds"));
            foreach (Entity line in new Entity("kc_saleCheckItem").FindByWhere("saleCheckId={0}", id))
            {
                int lineNums = line.GetInt("nums");
                Entity item = new Entity("kc_item2").FindByKey(line.GetInt("itemId"));
                // Lines whose item no longer exists are skipped and get no log entry.
                if (item == null)
                {
                    continue;
                }
                int before = item.GetInt("nums");
                int alter;
                // alter is the signed change to nums. For StockTake it is the counted quantity
                // minus the current total: before 12 and a line of 10 give alter -2 and nums 10.
                // Purchase and any other type skip every line, so only the header becomes
                // approved.
                switch (type)
                {
                    case StockCheckTypeEnum.PurchaseCheckIn:
                    case StockCheckTypeEnum.SaleCheckIn:
                    case StockCheckTypeEnum.StockAdjust:
                        alter = lineNums;
                        break;
                    case StockCheckTypeEnum.PurchaseCheckOut:
                    case StockCheckTypeEnum.SaleCheckOut:
                        alter = -lineNums;
                        break;
                    case StockCheckTypeEnum.StockTake:
                        alter = lineNums - before;
                        break;
                    default:
                        continue;
                }
                // Example: an item with nums 20 and availabeNums 17 gets a sale-out line of 3 from
                // orders; nums becomes 17 and availabeNums stays 17. Without sourceIds, both
                // counts drop by 3.
                int alterAvailable = availableTaken ? 0 : alter;
                double beforeAvailable = item.GetDouble("availabeNums");
                item["nums"] = before + alter;
                item["availabeNums"] = beforeAvailable + alterAvailable;
                if (type == StockCheckTypeEnum.PurchaseCheckIn)
                {
                    // Only purchase-in checks update lastPurchasePrice, taking it from the line's
                    // price.
                    item["lastPurchasePrice"] = line["price"];
                }
                item["modifytime"] = DateTime.Now;
                item.UpdateByKey();

                // The warehouse row for this check's warehouse and item is created with zero
                // counts when absent. It then gets the same alter and alterAvailable as the item
                // total.
                Entity warehouseItem = new Entity("kc_warehouseItem").GetFirstByWhere("warehouseId={0} and itemId={1}",
                    check.GetInt("warehouseId"), item.GetInt("id"));
                if (warehouseItem == null)
                {
                    warehouseItem = new Entity("kc_warehouseItem");
                    warehouseItem["warehouseId"] = check.GetInt("warehouseId");
                    warehouseItem["itemId"] = item.GetInt("id");
                    warehouseItem["itemSkuId"] = 0;
                    warehouseItem["nums"] = 0;
                    warehouseItem["availabeNums"] = 0;
                }
                warehouseItem["nums"] = warehouseItem.GetInt("nums") + alter;
                warehouseItem["availabeNums"] = warehouseItem.GetDouble("availabeNums") + alterAvailable;
                warehouseItem["modifytime"] = DateTime.Now;
                warehouseItem.InsertOrUpdateByKey();

                // One log row per applied line records the before, change and after values of both
                // counts. The available values are truncated to int.
                Entity change = new Entity("kc_stockChanges");
                change["itemId"] = item.GetInt("id");
                change["itemSkuId"] = 0;
                change["warehouseId"] = check.GetInt("warehouseId");
                change["warehouseName"] = check.GetString("warehouseName");
                change["beforeNums"] = before;
                change["alterNums"] = alter;
                change["afterNums"] = before + alter;
                change["beforeAvailableNums"] = (int)beforeAvailable;
                change["alterAvailableNums"] = alterAvailable;
                change["afterAvailableNums"] = (int)beforeAvailable + alterAvailable;
                change["functionType"] = (int)type;
                change["functionName"] = type.ToString();
                change["sourceCode"] = check.GetString("code");
                change["manipulater"] = LoginOnLine.CurLoginUser.UserName;
                change["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                change["modifyTime"] = DateTime.Now;
                change.Insert();
            }
            // Approval is stored only after all lines are applied. From then on the early return
            // on Approved keeps a second call from moving stock again.
            check["state"] = Approved;
            check["checkDate"] = DateTime.Now;
            check["modifyTime"] = DateTime.Now;
            check.UpdateByKey();
        }
    }
}
