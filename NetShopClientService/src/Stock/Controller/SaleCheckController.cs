/*
 * Marks each sale-out check named in an order grouping as printed by the current user, then
 * approves it through the inherited Check, which deducts stock.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Stock.Controller
{
    /// <summary>
    /// 销售出库：发货单打印后为所打订单记录发货
    /// </summary>
    public class SaleCheckController : StockCheckController
    {
        /// <summary>
        /// 按销售出库单号分组的订单（单号 → 订单）：每个单号的销售出库单记下打印人与打印时间并审核（出库减库存）；
        /// 没有单号（未生成出库单）的订单不记。
        /// </summary>
        public void CreateSaleInfo(Dictionary<string, List<Entity>> codeAndOrders)
        {
            foreach (KeyValuePair<string, List<Entity>> pair in codeAndOrders)
            {
                if (string.IsNullOrEmpty(pair.Key))
                {
                    continue;
                }
                Entity check = new Entity("kc_saleCheck").GetFirstByWhere("code={0}", pair.Key);
                if (check == null)
                {
                    continue;
                }
                check["printed"] = "1";
                check["printedPerson"] = LoginOnLine.CurLoginUser.UserName;
                check["modifyTime"] = DateTime.Now;
                // Saved before Check because Check reloads the record by id and saves its own
                // copy. Check leaves an already approved check unchanged, so printing again never
                // deducts twice.
                check.UpdateByKey();
                Check(check.GetInt("id"));
            }
        }
    }
}
