using System;
using System.Windows.Forms;

namespace NetShop.Client
{
    public class QQOrderListTabUCL : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabObligation = new System.Windows.Forms.TabPage();
            this.tabSendGoods = new System.Windows.Forms.TabPage();
            this.tabReceiving = new System.Windows.Forms.TabPage();
            this.myTabControl1 = new NetShop.Controls.MyTabControl();
            this.tabAssessment = new System.Windows.Forms.TabPage();
            this.tabTradeSuc = new System.Windows.Forms.TabPage();
            this.tabTradeClosed = new System.Windows.Forms.TabPage();
            this.tabReturn = new System.Windows.Forms.TabPage();
            this.myTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabObligation
            // 
            this.tabObligation.Location = new System.Drawing.Point(4, 21);
            this.tabObligation.Name = "tabObligation";
            this.tabObligation.Padding = new System.Windows.Forms.Padding(3);
            this.tabObligation.Size = new System.Drawing.Size(657, 354);
            this.tabObligation.TabIndex = 0;
            this.tabObligation.Text = "待付款";
            this.tabObligation.UseVisualStyleBackColor = true;
            // 
            // tabSendGoods
            // 
            this.tabSendGoods.Location = new System.Drawing.Point(4, 21);
            this.tabSendGoods.Name = "tabSendGoods";
            this.tabSendGoods.Padding = new System.Windows.Forms.Padding(3);
            this.tabSendGoods.Size = new System.Drawing.Size(657, 354);
            this.tabSendGoods.TabIndex = 1;
            this.tabSendGoods.Text = "待发货";
            this.tabSendGoods.UseVisualStyleBackColor = true;
            // 
            // tabReceiving
            // 
            this.tabReceiving.Location = new System.Drawing.Point(4, 21);
            this.tabReceiving.Name = "tabReceiving";
            this.tabReceiving.Padding = new System.Windows.Forms.Padding(3);
            this.tabReceiving.Size = new System.Drawing.Size(657, 354);
            this.tabReceiving.TabIndex = 2;
            this.tabReceiving.Text = "待收货";
            this.tabReceiving.UseVisualStyleBackColor = true;
            // 
            // myTabControl1
            // 
            this.myTabControl1.Controls.Add(this.tabObligation);
            this.myTabControl1.Controls.Add(this.tabSendGoods);
            this.myTabControl1.Controls.Add(this.tabReceiving);
            this.myTabControl1.Controls.Add(this.tabReturn);
            this.myTabControl1.Controls.Add(this.tabAssessment);
            this.myTabControl1.Controls.Add(this.tabTradeSuc);
            this.myTabControl1.Controls.Add(this.tabTradeClosed);
            this.myTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myTabControl1.Location = new System.Drawing.Point(0, 0);
            this.myTabControl1.Name = "myTabControl1";
            this.myTabControl1.SelectedIndex = 0;
            this.myTabControl1.Size = new System.Drawing.Size(665, 379);
            this.myTabControl1.TabIndex = 4;
            this.myTabControl1.SelectedIndexChanged += new System.EventHandler(this.myTabControl1_SelectedIndexChanged);
            // 
            // tabAssessment
            // 
            this.tabAssessment.Location = new System.Drawing.Point(4, 21);
            this.tabAssessment.Name = "tabAssessment";
            this.tabAssessment.Padding = new System.Windows.Forms.Padding(3);
            this.tabAssessment.Size = new System.Drawing.Size(657, 354);
            this.tabAssessment.TabIndex = 4;
            this.tabAssessment.Text = "需要评价";
            this.tabAssessment.UseVisualStyleBackColor = true;
            // 
            // tabTradeSuc
            // 
            this.tabTradeSuc.Location = new System.Drawing.Point(4, 21);
            this.tabTradeSuc.Name = "tabTradeSuc";
            this.tabTradeSuc.Size = new System.Drawing.Size(657, 354);
            this.tabTradeSuc.TabIndex = 5;
            this.tabTradeSuc.Text = "交易成功";
            this.tabTradeSuc.UseVisualStyleBackColor = true;
            // 
            // tabTradeClosed
            // 
            this.tabTradeClosed.Location = new System.Drawing.Point(4, 21);
            this.tabTradeClosed.Name = "tabTradeClosed";
            this.tabTradeClosed.Size = new System.Drawing.Size(657, 354);
            this.tabTradeClosed.TabIndex = 6;
            this.tabTradeClosed.Text = "交易关闭";
            this.tabTradeClosed.UseVisualStyleBackColor = true;
            // 
            // tabReturn
            // 
            this.tabReturn.Location = new System.Drawing.Point(4, 21);
            this.tabReturn.Name = "tabReturn";
            this.tabReturn.Size = new System.Drawing.Size(657, 354);
            this.tabReturn.TabIndex = 7;
            this.tabReturn.Text = "退款中";
            this.tabReturn.UseVisualStyleBackColor = true;
            // 
            // QQOrderListTabUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myTabControl1);
            this.Name = "QQOrderListTabUCL";
            this.Size = new System.Drawing.Size(665, 379);
            this.myTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public NetShop.Controls.MyDataGridViewWithCheckBox dgvList;
        private NetShop.Client.Controller.OrderListController controller;
        public  System.Windows.Forms.TabPage tabObligation;
        public  System.Windows.Forms.TabPage tabSendGoods;
        public  System.Windows.Forms.TabPage tabReceiving;
        public  NetShop.Controls.MyTabControl myTabControl1;

        public ObdeVio.Trade.UCL.QQOrderDetailUCL  qqOrderDetailUCL= new ObdeVio.Trade.UCL.QQOrderDetailUCL();

        private NetShop.Client.DTO.OrderListDTO sendgoodsCountDTO = new NetShop.Client.DTO.OrderListDTO();
        private NetShop.Client.DTO.OrderListDTO receivingDTO = new NetShop.Client.DTO.OrderListDTO();
        private NetShop.Client.DTO.OrderListDTO obligationDTO = new NetShop.Client.DTO.OrderListDTO();
        private NetShop.Client.DTO.OrderListDTO assessmentDTO = new NetShop.Client.DTO.OrderListDTO();
        private NetShop.Client.DTO.OrderListDTO refundCountDTO = new NetShop.Client.DTO.OrderListDTO();
        private NetShop.Client.DTO.OrderListDTO tradeSucCountDTO = new NetShop.Client.DTO.OrderListDTO();
        private NetShop.Client.DTO.OrderListDTO tradeClosedCountDTO = new NetShop.Client.DTO.OrderListDTO();
        public System.Windows.Forms.TabPage tabAssessment;
        public System.Windows.Forms.TabPage tabTradeSuc;
        public System.Windows.Forms.TabPage tabTradeClosed;
        private System.Windows.Forms.TabPage tabReturn;



        public QQOrderListGridUCL orderListGridUCL = new QQOrderListGridUCL();
        int shopId;



        public QQOrderListTabUCL(int shopid)
        {
            InitializeComponent();

            controller = new NetShop.Client.Controller.OrderListController();

            this.shopId = shopid;

            this.sendgoodsCountDTO.OrderType = OperateUtil.OrderTypeEnum.Sale;
            this.receivingDTO.OrderType = OperateUtil.OrderTypeEnum.Sale;
            this.obligationDTO.OrderType = OperateUtil.OrderTypeEnum.Sale;
            this.assessmentDTO.OrderType = OperateUtil.OrderTypeEnum.Sale;
            this.refundCountDTO.OrderType = OperateUtil.OrderTypeEnum.Sale;
            this.tradeSucCountDTO.OrderType = OperateUtil.OrderTypeEnum.Sale;
            this.tradeClosedCountDTO.OrderType = OperateUtil.OrderTypeEnum.Sale;



            BindSendgoodsCount(sendgoodsCountDTO);
            BindReceiving(receivingDTO);
            BindObligation(obligationDTO);
            BindAssessment(assessmentDTO);
            BindRefundCount(refundCountDTO);
            BindTradeSucCount(tradeSucCountDTO);
            BindTradeClosedCount(tradeClosedCountDTO);


            this.myTabControl1.SelectedTab = this.tabObligation;
            this.myTabControl1_SelectedIndexChanged(null, null);
        }


        public void GetOrderListDTO(DTO.OrderListDTO orderListDTO)
        {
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
            myTabControl1_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 待发货订单列表Count
        /// </summary>
        private void BindSendgoodsCount(NetShop.Client.DTO.OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabSendGoods))
            {
                dto.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WaitSellerConfirm;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabSendGoods.Text = "待发货(" + controller.GetOrderByOrderListDTOCount(dto,true) + ")";
            }
        }
        /// <summary>
        /// (待收货)订单列表Count
        /// </summary>
        private void BindReceiving(NetShop.Client.DTO.OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabReceiving))
            {
                dto.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WaitBuyerConfirm;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabReceiving.Text = "待收货(" + controller.GetOrderByOrderListDTOCount(dto, true) + ")";
            }
        }


        /// <summary>
        /// 需要评价
        /// </summary>
        private void BindAssessment(NetShop.Client.DTO.OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabAssessment))
            {
                dto.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WaitBuyerAssessment;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabAssessment.Text = "需要评价(" + controller.GetOrderByOrderListDTOCount(dto, true) + ")";
            }
        }


        /// <summary>
        /// 待付款状态的订单列表Count
        /// </summary>
        private void BindObligation(NetShop.Client.DTO.OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabObligation))
            {
                dto.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WaitBuyerPay;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabObligation.Text = "待付款(" + controller.GetOrderByOrderListDTOCount(dto, true) + ")";
            }
        }

        /// <summary>
        /// 退款中
        /// </summary>
        private void BindRefundCount(NetShop.Client.DTO.OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabReturn))
            {
                dto.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WaitSellerRefund;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabReturn.Text = "退款中(" + controller.GetOrderByOrderListDTOCount(dto, true) + ")";
            }
        }


        /// <summary>
        /// 交易成功
        /// </summary>
        private void BindTradeSucCount(NetShop.Client.DTO.OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabTradeSuc))
            {
                dto.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.TradeFinished;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabTradeSuc.Text = "交易成功(" + controller.GetOrderByOrderListDTOCount(dto, true) + ")";
            }
        }

        /// <summary>
        /// 交易关闭
        /// </summary>
        private void BindTradeClosedCount(NetShop.Client.DTO.OrderListDTO dto)
        {
            if (myTabControl1.Contains(tabTradeClosed))
            {
                dto.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.TradeClosed;
                dto.ShopId = shopId;
                dto.isStockOrderState = false;
                dto.KcSaleCheckState = 0;
                this.tabTradeClosed.Text = "交易关闭(" + controller.GetOrderByOrderListDTOCount(dto, true) + ")";
            }
        }

        public void myTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.orderListGridUCL.Dock = DockStyle.Fill;
            if (this.myTabControl1.SelectedTab == this.tabObligation)
            {
                this.tabObligation.Controls.Clear();
                this.tabObligation.Controls.Add(this.orderListGridUCL);
                this.obligationDTO.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WaitBuyerPay;
                this.obligationDTO.isStockOrderState = false;
                this.obligationDTO.KcSaleCheckState = 0;
                this.obligationDTO.ShopId = this.shopId;
                this.orderListGridUCL.BindingGrid(this.obligationDTO);
            }
            else if (this.myTabControl1.SelectedTab == this.tabSendGoods)
            {
                this.tabSendGoods.Controls.Clear();
                this.tabSendGoods.Controls.Add(this.orderListGridUCL);
                this.sendgoodsCountDTO.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WaitSellerConfirm;
                this.sendgoodsCountDTO.isStockOrderState = false;
                this.sendgoodsCountDTO.KcSaleCheckState = 0;
                this.sendgoodsCountDTO.ShopId = this.shopId;
                this.orderListGridUCL.BindingGrid(this.sendgoodsCountDTO);
            }
            else if (myTabControl1.SelectedTab == this.tabReceiving)
            {
                this.tabReceiving.Controls.Clear();
                this.tabReceiving.Controls.Add(this.orderListGridUCL);
                this.receivingDTO.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WaitBuyerConfirm;
                this.receivingDTO.isStockOrderState = false;
                this.receivingDTO.KcSaleCheckState = 0;
                this.receivingDTO.ShopId = this.shopId;
                this.orderListGridUCL.BindingGrid(this.receivingDTO);
            }
            else if (myTabControl1.SelectedTab == this.tabReturn)
            {
                this.tabReturn.Controls.Clear();
                this.tabReturn.Controls.Add(this.orderListGridUCL);
                this.refundCountDTO.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WaitSellerRefund;
                this.refundCountDTO.isStockOrderState = false;
                this.refundCountDTO.KcSaleCheckState = 0;
                this.refundCountDTO.ShopId = this.shopId;
                this.orderListGridUCL.BindingGrid(this.refundCountDTO);
            }
            else if (myTabControl1.SelectedTab == this.tabAssessment)
            {
                this.tabAssessment.Controls.Clear();
                this.tabAssessment.Controls.Add(this.orderListGridUCL);
                this.assessmentDTO.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.WaitBuyerAssessment;
                this.assessmentDTO.isStockOrderState = false;
                this.assessmentDTO.KcSaleCheckState = 0;
                this.assessmentDTO.ShopId = this.shopId;
                this.orderListGridUCL.BindingGrid(this.assessmentDTO);
            }
            else if (myTabControl1.SelectedTab == this.tabTradeSuc)
            {
                this.tabTradeSuc.Controls.Clear();
                this.tabTradeSuc.Controls.Add(this.orderListGridUCL);
                this.tradeSucCountDTO.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.TradeFinished;
                this.tradeSucCountDTO.isStockOrderState = false;
                this.tradeSucCountDTO.KcSaleCheckState = 0;
                this.tradeSucCountDTO.ShopId = this.shopId;
                this.orderListGridUCL.BindingGrid(this.tradeSucCountDTO);
            }
            else if (myTabControl1.SelectedTab == this.tabTradeClosed)
            {
                this.tabTradeClosed.Controls.Clear();
                this.tabTradeClosed.Controls.Add(this.orderListGridUCL);
                this.tradeClosedCountDTO.OnlineOrderType = OperateUtil.OnlineOrderTypeEnum.TradeClosed;
                this.tradeClosedCountDTO.isStockOrderState = false;
                this.tradeClosedCountDTO.KcSaleCheckState = 0;
                this.tradeClosedCountDTO.ShopId = this.shopId;
                this.orderListGridUCL.BindingGrid(this.tradeClosedCountDTO);
            }


            dgvList = orderListGridUCL.dgvBillList;
        }

    }
}
