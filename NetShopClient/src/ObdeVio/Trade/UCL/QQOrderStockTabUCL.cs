/*
 * Shows seven order-status tabs whose titles carry order counts, and one shared order grid that
 * moves into whichever tab is selected. Each tab has its own OrderListDTO filter. The Bind*Count
 * methods set that tab's status fields on its filter, ask the controller for a count and write it
 * into the tab title. The selection handler sets the same fields again and binds the grid to the
 * selected tab's filter. GetOrderListDTO points all seven filters at one caller-supplied object,
 * so every step overwrites the status fields it needs before using them.
 */
using System;
using System.Windows.Forms;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client;
using NetShop.OperateUtil;

namespace NetShop.Client.ObdeVio.Trade.UCL
{
    public partial class QQOrderStockTabUCL : UserControl
    {
        /// <summary>
        /// Used only for the tab counts; the grid loads its rows itself through BindingGrid.
        /// </summary>
        private OrderListController controller;
        /// <summary>
        /// Each field is one tab's filter. Both its count method and the selection handler write
        /// into it, so its status fields hold whatever was set last.
        /// </summary>
        private OrderListDTO sendgoodsCountDTO = new OrderListDTO();
        private OrderListDTO sendGoodsedCountDTO = new OrderListDTO();
        private OrderListDTO stockCountDTO = new OrderListDTO();
        private OrderListDTO stockedCountDTO = new OrderListDTO();
        private OrderListDTO refundCountDTO = new OrderListDTO();
        private OrderListDTO tradeSucCountDTO = new OrderListDTO();
        private OrderListDTO tradeClosedCountDTO = new OrderListDTO();

        /// <summary>
        /// One grid instance serves every tab. A control can have only one parent, so adding it to
        /// a tab takes it out of the tab that held it before.
        /// </summary>
        public QQOrderListGridUCL orderListGridUCL = new QQOrderListGridUCL();
        /// <summary>
        /// Assigned only at the end of the selection handler, so it stays null until that handler
        /// has run.
        /// </summary>
        public MyDataGridViewWithCheckBox dgvList;

        /// <summary>
        /// At build time each tab gets its own filter object tagged obdevio, and each tab's count is
        /// filled in. The to-ship tab starts selected.
        /// </summary>
        public QQOrderStockTabUCL()
        {
            InitializeComponent();
            this.controller = new OrderListController();
            // Every filter is given this order type before any count query runs.
            sendgoodsCountDTO.OrderType = OrderTypeEnum.obdevio;
            sendGoodsedCountDTO.OrderType = OrderTypeEnum.obdevio;
            stockCountDTO.OrderType = OrderTypeEnum.obdevio;
            stockedCountDTO.OrderType = OrderTypeEnum.obdevio;
            refundCountDTO.OrderType = OrderTypeEnum.obdevio;
            tradeSucCountDTO.OrderType = OrderTypeEnum.obdevio;
            tradeClosedCountDTO.OrderType = OrderTypeEnum.obdevio;

            // Each call is a separate controller query, so building the control costs seven count
            // queries.
            BindSendgoodsCount(sendgoodsCountDTO);
            BindSendGoodsedCount(sendGoodsedCountDTO);
            BindStockCount(stockCountDTO);
            BindStockedCount(stockedCountDTO);
            BindRefundCount(refundCountDTO);
            BindTradeSucCount(tradeSucCountDTO);
            BindTradeClosedCount(tradeClosedCountDTO);
            this.myTabControl1.SelectedTab = this.tabSendgoods;
        }

        public void GetOrderListDTO(OrderListDTO orderListDTO)
        {
            // From here on, all seven fields are the same object, and the caller's object is
            // changed in place by every call that follows.
            this.sendgoodsCountDTO = orderListDTO;
            this.sendGoodsedCountDTO = orderListDTO;
            this.stockCountDTO = orderListDTO;
            this.stockedCountDTO = orderListDTO;
            this.refundCountDTO = orderListDTO;
            this.tradeSucCountDTO = orderListDTO;
            this.tradeClosedCountDTO = orderListDTO;
            BindSendgoodsCount(sendgoodsCountDTO);
            BindSendGoodsedCount(sendGoodsedCountDTO);
            BindStockCount(stockCountDTO);
            BindStockedCount(stockedCountDTO);
            BindRefundCount(refundCountDTO);
            BindTradeSucCount(tradeSucCountDTO);
            BindTradeClosedCount(tradeClosedCountDTO);
            // The handler ignores sender and e, so null is allowed. It runs last so that it resets
            // the shared object for the selected tab after the seven count calls have left it
            // holding the trade-closed values.
            myTabControl1_SelectedIndexChanged(null, null);//刷新当前tabPage中的orderListGridUCL
        }

        private void BindSendgoodsCount(OrderListDTO dto)
        {
            // Tabs that have been removed from the tab control skip their query, and their titles
            // are left as they were.
            if (this.myTabControl1.Contains(this.tabSendgoods))
            {
                dto.OnlineOrderType = OnlineOrderTypeEnum.WaitSendGoods;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                // With a count of 12 the title reads "待发货(12)".
                this.tabSendgoods.Text = "待发货(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        private void BindSendGoodsedCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabSendGoodsed))
            {
                dto.OnlineOrderType = OnlineOrderTypeEnum.Completed;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabSendGoodsed.Text = "已发货(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        private void BindStockCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabStock))
            {
                // OnlineOrderType is not set here, so this count uses whatever value the filter
                // already holds.
                dto.isStockOrderState = true;
                dto.KcSaleCheckState = 0;
                this.tabStock.Text = "待出库(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        private void BindStockedCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabStocked))
            {
                // This is the only tab that filters on KcSaleCheckState 1, and it uses the All
                // online type.
                dto.OnlineOrderType = OnlineOrderTypeEnum.All;
                dto.KcSaleCheckState = 1;
                dto.isStockOrderState = false;
                this.tabStocked.Text = "已出库(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        private void BindRefundCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabRefund))
            {
                dto.OnlineOrderType = OnlineOrderTypeEnum.RefundOrder;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabRefund.Text = "退款单(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        private void BindTradeSucCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabTradeSuc))
            {
                dto.OnlineOrderType = OnlineOrderTypeEnum.SendedWaitCheck;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabTradeSuc.Text = "交易成功(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        private void BindTradeClosedCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabTradeClosed))
            {
                dto.OnlineOrderType = OnlineOrderTypeEnum.NotSendTradeClosed;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabTradeClosed.Text = "交易关闭(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        /// <summary>
        /// Public, so GetOrderListDTO and outside code can refresh the grid. Each branch clears the
        /// selected tab, puts the shared grid into it, resets that tab's filter fields and binds
        /// the grid.
        /// </summary>
        public void myTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set on every call because the grid may be moved into a different tab page.
            orderListGridUCL.Dock = DockStyle.Fill;
            if (this.myTabControl1.SelectedTab == this.tabSendgoods)
            {
                // The tab pages have no designer children, so Clear only removes what an earlier
                // call added.
                this.tabSendgoods.Controls.Clear();
                this.tabSendgoods.Controls.Add(this.orderListGridUCL);
                // The fields are reset before binding because the filter may be shared with the
                // other tabs after GetOrderListDTO.
                sendgoodsCountDTO.OnlineOrderType = OnlineOrderTypeEnum.WaitSendGoods;
                sendgoodsCountDTO.isStockOrderState = false;
                sendgoodsCountDTO.KcSaleCheckState = 0;
                this.orderListGridUCL.BindingGrid(sendgoodsCountDTO);
            }
            if (this.myTabControl1.SelectedTab == this.tabSendGoodsed)
            {
                this.tabSendGoodsed.Controls.Clear();
                this.tabSendGoodsed.Controls.Add(this.orderListGridUCL);
                sendGoodsedCountDTO.OnlineOrderType = OnlineOrderTypeEnum.Completed;
                sendGoodsedCountDTO.isStockOrderState = false;
                sendGoodsedCountDTO.KcSaleCheckState = 0;
                this.orderListGridUCL.BindingGrid(sendGoodsedCountDTO);
            }
            if (this.myTabControl1.SelectedTab == this.tabStock)
            {
                this.tabStock.Controls.Clear();
                this.tabStock.Controls.Add(this.orderListGridUCL);
                // Like BindStockCount, this branch leaves OnlineOrderType as it was.
                stockCountDTO.isStockOrderState = true;
                stockCountDTO.KcSaleCheckState = 0;
                this.orderListGridUCL.BindingGrid(stockCountDTO);
            }
            if (this.myTabControl1.SelectedTab == this.tabStocked)
            {
                this.tabStocked.Controls.Clear();
                this.tabStocked.Controls.Add(this.orderListGridUCL);
                stockedCountDTO.OnlineOrderType = OnlineOrderTypeEnum.All;
                stockedCountDTO.KcSaleCheckState = 1;
                stockedCountDTO.isStockOrderState = false;
                this.orderListGridUCL.BindingGrid(stockedCountDTO);
            }
            if (this.myTabControl1.SelectedTab == this.tabRefund)
            {
                this.tabRefund.Controls.Clear();
                this.tabRefund.Controls.Add(this.orderListGridUCL);
                refundCountDTO.OnlineOrderType = OnlineOrderTypeEnum.RefundOrder;
                refundCountDTO.isStockOrderState = false;
                refundCountDTO.KcSaleCheckState = 0;
                this.orderListGridUCL.BindingGrid(refundCountDTO);
            }

            if (this.myTabControl1.SelectedTab == this.tabTradeSuc)
            {
                this.tabTradeSuc.Controls.Clear();
                this.tabTradeSuc.Controls.Add(this.orderListGridUCL);
                tradeSucCountDTO.OnlineOrderType = OnlineOrderTypeEnum.SendedWaitCheck;
                tradeSucCountDTO.isStockOrderState = false;
                tradeSucCountDTO.KcSaleCheckState = 0;
                this.orderListGridUCL.BindingGrid(tradeSucCountDTO);
            }
            if (this.myTabControl1.SelectedTab == this.tabTradeClosed)
            {
                this.tabTradeClosed.Controls.Clear();
                this.tabTradeClosed.Controls.Add(this.orderListGridUCL);
                tradeClosedCountDTO.OnlineOrderType = OnlineOrderTypeEnum.NotSendTradeClosed;
                tradeClosedCountDTO.isStockOrderState = false;
                tradeClosedCountDTO.KcSaleCheckState = 0;
                this.orderListGridUCL.BindingGrid(tradeClosedCountDTO);
            }
            // Taken after binding, so callers get the grid's current list for the active tab.
            dgvList = orderListGridUCL.dgvBillList;
        }
    }
}
