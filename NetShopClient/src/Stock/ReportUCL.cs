/*
 * A report page with two date pickers and a query button above the grid. Each subclass passes a
 * delegate that receives the page itself and calls a ReportController method with the page's date
 * range. GetData just runs that delegate, so the report loads on Load and again on every query.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NetShop.Stock.Controller;

namespace NetShop.Stock.Client
{
    /// <summary>
    /// 进销存报表：起止日期与查询按钮，结果显示在表格中
    /// </summary>
    public class ReportUCL : StockGridUCL
    {
        /// <summary>
        /// Internal so the subclass delegates can reach it through their parameter.
        /// </summary>
        internal readonly ReportController controller = new ReportController();
        protected readonly DateTimePicker dtpFrom = new DateTimePicker();
        protected readonly DateTimePicker dtpTo = new DateTimePicker();
        private readonly Func<ReportUCL, DataTable> query;

        /// <summary>
        /// The query takes the page as a parameter because a base constructor call cannot use this.
        /// The delegate reads From, To and controller when it runs, not when it is built.
        /// </summary>
        public ReportUCL(Func<ReportUCL, DataTable> query)
        {
            this.query = query;
            // The default range is the last month up to today.
            dtpFrom.Value = DateTime.Today.AddMonths(-1);
            dtpTo.Value = DateTime.Today;
            tools.Controls.Add(dtpFrom);
            tools.Controls.Add(dtpTo);
            AddButton("查询", delegate { RefreshData(); });
        }

        /// <summary>起日（含）</summary>
        public DateTime From { get { return dtpFrom.Value.Date; } }
        /// <summary>止日的次日（不含）</summary>
        public DateTime To { get { return dtpTo.Value.Date.AddDays(1); } }

        protected override DataTable GetData()
        {
            return query(this);
        }
    }

    /// <summary>畅销商品（期间销量 10 件及以上）</summary>
    public class ReportItemSaleWellUCL : ReportUCL
    {
        /// <summary>
        /// 10 is the sale quantity threshold given to the controller, the same for the good-seller
        /// and bad-seller pages.
        /// </summary>
        public ReportItemSaleWellUCL() : base(r => r.controller.ItemSaleWell(r.From, r.To, 10)) { }
    }

    /// <summary>滞销商品（期间销量不足 10 件）</summary>
    public class ReportItemSaleBadUCL : ReportUCL
    {
        public ReportItemSaleBadUCL() : base(r => r.controller.ItemSaleBad(r.From, r.To, 10)) { }
    }

    /// <summary>库存跟踪记录</summary>
    public class ReportStockTrackRecordUCL : ReportUCL
    {
        public ReportStockTrackRecordUCL() : base(r => r.controller.StockTrackRecord(r.From, r.To)) { }
    }

    /// <summary>销售排行榜</summary>
    public class ReportItemSaleRankingUCL : ReportUCL
    {
        public ReportItemSaleRankingUCL() : base(r => r.controller.ItemSaleRanking(r.From, r.To)) { }
    }

    /// <summary>未销售商品</summary>
    public class ReportNotItemSaleUCL : ReportUCL
    {
        public ReportNotItemSaleUCL() : base(r => r.controller.NotItemSale(r.From, r.To)) { }
    }

    /// <summary>商品库存统计</summary>
    public class ReportStockCountUCL : ReportUCL
    {
        /// <summary>
        /// The stock count ignores the date range.
        /// </summary>
        public ReportStockCountUCL() : base(r => r.controller.StockCount()) { }
    }

    /// <summary>活跃买家统计</summary>
    public class ReportCustomerBuyerActiveCountUCL : ReportUCL
    {
        public ReportCustomerBuyerActiveCountUCL() : base(r => r.controller.CustomerBuyerActiveCount(r.From, r.To)) { }
    }

    /// <summary>买家购买周期统计</summary>
    public class ReportCustomerBuyerCycleCountUCL : ReportUCL
    {
        public ReportCustomerBuyerCycleCountUCL() : base(r => r.controller.CustomerBuyerCycleCount(r.From, r.To)) { }
    }

    /// <summary>毛利统计</summary>
    public class ReportSaleProfitUCL : ReportUCL
    {
        public ReportSaleProfitUCL() : base(r => r.controller.SaleProfit(r.From, r.To)) { }
    }

    /// <summary>商品按月销售统计</summary>
    public class ReportItemSaleByMonthUCL : ReportUCL
    {
        public ReportItemSaleByMonthUCL() : base(r => r.controller.ItemSaleByMonth(r.From, r.To)) { }
    }
}
