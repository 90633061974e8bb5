namespace NetShop.Client {
    partial class StockStockUCL {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.lklbStockCheck = new NetShop.Controls.MyLinkLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.lklbStocktake = new NetShop.Controls.MyLinkLabel();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.lklbStockAdjust = new NetShop.Controls.MyLinkLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.picStockList = new System.Windows.Forms.PictureBox();
            this.picStockTake = new System.Windows.Forms.PictureBox();
            this.lblSys = new NetShop.Controls.MyLabel();
            this.picAdjust = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblSku = new NetShop.Controls.MyLabel();
            this.myPanel1.SuspendLayout();
            this.myPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStockList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStockTake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel1.Controls.Add(this.myLabel9);
            this.myPanel1.Controls.Add(this.lklbStockCheck);
            this.myPanel1.Controls.Add(this.myLabel6);
            this.myPanel1.Controls.Add(this.lklbStocktake);
            this.myPanel1.Controls.Add(this.myPanel2);
            this.myPanel1.Controls.Add(this.myLabel11);
            this.myPanel1.Controls.Add(this.myLabel12);
            this.myPanel1.Controls.Add(this.myLabel10);
            this.myPanel1.Controls.Add(this.lklbStockAdjust);
            this.myPanel1.Location = new System.Drawing.Point(10, 540);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(802, 147);
            this.myPanel1.TabIndex = 32;
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.myLabel9.Location = new System.Drawing.Point(4, 123);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(797, 12);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 44;
            this.myLabel9.Text = "你知道吗：初次使用可通过“设置原始库存”设置当前仓库里所有货品数量，日常使用请使用“盘点”。“设置原始库存”功能可在进销存设置中打开";
            // 
            // lklbStockCheck
            // 
            this.lklbStockCheck.AutoSize = true;
            this.lklbStockCheck.Location = new System.Drawing.Point(159, 81);
            this.lklbStockCheck.Name = "lklbStockCheck";
            this.lklbStockCheck.Size = new System.Drawing.Size(77, 12);
            this.lklbStockCheck.TabIndex = 47;
            this.lklbStockCheck.TabStop = true;
            this.lklbStockCheck.Text = "myLinkLabel1";
            this.lklbStockCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbStockCheck_LinkClicked);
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
            // lklbStocktake
            // 
            this.lklbStocktake.AutoSize = true;
            this.lklbStocktake.Location = new System.Drawing.Point(159, 56);
            this.lklbStocktake.Name = "lklbStocktake";
            this.lklbStocktake.Size = new System.Drawing.Size(77, 12);
            this.lklbStocktake.TabIndex = 46;
            this.lklbStocktake.TabStop = true;
            this.lklbStocktake.Text = "myLinkLabel1";
            this.lklbStocktake.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbStocktake_LinkClicked);
            // 
            // myPanel2
            // 
            this.myPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel2.AutoSize = true;
            this.myPanel2.BackColor = System.Drawing.Color.Gainsboro;
            this.myPanel2.Location = new System.Drawing.Point(6, 37);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(790, 1);
            this.myPanel2.TabIndex = 28;
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Image = global::NetShop.Client.Properties.Resources.树_商品_违规;
            this.myLabel11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel11.Location = new System.Drawing.Point(4, 81);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Padding = new System.Windows.Forms.Padding(2);
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(141, 16);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 43;
            this.myLabel11.Text = "        不安全库存货品";
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.myLabel12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel12.Location = new System.Drawing.Point(4, 56);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.Padding = new System.Windows.Forms.Padding(2);
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(105, 16);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 44;
            this.myLabel12.Text = "        库存盘点";
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Location = new System.Drawing.Point(271, 56);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(53, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 42;
            this.myLabel10.Text = "货品移仓";
            // 
            // lklbStockAdjust
            // 
            this.lklbStockAdjust.AutoSize = true;
            this.lklbStockAdjust.Location = new System.Drawing.Point(377, 56);
            this.lklbStockAdjust.Name = "lklbStockAdjust";
            this.lklbStockAdjust.Size = new System.Drawing.Size(77, 12);
            this.lklbStockAdjust.TabIndex = 45;
            this.lklbStockAdjust.TabStop = true;
            this.lklbStockAdjust.Text = "myLinkLabel1";
            this.lklbStockAdjust.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbStockAdjust_LinkClicked);
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.myLabel8.Location = new System.Drawing.Point(11, 46);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(113, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 31;
            this.myLabel8.Text = "管理库存的所有业务";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel7.Location = new System.Drawing.Point(9, 10);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(110, 24);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 30;
            this.myLabel7.Text = "库存管理";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(189, 163);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(29, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 33;
            this.myLabel1.Text = "仓库";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(390, 205);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(53, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 37;
            this.myLabel4.Text = "货品移仓";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(403, 109);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(29, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 38;
            this.myLabel5.Text = "盘点";
            // 
            // myPanel3
            // 
            this.myPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.myPanel3.Controls.Add(this.lblSku);
            this.myPanel3.Controls.Add(this.pictureBox3);
            this.myPanel3.Controls.Add(this.pictureBox2);
            this.myPanel3.Controls.Add(this.picStockList);
            this.myPanel3.Controls.Add(this.picStockTake);
            this.myPanel3.Controls.Add(this.lblSys);
            this.myPanel3.Controls.Add(this.picAdjust);
            this.myPanel3.Controls.Add(this.myLabel5);
            this.myPanel3.Controls.Add(this.myLabel4);
            this.myPanel3.Controls.Add(this.pictureBox6);
            this.myPanel3.Controls.Add(this.myLabel1);
            this.myPanel3.Controls.Add(this.pictureBox1);
            this.myPanel3.Location = new System.Drawing.Point(83, 112);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(610, 237);
            this.myPanel3.TabIndex = 42;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::NetShop.Client.Properties.Resources.箭头_右;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(306, 28);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(54, 24);
            this.pictureBox2.TabIndex = 42;
            this.pictureBox2.TabStop = false;
            // 
            // picStockList
            // 
            this.picStockList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picStockList.Image = global::NetShop.Client.Properties.Resources.进销存_起始页_仓库;
            this.picStockList.InitialImage = null;
            this.picStockList.Location = new System.Drawing.Point(129, 28);
            this.picStockList.Name = "picStockList";
            this.picStockList.Size = new System.Drawing.Size(146, 132);
            this.picStockList.TabIndex = 4;
            this.picStockList.TabStop = false;
            this.picStockList.Click += new System.EventHandler(this.picStockList_Click);
            // 
            // picStockTake
            // 
            this.picStockTake.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picStockTake.Image = global::NetShop.Client.Properties.Resources.进销存_库存_盘点;
            this.picStockTake.InitialImage = null;
            this.picStockTake.Location = new System.Drawing.Point(382, 28);
            this.picStockTake.Name = "picStockTake";
            this.picStockTake.Size = new System.Drawing.Size(75, 78);
            this.picStockTake.TabIndex = 6;
            this.picStockTake.TabStop = false;
            this.picStockTake.Click += new System.EventHandler(this.picStockTake_Click);
            // 
            // lblSys
            // 
            this.lblSys.AutoSize = true;
            this.lblSys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSys.Font = new System.Drawing.Font("宋体", 9F);
            this.lblSys.ForeColor = System.Drawing.Color.Black;
            this.lblSys.Image = global::NetShop.Client.Properties.Resources.进销存_库存_初始化;
            this.lblSys.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSys.Location = new System.Drawing.Point(500, 82);
            this.lblSys.Name = "lblSys";
            this.lblSys.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblSys.ShowSuffix = false;
            this.lblSys.Size = new System.Drawing.Size(97, 60);
            this.lblSys.SuffixColor = System.Drawing.Color.Red;
            this.lblSys.SuffixText = "";
            this.lblSys.TabIndex = 43;
            this.lblSys.Text = "\r\n\r\n\r\n\r\n设置原始库存";
            this.lblSys.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblSys.Click += new System.EventHandler(this.lblSys_Click);
            // 
            // picAdjust
            // 
            this.picAdjust.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAdjust.Image = global::NetShop.Client.Properties.Resources.进销存_库存_调库;
            this.picAdjust.InitialImage = null;
            this.picAdjust.Location = new System.Drawing.Point(382, 136);
            this.picAdjust.Name = "picAdjust";
            this.picAdjust.Size = new System.Drawing.Size(66, 65);
            this.picAdjust.TabIndex = 7;
            this.picAdjust.TabStop = false;
            this.picAdjust.Click += new System.EventHandler(this.picAdjust_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::NetShop.Client.Properties.Resources.箭头_右;
            this.pictureBox6.InitialImage = null;
            this.pictureBox6.Location = new System.Drawing.Point(197, -42);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(54, 24);
            this.pictureBox6.TabIndex = 9;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::NetShop.Client.Properties.Resources.箭头_右;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(306, 136);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(54, 24);
            this.pictureBox1.TabIndex = 34;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::NetShop.Client.Properties.Resources.箭头_右;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Location = new System.Drawing.Point(70, 82);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(40, 24);
            this.pictureBox3.TabIndex = 44;
            this.pictureBox3.TabStop = false;
            // 
            // lblSku
            // 
            this.lblSku.AutoSize = true;
            this.lblSku.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSku.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblSku.Image = global::NetShop.Client.Properties.Resources.进销存_资料_商品信息;
            this.lblSku.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSku.Location = new System.Drawing.Point(8, 65);
            this.lblSku.Name = "lblSku";
            this.lblSku.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblSku.ShowSuffix = false;
            this.lblSku.Size = new System.Drawing.Size(41, 68);
            this.lblSku.SuffixColor = System.Drawing.Color.Red;
            this.lblSku.SuffixText = "";
            this.lblSku.TabIndex = 59;
            this.lblSku.Text = "\r\n\r\n\r\n 货品 ";
            this.lblSku.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblSku.Click += new System.EventHandler(this.lblSku_Click_1);
            // 
            // StockStockUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myPanel3);
            this.Name = "StockStockUCL";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(822, 697);
            this.Load += new System.EventHandler(this.StockStockUCL_Load);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStockList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStockTake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picStockList;
        private System.Windows.Forms.PictureBox picStockTake;
        private System.Windows.Forms.PictureBox picAdjust;
        private System.Windows.Forms.PictureBox pictureBox6;
        private Controls.MyPanel myPanel1;
        private Controls.MyLabel myLabel6;
        private Controls.MyPanel myPanel2;
        private Controls.MyLabel myLabel8;
        private Controls.MyLabel myLabel7;
        private Controls.MyLabel myLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Controls.MyLabel myLabel4;
        private Controls.MyLabel myLabel5;
        private Controls.MyLinkLabel lklbStockCheck;
        private Controls.MyLinkLabel lklbStocktake;
        private Controls.MyLabel myLabel11;
        private Controls.MyLabel myLabel12;
        private Controls.MyLabel myLabel10;
        private Controls.MyLinkLabel lklbStockAdjust;
        private Controls.MyPanel myPanel3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Controls.MyLabel lblSys;
        private Controls.MyLabel myLabel9;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Controls.MyLabel lblSku;
    }
}
