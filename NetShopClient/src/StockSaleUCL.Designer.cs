namespace NetShop.Client
{
    partial class StockSaleUCL
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockSaleUCL));
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.lklbOrder = new NetShop.Controls.MyLinkLabel();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.lklbSaleCheckOut = new NetShop.Controls.MyLinkLabel();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.lklbSaleCheckIn = new NetShop.Controls.MyLinkLabel();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.lklbStockCheck = new NetShop.Controls.MyLinkLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.picCustomer = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picOrder = new System.Windows.Forms.PictureBox();
            this.picSaleOut = new System.Windows.Forms.PictureBox();
            this.picSaleIn = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.picStock = new System.Windows.Forms.PictureBox();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSaleOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSaleIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStock)).BeginInit();
            this.myPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(209, 193);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(29, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 36;
            this.myLabel5.Text = "客户";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(50, 240);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(29, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 35;
            this.myLabel4.Text = "订单";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(411, 120);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 34;
            this.myLabel3.Text = "销售出库";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(411, 270);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 33;
            this.myLabel2.Text = "销售退货";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(705, 240);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(29, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 32;
            this.myLabel1.Text = "仓库";
            // 
            // myPanel1
            // 
            this.myPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel1.Controls.Add(this.myLabel10);
            this.myPanel1.Controls.Add(this.myLabel9);
            this.myPanel1.Controls.Add(this.myLabel6);
            this.myPanel1.Controls.Add(this.lklbOrder);
            this.myPanel1.Controls.Add(this.myPanel2);
            this.myPanel1.Controls.Add(this.lklbSaleCheckOut);
            this.myPanel1.Controls.Add(this.myLabel12);
            this.myPanel1.Controls.Add(this.lklbSaleCheckIn);
            this.myPanel1.Controls.Add(this.myLabel11);
            this.myPanel1.Controls.Add(this.lklbStockCheck);
            this.myPanel1.Location = new System.Drawing.Point(10, 528);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(802, 147);
            this.myPanel1.TabIndex = 29;
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Image = NetShop.Client.Properties.Resources.树_交易;
            this.myLabel10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel10.Location = new System.Drawing.Point(4, 52);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.Padding = new System.Windows.Forms.Padding(2);
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(81, 16);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 39;
            this.myLabel10.Text = "        订单";
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Image = NetShop.Client.Properties.Resources.树_交易_发货;
            this.myLabel9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel9.Location = new System.Drawing.Point(4, 73);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.Padding = new System.Windows.Forms.Padding(2);
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(117, 16);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 37;
            this.myLabel9.Text = "        销售出库单";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel6.ForeColor = System.Drawing.Color.Black;
            this.myLabel6.Image = NetShop.Client.Properties.Resources.工作区_待办;
            this.myLabel6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel6.Location = new System.Drawing.Point(3, 0);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.Padding = new System.Windows.Forms.Padding(0, 10, 10, 10);
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(125, 34);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 27;
            this.myLabel6.Text = "      待办事项";
            this.myLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lklbOrder
            // 
            this.lklbOrder.AutoSize = true;
            this.lklbOrder.Location = new System.Drawing.Point(162, 52);
            this.lklbOrder.Name = "lklbOrder";
            this.lklbOrder.Size = new System.Drawing.Size(77, 12);
            this.lklbOrder.TabIndex = 43;
            this.lklbOrder.TabStop = true;
            this.lklbOrder.Text = "myLinkLabel1";
            this.lklbOrder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbOrder_LinkClicked);
            // 
            // myPanel2
            // 
            this.myPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel2.AutoSize = true;
            this.myPanel2.BackColor = System.Drawing.Color.Gainsboro;
            this.myPanel2.Location = new System.Drawing.Point(6, 37);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(780, 1);
            this.myPanel2.TabIndex = 28;
            // 
            // lklbSaleCheckOut
            // 
            this.lklbSaleCheckOut.AutoSize = true;
            this.lklbSaleCheckOut.Location = new System.Drawing.Point(162, 73);
            this.lklbSaleCheckOut.Name = "lklbSaleCheckOut";
            this.lklbSaleCheckOut.Size = new System.Drawing.Size(77, 12);
            this.lklbSaleCheckOut.TabIndex = 41;
            this.lklbSaleCheckOut.TabStop = true;
            this.lklbSaleCheckOut.Text = "myLinkLabel1";
            this.lklbSaleCheckOut.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbSaleCheckOut_LinkClicked);
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Location = new System.Drawing.Point(275, 77);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(65, 12);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 38;
            this.myLabel12.Text = "销售退货单";
            // 
            // lklbSaleCheckIn
            // 
            this.lklbSaleCheckIn.AutoSize = true;
            this.lklbSaleCheckIn.Location = new System.Drawing.Point(393, 73);
            this.lklbSaleCheckIn.Name = "lklbSaleCheckIn";
            this.lklbSaleCheckIn.Size = new System.Drawing.Size(77, 12);
            this.lklbSaleCheckIn.TabIndex = 44;
            this.lklbSaleCheckIn.TabStop = true;
            this.lklbSaleCheckIn.Text = "myLinkLabel1";
            this.lklbSaleCheckIn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbSaleCheckIn_LinkClicked);
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Image = NetShop.Client.Properties.Resources.树_商品_违规;
            this.myLabel11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel11.Location = new System.Drawing.Point(4, 99);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Padding = new System.Windows.Forms.Padding(2);
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(141, 16);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 40;
            this.myLabel11.Text = "        不安全库存货品";
            // 
            // lklbStockCheck
            // 
            this.lklbStockCheck.AutoSize = true;
            this.lklbStockCheck.Location = new System.Drawing.Point(162, 99);
            this.lklbStockCheck.Name = "lklbStockCheck";
            this.lklbStockCheck.Size = new System.Drawing.Size(77, 12);
            this.lklbStockCheck.TabIndex = 42;
            this.lklbStockCheck.TabStop = true;
            this.lklbStockCheck.Text = "myLinkLabel1";
            this.lklbStockCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbStockCheck_LinkClicked);
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.myLabel8.Location = new System.Drawing.Point(10, 46);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(101, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 28;
            this.myLabel8.Text = "管理销售相关业务";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel7.Location = new System.Drawing.Point(8, 10);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(110, 24);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 27;
            this.myLabel7.Text = "销售出库";
            // 
            // picCustomer
            // 
            this.picCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCustomer.Image = NetShop.Client.Properties.Resources.进销存_销售_客户;
            this.picCustomer.Location = new System.Drawing.Point(196, 135);
            this.picCustomer.Name = "picCustomer";
            this.picCustomer.Size = new System.Drawing.Size(54, 51);
            this.picCustomer.TabIndex = 31;
            this.picCustomer.TabStop = false;
            this.picCustomer.Click += new System.EventHandler(this.picCustomer_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = NetShop.Client.Properties.Resources.箭头_右;
            this.pictureBox1.Location = new System.Drawing.Point(137, 145);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 30);
            this.pictureBox1.TabIndex = 30;
            this.pictureBox1.TabStop = false;
            // 
            // picOrder
            // 
            this.picOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picOrder.ErrorImage = null;
            this.picOrder.Image = ((System.Drawing.Image)(resources.GetObject("picOrder.Image")));
            this.picOrder.InitialImage = null;
            this.picOrder.Location = new System.Drawing.Point(0, 103);
            this.picOrder.Name = "picOrder";
            this.picOrder.Size = new System.Drawing.Size(120, 134);
            this.picOrder.TabIndex = 13;
            this.picOrder.TabStop = false;
            this.picOrder.Click += new System.EventHandler(this.picOrder_Click);
            // 
            // picSaleOut
            // 
            this.picSaleOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSaleOut.Image = NetShop.Client.Properties.Resources.进销存_采购_采购单;
            this.picSaleOut.Location = new System.Drawing.Point(400, 49);
            this.picSaleOut.Name = "picSaleOut";
            this.picSaleOut.Size = new System.Drawing.Size(64, 64);
            this.picSaleOut.TabIndex = 12;
            this.picSaleOut.TabStop = false;
            this.picSaleOut.Click += new System.EventHandler(this.picSaleOut_Click);
            // 
            // picSaleIn
            // 
            this.picSaleIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSaleIn.Image = NetShop.Client.Properties.Resources.进销存_采购_退货;
            this.picSaleIn.Location = new System.Drawing.Point(400, 202);
            this.picSaleIn.Name = "picSaleIn";
            this.picSaleIn.Size = new System.Drawing.Size(72, 65);
            this.picSaleIn.TabIndex = 11;
            this.picSaleIn.TabStop = false;
            this.picSaleIn.Click += new System.EventHandler(this.picSaleIn_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = NetShop.Client.Properties.Resources.箭头_右左;
            this.pictureBox9.Location = new System.Drawing.Point(271, 135);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(350, 61);
            this.pictureBox9.TabIndex = 8;
            this.pictureBox9.TabStop = false;
            // 
            // picStock
            // 
            this.picStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picStock.Image = NetShop.Client.Properties.Resources.进销存_起始页_仓库;
            this.picStock.Location = new System.Drawing.Point(647, 103);
            this.picStock.Name = "picStock";
            this.picStock.Size = new System.Drawing.Size(124, 122);
            this.picStock.TabIndex = 7;
            this.picStock.TabStop = false;
            this.picStock.Click += new System.EventHandler(this.picStock_Click);
            // 
            // myPanel3
            // 
            this.myPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.myPanel3.Controls.Add(this.myLabel5);
            this.myPanel3.Controls.Add(this.picStock);
            this.myPanel3.Controls.Add(this.myLabel4);
            this.myPanel3.Controls.Add(this.pictureBox9);
            this.myPanel3.Controls.Add(this.myLabel3);
            this.myPanel3.Controls.Add(this.picSaleIn);
            this.myPanel3.Controls.Add(this.myLabel2);
            this.myPanel3.Controls.Add(this.picSaleOut);
            this.myPanel3.Controls.Add(this.myLabel1);
            this.myPanel3.Controls.Add(this.pictureBox1);
            this.myPanel3.Controls.Add(this.picCustomer);
            this.myPanel3.Controls.Add(this.picOrder);
            this.myPanel3.Location = new System.Drawing.Point(16, 74);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(780, 289);
            this.myPanel3.TabIndex = 37;
            // 
            // StockSaleUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.myPanel3);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel7);
            this.Name = "StockSaleUCL";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(822, 685);
            this.Load += new System.EventHandler(this.StockSaleUCL_Load);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSaleOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSaleIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStock)).EndInit();
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picStock;
        private System.Windows.Forms.PictureBox picSaleIn;
        private System.Windows.Forms.PictureBox picSaleOut;
        private System.Windows.Forms.PictureBox picOrder;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyLabel myLabel7;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picCustomer;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel10;
        private NetShop.Controls.MyLabel myLabel9;
        private NetShop.Controls.MyLinkLabel lklbOrder;
        private NetShop.Controls.MyLinkLabel lklbSaleCheckOut;
        private NetShop.Controls.MyLabel myLabel12;
        private NetShop.Controls.MyLinkLabel lklbSaleCheckIn;
        private NetShop.Controls.MyLabel myLabel11;
        private NetShop.Controls.MyLinkLabel lklbStockCheck;
        private NetShop.Controls.MyPanel myPanel3;
    }
}
