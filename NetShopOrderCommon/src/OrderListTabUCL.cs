/*
 * Shows one shop's orders split into seven status tabs, each caption carrying an order count from
 * OrderListController, plus one shared OrderListGridUCL. Each tab has its own OrderListDTO. The
 * Bind methods stamp a status, the shop id and fixed filters onto their DTO and ask for a count.
 * myTabControl1_SelectedIndexChanged stamps the same values, moves the grid into the selected tab
 * and binds it. The constructor and GetOrderListDTO both refresh all seven captions and then
 * rebind the grid for the current tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    public class OrderListTabUCL : UserControl
    {
        #region MyRegion
        private IContainer components;
        private TabPage tabReceiving;
        private TabPage tabAssessment;
        public MyTabControl myTabControl1;
        private TabPage tabObligation;
        public MyDataGridViewWithCheckBox dgvList;
        private TabPage tabSendGoods;
        private TabPage tabTradeSuc;
        private TabPage tabTradeClosed;
        private TabPage tabReturn;
        /// <summary>
        /// One query object per tab; the constructor sets each OrderType to _Tousu, and the Bind
        /// methods and tab handler overwrite the status, shop, stock-state and sale-check fields
        /// before every use.
        /// </summary>
        OrderListDTO sendgoodsCountDTO = new OrderListDTO();
        OrderListDTO receivingDTO = new OrderListDTO();
        OrderListDTO obligationDTO = new OrderListDTO();
        OrderListDTO assessmentDTO = new OrderListDTO();
        OrderListDTO refundCountDTO = new OrderListDTO();
        OrderListDTO tradeSucCountDTO = new OrderListDTO();
        OrderListDTO tradeClosedCountDTO = new OrderListDTO();
        #endregion
        /// <summary>
        /// Created in the constructor and used for every caption count.
        /// </summary>
        OrderListController controller;
        /// <summary>
        /// Taken from the constructor argument and written into each DTO before a count or grid
        /// bind.
        /// </summary>
        int shopId = 0;
        /// <summary>
        /// A single grid instance shared by all tabs; the tab handler moves it into whichever page
        /// is selected.
        /// </summary>
        public OrderListGridUCL orderListGridUCL = new OrderListGridUCL();
        public OrderListTabUCL(int shopid)
        {
            InitializeComponent();
            controller = new OrderListController();
            shopId = shopid;
            sendgoodsCountDTO.OrderType = OrderTypeEnum._Tousu;
            receivingDTO.OrderType = OrderTypeEnum._Tousu;
            obligationDTO.OrderType = OrderTypeEnum._Tousu;
            assessmentDTO.OrderType = OrderTypeEnum._Tousu;
            refundCountDTO.OrderType = OrderTypeEnum._Tousu;
            tradeSucCountDTO.OrderType = OrderTypeEnum._Tousu;
            tradeClosedCountDTO.OrderType = OrderTypeEnum._Tousu;
            // Captions are filled before any grid bind, so each tab shows its count from the
            // start.
            BindSendgoodsCount(sendgoodsCountDTO);
            BindReceiving(receivingDTO);
            BindObligation(obligationDTO);
            BindAssessment(assessmentDTO);
            BindRefundCount(refundCountDTO);
            BindTradeSucCount(tradeSucCountDTO);
            BindTradeClosedCount(tradeClosedCountDTO);
            myTabControl1.SelectedTab = tabSendGoods;
            // Called directly because the grid must be bound for the initial tab; the handler
            // never reads sender or e, so nulls are fine here.
            myTabControl1_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// 获取OrderListDTO
        /// </summary>
        /// <param name="orderListDTO"></param>
        public void GetOrderListDTO(OrderListDTO orderListDTO)
        {
            // After these assignments all seven fields refer to the one passed object. Each Bind
            // call below therefore overwrites its OnlineOrderType in turn, and the handler call at
            // the end sets the status again for the selected tab before the grid is bound.
            // OrderType is not set here, so the caller's value is kept.
            obligationDTO = orderListDTO;
            sendgoodsCountDTO = orderListDTO;
            receivingDTO = orderListDTO;
            refundCountDTO = orderListDTO;
            assessmentDTO = orderListDTO;
            tradeSucCountDTO = orderListDTO;
            tradeClosedCountDTO = orderListDTO;
            
            BindSendgoodsCount(sendgoodsCountDTO);
            BindReceiving(receivingDTO);
            BindObligation(obligationDTO);
            BindAssessment(assessmentDTO);
            BindRefundCount(refundCountDTO);
            BindTradeSucCount(tradeSucCountDTO);
            BindTradeClosedCount(tradeClosedCountDTO);
            // Rebinds the grid so the visible list matches the new query.
            myTabControl1_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// 待发货订单数量
        /// </summary>
        /// <param name="dto"></param>
        private void BindSendgoodsCount(OrderListDTO dto)
        {
            // Contains checks that the page is a child of myTabControl1; if it is not, no count
            // query runs and the caption is left unchanged. Example: a count of 12 gives the
            // caption "待发货(12)".
            if (myTabControl1.Contains(tabSendGoods))
            {
                // This tab maps to _Receive; the handler's branch for the same tab uses the same
                // value, so change both together.
                dto.OnlineOrderType = OnlineOrderTypeEnum._Receive;
                dto.ShopId = shopId;
                dto.isStockOrderState  = false;
                dto.KcSaleCheckState = 0;
                tabSendGoods.Text = "待发货(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }
        /// <summary>
        /// 待收货
        /// </summary>
        /// <param name="dto"></param>
        private void BindReceiving(OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabReceiving))
            {
                // This tab maps to _Send, matching its branch in the tab handler.
                dto.OnlineOrderType = OnlineOrderTypeEnum._Send;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                tabReceiving.Text = "待收货(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }
        /// <summary>
        /// 需要评价订单
        /// </summary>
        /// <param name="dto"></param>
        private void BindAssessment(OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabAssessment))
            {
                // Maps to _Assessment; the grid branch for this tab uses the same status.
                dto.OnlineOrderType = OnlineOrderTypeEnum._Assessment;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                tabAssessment.Text = "需要评价(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }
        /// <summary>
        /// 待付款
        /// </summary>
        /// <param name="dto"></param>
        private void BindObligation(OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabObligation))
            {
                // Maps to _Obligation, as does the handler branch for this tab.
                dto.OnlineOrderType = OnlineOrderTypeEnum._Obligation;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                tabObligation.Text = "待付款(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }
        /// <summary>
        /// 退款中订单
        /// </summary>
        /// <param name="dto"></param>
        private void BindRefundCount(OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabReturn))
            {
                // Maps to _Return, matching the handler's branch for tabReturn.
                dto.OnlineOrderType = OnlineOrderTypeEnum._Return;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                tabReturn.Text = "退款中(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }
        /// <summary>
        /// 交易成功订单
        /// </summary>
        /// <param name="dto"></param>
        private void BindTradeSucCount(OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabTradeSuc))
            {
                // Maps to _TradeSuc, the same status the handler uses for this tab.
                dto.OnlineOrderType = OnlineOrderTypeEnum._TradeSuc;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                tabTradeSuc.Text = "交易成功(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }
        /// <summary>
        /// 交易关闭订单
        /// </summary>
        /// <param name="dto"></param>
        private void BindTradeClosedCount(OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabTradeClosed))
            {
                // Maps to _TradeClosed, kept in step with the handler branch.
                dto.OnlineOrderType = OnlineOrderTypeEnum._TradeClosed;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                tabTradeClosed.Text = "交易关闭(" + controller.GetOrderByOrderListDTOCount(dto) + ")";
            }
        }

        /// <summary>
        /// The branch is chosen by comparing SelectedTab by reference with each page. If none
        /// matches, the grid is neither moved nor rebound, but dgvList is still reassigned.
        /// </summary>
        public void myTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            orderListGridUCL.Dock = DockStyle.Fill;
            if (myTabControl1.SelectedTab == tabObligation)//待付款
            {
                // Clear then Add: a control has one parent, so adding the grid here removes it
                // from the previously selected tab; Clear also drops anything else on this page.
                tabObligation.Controls.Clear();
                tabObligation.Controls.Add(this.orderListGridUCL);
                // The filter values are set again rather than trusting the Bind methods, because
                // the DTO may have been changed since the captions were filled, for example when
                // all fields share one object after GetOrderListDTO.
                obligationDTO.OnlineOrderType = OnlineOrderTypeEnum._Obligation;
                obligationDTO.isStockOrderState = false;
                obligationDTO.KcSaleCheckState = 0;
                obligationDTO.ShopId = shopId;
                orderListGridUCL.BindingGrid(obligationDTO);
            }
            else if (myTabControl1.SelectedTab == tabSendGoods)//待发货
            {
                // Same move-and-bind steps as above, with the to-be-shipped status _Receive.
                tabSendGoods.Controls.Clear();
                tabSendGoods.Controls.Add(this.orderListGridUCL);
                sendgoodsCountDTO.OnlineOrderType = OnlineOrderTypeEnum._Receive;
                sendgoodsCountDTO.isStockOrderState = false;
                sendgoodsCountDTO.KcSaleCheckState = 0;
                sendgoodsCountDTO.ShopId = shopId;
                orderListGridUCL.BindingGrid(sendgoodsCountDTO);
            }
            else if (myTabControl1.SelectedTab == tabReceiving)//待收货
            {
                tabReceiving.Controls.Clear();
                tabReceiving.Controls.Add(this.orderListGridUCL);
                receivingDTO.OnlineOrderType = OnlineOrderTypeEnum._Send;
                receivingDTO.isStockOrderState = false;
                receivingDTO.KcSaleCheckState = 0;
                receivingDTO.ShopId = shopId;
                orderListGridUCL.BindingGrid(receivingDTO);
            }
            else if (myTabControl1.SelectedTab == tabReturn)
            {
                // No inline label here; this branch serves the refunding tab with status _Return.
                tabReturn.Controls.Clear();
                tabReturn.Controls.Add(this.orderListGridUCL);
                refundCountDTO.OnlineOrderType = OnlineOrderTypeEnum._Return;
                refundCountDTO.isStockOrderState = false;
                refundCountDTO.KcSaleCheckState = 0;
                refundCountDTO.ShopId = shopId;
                orderListGridUCL.BindingGrid(refundCountDTO);
            }
            else if (myTabControl1.SelectedTab == tabAssessment)
            {
                tabAssessment.Controls.Clear();
                tabAssessment.Controls.Add(this.orderListGridUCL);
                assessmentDTO.OnlineOrderType = OnlineOrderTypeEnum._Assessment;
                assessmentDTO.isStockOrderState = false;
                assessmentDTO.KcSaleCheckState = 0;
                assessmentDTO.ShopId = shopId;
                orderListGridUCL.BindingGrid(assessmentDTO);
            }
            else if (myTabControl1.SelectedTab == tabTradeSuc)
            {
                tabTradeSuc.Controls.Clear();
                tabTradeSuc.Controls.Add(this.orderListGridUCL);
                tradeSucCountDTO.OnlineOrderType = OnlineOrderTypeEnum._TradeSuc;
                tradeSucCountDTO.isStockOrderState = false;
                tradeSucCountDTO.KcSaleCheckState = 0;
                tradeSucCountDTO.ShopId = shopId;
                orderListGridUCL.BindingGrid(tradeSucCountDTO);
            }
            else if (myTabControl1.SelectedTab == tabTradeClosed)
            {
                tabTradeClosed.Controls.Clear();
                tabTradeClosed.Controls.Add(this.orderListGridUCL);
                tradeClosedCountDTO.OnlineOrderType = OnlineOrderTypeEnum._TradeClosed;
                tradeClosedCountDTO.isStockOrderState = false;
                tradeClosedCountDTO.KcSaleCheckState = 0;
                tradeClosedCountDTO.ShopId = shopId;
                orderListGridUCL.BindingGrid(tradeClosedCountDTO);
            }
            // Refreshed after every call so the public dgvList points at the grid's current bill
            // list.
            dgvList = orderListGridUCL.dgBillList;
        }

        /// <summary>
        /// components is not assigned anywhere in this class, so in practice only the base disposal
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the seven pages in tab order 待付款, 待发货, 待收货, 退款中, 需要评价, 交易成功, 交易关闭 and wires
        /// SelectedIndexChanged to the handler. The grid is added to a page by the handler, not
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            tabReceiving = new TabPage();
            tabAssessment = new TabPage();
            myTabControl1 = new MyTabControl();
            tabObligation = new TabPage();
            tabSendGoods = new TabPage();
            tabReturn = new TabPage();
            tabTradeSuc = new TabPage();
            tabTradeClosed = new TabPage();
            myTabControl1.SuspendLayout();
            SuspendLayout();
            // 
            // tabReceiving
            // 
            tabReceiving.Location = new Point(4, 21);
            tabReceiving.Name = "tabReceiving";
            tabReceiving.Padding = new Padding(3);
            tabReceiving.Size = new Size(657, 354);
            tabReceiving.TabIndex = 2;
            tabReceiving.Text = "待收货";
            tabReceiving.UseVisualStyleBackColor = true;
            // 
            // tabAssessment
            // 
            tabAssessment.Location = new Point(4, 21);
            tabAssessment.Name = "tabAssessment";
            tabAssessment.Padding = new Padding(3);
            tabAssessment.Size = new Size(657, 354);
            tabAssessment.TabIndex = 4;
            tabAssessment.Text = "需要评价";
            tabAssessment.UseVisualStyleBackColor = true;
            // 
            // myTabControl1
            // 
            myTabControl1.Controls.Add(tabObligation);
            myTabControl1.Controls.Add(tabSendGoods);
            myTabControl1.Controls.Add(tabReceiving);
            myTabControl1.Controls.Add(tabReturn);
            myTabControl1.Controls.Add(tabAssessment);
            myTabControl1.Controls.Add(tabTradeSuc);
            myTabControl1.Controls.Add(tabTradeClosed);
            myTabControl1.Dock = DockStyle.Fill;
            myTabControl1.Location = new Point(0, 0);
            myTabControl1.Name = "myTabControl1";
            myTabControl1.SelectedIndex = 0;
            myTabControl1.Size = new Size(665, 379);
            myTabControl1.TabIndex = 3;
            myTabControl1.SelectedIndexChanged += new EventHandler(myTabControl1_SelectedIndexChanged);
            // 
            // tabObligation
            // 
            tabObligation.Location = new Point(4, 21);
            tabObligation.Name = "tabObligation";
            tabObligation.Padding = new Padding(3);
            tabObligation.Size = new Size(657, 354);
            tabObligation.TabIndex = 0;
            tabObligation.Text = "待付款";
            tabObligation.UseVisualStyleBackColor = true;
            // 
            // tabSendGoods
            // 
            tabSendGoods.Location = new Point(4, 21);
            tabSendGoods.Name = "tabSendGoods";
            tabSendGoods.Padding = new Padding(3);
            tabSendGoods.Size = new Size(657, 354);
            tabSendGoods.TabIndex = 1;
            tabSendGoods.Text = "待发货";
            tabSendGoods.UseVisualStyleBackColor = true;
            // 
            // tabReturn
            // 
            tabReturn.Location = new Point(4, 21);
            tabReturn.Name = "tabReturn";
            tabReturn.Padding = new Padding(3);
            tabReturn.Size = new Size(657, 354);
            tabReturn.TabIndex = 3;
            tabReturn.Text = "退款中";
            tabReturn.UseVisualStyleBackColor = true;
            // 
            // tabTradeSuc
            // 
            tabTradeSuc.Location = new Point(4, 21);
            tabTradeSuc.Name = "tabTradeSuc";
            tabTradeSuc.Size = new Size(657, 354);
            tabTradeSuc.TabIndex = 5;
            tabTradeSuc.Text = "交易成功";
            tabTradeSuc.UseVisualStyleBackColor = true;
            // 
            // tabTradeClosed
            // 
            tabTradeClosed.Location = new Point(4, 21);
            tabTradeClosed.Name = "tabTradeClosed";
            tabTradeClosed.Size = new Size(657, 354);
            tabTradeClosed.TabIndex = 6;
            tabTradeClosed.Text = "交易关闭";
            tabTradeClosed.UseVisualStyleBackColor = true;
            // 
            // OrderListTabUCL
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(myTabControl1);
            Name = "OrderListTabUCL";
            Size = new Size(665, 379);
            myTabControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
