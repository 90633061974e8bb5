/*
 * Builds stock and sales report tables for the logged-in user from audited documents (state=1) and
 * current stock. Date ranges use checkDate or modifyTime as a half-open [from, to) interval.
 * Queries share the SaleLines fragment, whose placeholders {0}, {1} and {2} take User, from and to
 * in that order. Some reports finish their work in memory: the well-selling and slow-selling lists
 * filter the ranking, and the monthly and purchase-cycle reports aggregate rows after the query.
 */
using System;
using System.Data;
using DataUtil;
using NetShop.OperateUtil;
using NetShop.Stock.DTO;

namespace NetShop.Stock.Controller
{
    /// <summary>
    /// 进销存报表：已审核的单据与库存上的查询，时间段为审核日期 [from, to)
    /// </summary>
    public class ReportController : BaseController
    {
        /// <summary>
        /// Joins document lines to their header and to the stock item. Callers append a checkType
        /// condition and must pass User, from and to in this order.
        /// </summary>
        private const string SaleLines = "from kc_saleCheckItem i inner join kc_saleCheck c on c.id=i.saleCheckId "
            + "inner join kc_item2 t on t.id=i.itemId where c.state=1 and c.renrafenUserName={0} and c.checkDate>={1} and c.checkDate<{2} ";

        /// <summary>
        /// Read on every query, so a change of login user takes effect immediately.
        /// </summary>
        private static string User
        {
            get { return LoginOnLine.CurLoginUser.UserName; }
        }

        /// <summary>
        /// 商品销售排行：期间销售出库数量与金额（减去退货入库），按数量从多到少
        /// </summary>
        public DataTable ItemSaleRanking(DateTime from, DateTime to)
        {
            // Sale check-outs add and sale check-ins subtract. For example, 10 sold and 3 returned
            // give saleNums 7, and an item that was only returned in the period gets a negative
            // total.
            return DbUtil.FindDtBySql("select t.code, t.name, "
                + "sum(case when c.checkType=" + (int)StockCheckTypeEnum.SaleCheckOut + " then i.nums else -i.nums end) as saleNums, "
                + "sum(case when c.checkType=" + (int)StockCheckTypeEnum.SaleCheckOut + " then i.amount else -i.amount end) as saleAmount "
                + SaleLines + "and c.checkType in (" + (int)StockCheckTypeEnum.SaleCheckOut + "," + (int)StockCheckTypeEnum.SaleCheckIn + ") "
                + "group by t.code, t.name order by saleNums desc", User, from, to);
        }

        /// <summary>
        /// 畅销商品：期间销量不少于 nums 的商品
        /// </summary>
        public DataTable ItemSaleWell(DateTime from, DateTime to, int nums)
        {
            // Reuses the ranking and keeps items whose net quantity is at least nums.
            return Filter(ItemSaleRanking(from, to), "saleNums>=" + nums);
        }

        /// <summary>
        /// 滞销商品：期间有销售但销量少于 nums 的商品
        /// </summary>
        public DataTable ItemSaleBad(DateTime from, DateTime to, int nums)
        {
            // Any item present in the ranking qualifies, so net zero or negative items, such as
            // those only returned, also appear here.
            return Filter(ItemSaleRanking(from, to), "saleNums<" + nums);
        }

        private static DataTable Filter(DataTable dt, string where)
        {
            // The view re-sorts by saleNums descending, and ToTable copies the rows into a new
            // table.
            DataView view = new DataView(dt, where, "saleNums desc", DataViewRowState.CurrentRows);
            return view.ToTable();
        }

        /// <summary>
        /// 未销售商品：期间没有销售出库的商品及其库存
        /// </summary>
        public DataTable NotItemSale(DateTime from, DateTime to)
        {
            // Only sale check-outs count as sales, so an item that was only returned in the period
            // is listed as unsold. t.nums is the current stock, not stock at the period's end.
            return DbUtil.FindDtBySql("select t.code, t.name, t.nums from kc_item2 t where t.del=0 and t.renrafenUserName={0} "
                + "and not exists (select 1 from kc_saleCheckItem i inner join kc_saleCheck c on c.id=i.saleCheckId "
                + "where i.itemId=t.id and c.state=1 and c.checkType=" + (int)StockCheckTypeEnum.SaleCheckOut
                + " and c.checkDate>={1} and c.checkDate<{2}) order by t.code", User, from, to);
        }

        /// <summary>
        /// 库存统计：每个商品的库存数、可用数与按成本价的金额
        /// </summary>
        public DataTable StockCount()
        {
            // The amount uses the current costPrice, so it changes whenever the cost price is
            // edited.
            return DbUtil.FindDtBySql("select t.code, t.name, t.nums, t.availabeNums, t.costPrice, t.nums*t.costPrice as stockAmount "
                + "from kc_item2 t where t.del=0 and t.renrafenUserName={0} order by t.code", User);
        }

        /// <summary>
        /// 库存跟踪：期间的库存变更记录
        /// </summary>
        public DataTable StockTrackRecord(DateTime from, DateTime to)
        {
            return DbUtil.FindDtBySql("select s.modifyTime, t.code, t.name, s.functionName, s.sourceCode, s.warehouseName, "
                + "s.beforeNums, s.alterNums, s.afterNums from kc_stockChanges s left join kc_item2 t on t.id=s.itemId "
                + "where s.renrafenUserName={0} and s.modifyTime>={1} and s.modifyTime<{2} order by s.id", User, from, to);
        }

        /// <summary>
        /// 销售毛利：期间销售出库金额、按成本价的成本与毛利，按商品
        /// </summary>
        public DataTable SaleProfit(DateTime from, DateTime to)
        {
            // Cost uses the item's current costPrice, not the cost at the time of sale, and
            // returns are not subtracted here.
            return DbUtil.FindDtBySql("select t.code, t.name, sum(i.nums) as saleNums, sum(i.amount) as saleAmount, "
                + "sum(i.nums*t.costPrice) as costAmount, sum(i.amount)-sum(i.nums*t.costPrice) as profit "
                + SaleLines + "and c.checkType=" + (int)StockCheckTypeEnum.SaleCheckOut + " group by t.code, t.name order by t.code", User, from, to);
        }

        /// <summary>
        /// 商品月销售：期间每个商品每月的销售出库数量与金额
        /// </summary>
        public DataTable ItemSaleByMonth(DateTime from, DateTime to)
        {
            // Lines are fetched one per document line and grouped by month and code in memory
            // below.
            DataTable lines = DbUtil.FindDtBySql("select t.code, t.name, c.checkDate, i.nums, i.amount "
                + SaleLines + "and c.checkType=" + (int)StockCheckTypeEnum.SaleCheckOut, User, from, to);
            DataTable dt = new DataTable();
            dt.Columns.Add("month", typeof(string));
            dt.Columns.Add("code", typeof(string));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("saleNums", typeof(int));
            dt.Columns.Add("saleAmount", typeof(decimal));
            foreach (DataRow line in lines.Rows)
            {
                string month = Convert.ToDateTime(line["checkDate"]).ToString("yyyy-MM");
                // Single quotes in the code are doubled to keep the Select expression valid; O'K
                // becomes O''K.
                DataRow[] found = dt.Select("month='" + month + "' and code='" + Convert.ToString(line["code"]).Replace("'", "''") + "'");
                // The first line of a month and code creates the row with zero totals, and its
                // name is taken from that line.
                DataRow row = found.Length > 0 ? found[0] : dt.Rows.Add(month, line["code"], line["name"], 0, 0m);
                row["saleNums"] = (int)row["saleNums"] + Convert.ToInt32(line["nums"]);
                // A null amount counts as 0.
                row["saleAmount"] = (decimal)row["saleAmount"] + Convert.ToDecimal(line["amount"] is DBNull ? 0 : line["amount"]);
            }
            return dt;
        }

        /// <summary>
        /// 活跃客户：期间有销售出库的客户，单数与金额
        /// </summary>
        public DataTable CustomerBuyerActiveCount(DateTime from, DateTime to)
        {
            return DbUtil.FindDtBySql("select c.customer, count(*) as checkCount, sum(c.amount) as amount from kc_saleCheck c "
                + "where c.state=1 and c.renrafenUserName={0} and c.checkDate>={1} and c.checkDate<{2} and c.checkType="
                + (int)StockCheckTypeEnum.SaleCheckOut + " group by c.customer order by checkCount desc", User, from, to);
        }

        /// <summary>
        /// 客户购买周期：每个客户的首次、末次购买与次数，平均周期（天）= (末次-首次)/(次数-1)
        /// </summary>
        public DataTable CustomerBuyerCycleCount(DateTime from, DateTime to)
        {
            DataTable dt = DbUtil.FindDtBySql("select c.customer, min(c.checkDate) as firstDate, max(c.checkDate) as lastDate, count(*) as checkCount "
                + "from kc_saleCheck c where c.state=1 and c.renrafenUserName={0} and c.checkDate>={1} and c.checkDate<{2} and c.checkType="
                + (int)StockCheckTypeEnum.SaleCheckOut + " group by c.customer", User, from, to);
            dt.Columns.Add("cycleDays", typeof(double));
            foreach (DataRow row in dt.Rows)
            {
                int count = Convert.ToInt32(row["checkCount"]);
                // Average days between purchases is the span divided by (count−1). For example, 4
                // purchases over 30 days give 10.0. A single purchase gives 0.
                row["cycleDays"] = count > 1
                    ? Math.Round((Convert.ToDateTime(row["lastDate"]) - Convert.ToDateTime(row["firstDate"])).TotalDays / (count - 1), 1) : 0;
            }
            return dt;
        }
    }
}
