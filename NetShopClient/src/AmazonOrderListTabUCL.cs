/*
 * Shows a shop's orders across five status tabs, and each tab caption carries the order count that
 * OrderListController returns for that status. A single AmazonOrderListGridUCL is shared by all
 * tabs. On each tab change it is moved into the selected tab and rebound with that tab's filter
 * object. Before any count or bind, the status, shop id, stock flag and check state are set on the
 * filter, so those four fields never carry over from an earlier use. The constructor counts every
 * tab and opens the send-goods tab, and GetOrderListDTO repeats this with a filter the caller
 * supplies.
 */
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NetShop.Client
{
    public class AmazonOrderListTabUCL : UserControl
    {

        private IContainer components;

        public NetShop.Controls.MyTabControl myTabControl1;

        private TabPage tabObligation;

        private TabPage tabSendGoods;

        private TabPage tabReceiving;

        private TabPage tabTradeClosed;

        private TabPage tabTradeSuc;

        /// <summary>
        /// Public handle to the shared grid's dgBillList. It is reassigned at the end of every
        /// selection change, which includes the one the constructor triggers.
        /// </summary>
        public NetShop.Controls.MyDataGridViewWithCheckBox dgvList;

        /// <summary>
        /// One filter object per tab. The constructor keeps them separate, but after
        /// GetOrderListDTO all five refer to the caller's single object.
        /// </summary>
        private OrderListDTO sendgoodsCountDTO = new OrderListDTO();

        private OrderListDTO receivinDTO = new OrderListDTO();

        private OrderListDTO obligationDTO = new OrderListDTO();

        private OrderListDTO tradeSucCountDTO = new OrderListDTO();

        private OrderListDTO tradeClosedDTO = new OrderListDTO();

        /// <summary>
        /// The only grid instance. It moves between tab pages rather than being created once per
        /// tab.
        /// </summary>
        public AmazonOrderListGridUCL orderListGridUCL = new AmazonOrderListGridUCL();

        private OrderListController controller;

        private int shopId;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tabs are added in the order obligation, send goods, receiving, trade-suc, trade-closed,
        /// and this is the order the user sees. TabIndex values do not change it.
        /// </summary>
        private void InitializeComponent()
        {
            this.myTabControl1 = new NetShop.Controls.MyTabControl();
            this.tabObligation = new System.Windows.Forms.TabPage();
            this.tabSendGoods = new System.Windows.Forms.TabPage();
            this.tabReceiving = new System.Windows.Forms.TabPage();
            this.tabTradeClosed = new System.Windows.Forms.TabPage();
            this.tabTradeSuc = new System.Windows.Forms.TabPage();
            this.myTabControl1.SuspendLayout();
            base.SuspendLayout();
            this.myTabControl1.Controls.Add(this.tabObligation);
            this.myTabControl1.Controls.Add(this.tabSendGoods);
            this.myTabControl1.Controls.Add(this.tabReceiving);
            this.myTabControl1.Controls.Add(this.tabTradeSuc);
            this.myTabControl1.Controls.Add(this.tabTradeClosed);
            this.myTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myTabControl1.Location = new System.Drawing.Point(0, 0);
            this.myTabControl1.Name = "myTabControl1";
            this.myTabControl1.SelectedIndex = 0;
            this.myTabControl1.Size = new System.Drawing.Size(683, 259);
            this.myTabControl1.TabIndex = 4;
            this.myTabControl1.SelectedIndexChanged += new System.EventHandler(this.myTabControl1_SelectedIndexChanged);
            this.tabObligation.Location = new System.Drawing.Point(4, 21);
            this.tabObligation.Name = "tabObligation";
            this.tabObligation.Padding = new System.Windows.Forms.Padding(3);
            this.tabObligation.Size = new System.Drawing.Size(675, 234);
            this.tabObligation.TabIndex = 0;
            this.tabObligation.Text = "待付款";
            this.tabObligation.UseVisualStyleBackColor = true;
            this.tabSendGoods.Location = new System.Drawing.Point(4, 21);
            this.tabSendGoods.Name = "tabSendGoods";
            this.tabSendGoods.Padding = new System.Windows.Forms.Padding(3);
            this.tabSendGoods.Size = new System.Drawing.Size(675, 234);
            this.tabSendGoods.TabIndex = 1;
            this.tabSendGoods.Text = "待发货";
            this.tabSendGoods.UseVisualStyleBackColor = true;
            this.tabReceiving.Location = new System.Drawing.Point(4, 21);
            this.tabReceiving.Name = "tabReceiving";
            this.tabReceiving.Padding = new System.Windows.Forms.Padding(3);
            this.tabReceiving.Size = new System.Drawing.Size(675, 234);
            this.tabReceiving.TabIndex = 2;
            this.tabReceiving.Text = "已发货";
            this.tabReceiving.UseVisualStyleBackColor = true;
            this.tabTradeClosed.Location = new System.Drawing.Point(4, 21);
            this.tabTradeClosed.Name = "tabTradeClosed";
            this.tabTradeClosed.Size = new System.Drawing.Size(675, 234);
            this.tabTradeClosed.TabIndex = 6;
            this.tabTradeClosed.Text = "交易关闭";
            this.tabTradeClosed.UseVisualStyleBackColor = true;
            this.tabTradeSuc.Location = new System.Drawing.Point(4, 21);
            this.tabTradeSuc.Name = "tabTradeSuc";
            this.tabTradeSuc.Size = new System.Drawing.Size(675, 234);
            this.tabTradeSuc.TabIndex = 7;
            this.tabTradeSuc.Text = "需确认发票";
            this.tabTradeSuc.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.myTabControl1);
            base.Name = "AmazonOrderListTabUCL";
            base.Size = new System.Drawing.Size(683, 259);
            this.myTabControl1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public AmazonOrderListTabUCL(int shopId)
        {
            // Must come first because every Bind method checks that its tab page is in
            // myTabControl1 and writes that page's caption.
            this.InitializeComponent();
            this.controller = new OrderListController();
            this.sendgoodsCountDTO.OrderType = OperateUtil.OrderTypeEnum.ALL;
            this.receivinDTO.OrderType = OperateUtil.OrderTypeEnum.ALL;
            this.obligationDTO.OrderType = OperateUtil.OrderTypeEnum.ALL;
            this.tradeSucCountDTO.OrderType = OperateUtil.OrderTypeEnum.ALL;
            this.tradeClosedDTO.OrderType = OperateUtil.OrderTypeEnum.ALL;
            // Set before the Bind calls, since each of them copies shopId into its filter.
            this.shopId = shopId;
            this.BindSendgoodsCount(this.sendgoodsCountDTO);
            this.BindReceiving(this.receivinDTO);
            this.BindObligation(this.obligationDTO);
            this.BindTradeSucCount(this.tradeSucCountDTO);
            this.BindTradeClosedCount(this.tradeClosedDTO);
            // Opens on the send-goods tab instead of the first tab.
            this.myTabControl1.SelectedTab = this.tabSendGoods;
            // Called directly with null sender and args, which the handler ignores, so the grid is
            // bound even if setting SelectedTab raised no event.
            this.myTabControl1_SelectedIndexChanged(null, null);
        }

        public void GetOrderListDTO(OrderListDTO orderListDTO)
        {
            this.sendgoodsCountDTO = orderListDTO;
            this.receivinDTO = orderListDTO;
            this.obligationDTO = orderListDTO;
            this.tradeSucCountDTO = orderListDTO;
            this.tradeClosedDTO = orderListDTO;
            this.BindSendgoodsCount(this.sendgoodsCountDTO);
            this.BindReceiving(this.receivinDTO);
            this.BindObligation(this.obligationDTO);
            this.BindTradeSucCount(this.tradeSucCountDTO);
            this.BindTradeClosedCount(this.tradeClosedDTO);
            myTabControl1_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Writes the tab's four filter fields onto dto, asks the controller for a matching count,
        /// and sets the caption to the label followed by the count in parentheses, such as 12
        /// giving "(12)". The other four Bind methods work the same way with their own status.
        /// </summary>
        private void BindSendgoodsCount(OrderListDTO dto)
        {
            // Contains also matches nested controls. Since myTabControl1 is public, outside code
            // could remove this page, and then both the filter change and the count query are
            // skipped.
            if (this.myTabControl1.Contains(this.tabSendGoods))
            {
                dto.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WFH;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = OperateUtil.KcSaleCheckStateEnum.All;
                this.tabSendGoods.Text = "待发货(" + this.controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }
        private void BindReceiving(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabReceiving))
            {
                dto.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WQR;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = OperateUtil.KcSaleCheckStateEnum.All;
                this.tabReceiving.Text = "已发货(" + this.controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        private void BindObligation(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabObligation))
            {
                dto.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.S;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = OperateUtil.KcSaleCheckStateEnum.All;
                this.tabObligation.Text = "待付款(" + this.controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        private void BindTradeSucCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabTradeSuc))
            {
                dto.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.TradeSuc;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = OperateUtil.KcSaleCheckStateEnum.All;
                this.tabTradeSuc.Text = "需确认发票(" + this.controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }



        private void BindTradeClosedCount(OrderListDTO dto)
        {
            if (this.myTabControl1.Contains(this.tabTradeClosed))
            {
                dto.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.TradeClose;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = OperateUtil.KcSaleCheckStateEnum.All;
                this.tabTradeClosed.Text = "交易关闭(" + this.controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        /// <summary>
        /// Also called by the constructor and GetOrderListDTO with null arguments. When no tab
        /// matches, the grid is left where it is and only dgvList is refreshed.
        /// </summary>
        public void myTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fill docking makes the grid take up whichever page it is placed on.
            this.orderListGridUCL.Dock = System.Windows.Forms.DockStyle.Fill;
            if (this.myTabControl1.SelectedTab == this.tabObligation)
            {
                // Clear removes anything else on the page. The next Add then takes the grid from
                // its previous tab, because a control can have only one parent.
                this.tabObligation.Controls.Clear();
                this.tabObligation.Controls.Add(this.orderListGridUCL);
                // The filter is set again here because, after GetOrderListDTO, a Bind method for
                // another tab may have left a different status on this shared object.
                this.obligationDTO.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.S;
                this.obligationDTO.isStockOrderState = false;
                this.obligationDTO.KcSaleCheckState = OperateUtil.KcSaleCheckStateEnum.All;
                this.obligationDTO.ShopId = shopId;
                this.orderListGridUCL.BindingGrid(this.obligationDTO);
            }
            else if (this.myTabControl1.SelectedTab == this.tabSendGoods)
            {
                this.tabSendGoods.Controls.Clear();
                this.tabSendGoods.Controls.Add(this.orderListGridUCL);
                this.sendgoodsCountDTO.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WFH;
                this.sendgoodsCountDTO.isStockOrderState = false;
                this.sendgoodsCountDTO.KcSaleCheckState = OperateUtil.KcSaleCheckStateEnum.All;
                this.sendgoodsCountDTO.ShopId = shopId;
                this.orderListGridUCL.BindingGrid(this.sendgoodsCountDTO);
            }
            else if (this.myTabControl1.SelectedTab == this.tabReceiving)
            {
                this.tabReceiving.Controls.Clear();
                this.tabReceiving.Controls.Add(this.orderListGridUCL);
                this.receivinDTO.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WQR;
                this.receivinDTO.isStockOrderState = false;
                this.receivinDTO.KcSaleCheckState = OperateUtil.KcSaleCheckStateEnum.All;
                this.receivinDTO.ShopId = shopId;
                this.orderListGridUCL.BindingGrid(this.receivinDTO);
            }
            else if (this.myTabControl1.SelectedTab == this.tabTradeClosed)
            {
                this.tabTradeClosed.Controls.Clear();
                this.tabTradeClosed.Controls.Add(this.orderListGridUCL);
                this.tradeClosedDTO.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.TradeClose;
                this.tradeClosedDTO.isStockOrderState = false;
                this.tradeClosedDTO.KcSaleCheckState = OperateUtil.KcSaleCheckStateEnum.All;
                this.tradeClosedDTO.ShopId = shopId;
                this.orderListGridUCL.BindingGrid(this.tradeClosedDTO);
            }
            else if (this.myTabControl1.SelectedTab == this.tabTradeSuc)
            {
                this.tabTradeSuc.Controls.Clear();
                this.tabTradeSuc.Controls.Add(this.orderListGridUCL);
                this.tradeSucCountDTO.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.TradeSuc;
                this.tradeSucCountDTO.isStockOrderState = false;
                this.tradeSucCountDTO.KcSaleCheckState = OperateUtil.KcSaleCheckStateEnum.All;
                this.tradeSucCountDTO.ShopId = shopId;
                this.orderListGridUCL.BindingGrid(this.tradeSucCountDTO);
            }
            // Read after binding so callers get the grid that belongs to the instance that was
            // just rebound.
            this.dgvList = this.orderListGridUCL.dgBillList;
        }
    }
}
