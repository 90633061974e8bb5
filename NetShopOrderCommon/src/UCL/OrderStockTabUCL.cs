/*
 * Shows online-store orders split into status tabs. Each tab caption carries an order count, and
 * the selected tab hosts a shared order grid. The constructor and GetOrderListDTO run the seven
 * Bind...Count methods, each of which sets status filters on an OrderListDTO and asks
 * OrderListController for a count. They then call the selection handler to fill the grid. The
 * handler moves the single OrderListGridUCL into the selected page, sets that tab's filters, binds
 * it and exposes the grid's list as dgvList. The stock and stocked tabs are removed at
 * construction, so their count and grid branches do nothing unless those pages are put back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon.UCL
{
    /// <summary>
    /// Tab host for order lists; outside code reaches the visible rows through dgvList, which is
    /// refreshed at the end of each selection change.
    /// </summary>
    public class OrderStockTabUCL : UserControl
    {
        /// <summary>
        /// Designer container; nothing in this class adds to it, so Dispose skips it while it stays
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public NetShop.Controls.MyTabControl myTabControl1;
        private System.Windows.Forms.TabPage tabSendgoods;
        private System.Windows.Forms.TabPage tabSendGoodsed;
        private System.Windows.Forms.TabPage tabStock;
        private System.Windows.Forms.TabPage tabStocked;
        private System.Windows.Forms.TabPage tabRefund;
        private System.Windows.Forms.TabPage tabTradeSuc;
        private System.Windows.Forms.TabPage tabTradeClosed;
        /// <summary>
        /// Points at the grid inside orderListGridUCL; it is null until the first selection change,
        /// which the constructor triggers.
        /// </summary>
        public NetShop.Controls.MyDataGridViewWithCheckBox dgvList;
        /// <summary>
        /// Supplies the per-tab order counts from a filled-in OrderListDTO.
        /// </summary>
        private OrderListController controller;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the seven tab pages in a fixed order (index 0 to 6) and wires the selection
        /// handler; the pages start empty because the grid is added only when a tab is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.myTabControl1 = new NetShop.Controls.MyTabControl();
            this.tabSendgoods = new System.Windows.Forms.TabPage();
            this.tabSendGoodsed = new System.Windows.Forms.TabPage();
            this.tabStock = new System.Windows.Forms.TabPage();
            this.tabStocked = new System.Windows.Forms.TabPage();
            this.tabRefund = new System.Windows.Forms.TabPage();
            this.tabTradeSuc = new System.Windows.Forms.TabPage();
            this.tabTradeClosed = new System.Windows.Forms.TabPage();
            this.myTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myTabControl1
            // 
            this.myTabControl1.Controls.Add(this.tabSendgoods);
            this.myTabControl1.Controls.Add(this.tabSendGoodsed);
            this.myTabControl1.Controls.Add(this.tabStock);
            this.myTabControl1.Controls.Add(this.tabStocked);
            this.myTabControl1.Controls.Add(this.tabRefund);
            this.myTabControl1.Controls.Add(this.tabTradeSuc);
            this.myTabControl1.Controls.Add(this.tabTradeClosed);
            this.myTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myTabControl1.Location = new System.Drawing.Point(0, 0);
            this.myTabControl1.Name = "myTabControl1";
            this.myTabControl1.SelectedIndex = 0;
            this.myTabControl1.Size = new System.Drawing.Size(792, 317);
            this.myTabControl1.TabIndex = 2;
            this.myTabControl1.SelectedIndexChanged += new System.EventHandler(this.myTabControl1_SelectedIndexChanged);
            // 
            // tabSendgoods
            // 
            this.tabSendgoods.Location = new System.Drawing.Point(4, 21);
            this.tabSendgoods.Name = "tabSendgoods";
            this.tabSendgoods.Padding = new System.Windows.Forms.Padding(3);
            this.tabSendgoods.Size = new System.Drawing.Size(784, 292);
            this.tabSendgoods.TabIndex = 0;
            this.tabSendgoods.Text = "待发货";
            this.tabSendgoods.UseVisualStyleBackColor = true;
            // 
            // tabSendGoodsed
            // 
            this.tabSendGoodsed.Location = new System.Drawing.Point(4, 21);
            this.tabSendGoodsed.Name = "tabSendGoodsed";
            this.tabSendGoodsed.Padding = new System.Windows.Forms.Padding(3);
            this.tabSendGoodsed.Size = new System.Drawing.Size(784, 292);
            this.tabSendGoodsed.TabIndex = 1;
            this.tabSendGoodsed.Text = "已发货";
            this.tabSendGoodsed.UseVisualStyleBackColor = true;
            // 
            // tabStock
            // 
            this.tabStock.Location = new System.Drawing.Point(4, 21);
            this.tabStock.Name = "tabStock";
            this.tabStock.Padding = new System.Windows.Forms.Padding(3);
            this.tabStock.Size = new System.Drawing.Size(784, 292);
            this.tabStock.TabIndex = 2;
            this.tabStock.Text = "待出库";
            this.tabStock.UseVisualStyleBackColor = true;
            // 
            // tabStocked
            // 
            this.tabStocked.Location = new System.Drawing.Point(4, 21);
            this.tabStocked.Name = "tabStocked";
            this.tabStocked.Padding = new System.Windows.Forms.Padding(3);
            this.tabStocked.Size = new System.Drawing.Size(784, 292);
            this.tabStocked.TabIndex = 3;
            this.tabStocked.Text = "已出库";
            this.tabStocked.UseVisualStyleBackColor = true;
            // 
            // tabRefund
            // 
            this.tabRefund.Location = new System.Drawing.Point(4, 21);
            this.tabRefund.Name = "tabRefund";
            this.tabRefund.Padding = new System.Windows.Forms.Padding(3);
            this.tabRefund.Size = new System.Drawing.Size(784, 292);
            this.tabRefund.TabIndex = 4;
            this.tabRefund.Text = "退款单";
            this.tabRefund.UseVisualStyleBackColor = true;
            // 
            // tabTradeSuc
            // 
            this.tabTradeSuc.Location = new System.Drawing.Point(4, 21);
            this.tabTradeSuc.Name = "tabTradeSuc";
            this.tabTradeSuc.Size = new System.Drawing.Size(784, 292);
            this.tabTradeSuc.TabIndex = 5;
            this.tabTradeSuc.Text = "交易成功";
            this.tabTradeSuc.UseVisualStyleBackColor = true;
            // 
            // tabTradeClosed
            // 
            this.tabTradeClosed.Location = new System.Drawing.Point(4, 21);
            this.tabTradeClosed.Name = "tabTradeClosed";
            this.tabTradeClosed.Size = new System.Drawing.Size(784, 292);
            this.tabTradeClosed.TabIndex = 6;
            this.tabTradeClosed.Text = "交易关闭";
            this.tabTradeClosed.UseVisualStyleBackColor = true;
            // 
            // OrderStockTabUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myTabControl1);
            this.Name = "OrderStockTabUCL";
            this.Size = new System.Drawing.Size(792, 317);
            this.myTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public OrderStockTabUCL()
        {
            InitializeComponent();
            // Drop the two stock tabs; every Bind...Count method checks Contains first, so these
            // pages get no count query and the handler never reaches their branches.
            this.myTabControl1.TabPages.Remove(this.tabStock);
            this.myTabControl1.TabPages.Remove(this.tabStocked);
            // The controller must exist before the Bind calls below, as each one queries it.
            controller = new OrderListController();
            // Field initializers have already run, so the seven DTOs are separate objects here;
            // each gets the online-store order type before its first count.
            sendgoodsCountDTO.OrderType = OrderTypeEnum.网店订单;
            sendGoodsedCountDTO.OrderType = OrderTypeEnum.网店订单;
            stockCountDTO.OrderType = OrderTypeEnum.网店订单;
            stockedCountDTO.OrderType = OrderTypeEnum.网店订单;
            refundCountDTO.OrderType = OrderTypeEnum.网店订单;
            tradeSucCountDTO.OrderType = OrderTypeEnum.网店订单;
            tradeClosedCountDTO.OrderType = OrderTypeEnum.网店订单;
            // Each DTO is its own object at this point, so one Bind cannot change another tab's
            // filters.
            BindSendgoodsCount(sendgoodsCountDTO);
            BindSendGoodsedCount(sendGoodsedCountDTO);
            BindStockCount(stockCountDTO);
            BindStockedCount(stockedCountDTO);
            BindRefundCount(refundCountDTO);
            BindTradeSucCount(tradeSucCountDTO);
            BindTradeClosedCount(tradeClosedCountDTO);
            this.myTabControl1.SelectedTab = this.tabSendgoods;
            // Called directly so the grid is placed on the first tab and bound right away; the
            // handler reads only SelectedTab, so null arguments are fine.
            myTabControl1_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Per-tab filter objects; each Bind method and handler branch overwrites the status fields
        /// it uses (OnlineOrderType, isStockOrderState, KcSaleCheckState), while other fields such
        /// as OrderType carry over.
        /// </summary>
        private NetShop.Client.DTO.OrderListDTO sendgoodsCountDTO = new OrderListDTO();//待发货
        private NetShop.Client.DTO.OrderListDTO sendGoodsedCountDTO = new OrderListDTO();//已发货
        private NetShop.Client.DTO.OrderListDTO stockCountDTO = new OrderListDTO();     //待出库
        private NetShop.Client.DTO.OrderListDTO stockedCountDTO = new OrderListDTO();   //已出库
        private NetShop.Client.DTO.OrderListDTO refundCountDTO = new OrderListDTO();    //退款
        private NetShop.Client.DTO.OrderListDTO tradeSucCountDTO = new OrderListDTO();  //交易成功
        private NetShop.Client.DTO.OrderListDTO tradeClosedCountDTO = new OrderListDTO();//交易关闭

        /// <summary>
        /// One grid control shared by all tabs; it is moved to whichever page is selected.
        /// </summary>
        public OrderListGridUCL orderListGridUCL = new OrderListGridUCL();

        /// <summary>
        /// 获取条件
        /// </summary>
        /// <param name="orderListDTO"></param>
        public void GetOrderListDTO(NetShop.Client.DTO.OrderListDTO orderListDTO)
        {
            // All seven fields now refer to the caller's single object, so every Bind below
            // rewrites the same status fields and the last one wins. After the Bind calls, the
            // object holds the trade-closed filters (AssignTradeClosed, false, 0); if the
            // sent-goods tab is selected, the handler switches it back to Assign before binding.
            // OrderType is not set here, so the caller's value is used.
            sendgoodsCountDTO = orderListDTO;
            sendGoodsedCountDTO = orderListDTO;
            stockCountDTO = orderListDTO;
            stockedCountDTO = orderListDTO;
            refundCountDTO = orderListDTO;
            tradeSucCountDTO = orderListDTO;
            tradeClosedCountDTO = orderListDTO;
            BindSendgoodsCount(sendgoodsCountDTO);
            BindSendGoodsedCount(sendGoodsedCountDTO);
            BindStockCount(stockCountDTO);
            BindStockedCount(stockedCountDTO);
            BindRefundCount(refundCountDTO);
            BindTradeSucCount(tradeSucCountDTO);
            BindTradeClosedCount(tradeClosedCountDTO);
            // Rebind the visible tab so the grid reflects the new conditions.
            myTabControl1_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 绑定待发货数
        /// </summary>
        /// <param name="dto"></param>
        private void BindSendgoodsCount(OrderListDTO dto)
        {
            // Contains checks that the page is still a child of the tab control; removed pages are
            // skipped with no query.
            if (this.myTabControl1.Contains(this.tabSendgoods))
            {
                dto.OnlineOrderType = OnlineOrderTypeEnum.Assign;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                // Caption is the label plus the count in brackets, e.g. a count of 12 gives
                // 待发货(12).
                this.tabSendgoods.Text = "待发货(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        /// <summary>
        /// 绑定已发货数
        /// </summary>
        /// <param name="dto"></param>
        private void BindSendGoodsedCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabSendGoodsed))
            {
                dto.OnlineOrderType = OnlineOrderTypeEnum.AssignEd;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabSendGoodsed.Text = "已发货(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        /// <summary>
        /// 绑定待出库数
        /// </summary>
        /// <param name="dto"></param>
        private void BindStockCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabStock))
            {
                // OnlineOrderType is left as the DTO already carries it; only the stock flag and
                // check state are set.
                dto.isStockOrderState = true;
                dto.KcSaleCheckState = 0;
                this.tabStock.Text = "待出库(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        /// <summary>
        /// 绑定已出库数
        /// </summary>
        /// <param name="dto"></param>
        private void BindStockedCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabStocked))
            {
                // Stocked orders are picked by KcSaleCheckState 1 with no online status filter,
                // while the other tabs use state 0.
                dto.OnlineOrderType = OnlineOrderTypeEnum.None;
                dto.KcSaleCheckState = 1;
                dto.isStockOrderState = false;
                this.tabStocked.Text = "已出库(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        /// <summary>
        /// 绑定退款
        /// </summary>
        /// <param name="dto"></param>
        private void BindRefundCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabRefund))
            {
                dto.OnlineOrderType = OnlineOrderTypeEnum.AssignRefunded;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabRefund.Text = "退款单(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        /// <summary>
        /// 绑定交易成功
        /// </summary>
        /// <param name="dto"></param>
        private void BindTradeSucCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabTradeSuc))
            {
                dto.OnlineOrderType = OnlineOrderTypeEnum.AssignTradeSuccessed;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabTradeSuc.Text = "交易成功(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        /// <summary>
        /// 绑定交易关闭
        /// </summary>
        /// <param name="dto"></param>
        private void BindTradeClosedCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabTradeClosed))
            {
                dto.OnlineOrderType = OnlineOrderTypeEnum.AssignTradeClosed;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabTradeClosed.Text = "交易关闭(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        /// <summary>
        /// Public so the constructor and GetOrderListDTO can call it with null arguments; it reads
        /// only SelectedTab.
        /// </summary>
        public void myTabControl1_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Fill is set on each call because the same grid instance is reparented into different
            // pages.
            orderListGridUCL.Dock = DockStyle.Fill;
            if (this.myTabControl1.SelectedTab == this.tabSendgoods)
            {
                // Clearing first empties the page; Add then moves the grid here, which also takes
                // it off the page it was on before.
                this.tabSendgoods.Controls.Clear();
                this.tabSendgoods.Controls.Add(orderListGridUCL);
                sendgoodsCountDTO.OnlineOrderType = OnlineOrderTypeEnum.Assign;
                sendgoodsCountDTO.isStockOrderState = false;
                sendgoodsCountDTO.KcSaleCheckState = 0;
                // The filters are set again here because the DTO may be shared with other tabs
                // (see GetOrderListDTO) and still hold another tab's state.
                orderListGridUCL.BindingGrid(sendgoodsCountDTO);
            }
            else if (this.myTabControl1.SelectedTab == this.tabSendGoodsed)
            {
                this.tabSendGoodsed.Controls.Clear();
                this.tabSendGoodsed.Controls.Add(orderListGridUCL);
                sendGoodsedCountDTO.OnlineOrderType = OnlineOrderTypeEnum.AssignEd;
                sendGoodsedCountDTO.isStockOrderState = false;
                sendGoodsedCountDTO.KcSaleCheckState = 0;
                orderListGridUCL.BindingGrid(sendGoodsedCountDTO);
            }
            else if (this.myTabControl1.SelectedTab == this.tabStock)
            {
                this.tabStock.Controls.Clear();
                this.tabStock.Controls.Add(orderListGridUCL);
                // As in BindStockCount, OnlineOrderType is kept from earlier use.
                stockCountDTO.isStockOrderState = true;
                stockCountDTO.KcSaleCheckState = 0;
                orderListGridUCL.BindingGrid(stockCountDTO);
            }
            else if (this.myTabControl1.SelectedTab == this.tabStocked)
            {
                this.tabStocked.Controls.Clear();
                this.tabStocked.Controls.Add(orderListGridUCL);
                stockedCountDTO.OnlineOrderType = OnlineOrderTypeEnum.None;
                stockedCountDTO.KcSaleCheckState = 1;
                stockedCountDTO.isStockOrderState = false;
                orderListGridUCL.BindingGrid(stockedCountDTO);
            }
            else if (this.myTabControl1.SelectedTab == this.tabRefund)
            {
                this.tabRefund.Controls.Clear();
                this.tabRefund.Controls.Add(orderListGridUCL);
                refundCountDTO.OnlineOrderType = OnlineOrderTypeEnum.AssignRefunded;
                refundCountDTO.isStockOrderState = false;
                refundCountDTO.KcSaleCheckState = 0;
                orderListGridUCL.BindingGrid(refundCountDTO);
            }
            else if (this.myTabControl1.SelectedTab == this.tabTradeSuc)
            {
                this.tabTradeSuc.Controls.Clear();
                this.tabTradeSuc.Controls.Add(orderListGridUCL);
                tradeSucCountDTO.OnlineOrderType = OnlineOrderTypeEnum.AssignTradeSuccessed;
                tradeSucCountDTO.isStockOrderState = false;
                tradeSucCountDTO.KcSaleCheckState = 0;
                orderListGridUCL.BindingGrid(tradeSucCountDTO);
            }
            else if (this.myTabControl1.SelectedTab == this.tabTradeClosed)
            {
                this.tabTradeClosed.Controls.Clear();
                this.tabTradeClosed.Controls.Add(orderListGridUCL);
                tradeClosedCountDTO.OnlineOrderType = OnlineOrderTypeEnum.AssignTradeClosed;
                tradeClosedCountDTO.isStockOrderState = false;
                tradeClosedCountDTO.KcSaleCheckState = 0;
                orderListGridUCL.BindingGrid(tradeClosedCountDTO);
            }
            // Refreshed on every call, even if no branch matched, so it follows the grid's current
            // list.
            dgvList = orderListGridUCL.dgBillList;
        }
    }
}
