/*
 * Builds a settings page of clickable labels grouped under headings, with thin panels between the
 * groups. The staff, base data, goods, warehouse, system parameter and log links each build a
 * NodeInfoDTO. They pass it to the shared StockLeftSpineUCL instance, fetched in the constructor,
 * which creates or updates a tab. The report-format links each resolve a .grf file under the
 * Report folder. They load it into the one shared report object, or replace that object with a
 * blank one when the file is missing, then open a ReportDesigner on it modally. The database link
 * opens InitialDatabaseForm modally.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShop.Common;
using NetShop.Stock.Client;

namespace NetShop.Client
{
    /// <summary>
    /// 进销存～资料设置
    /// </summary>
    public class StockInfoUCL : UserControl
    {
        /// <summary>
        /// Nothing in this class assigns it, so it stays null and Dispose only disposes it after
        /// the null check.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Child controls are disposed by base.Dispose; only the component container is handled
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed members are touched only when disposing is true; on the finalizer path the
            // container is skipped and only the base class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Headings sit at x 10 and link columns at x 173, 319, 474 and 628. Each link's text is
        /// padded with leading spaces so it clears the left-aligned icon. The 1-pixel Gainsboro
        /// panels at y 174, 274, 374 and 537 are anchored left and right, so they stretch with the
        /// control's width.
        /// </summary>
        private void InitializeComponent()
        {
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.myPanel4 = new NetShop.Controls.MyPanel();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.lblStockAdjust = new NetShop.Controls.MyLabel();
            this.lblStockTake = new NetShop.Controls.MyLabel();
            this.lblSaleCheckIn = new NetShop.Controls.MyLabel();
            this.lblSaleCheckOut = new NetShop.Controls.MyLabel();
            this.lblPurchaseCheckReturn = new NetShop.Controls.MyLabel();
            this.lblPurchaseCheck = new NetShop.Controls.MyLabel();
            this.lblPurchase = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.lblLog = new NetShop.Controls.MyLabel();
            this.lblBaseFile = new NetShop.Controls.MyLabel();
            this.lblSys = new NetShop.Controls.MyLabel();
            this.lblWorker = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.lblStockInfo = new NetShop.Controls.MyLabel();
            this.lblSku = new NetShop.Controls.MyLabel();
            this.lblInitialDatabase = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.myLabel8.Location = new System.Drawing.Point(10, 46);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(113, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 33;
            this.myLabel8.Text = "设置相关资料和参数";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel7.Location = new System.Drawing.Point(10, 10);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(110, 24);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 32;
            this.myLabel7.Text = "资料设置";
            // 
            // myPanel3
            // 
            this.myPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel3.AutoSize = true;
            this.myPanel3.BackColor = System.Drawing.Color.Gainsboro;
            this.myPanel3.Location = new System.Drawing.Point(10, 174);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(700, 1);
            this.myPanel3.TabIndex = 34;
            // 
            // myPanel1
            // 
            this.myPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel1.AutoSize = true;
            this.myPanel1.BackColor = System.Drawing.Color.Gainsboro;
            this.myPanel1.Location = new System.Drawing.Point(10, 274);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(700, 1);
            this.myPanel1.TabIndex = 35;
            // 
            // myPanel4
            // 
            this.myPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel4.AutoSize = true;
            this.myPanel4.BackColor = System.Drawing.Color.Gainsboro;
            this.myPanel4.Location = new System.Drawing.Point(10, 374);
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Size = new System.Drawing.Size(700, 1);
            this.myPanel4.TabIndex = 37;
            // 
            // myPanel2
            // 
            this.myPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel2.AutoSize = true;
            this.myPanel2.BackColor = System.Drawing.Color.Gainsboro;
            this.myPanel2.Location = new System.Drawing.Point(10, 537);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(700, 1);
            this.myPanel2.TabIndex = 48;
            // 
            // lblStockAdjust
            // 
            this.lblStockAdjust.AutoSize = true;
            this.lblStockAdjust.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStockAdjust.Image = global::NetShop.Client.Properties.Resources.进销存_资料_报表set;
            this.lblStockAdjust.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStockAdjust.Location = new System.Drawing.Point(173, 490);
            this.lblStockAdjust.Name = "lblStockAdjust";
            this.lblStockAdjust.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblStockAdjust.ShowSuffix = false;
            this.lblStockAdjust.Size = new System.Drawing.Size(113, 32);
            this.lblStockAdjust.SuffixColor = System.Drawing.Color.Red;
            this.lblStockAdjust.SuffixText = "";
            this.lblStockAdjust.TabIndex = 55;
            this.lblStockAdjust.Text = "            调库单";
            this.lblStockAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStockAdjust.Click += new System.EventHandler(this.lblStockAdjust_Click);
            // 
            // lblStockTake
            // 
            this.lblStockTake.AutoSize = true;
            this.lblStockTake.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStockTake.Image = global::NetShop.Client.Properties.Resources.进销存_资料_报表set;
            this.lblStockTake.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStockTake.Location = new System.Drawing.Point(474, 490);
            this.lblStockTake.Name = "lblStockTake";
            this.lblStockTake.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblStockTake.ShowSuffix = false;
            this.lblStockTake.Size = new System.Drawing.Size(125, 32);
            this.lblStockTake.SuffixColor = System.Drawing.Color.Red;
            this.lblStockTake.SuffixText = "";
            this.lblStockTake.TabIndex = 54;
            this.lblStockTake.Text = "            库存盘点";
            this.lblStockTake.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStockTake.Click += new System.EventHandler(this.lblStockTake_Click);
            // 
            // lblSaleCheckIn
            // 
            this.lblSaleCheckIn.AutoSize = true;
            this.lblSaleCheckIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaleCheckIn.Image = global::NetShop.Client.Properties.Resources.进销存_资料_报表set;
            this.lblSaleCheckIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleCheckIn.Location = new System.Drawing.Point(319, 490);
            this.lblSaleCheckIn.Name = "lblSaleCheckIn";
            this.lblSaleCheckIn.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblSaleCheckIn.ShowSuffix = false;
            this.lblSaleCheckIn.Size = new System.Drawing.Size(137, 32);
            this.lblSaleCheckIn.SuffixColor = System.Drawing.Color.Red;
            this.lblSaleCheckIn.SuffixText = "";
            this.lblSaleCheckIn.TabIndex = 53;
            this.lblSaleCheckIn.Text = "            销售退货单";
            this.lblSaleCheckIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleCheckIn.Click += new System.EventHandler(this.lblSaleCheckIn_Click);
            // 
            // lblSaleCheckOut
            // 
            this.lblSaleCheckOut.AutoSize = true;
            this.lblSaleCheckOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaleCheckOut.Image = global::NetShop.Client.Properties.Resources.进销存_资料_报表set;
            this.lblSaleCheckOut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleCheckOut.Location = new System.Drawing.Point(628, 490);
            this.lblSaleCheckOut.Name = "lblSaleCheckOut";
            this.lblSaleCheckOut.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblSaleCheckOut.ShowSuffix = false;
            this.lblSaleCheckOut.Size = new System.Drawing.Size(113, 32);
            this.lblSaleCheckOut.SuffixColor = System.Drawing.Color.Red;
            this.lblSaleCheckOut.SuffixText = "";
            this.lblSaleCheckOut.TabIndex = 52;
            this.lblSaleCheckOut.Text = "            发货单";
            this.lblSaleCheckOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleCheckOut.Visible = false;
            this.lblSaleCheckOut.Click += new System.EventHandler(this.lblSaleCheckOut_Click);
            // 
            // lblPurchaseCheckReturn
            // 
            this.lblPurchaseCheckReturn.AutoSize = true;
            this.lblPurchaseCheckReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPurchaseCheckReturn.Image = global::NetShop.Client.Properties.Resources.进销存_资料_报表set;
            this.lblPurchaseCheckReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPurchaseCheckReturn.Location = new System.Drawing.Point(474, 425);
            this.lblPurchaseCheckReturn.Name = "lblPurchaseCheckReturn";
            this.lblPurchaseCheckReturn.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblPurchaseCheckReturn.ShowSuffix = false;
            this.lblPurchaseCheckReturn.Size = new System.Drawing.Size(137, 32);
            this.lblPurchaseCheckReturn.SuffixColor = System.Drawing.Color.Red;
            this.lblPurchaseCheckReturn.SuffixText = "";
            this.lblPurchaseCheckReturn.TabIndex = 51;
            this.lblPurchaseCheckReturn.Text = "            采购退货单";
            this.lblPurchaseCheckReturn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPurchaseCheckReturn.Click += new System.EventHandler(this.lblPurchaseCheckReturn_Click);
            // 
            // lblPurchaseCheck
            // 
            this.lblPurchaseCheck.AutoSize = true;
            this.lblPurchaseCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPurchaseCheck.Image = global::NetShop.Client.Properties.Resources.进销存_资料_报表set;
            this.lblPurchaseCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPurchaseCheck.Location = new System.Drawing.Point(319, 425);
            this.lblPurchaseCheck.Name = "lblPurchaseCheck";
            this.lblPurchaseCheck.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblPurchaseCheck.ShowSuffix = false;
            this.lblPurchaseCheck.Size = new System.Drawing.Size(137, 32);
            this.lblPurchaseCheck.SuffixColor = System.Drawing.Color.Red;
            this.lblPurchaseCheck.SuffixText = "";
            this.lblPurchaseCheck.TabIndex = 50;
            this.lblPurchaseCheck.Text = "            采购入库单";
            this.lblPurchaseCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPurchaseCheck.Click += new System.EventHandler(this.lblPurchaseCheck_Click);
            // 
            // lblPurchase
            // 
            this.lblPurchase.AutoSize = true;
            this.lblPurchase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPurchase.Image = global::NetShop.Client.Properties.Resources.进销存_资料_报表set;
            this.lblPurchase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPurchase.Location = new System.Drawing.Point(173, 425);
            this.lblPurchase.Name = "lblPurchase";
            this.lblPurchase.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblPurchase.ShowSuffix = false;
            this.lblPurchase.Size = new System.Drawing.Size(113, 32);
            this.lblPurchase.SuffixColor = System.Drawing.Color.Red;
            this.lblPurchase.SuffixText = "";
            this.lblPurchase.TabIndex = 49;
            this.lblPurchase.Text = "            采购单";
            this.lblPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPurchase.Click += new System.EventHandler(this.lblPurchase_Click);
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel4.ForeColor = System.Drawing.Color.Black;
            this.myLabel4.Image = global::NetShop.Client.Properties.Resources.进销存_资料_报表;
            this.myLabel4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel4.Location = new System.Drawing.Point(10, 489);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Padding = new System.Windows.Forms.Padding(7);
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(147, 33);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 47;
            this.myLabel4.Text = "    报表格式";
            // 
            // lblLog
            // 
            this.lblLog.AutoSize = true;
            this.lblLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLog.Image = global::NetShop.Client.Properties.Resources.进销存_资料_系统日志;
            this.lblLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLog.Location = new System.Drawing.Point(173, 333);
            this.lblLog.Name = "lblLog";
            this.lblLog.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblLog.ShowSuffix = false;
            this.lblLog.Size = new System.Drawing.Size(125, 32);
            this.lblLog.SuffixColor = System.Drawing.Color.Red;
            this.lblLog.SuffixText = "";
            this.lblLog.TabIndex = 46;
            this.lblLog.Text = "            操作日志";
            this.lblLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLog.Click += new System.EventHandler(this.lblLog_Click);
            // 
            // lblBaseFile
            // 
            this.lblBaseFile.AutoSize = true;
            this.lblBaseFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBaseFile.Image = global::NetShop.Client.Properties.Resources.进销存_资料_基础资料;
            this.lblBaseFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBaseFile.Location = new System.Drawing.Point(474, 228);
            this.lblBaseFile.Name = "lblBaseFile";
            this.lblBaseFile.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblBaseFile.ShowSuffix = false;
            this.lblBaseFile.Size = new System.Drawing.Size(125, 32);
            this.lblBaseFile.SuffixColor = System.Drawing.Color.Red;
            this.lblBaseFile.SuffixText = "";
            this.lblBaseFile.TabIndex = 45;
            this.lblBaseFile.Text = "            基础资料";
            this.lblBaseFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBaseFile.Click += new System.EventHandler(this.lblBaseFile_Click);
            // 
            // lblSys
            // 
            this.lblSys.AutoSize = true;
            this.lblSys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSys.Image = global::NetShop.Client.Properties.Resources.进销存_资料_系统参数;
            this.lblSys.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSys.Location = new System.Drawing.Point(628, 228);
            this.lblSys.Name = "lblSys";
            this.lblSys.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblSys.ShowSuffix = false;
            this.lblSys.Size = new System.Drawing.Size(125, 32);
            this.lblSys.SuffixColor = System.Drawing.Color.Red;
            this.lblSys.SuffixText = "";
            this.lblSys.TabIndex = 44;
            this.lblSys.Text = "            系统参数";
            this.lblSys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSys.Visible = false;
            this.lblSys.Click += new System.EventHandler(this.lblSys_Click);
            // 
            // lblWorker
            // 
            this.lblWorker.AutoSize = true;
            this.lblWorker.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWorker.Image = global::NetShop.Client.Properties.Resources.进销存_资料_员工;
            this.lblWorker.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWorker.Location = new System.Drawing.Point(173, 128);
            this.lblWorker.Name = "lblWorker";
            this.lblWorker.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblWorker.ShowSuffix = false;
            this.lblWorker.Size = new System.Drawing.Size(101, 32);
            this.lblWorker.SuffixColor = System.Drawing.Color.Red;
            this.lblWorker.SuffixText = "";
            this.lblWorker.TabIndex = 40;
            this.lblWorker.Text = "            员工";
            this.lblWorker.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWorker.Click += new System.EventHandler(this.lblWorker_Click);
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel5.ForeColor = System.Drawing.Color.Black;
            this.myLabel5.Image = global::NetShop.Client.Properties.Resources.进销存_资料_其他;
            this.myLabel5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel5.Location = new System.Drawing.Point(10, 337);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Padding = new System.Windows.Forms.Padding(7);
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(107, 33);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 7;
            this.myLabel5.Text = "    其他";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel3.ForeColor = System.Drawing.Color.Black;
            this.myLabel3.Image = global::NetShop.Client.Properties.Resources.进销存_资料_设置;
            this.myLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel3.Location = new System.Drawing.Point(10, 232);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Padding = new System.Windows.Forms.Padding(7);
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(107, 33);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 6;
            this.myLabel3.Text = "    设置";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel1.ForeColor = System.Drawing.Color.Black;
            this.myLabel1.Image = global::NetShop.Client.Properties.Resources.进销存_资料_人员;
            this.myLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel1.Location = new System.Drawing.Point(10, 132);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Padding = new System.Windows.Forms.Padding(7);
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(107, 33);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "    人员";
            // 
            // lblStockInfo
            // 
            this.lblStockInfo.AutoSize = true;
            this.lblStockInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStockInfo.Image = global::NetShop.Client.Properties.Resources.进销存_资料_商品;
            this.lblStockInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStockInfo.Location = new System.Drawing.Point(319, 228);
            this.lblStockInfo.Name = "lblStockInfo";
            this.lblStockInfo.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblStockInfo.ShowSuffix = false;
            this.lblStockInfo.Size = new System.Drawing.Size(125, 32);
            this.lblStockInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblStockInfo.SuffixText = "";
            this.lblStockInfo.TabIndex = 56;
            this.lblStockInfo.Text = "            仓库设置";
            this.lblStockInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStockInfo.Click += new System.EventHandler(this.lblStockInfo_Click);
            // 
            // lblSku
            // 
            this.lblSku.AutoSize = true;
            this.lblSku.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSku.Image = global::NetShop.Client.Properties.Resources.进销存_资料_商品信息;
            this.lblSku.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSku.Location = new System.Drawing.Point(173, 228);
            this.lblSku.Name = "lblSku";
            this.lblSku.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblSku.ShowSuffix = false;
            this.lblSku.Size = new System.Drawing.Size(125, 32);
            this.lblSku.SuffixColor = System.Drawing.Color.Red;
            this.lblSku.SuffixText = "";
            this.lblSku.TabIndex = 57;
            this.lblSku.Text = "            货品信息";
            this.lblSku.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSku.Click += new System.EventHandler(this.lblSku_Click);
            // 
            // lblInitialDatabase
            // 
            this.lblInitialDatabase.AutoSize = true;
            this.lblInitialDatabase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInitialDatabase.Image = global::NetShop.Client.Properties.Resources.进销存_资料_初始化;
            this.lblInitialDatabase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInitialDatabase.Location = new System.Drawing.Point(319, 333);
            this.lblInitialDatabase.Name = "lblInitialDatabase";
            this.lblInitialDatabase.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblInitialDatabase.ShowSuffix = false;
            this.lblInitialDatabase.Size = new System.Drawing.Size(149, 32);
            this.lblInitialDatabase.SuffixColor = System.Drawing.Color.Red;
            this.lblInitialDatabase.SuffixText = "";
            this.lblInitialDatabase.TabIndex = 46;
            this.lblInitialDatabase.Text = "            初始化数据库";
            this.lblInitialDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInitialDatabase.Click += new System.EventHandler(this.lblInitialDatabase_Click);
            // 
            // StockInfoUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblSku);
            this.Controls.Add(this.lblStockInfo);
            this.Controls.Add(this.lblStockAdjust);
            this.Controls.Add(this.lblStockTake);
            this.Controls.Add(this.lblSaleCheckIn);
            this.Controls.Add(this.lblSaleCheckOut);
            this.Controls.Add(this.lblPurchaseCheckReturn);
            this.Controls.Add(this.lblPurchaseCheck);
            this.Controls.Add(this.lblPurchase);
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.lblInitialDatabase);
            this.Controls.Add(this.lblLog);
            this.Controls.Add(this.lblBaseFile);
            this.Controls.Add(this.lblSys);
            this.Controls.Add(this.lblWorker);
            this.Controls.Add(this.myPanel4);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myPanel3);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.myLabel1);
            this.Name = "StockInfoUCL";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(791, 551);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Labels prefixed lbl all have Click handlers wired in InitializeComponent; the myLabel
        /// fields are headings and captions with no handler, and the myPanel fields are the 1-pixel
        /// separator lines.
        /// </summary>
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyPanel myPanel3;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyPanel myPanel4;
        private NetShop.Controls.MyLabel lblWorker;
        /// <summary>
        /// Created with Visible = false, so it cannot be clicked until its visibility changes.
        /// </summary>
        private NetShop.Controls.MyLabel lblSys;
        private NetShop.Controls.MyLabel lblBaseFile;
        private NetShop.Controls.MyLabel lblLog;
        private NetShop.Controls.MyLabel lblPurchase;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel lblPurchaseCheck;
        private NetShop.Controls.MyLabel lblPurchaseCheckReturn;
        /// <summary>
        /// Also created hidden, like lblSys, so its handler is unreachable by click while hidden.
        /// </summary>
        private NetShop.Controls.MyLabel lblSaleCheckOut;
        private NetShop.Controls.MyLabel lblSaleCheckIn;
        private NetShop.Controls.MyLabel lblStockTake;
        private NetShop.Controls.MyLabel lblStockAdjust;
        private NetShop.Controls.MyLabel lblStockInfo;
        private NetShop.Controls.MyLabel lblSku;
        private NetShop.Controls.MyLabel lblInitialDatabase;

        #region 类
        /// <summary>
        /// 打印报表
        /// </summary>
        grproLib.GridppReport report = new grproLib.GridppReportClass();

        /// <summary>
        /// Assigned once in the constructor; every tab handler dereferences it without a null
        /// check.
        /// </summary>
        StockLeftSpineUCL stockLeftSpineUCL;
        public StockInfoUCL()
        {
            // Creates the child controls and attaches every Click handler in this class, so it
            // must run before the page is shown.
            InitializeComponent();
            // Every tab link on this page goes through this one shared instance.
            stockLeftSpineUCL = StockLeftSpineUCL.GetSingleInstance();
        }
        #endregion

        #region TAB选项卡增加和激活
        /// <summary>
        /// Each click overwrites this field, so it only ever holds the latest tab request.
        /// </summary>
        NodeInfoDTO nodeInfoDTO;


        private void lblWorker_Click(object sender, EventArgs e)
        {
            // All tab links use NodeTypeEnum.Table and differ only in nodeStockTypeEnum,
            // ShopSortName and Image.
            nodeInfoDTO = new NodeInfoDTO
            {
                nodeTypeEnum = NodeTypeEnum.Table,
                nodeStockTypeEnum = NodeStockTypeEnum.Worker,
                ShopSortName = "员工信息",
                Image = global::NetShop.Client.Properties.Resources.标题_资料_员工
            };
            // A new DTO is built on every click, so an object handed to the spine earlier is never
            // changed by a later click.
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lblBaseFile_Click(object sender, EventArgs e)
        {
            // ShopSortName is set on its own and need not match the link's Text: here it is 基本资料
            // while the link shows 基础资料.
            nodeInfoDTO = new NodeInfoDTO
            {
                nodeTypeEnum = NodeTypeEnum.Table,
                nodeStockTypeEnum = NodeStockTypeEnum.StackBase,
                ShopSortName = "基本资料",
                Image = global::NetShop.Client.Properties.Resources.标题_资料_基础
            };
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lblSku_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO
            {
                nodeTypeEnum = NodeTypeEnum.Table,
                nodeStockTypeEnum = NodeStockTypeEnum.StockSku,
                ShopSortName = "货品信息",
                Image = global::NetShop.Client.Properties.Resources.标题_货品
            };
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lblStockInfo_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO
            {
                nodeTypeEnum = NodeTypeEnum.Table,
                nodeStockTypeEnum = NodeStockTypeEnum.StockInfo,
                ShopSortName = "仓库与库位信息",
                Image = global::NetShop.Client.Properties.Resources.标题_库位
            };
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lblSys_Click(object sender, EventArgs e)
        {
            // Unlike the other tab links, no Image is set, so the DTO keeps whatever default
            // NodeInfoDTO gives that property.
            nodeInfoDTO = new NodeInfoDTO
            {

                nodeTypeEnum = NodeTypeEnum.Table,
                nodeStockTypeEnum = NodeStockTypeEnum.Sys,
                ShopSortName = "系统参数",
            };
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }
        private void lblLog_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO
            {
                nodeTypeEnum = NodeTypeEnum.Table,
                nodeStockTypeEnum = NodeStockTypeEnum.Log,
                ShopSortName = "操作日志",
                Image = global::NetShop.Client.Properties.Resources.标题_资料_日志
            };
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// The six template handlers below follow the same steps and differ only in the file name.
        /// </summary>
        private void lblPurchase_Click(object sender, EventArgs e)
        {
            // The path is built by plain concatenation, so CurrentDomainDirectory must end with a
            // directory separator.
            string filePath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\采购单.grf";

            //如果存在就加载格式文件中的配置
            if (System.IO.File.Exists(filePath))
            {
                // The report field serves every template link. Each load replaces the layout that
                // the previous designer session left in it.
                report.LoadFromFile(filePath);
            }
            else
            {
                // Without this reset the designer would open showing the layout of whichever
                // template was loaded last; a fresh object makes a missing file start blank.
                report = new grproLib.GridppReportClass();
            }

            // A new designer window is built per click; only the report object carries over
            // between clicks.
            ReportDesigner frm = new ReportDesigner();
            // The designer gets the path even when no file exists there yet.
            frm.AttachReport(report, filePath);

            // This call blocks until the designer closes, so two designers never share the report
            // object at once.
            frm.ShowDialog();
        }

        private void lblPurchaseCheck_Click(object sender, EventArgs e)
        {
            // Example: with a base directory of App\ the result is App\Report\采购入库单.grf; without
            // the trailing separator it would read AppReport\采购入库单.grf and the Exists check would
            // fail.
            string filePath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\采购入库单.grf";

            //如果存在就加载格式文件中的配置
            if (System.IO.File.Exists(filePath))
            {
                // Nothing here catches exceptions, so a file that exists but fails to load lets
                // the exception leave the Click handler before any designer opens.
                report.LoadFromFile(filePath);
            }
            else
            {
                report = new grproLib.GridppReportClass();
            }

            ReportDesigner frm = new ReportDesigner();
            frm.AttachReport(report, filePath);

            frm.ShowDialog();
        }

        private void lblPurchaseCheckReturn_Click(object sender, EventArgs e)
        {
            // File.Exists also returns false when the Report folder itself is missing, so that
            // case falls through to a blank report as well.
            string filePath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\采购退货单.grf";

            //如果存在就加载格式文件中的配置
            if (System.IO.File.Exists(filePath))
            {
                report.LoadFromFile(filePath);
            }
            else
            {
                // Assigning a new object here also changes what the next template link starts
                // from, since the field is shared by all of them.
                report = new grproLib.GridppReportClass();
            }

            ReportDesigner frm = new ReportDesigner();
            frm.AttachReport(report, filePath);

            frm.ShowDialog();
        }

        private void lblStockAdjust_Click(object sender, EventArgs e)
        {
            // The file name is the only difference from the other template handlers; a new
            // template link needs only a new name here and a matching label.
            string filePath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\调库单.grf";

            //如果存在就加载格式文件中的配置
            if (System.IO.File.Exists(filePath))
            {
                report.LoadFromFile(filePath);
            }
            else
            {
                report = new grproLib.GridppReportClass();
            }

            ReportDesigner frm = new ReportDesigner();
            frm.AttachReport(report, filePath);

            frm.ShowDialog();
        }

        private void lblStockTake_Click(object sender, EventArgs e)
        {
            // The file name matches the link text 库存盘点, which keeps each template tied to the link
            // that opens it.
            string filePath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\库存盘点.grf";

            //如果存在就加载格式文件中的配置
            if (System.IO.File.Exists(filePath))
            {
                report.LoadFromFile(filePath);
            }
            else
            {
                report = new grproLib.GridppReportClass();
            }

            ReportDesigner frm = new ReportDesigner();
            frm.AttachReport(report, filePath);

            frm.ShowDialog();
        }

        private void lblSaleCheckIn_Click(object sender, EventArgs e)
        {
            string filePath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\销售退货单.grf";

            //如果存在就加载格式文件中的配置
            if (System.IO.File.Exists(filePath))
            {
                report.LoadFromFile(filePath);
            }
            else
            {
                report = new grproLib.GridppReportClass();
            }

            ReportDesigner frm = new ReportDesigner();
            // The same shared report instance is attached every time, so edits made in one
            // designer session stay in memory until the next load or reset.
            frm.AttachReport(report, filePath);

            frm.ShowDialog();
        }

        /// <summary>
        /// Its label is created hidden, so this handler runs only once lblSaleCheckOut is made
        /// visible.
        /// </summary>
        private void lblSaleCheckOut_Click(object sender, EventArgs e)
        {
            string filePath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\发货单.grf";

            //如果存在就加载格式文件中的配置
            if (System.IO.File.Exists(filePath))
            {
                report.LoadFromFile(filePath);
            }
            else
            {
                report = new grproLib.GridppReportClass();
            }

            ReportDesigner frm = new ReportDesigner();
            frm.AttachReport(report, filePath);

            // Nothing runs after the dialog returns, so any saving happens inside the designer.
            frm.ShowDialog();
        }

        private void lblInitialDatabase_Click(object sender, EventArgs e)
        {
            // A fresh form is created per click, and this class keeps no reference to it after the
            // dialog closes.
            InitialDatabaseForm frm = new InitialDatabaseForm();
            // Shown modally, so this page stays blocked while initialization runs.
            frm.ShowDialog();
        }
        #endregion
    }
}
