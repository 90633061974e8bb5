namespace NetShop.Client
{
    partial class StockPurchaseUCL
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
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.myLabel13 = new NetShop.Controls.MyLabel();
            this.myLinkLabel1 = new NetShop.Controls.MyLinkLabel();
            this.lklbPurchase = new NetShop.Controls.MyLinkLabel();
            this.lklbStockCheck = new NetShop.Controls.MyLinkLabel();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.lklbPurchaseCheckOut = new NetShop.Controls.MyLinkLabel();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.lklbPurchaseCheck = new NetShop.Controls.MyLinkLabel();
            this.myLabel14 = new NetShop.Controls.MyLabel();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.picWarehouse = new System.Windows.Forms.PictureBox();
            this.picStock = new System.Windows.Forms.PictureBox();
            this.picPurchaseCheck = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictPurchaseOut = new System.Windows.Forms.PictureBox();
            this.picPurchase = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.myPanel1.SuspendLayout();
            this.myPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPurchaseCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictPurchaseOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(47, 283);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(41, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 7;
            this.myLabel1.Text = "供应商";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(592, 283);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(29, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 8;
            this.myLabel2.Text = "仓库";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(313, 310);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 9;
            this.myLabel3.Text = "采购退货";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(313, 71);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(41, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 10;
            this.myLabel4.Text = "采购单";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(313, 189);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(53, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 11;
            this.myLabel5.Text = "采购入库";
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.myLabel8.Location = new System.Drawing.Point(8, 46);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(149, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 25;
            this.myLabel8.Text = "管理供应商和采购相关业务";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel7.Location = new System.Drawing.Point(6, 10);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(110, 24);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 24;
            this.myLabel7.Text = "采购入库";
            // 
            // myPanel1
            // 
            this.myPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel1.Controls.Add(this.myLabel11);
            this.myPanel1.Controls.Add(this.myLabel10);
            this.myPanel1.Controls.Add(this.myLabel13);
            this.myPanel1.Controls.Add(this.myLinkLabel1);
            this.myPanel1.Controls.Add(this.lklbPurchase);
            this.myPanel1.Controls.Add(this.lklbStockCheck);
            this.myPanel1.Controls.Add(this.myLabel12);
            this.myPanel1.Controls.Add(this.myLabel6);
            this.myPanel1.Controls.Add(this.lklbPurchaseCheckOut);
            this.myPanel1.Controls.Add(this.myPanel2);
            this.myPanel1.Controls.Add(this.lklbPurchaseCheck);
            this.myPanel1.Controls.Add(this.myLabel14);
            this.myPanel1.Controls.Add(this.myLabel9);
            this.myPanel1.Location = new System.Drawing.Point(10, 491);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(802, 147);
            this.myPanel1.TabIndex = 26;
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Image = global::NetShop.Client.Properties.Resources.工作区_交易_打印发货单;
            this.myLabel11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel11.Location = new System.Drawing.Point(4, 52);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Padding = new System.Windows.Forms.Padding(2);
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(93, 16);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 27;
            this.myLabel11.Text = "        采购单";
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.ForeColor = System.Drawing.Color.Blue;
            this.myLabel10.Location = new System.Drawing.Point(363, 123);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(29, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 30;
            this.myLabel10.Text = "启用";
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Location = new System.Drawing.Point(271, 52);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.ShowSuffix = false;
            this.myLabel13.Size = new System.Drawing.Size(65, 12);
            this.myLabel13.SuffixColor = System.Drawing.Color.Red;
            this.myLabel13.SuffixText = "";
            this.myLabel13.TabIndex = 30;
            this.myLabel13.Text = "采购入库单";
            // 
            // myLinkLabel1
            // 
            this.myLinkLabel1.AutoSize = true;
            this.myLinkLabel1.Image = global::NetShop.Client.Properties.Resources.进销存_报表_库存;
            this.myLinkLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLinkLabel1.LinkArea = new System.Windows.Forms.LinkArea(4, 6);
            this.myLinkLabel1.Location = new System.Drawing.Point(398, 118);
            this.myLinkLabel1.Name = "myLinkLabel1";
            this.myLinkLabel1.Padding = new System.Windows.Forms.Padding(2);
            this.myLinkLabel1.Size = new System.Drawing.Size(58, 23);
            this.myLinkLabel1.TabIndex = 29;
            this.myLinkLabel1.TabStop = true;
            this.myLinkLabel1.Text = "    关闭";
            this.myLinkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLinkLabel1.UseCompatibleTextRendering = true;
            this.myLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.myLinkLabel1_LinkClicked);
            // 
            // lklbPurchase
            // 
            this.lklbPurchase.AutoSize = true;
            this.lklbPurchase.Location = new System.Drawing.Point(151, 52);
            this.lklbPurchase.Name = "lklbPurchase";
            this.lklbPurchase.Size = new System.Drawing.Size(77, 12);
            this.lklbPurchase.TabIndex = 33;
            this.lklbPurchase.TabStop = true;
            this.lklbPurchase.Text = "myLinkLabel1";
            this.lklbPurchase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbPurchase_LinkClicked);
            // 
            // lklbStockCheck
            // 
            this.lklbStockCheck.AutoSize = true;
            this.lklbStockCheck.Location = new System.Drawing.Point(151, 78);
            this.lklbStockCheck.Name = "lklbStockCheck";
            this.lklbStockCheck.Size = new System.Drawing.Size(77, 12);
            this.lklbStockCheck.TabIndex = 32;
            this.lklbStockCheck.TabStop = true;
            this.lklbStockCheck.Text = "myLinkLabel1";
            this.lklbStockCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbStockCheck_LinkClicked);
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Image = global::NetShop.Client.Properties.Resources.树_商品_违规;
            this.myLabel12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel12.Location = new System.Drawing.Point(4, 78);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.Padding = new System.Windows.Forms.Padding(2);
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(141, 16);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 29;
            this.myLabel12.Text = "        不安全库存货品";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel6.ForeColor = System.Drawing.Color.Black;
            this.myLabel6.Image = global::NetShop.Client.Properties.Resources.工作区_待办;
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
            // lklbPurchaseCheckOut
            // 
            this.lklbPurchaseCheckOut.AutoSize = true;
            this.lklbPurchaseCheckOut.Location = new System.Drawing.Point(627, 52);
            this.lklbPurchaseCheckOut.Name = "lklbPurchaseCheckOut";
            this.lklbPurchaseCheckOut.Size = new System.Drawing.Size(77, 12);
            this.lklbPurchaseCheckOut.TabIndex = 34;
            this.lklbPurchaseCheckOut.TabStop = true;
            this.lklbPurchaseCheckOut.Text = "myLinkLabel1";
            this.lklbPurchaseCheckOut.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbPurchaseCheckOut_LinkClicked);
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
            // lklbPurchaseCheck
            // 
            this.lklbPurchaseCheck.AutoSize = true;
            this.lklbPurchaseCheck.Location = new System.Drawing.Point(377, 52);
            this.lklbPurchaseCheck.Name = "lklbPurchaseCheck";
            this.lklbPurchaseCheck.Size = new System.Drawing.Size(77, 12);
            this.lklbPurchaseCheck.TabIndex = 31;
            this.lklbPurchaseCheck.TabStop = true;
            this.lklbPurchaseCheck.Text = "myLinkLabel1";
            this.lklbPurchaseCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbPurchaseCheck_LinkClicked);
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.Location = new System.Drawing.Point(509, 52);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.ShowSuffix = false;
            this.myLabel14.Size = new System.Drawing.Size(65, 12);
            this.myLabel14.SuffixColor = System.Drawing.Color.Red;
            this.myLabel14.SuffixText = "";
            this.myLabel14.TabIndex = 28;
            this.myLabel14.Text = "采购退货单";
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.myLabel9.Location = new System.Drawing.Point(4, 123);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(353, 24);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 27;
            this.myLabel9.Text = "你知道吗：采购单不是必需的，你可以设置是否启用。当前状态：\r\n\r\n";
            // 
            // myPanel3
            // 
            this.myPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.myPanel3.Controls.Add(this.myLabel3);
            this.myPanel3.Controls.Add(this.picWarehouse);
            this.myPanel3.Controls.Add(this.picStock);
            this.myPanel3.Controls.Add(this.picPurchaseCheck);
            this.myPanel3.Controls.Add(this.myLabel5);
            this.myPanel3.Controls.Add(this.pictureBox7);
            this.myPanel3.Controls.Add(this.myLabel4);
            this.myPanel3.Controls.Add(this.pictPurchaseOut);
            this.myPanel3.Controls.Add(this.picPurchase);
            this.myPanel3.Controls.Add(this.myLabel2);
            this.myPanel3.Controls.Add(this.myLabel1);
            this.myPanel3.Controls.Add(this.pictureBox1);
            this.myPanel3.Location = new System.Drawing.Point(74, 37);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(676, 329);
            this.myPanel3.TabIndex = 27;
            // 
            // picWarehouse
            // 
            this.picWarehouse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWarehouse.Image = global::NetShop.Client.Properties.Resources.进销存_采购_供应商;
            this.picWarehouse.Location = new System.Drawing.Point(8, 147);
            this.picWarehouse.Name = "picWarehouse";
            this.picWarehouse.Size = new System.Drawing.Size(130, 133);
            this.picWarehouse.TabIndex = 4;
            this.picWarehouse.TabStop = false;
            this.picWarehouse.Click += new System.EventHandler(this.picWarehouse_Click);
            // 
            // picStock
            // 
            this.picStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picStock.Image = global::NetShop.Client.Properties.Resources.进销存_起始页_仓库;
            this.picStock.Location = new System.Drawing.Point(535, 147);
            this.picStock.Name = "picStock";
            this.picStock.Size = new System.Drawing.Size(138, 133);
            this.picStock.TabIndex = 2;
            this.picStock.TabStop = false;
            this.picStock.Click += new System.EventHandler(this.picStock_Click);
            // 
            // picPurchaseCheck
            // 
            this.picPurchaseCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPurchaseCheck.Image = global::NetShop.Client.Properties.Resources.进销存_采购_入库;
            this.picPurchaseCheck.InitialImage = null;
            this.picPurchaseCheck.Location = new System.Drawing.Point(304, 123);
            this.picPurchaseCheck.Name = "picPurchaseCheck";
            this.picPurchaseCheck.Size = new System.Drawing.Size(62, 65);
            this.picPurchaseCheck.TabIndex = 3;
            this.picPurchaseCheck.TabStop = false;
            this.picPurchaseCheck.Click += new System.EventHandler(this.picPurchaseCheck_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::NetShop.Client.Properties.Resources.箭头_下;
            this.pictureBox7.Location = new System.Drawing.Point(321, 86);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(27, 38);
            this.pictureBox7.TabIndex = 4;
            this.pictureBox7.TabStop = false;
            // 
            // pictPurchaseOut
            // 
            this.pictPurchaseOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictPurchaseOut.Image = global::NetShop.Client.Properties.Resources.进销存_采购_退货;
            this.pictPurchaseOut.Location = new System.Drawing.Point(304, 244);
            this.pictPurchaseOut.Name = "pictPurchaseOut";
            this.pictPurchaseOut.Size = new System.Drawing.Size(73, 73);
            this.pictPurchaseOut.TabIndex = 5;
            this.pictPurchaseOut.TabStop = false;
            this.pictPurchaseOut.Click += new System.EventHandler(this.pictPurchaseOut_Click);
            // 
            // picPurchase
            // 
            this.picPurchase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPurchase.Image = global::NetShop.Client.Properties.Resources.进销存_采购_采购单;
            this.picPurchase.Location = new System.Drawing.Point(304, 3);
            this.picPurchase.Name = "picPurchase";
            this.picPurchase.Size = new System.Drawing.Size(62, 68);
            this.picPurchase.TabIndex = 6;
            this.picPurchase.TabStop = false;
            this.picPurchase.Click += new System.EventHandler(this.picPurchase_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::NetShop.Client.Properties.Resources.箭头_左右;
            this.pictureBox1.Location = new System.Drawing.Point(156, 189);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(355, 66);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // StockPurchaseUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myPanel3);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myLabel7);
            this.Name = "StockPurchaseUCL";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(822, 648);
            this.Load += new System.EventHandler(this.StockPurchaseUCL_Load);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPurchaseCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictPurchaseOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picStock;
        private System.Windows.Forms.PictureBox picPurchaseCheck;
        private System.Windows.Forms.PictureBox picWarehouse;
        private System.Windows.Forms.PictureBox pictPurchaseOut;
        private System.Windows.Forms.PictureBox picPurchase;
        private System.Windows.Forms.PictureBox pictureBox7;
        private Controls.MyLabel myLabel1;
        private Controls.MyLabel myLabel2;
        private Controls.MyLabel myLabel3;
        private Controls.MyLabel myLabel4;
        private Controls.MyLabel myLabel5;
        private Controls.MyLabel myLabel8;
        private Controls.MyLabel myLabel7;
        private Controls.MyPanel myPanel1;
        private Controls.MyLabel myLabel6;
        private Controls.MyPanel myPanel2;
        private Controls.MyLabel myLabel9;
        private Controls.MyLabel myLabel10;
        private Controls.MyLinkLabel myLinkLabel1;
        private Controls.MyLabel myLabel11;
        private Controls.MyLabel myLabel13;
        private Controls.MyLinkLabel lklbPurchase;
        private Controls.MyLinkLabel lklbStockCheck;
        private Controls.MyLabel myLabel12;
        private Controls.MyLinkLabel lklbPurchaseCheckOut;
        private Controls.MyLinkLabel lklbPurchaseCheck;
        private Controls.MyLabel myLabel14;
        private Controls.MyPanel myPanel3;
    }
}
