namespace NetShop.Client
{
    partial class StockStarPageUCL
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

        private void InitializeComponent()
        {
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.myLabel13 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.lklbOrder = new NetShop.Controls.MyLinkLabel();
            this.lklbSaleCheckOut = new NetShop.Controls.MyLinkLabel();
            this.lklbPurchase = new NetShop.Controls.MyLinkLabel();
            this.lklbSaleCheckIn = new NetShop.Controls.MyLinkLabel();
            this.lklbStockCheck = new NetShop.Controls.MyLinkLabel();
            this.lklbStocktake = new NetShop.Controls.MyLinkLabel();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.lklbPurchaseCheckOut = new NetShop.Controls.MyLinkLabel();
            this.lklbPurchaseCheck = new NetShop.Controls.MyLinkLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.lklbStockAdjust = new NetShop.Controls.MyLinkLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.lblInfo = new NetShop.Controls.MyLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblSku = new NetShop.Controls.MyLabel();
            this.lblStock = new NetShop.Controls.MyLabel();
            this.lblStat = new NetShop.Controls.MyLabel();
            this.lblSale = new NetShop.Controls.MyLabel();
            this.lblBuy = new NetShop.Controls.MyLabel();
            this.myPictureBox1 = new NetShop.Controls.MyPictureBox();
            this.pannelShopInfo = new NetShop.Controls.MyPanel();
            this.innerPannelShops = new NetShop.Controls.MyPanel();
            this.obdeVioEditSellPropertyUCL1 = new NetShop.Client.ObdeVioEditSellPropertyUCL();
            this.innerPannelNoShop = new NetShop.Controls.MyPanel();
            this.lklblAddNewShop = new NetShop.Controls.MyLinkLabel();
            this.myLabel14 = new NetShop.Controls.MyLabel();
            this.myLabel15 = new NetShop.Controls.MyLabel();
            this.lblSys = new NetShop.Controls.MyLabel();
            this.myLabel16 = new NetShop.Controls.MyLabel();
            this.myLabel17 = new NetShop.Controls.MyLabel();
            this.myPanel3.SuspendLayout();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).BeginInit();
            this.pannelShopInfo.SuspendLayout();
            this.innerPannelShops.SuspendLayout();
            this.innerPannelNoShop.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel3
            // 
            this.myPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel3.Controls.Add(this.myLabel9);
            this.myPanel3.Controls.Add(this.myLabel2);
            this.myPanel3.Controls.Add(this.myLabel1);
            this.myPanel3.Controls.Add(this.myLabel10);
            this.myPanel3.Controls.Add(this.myLabel13);
            this.myPanel3.Controls.Add(this.myLabel5);
            this.myPanel3.Controls.Add(this.lklbOrder);
            this.myPanel3.Controls.Add(this.lklbSaleCheckOut);
            this.myPanel3.Controls.Add(this.lklbPurchase);
            this.myPanel3.Controls.Add(this.lklbSaleCheckIn);
            this.myPanel3.Controls.Add(this.lklbStockCheck);
            this.myPanel3.Controls.Add(this.lklbStocktake);
            this.myPanel3.Controls.Add(this.myLabel11);
            this.myPanel3.Controls.Add(this.lklbPurchaseCheckOut);
            this.myPanel3.Controls.Add(this.lklbPurchaseCheck);
            this.myPanel3.Controls.Add(this.myLabel4);
            this.myPanel3.Controls.Add(this.myLabel3);
            this.myPanel3.Controls.Add(this.myPanel2);
            this.myPanel3.Controls.Add(this.myLabel12);
            this.myPanel3.Controls.Add(this.myLabel6);
            this.myPanel3.Controls.Add(this.lklbStockAdjust);
            this.myPanel3.Location = new System.Drawing.Point(10, 481);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(845, 147);
            this.myPanel3.TabIndex = 24;
            // 
            // myLabel9
            // 
            this.myLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.myLabel9.AutoSize = true;
            this.myLabel9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.myLabel9.Location = new System.Drawing.Point(717, 131);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(125, 12);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 61;
            this.myLabel9.Text = "初次使用请先设置货品";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Image = global::NetShop.Client.Properties.Resources.工作区_交易_打印发货单;
            this.myLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel2.Location = new System.Drawing.Point(4, 67);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Padding = new System.Windows.Forms.Padding(2);
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(93, 16);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "        采购单";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel1.ForeColor = System.Drawing.Color.Black;
            this.myLabel1.Image = global::NetShop.Client.Properties.Resources.工作区_待办;
            this.myLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel1.Location = new System.Drawing.Point(3, 0);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Padding = new System.Windows.Forms.Padding(0, 10, 10, 10);
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(125, 34);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "      待办事项";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Image = global::NetShop.Client.Properties.Resources.树_交易;
            this.myLabel10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel10.Location = new System.Drawing.Point(4, 47);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.Padding = new System.Windows.Forms.Padding(2);
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(81, 16);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 9;
            this.myLabel10.Text = "        订单";
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Location = new System.Drawing.Point(266, 67);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.ShowSuffix = false;
            this.myLabel13.Size = new System.Drawing.Size(65, 12);
            this.myLabel13.SuffixColor = System.Drawing.Color.Red;
            this.myLabel13.SuffixText = "";
            this.myLabel13.TabIndex = 12;
            this.myLabel13.Text = "采购入库单";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Image = global::NetShop.Client.Properties.Resources.树_交易_发货;
            this.myLabel5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel5.Location = new System.Drawing.Point(4, 89);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Padding = new System.Windows.Forms.Padding(2);
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(117, 16);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 4;
            this.myLabel5.Text = "        销售出库单";
            // 
            // lklbOrder
            // 
            this.lklbOrder.AutoSize = true;
            this.lklbOrder.Location = new System.Drawing.Point(161, 47);
            this.lklbOrder.Name = "lklbOrder";
            this.lklbOrder.Size = new System.Drawing.Size(77, 12);
            this.lklbOrder.TabIndex = 13;
            this.lklbOrder.TabStop = true;
            this.lklbOrder.Text = "myLinkLabel1";
            this.lklbOrder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbOrder_LinkClicked);
            // 
            // lklbSaleCheckOut
            // 
            this.lklbSaleCheckOut.AutoSize = true;
            this.lklbSaleCheckOut.Location = new System.Drawing.Point(161, 89);
            this.lklbSaleCheckOut.Name = "lklbSaleCheckOut";
            this.lklbSaleCheckOut.Size = new System.Drawing.Size(77, 12);
            this.lklbSaleCheckOut.TabIndex = 13;
            this.lklbSaleCheckOut.TabStop = true;
            this.lklbSaleCheckOut.Text = "myLinkLabel1";
            this.lklbSaleCheckOut.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbSaleCheckOut_LinkClicked);
            // 
            // lklbPurchase
            // 
            this.lklbPurchase.AutoSize = true;
            this.lklbPurchase.Location = new System.Drawing.Point(161, 67);
            this.lklbPurchase.Name = "lklbPurchase";
            this.lklbPurchase.Size = new System.Drawing.Size(77, 12);
            this.lklbPurchase.TabIndex = 13;
            this.lklbPurchase.TabStop = true;
            this.lklbPurchase.Text = "myLinkLabel1";
            this.lklbPurchase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbPurchase_LinkClicked);
            // 
            // lklbSaleCheckIn
            // 
            this.lklbSaleCheckIn.AutoSize = true;
            this.lklbSaleCheckIn.Location = new System.Drawing.Point(372, 89);
            this.lklbSaleCheckIn.Name = "lklbSaleCheckIn";
            this.lklbSaleCheckIn.Size = new System.Drawing.Size(77, 12);
            this.lklbSaleCheckIn.TabIndex = 13;
            this.lklbSaleCheckIn.TabStop = true;
            this.lklbSaleCheckIn.Text = "myLinkLabel1";
            this.lklbSaleCheckIn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbSaleCheckIn_LinkClicked);
            // 
            // lklbStockCheck
            // 
            this.lklbStockCheck.AutoSize = true;
            this.lklbStockCheck.Location = new System.Drawing.Point(161, 131);
            this.lklbStockCheck.Name = "lklbStockCheck";
            this.lklbStockCheck.Size = new System.Drawing.Size(77, 12);
            this.lklbStockCheck.TabIndex = 13;
            this.lklbStockCheck.TabStop = true;
            this.lklbStockCheck.Text = "myLinkLabel1";
            this.lklbStockCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbStockCheck_LinkClicked);
            // 
            // lklbStocktake
            // 
            this.lklbStocktake.AutoSize = true;
            this.lklbStocktake.Location = new System.Drawing.Point(161, 110);
            this.lklbStocktake.Name = "lklbStocktake";
            this.lklbStocktake.Size = new System.Drawing.Size(77, 12);
            this.lklbStocktake.TabIndex = 13;
            this.lklbStocktake.TabStop = true;
            this.lklbStocktake.Text = "myLinkLabel1";
            this.lklbStocktake.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbStocktake_LinkClicked);
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Image = global::NetShop.Client.Properties.Resources.树_商品_违规;
            this.myLabel11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel11.Location = new System.Drawing.Point(4, 131);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Padding = new System.Windows.Forms.Padding(2);
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(141, 16);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 10;
            this.myLabel11.Text = "        不安全库存货品";
            // 
            // lklbPurchaseCheckOut
            // 
            this.lklbPurchaseCheckOut.AutoSize = true;
            this.lklbPurchaseCheckOut.Location = new System.Drawing.Point(622, 67);
            this.lklbPurchaseCheckOut.Name = "lklbPurchaseCheckOut";
            this.lklbPurchaseCheckOut.Size = new System.Drawing.Size(77, 12);
            this.lklbPurchaseCheckOut.TabIndex = 13;
            this.lklbPurchaseCheckOut.TabStop = true;
            this.lklbPurchaseCheckOut.Text = "myLinkLabel1";
            this.lklbPurchaseCheckOut.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbPurchaseCheckOut_LinkClicked);
            // 
            // lklbPurchaseCheck
            // 
            this.lklbPurchaseCheck.AutoSize = true;
            this.lklbPurchaseCheck.Location = new System.Drawing.Point(372, 67);
            this.lklbPurchaseCheck.Name = "lklbPurchaseCheck";
            this.lklbPurchaseCheck.Size = new System.Drawing.Size(77, 12);
            this.lklbPurchaseCheck.TabIndex = 13;
            this.lklbPurchaseCheck.TabStop = true;
            this.lklbPurchaseCheck.Text = "myLinkLabel1";
            this.lklbPurchaseCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbPurchaseCheck_LinkClicked);
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(266, 110);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(53, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 3;
            this.myLabel4.Text = "货品移仓";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(504, 67);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(65, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 2;
            this.myLabel3.Text = "采购退货单";
            // 
            // myPanel2
            // 
            this.myPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel2.AutoSize = true;
            this.myPanel2.BackColor = System.Drawing.Color.Gainsboro;
            this.myPanel2.Location = new System.Drawing.Point(6, 37);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(820, 1);
            this.myPanel2.TabIndex = 15;
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.myLabel12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel12.Location = new System.Drawing.Point(4, 110);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.Padding = new System.Windows.Forms.Padding(2);
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(105, 16);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 11;
            this.myLabel12.Text = "        库存盘点";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(266, 89);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(65, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 5;
            this.myLabel6.Text = "销售退货单";
            // 
            // lklbStockAdjust
            // 
            this.lklbStockAdjust.AutoSize = true;
            this.lklbStockAdjust.Location = new System.Drawing.Point(372, 110);
            this.lklbStockAdjust.Name = "lklbStockAdjust";
            this.lklbStockAdjust.Size = new System.Drawing.Size(77, 12);
            this.lklbStockAdjust.TabIndex = 13;
            this.lklbStockAdjust.TabStop = true;
            this.lklbStockAdjust.Text = "myLinkLabel1";
            this.lklbStockAdjust.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbStockAdjust_LinkClicked);
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.myLabel8.Location = new System.Drawing.Point(8, 43);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(149, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 23;
            this.myLabel8.Text = "最适合多店卖家的管理工具";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel7.Location = new System.Drawing.Point(6, 10);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(185, 24);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 22;
            this.myLabel7.Text = "欢迎使用进销存";
            // 
            // myPanel1
            // 
            this.myPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.myPanel1.Controls.Add(this.lblInfo);
            this.myPanel1.Controls.Add(this.pictureBox2);
            this.myPanel1.Controls.Add(this.lblSku);
            this.myPanel1.Controls.Add(this.lblStock);
            this.myPanel1.Controls.Add(this.lblStat);
            this.myPanel1.Controls.Add(this.lblSale);
            this.myPanel1.Controls.Add(this.lblBuy);
            this.myPanel1.Controls.Add(this.myPictureBox1);
            this.myPanel1.Location = new System.Drawing.Point(192, 94);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(448, 413);
            this.myPanel1.TabIndex = 30;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInfo.Image = global::NetShop.Client.Properties.Resources.进销存_起始页_资料;
            this.lblInfo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblInfo.Location = new System.Drawing.Point(187, 337);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.ShowSuffix = false;
            this.lblInfo.Size = new System.Drawing.Size(77, 72);
            this.lblInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblInfo.SuffixText = "";
            this.lblInfo.TabIndex = 28;
            this.lblInfo.Text = "\r\n\r\n\r\n\r\n\r\n基础资料设置";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblInfo.Click += new System.EventHandler(this.lblInfo_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::NetShop.Client.Properties.Resources.箭头_上;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(205, 233);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 33);
            this.pictureBox2.TabIndex = 59;
            this.pictureBox2.TabStop = false;
            // 
            // lblSku
            // 
            this.lblSku.AutoSize = true;
            this.lblSku.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSku.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblSku.Image = global::NetShop.Client.Properties.Resources.进销存_资料_商品信息;
            this.lblSku.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSku.Location = new System.Drawing.Point(202, 261);
            this.lblSku.Name = "lblSku";
            this.lblSku.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblSku.ShowSuffix = false;
            this.lblSku.Size = new System.Drawing.Size(41, 68);
            this.lblSku.SuffixColor = System.Drawing.Color.Red;
            this.lblSku.SuffixText = "";
            this.lblSku.TabIndex = 58;
            this.lblSku.Text = "\r\n\r\n\r\n 货品 ";
            this.lblSku.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblSku.Click += new System.EventHandler(this.lblSku_Click);
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.BackColor = System.Drawing.Color.Transparent;
            this.lblStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStock.Image = global::NetShop.Client.Properties.Resources.进销存_起始页_仓库;
            this.lblStock.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblStock.Location = new System.Drawing.Point(157, 96);
            this.lblStock.Name = "lblStock";
            this.lblStock.Padding = new System.Windows.Forms.Padding(50, 0, 50, 0);
            this.lblStock.ShowSuffix = false;
            this.lblStock.Size = new System.Drawing.Size(129, 132);
            this.lblStock.SuffixColor = System.Drawing.Color.Red;
            this.lblStock.SuffixText = "";
            this.lblStock.TabIndex = 29;
            this.lblStock.Text = "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n库存";
            this.lblStock.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblStock.Click += new System.EventHandler(this.lblStock_Click);
            // 
            // lblStat
            // 
            this.lblStat.AutoSize = true;
            this.lblStat.BackColor = System.Drawing.Color.Transparent;
            this.lblStat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStat.Image = global::NetShop.Client.Properties.Resources.进销存_起始页_报表;
            this.lblStat.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblStat.Location = new System.Drawing.Point(380, 187);
            this.lblStat.Name = "lblStat";
            this.lblStat.ShowSuffix = false;
            this.lblStat.Size = new System.Drawing.Size(65, 72);
            this.lblStat.SuffixColor = System.Drawing.Color.Red;
            this.lblStat.SuffixText = "";
            this.lblStat.TabIndex = 27;
            this.lblStat.Text = "\r\n\r\n\r\n\r\n\r\n统计及报表";
            this.lblStat.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblStat.Click += new System.EventHandler(this.lblStat_Click);
            // 
            // lblSale
            // 
            this.lblSale.AutoSize = true;
            this.lblSale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSale.Image = global::NetShop.Client.Properties.Resources.进销存_起始页_销售;
            this.lblSale.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSale.Location = new System.Drawing.Point(187, 0);
            this.lblSale.Name = "lblSale";
            this.lblSale.ShowSuffix = false;
            this.lblSale.Size = new System.Drawing.Size(65, 72);
            this.lblSale.SuffixColor = System.Drawing.Color.Red;
            this.lblSale.SuffixText = "";
            this.lblSale.TabIndex = 25;
            this.lblSale.Text = "\r\n\r\n\r\n\r\n\r\n销售及出库";
            this.lblSale.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblSale.Click += new System.EventHandler(this.lblSale_Click);
            // 
            // lblBuy
            // 
            this.lblBuy.AutoSize = true;
            this.lblBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBuy.Image = global::NetShop.Client.Properties.Resources.进销存_起始页_进货;
            this.lblBuy.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblBuy.Location = new System.Drawing.Point(0, 187);
            this.lblBuy.Name = "lblBuy";
            this.lblBuy.ShowSuffix = false;
            this.lblBuy.Size = new System.Drawing.Size(65, 72);
            this.lblBuy.SuffixColor = System.Drawing.Color.Red;
            this.lblBuy.SuffixText = "";
            this.lblBuy.TabIndex = 26;
            this.lblBuy.Text = "\r\n\r\n\r\n\r\n\r\n采购及进货";
            this.lblBuy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblBuy.Click += new System.EventHandler(this.lblBuy_Click);
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.BackgroundImage = global::NetShop.Client.Properties.Resources.工作区_待办_向导;
            this.myPictureBox1.Enabled = false;
            this.myPictureBox1.Location = new System.Drawing.Point(7, 1);
            this.myPictureBox1.Name = "myPictureBox1";
            this.myPictureBox1.Size = new System.Drawing.Size(426, 401);
            this.myPictureBox1.TabIndex = 17;
            this.myPictureBox1.TabStop = false;
            // 
            // pannelShopInfo
            // 
            this.pannelShopInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pannelShopInfo.AutoScroll = true;
            this.pannelShopInfo.BackColor = System.Drawing.Color.White;
            this.pannelShopInfo.Controls.Add(this.innerPannelShops);
            this.pannelShopInfo.Controls.Add(this.innerPannelNoShop);
            this.pannelShopInfo.Controls.Add(this.myLabel15);
            this.pannelShopInfo.Location = new System.Drawing.Point(187, 1);
            this.pannelShopInfo.MaximumSize = new System.Drawing.Size(602, 42);
            this.pannelShopInfo.MinimumSize = new System.Drawing.Size(602, 42);
            this.pannelShopInfo.Name = "pannelShopInfo";
            this.pannelShopInfo.Size = new System.Drawing.Size(602, 42);
            this.pannelShopInfo.TabIndex = 43;
            // 
            // innerPannelShops
            // 
            this.innerPannelShops.BackColor = System.Drawing.Color.White;
            this.innerPannelShops.Controls.Add(this.obdeVioEditSellPropertyUCL1);
            this.innerPannelShops.Location = new System.Drawing.Point(70, 7);
            this.innerPannelShops.Name = "innerPannelShops";
            this.innerPannelShops.Size = new System.Drawing.Size(517, 30);
            this.innerPannelShops.TabIndex = 2;
            // 
            // obdeVioEditSellPropertyUCL1
            // 
            this.obdeVioEditSellPropertyUCL1.Location = new System.Drawing.Point(140, 18);
            this.obdeVioEditSellPropertyUCL1.Name = "obdeVioEditSellPropertyUCL1";
            this.obdeVioEditSellPropertyUCL1.Size = new System.Drawing.Size(357, 190);
            this.obdeVioEditSellPropertyUCL1.TabIndex = 0;
            // 
            // innerPannelNoShop
            // 
            this.innerPannelNoShop.Controls.Add(this.lklblAddNewShop);
            this.innerPannelNoShop.Controls.Add(this.myLabel14);
            this.innerPannelNoShop.Location = new System.Drawing.Point(61, 3);
            this.innerPannelNoShop.Name = "innerPannelNoShop";
            this.innerPannelNoShop.Size = new System.Drawing.Size(529, 38);
            this.innerPannelNoShop.TabIndex = 1;
            // 
            // lklblAddNewShop
            // 
            this.lklblAddNewShop.AutoSize = true;
            this.lklblAddNewShop.Location = new System.Drawing.Point(195, 15);
            this.lklblAddNewShop.Name = "lklblAddNewShop";
            this.lklblAddNewShop.Size = new System.Drawing.Size(77, 12);
            this.lklblAddNewShop.TabIndex = 1;
            this.lklblAddNewShop.TabStop = true;
            this.lklblAddNewShop.Text = "立即添加网店";
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel14.ForeColor = System.Drawing.Color.Red;
            this.myLabel14.Location = new System.Drawing.Point(11, 15);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.ShowSuffix = false;
            this.myLabel14.Size = new System.Drawing.Size(173, 12);
            this.myLabel14.SuffixColor = System.Drawing.Color.Red;
            this.myLabel14.SuffixText = "";
            this.myLabel14.TabIndex = 0;
            this.myLabel14.Text = "您当前没有网店，请先添加网店";
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel15.Location = new System.Drawing.Point(17, 16);
            this.myLabel15.Name = "myLabel15";
            this.myLabel15.ShowSuffix = false;
            this.myLabel15.Size = new System.Drawing.Size(29, 12);
            this.myLabel15.SuffixColor = System.Drawing.Color.Red;
            this.myLabel15.SuffixText = "";
            this.myLabel15.TabIndex = 0;
            this.myLabel15.Text = "网店";
            // 
            // lblSys
            // 
            this.lblSys.AutoSize = true;
            this.lblSys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSys.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSys.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSys.ForeColor = System.Drawing.Color.Black;
            this.lblSys.Image = global::NetShop.Client.Properties.Resources.进销存_资料_设置;
            this.lblSys.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSys.Location = new System.Drawing.Point(765, 10);
            this.lblSys.Name = "lblSys";
            this.lblSys.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblSys.ShowSuffix = false;
            this.lblSys.Size = new System.Drawing.Size(90, 60);
            this.lblSys.SuffixColor = System.Drawing.Color.Red;
            this.lblSys.SuffixText = "";
            this.lblSys.TabIndex = 1;
            this.lblSys.Text = "\r\n\r\n\r\n\r\n进销存设置";
            this.lblSys.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblSys.Visible = false;
            this.lblSys.Click += new System.EventHandler(this.lblSys_Click);
            // 
            // myLabel16
            // 
            this.myLabel16.AutoSize = true;
            this.myLabel16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel16.ForeColor = System.Drawing.Color.MediumBlue;
            this.myLabel16.Location = new System.Drawing.Point(23, 79);
            this.myLabel16.Name = "myLabel16";
            this.myLabel16.ShowSuffix = false;
            this.myLabel16.Size = new System.Drawing.Size(599, 12);
            this.myLabel16.SuffixColor = System.Drawing.Color.Red;
            this.myLabel16.SuffixText = "";
            this.myLabel16.TabIndex = 46;
            this.myLabel16.Text = "标准版收费标准：其中一个网店订购了标准版后，其他已订购基础版的网店都可以使用标准版的功能，30元/月。";
            // 
            // myLabel17
            // 
            this.myLabel17.AutoSize = true;
            this.myLabel17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel17.ForeColor = System.Drawing.Color.MediumBlue;
            this.myLabel17.Location = new System.Drawing.Point(23, 61);
            this.myLabel17.Name = "myLabel17";
            this.myLabel17.ShowSuffix = false;
            this.myLabel17.Size = new System.Drawing.Size(737, 12);
            this.myLabel17.SuffixColor = System.Drawing.Color.Red;
            this.myLabel17.SuffixText = "";
            this.myLabel17.TabIndex = 45;
            this.myLabel17.Text = "基础版收费标准：对于淘宝店，试用7天，以后10元/月，每个淘宝店都需订购；对于亚马逊店，基础版10元/月;对于拍拍店，基础版5元/月。";
            // 
            // StockStarPageUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.myLabel16);
            this.Controls.Add(this.myLabel17);
            this.Controls.Add(this.pannelShopInfo);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.lblSys);
            this.Controls.Add(this.myPanel3);
            this.Name = "StockStarPageUCL";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(865, 632);
            this.Load += new System.EventHandler(this.StockStarPageUCL_Load);
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).EndInit();
            this.pannelShopInfo.ResumeLayout(false);
            this.pannelShopInfo.PerformLayout();
            this.innerPannelShops.ResumeLayout(false);
            this.innerPannelNoShop.ResumeLayout(false);
            this.innerPannelNoShop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLabel myLabel10;
        private NetShop.Controls.MyLabel myLabel11;
        private NetShop.Controls.MyLabel myLabel12;
        private NetShop.Controls.MyLabel myLabel13;
        private NetShop.Controls.MyLinkLabel lklbOrder;
        private NetShop.Controls.MyLinkLabel lklbPurchase;
        private NetShop.Controls.MyLinkLabel lklbStockAdjust;
        private NetShop.Controls.MyLinkLabel lklbStocktake;
        private NetShop.Controls.MyLinkLabel lklbPurchaseCheck;
        private NetShop.Controls.MyLinkLabel lklbPurchaseCheckOut;
        private NetShop.Controls.MyLinkLabel lklbSaleCheckOut;
        private NetShop.Controls.MyLinkLabel lklbSaleCheckIn;
        private NetShop.Controls.MyLinkLabel lklbStockCheck;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyPictureBox myPictureBox1;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyPanel myPanel3;
        private NetShop.Controls.MyLabel lblSys;
        private NetShop.Controls.MyLabel lblSale;
        private NetShop.Controls.MyLabel lblBuy;
        private NetShop.Controls.MyLabel lblStat;
        private NetShop.Controls.MyLabel lblInfo;
        private NetShop.Controls.MyLabel lblStock;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyLabel lblSku;
        private System.Windows.Forms.PictureBox pictureBox2;
        private NetShop.Controls.MyLabel myLabel9;
        private NetShop.Controls.MyPanel pannelShopInfo;
        private NetShop.Controls.MyPanel innerPannelShops;
        private NetShop.Client.ObdeVioEditSellPropertyUCL obdeVioEditSellPropertyUCL1;
        private NetShop.Controls.MyPanel innerPannelNoShop;
        private NetShop.Controls.MyLinkLabel lklblAddNewShop;
        private NetShop.Controls.MyLabel myLabel14;
        private NetShop.Controls.MyLabel myLabel15;
        private NetShop.Controls.MyLabel myLabel16;
        private NetShop.Controls.MyLabel myLabel17;
    }
}
