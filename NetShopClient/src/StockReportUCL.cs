/*
 * Shows a report menu of clickable labels, grouped under sales, stock and combined-report headings
 * and separated by one-pixel grey panels. The constructor builds the controls and then fetches the
 * single shared StockLeftSpineUCL instance, which every click handler relies on. Each handler
 * fills a fresh NodeInfoDTO with ReportType, one report kind, a tab title and a title image. It
 * stores the DTO in the shared field and passes it to CreateNewOrUpdateTab on that instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.Client.DTO;

namespace NetShop.Client
{
	/// <summary>
	/// 库存统计报表子界面
	/// </summary>
	public class StockReportUCL : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Section headings for the stock, combined and sales groups; plain labels with no click
		/// handler.
		/// </summary>
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Page title and grey subtitle at the top-left of the control.
		/// </summary>
		private MyLabel myLabel8;
		private MyLabel myLabel7;
		/// <summary>
		/// Grey 860x1 panels that act as horizontal rules between sections; they are anchored left
		/// and right, so they stretch when the control widens.
		/// </summary>
		private MyPanel myPanel3;
		private MyPanel myPanel4;
		private MyPanel myPanel5;
		/// <summary>
		/// Clickable report entries with a hand cursor; each has its own Click handler below that
		/// opens one report.
		/// </summary>
		private MyLabel lblStockChanges;
		private MyLabel lblSaleBad;
		private MyLabel lblSaleWell;
		private MyLabel lblNotItemSale;
		private MyLabel lblSaleRanking;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared instance taken in the constructor; every report request from this control goes to
		/// it.
		/// </summary>
		private StockLeftSpineUCL stockLeftSpineUCL;
		/// <summary>
		/// Created with Visible = false, so this entry is neither shown nor clickable until
		/// something makes it visible.
		/// </summary>
		private MyLabel lblStockCount;
		private MyLabel lblCustomerActive;
		private MyLabel lblCustomerCycle;

		/// <summary>
		/// Holds the DTO built by the most recent click; each handler replaces it with a new object
		/// before filling it.
		/// </summary>
		NodeInfoDTO nodeInfoDTO;

		private MyLabel lblReportSaleProfit;
		private MyLabel lblSaleByMonth;
		
		/// <summary>
		/// 覆盖基类Dispose方法，
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose, not from a finalizer; the
			// base call runs in both cases.
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 组件界面的初始化
		/// </summary>
		private void InitializeComponent()
		{
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.myPanel4 = new NetShop.Controls.MyPanel();
            this.myPanel5 = new NetShop.Controls.MyPanel();
            this.lblCustomerCycle = new NetShop.Controls.MyLabel();
            this.lblCustomerActive = new NetShop.Controls.MyLabel();
            this.lblStockCount = new NetShop.Controls.MyLabel();
            this.lblSaleRanking = new NetShop.Controls.MyLabel();
            this.lblNotItemSale = new NetShop.Controls.MyLabel();
            this.lblSaleWell = new NetShop.Controls.MyLabel();
            this.lblSaleBad = new NetShop.Controls.MyLabel();
            this.lblStockChanges = new NetShop.Controls.MyLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblReportSaleProfit = new NetShop.Controls.MyLabel();
            this.lblSaleByMonth = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.myLabel8.Location = new System.Drawing.Point(10, 46);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(89, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 28;
            this.myLabel8.Text = "相关统计和报表";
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
            this.myLabel7.Text = "统计报表";
            // 
            // myPanel3
            // 
            this.myPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.myPanel3.AutoSize = true;
            this.myPanel3.BackColor = System.Drawing.Color.Gainsboro;
            this.myPanel3.Location = new System.Drawing.Point(9, 257);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(860, 1);
            this.myPanel3.TabIndex = 30;
            // 
            // myPanel4
            // 
            this.myPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.myPanel4.AutoSize = true;
            this.myPanel4.BackColor = System.Drawing.Color.Gainsboro;
            this.myPanel4.Location = new System.Drawing.Point(9, 357);
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Size = new System.Drawing.Size(860, 1);
            this.myPanel4.TabIndex = 31;
            // 
            // myPanel5
            // 
            this.myPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.myPanel5.AutoSize = true;
            this.myPanel5.BackColor = System.Drawing.Color.Gainsboro;
            this.myPanel5.Location = new System.Drawing.Point(9, 457);
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Size = new System.Drawing.Size(860, 1);
            this.myPanel5.TabIndex = 32;
            // 
            // lblCustomerCycle
            // 
            this.lblCustomerCycle.AutoSize = true;
            this.lblCustomerCycle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCustomerCycle.Image = global::NetShop.Client.Properties.Resources.进销存_报表_周期;
            this.lblCustomerCycle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCustomerCycle.Location = new System.Drawing.Point(217, 417);
            this.lblCustomerCycle.Name = "lblCustomerCycle";
            this.lblCustomerCycle.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblCustomerCycle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCustomerCycle.ShowSuffix = false;
            this.lblCustomerCycle.Size = new System.Drawing.Size(149, 32);
            this.lblCustomerCycle.SuffixColor = System.Drawing.Color.Red;
            this.lblCustomerCycle.SuffixText = "";
            this.lblCustomerCycle.TabIndex = 47;
            this.lblCustomerCycle.Text = "            客户购买周期";
            this.lblCustomerCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCustomerCycle.Click += new System.EventHandler(this.lblCustomerCycle_Click);
            // 
            // lblCustomerActive
            // 
            this.lblCustomerActive.AutoSize = true;
            this.lblCustomerActive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCustomerActive.Image = global::NetShop.Client.Properties.Resources.进销存_资料_客户32x32;
            this.lblCustomerActive.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCustomerActive.Location = new System.Drawing.Point(387, 417);
            this.lblCustomerActive.Name = "lblCustomerActive";
            this.lblCustomerActive.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblCustomerActive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCustomerActive.ShowSuffix = false;
            this.lblCustomerActive.Size = new System.Drawing.Size(137, 32);
            this.lblCustomerActive.SuffixColor = System.Drawing.Color.Red;
            this.lblCustomerActive.SuffixText = "";
            this.lblCustomerActive.TabIndex = 46;
            this.lblCustomerActive.Text = "            购买活跃度";
            this.lblCustomerActive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCustomerActive.Click += new System.EventHandler(this.lblCustomerActive_Click);
            // 
            // lblStockCount
            // 
            this.lblStockCount.AutoSize = true;
            this.lblStockCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStockCount.Image = global::NetShop.Client.Properties.Resources.进销存_报表_库存32;
            this.lblStockCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStockCount.Location = new System.Drawing.Point(387, 311);
            this.lblStockCount.Name = "lblStockCount";
            this.lblStockCount.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblStockCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStockCount.ShowSuffix = false;
            this.lblStockCount.Size = new System.Drawing.Size(125, 32);
            this.lblStockCount.SuffixColor = System.Drawing.Color.Red;
            this.lblStockCount.SuffixText = "";
            this.lblStockCount.TabIndex = 45;
            this.lblStockCount.Text = "            库存统计";
            this.lblStockCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStockCount.Visible = false;
            this.lblStockCount.Click += new System.EventHandler(this.lblStockCount_Click);
            // 
            // lblSaleRanking
            // 
            this.lblSaleRanking.AutoSize = true;
            this.lblSaleRanking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaleRanking.Image = global::NetShop.Client.Properties.Resources.进销存_报表_销售32;
            this.lblSaleRanking.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleRanking.Location = new System.Drawing.Point(217, 156);
            this.lblSaleRanking.Name = "lblSaleRanking";
            this.lblSaleRanking.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblSaleRanking.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSaleRanking.ShowSuffix = false;
            this.lblSaleRanking.Size = new System.Drawing.Size(149, 32);
            this.lblSaleRanking.SuffixColor = System.Drawing.Color.Red;
            this.lblSaleRanking.SuffixText = "";
            this.lblSaleRanking.TabIndex = 44;
            this.lblSaleRanking.Text = "            货品销售排行";
            this.lblSaleRanking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleRanking.Click += new System.EventHandler(this.lblSaleRanking_Click);
            // 
            // lblNotItemSale
            // 
            this.lblNotItemSale.AutoSize = true;
            this.lblNotItemSale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNotItemSale.Image = global::NetShop.Client.Properties.Resources.进销存_报表_未销;
            this.lblNotItemSale.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNotItemSale.Location = new System.Drawing.Point(387, 211);
            this.lblNotItemSale.Name = "lblNotItemSale";
            this.lblNotItemSale.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblNotItemSale.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNotItemSale.ShowSuffix = false;
            this.lblNotItemSale.Size = new System.Drawing.Size(137, 32);
            this.lblNotItemSale.SuffixColor = System.Drawing.Color.Red;
            this.lblNotItemSale.SuffixText = "";
            this.lblNotItemSale.TabIndex = 43;
            this.lblNotItemSale.Text = "            未销售货品";
            this.lblNotItemSale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNotItemSale.Click += new System.EventHandler(this.lblNotItemSale_Click);
            // 
            // lblSaleWell
            // 
            this.lblSaleWell.AutoSize = true;
            this.lblSaleWell.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaleWell.Image = global::NetShop.Client.Properties.Resources.进销存_报表_销售32;
            this.lblSaleWell.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleWell.Location = new System.Drawing.Point(387, 155);
            this.lblSaleWell.Name = "lblSaleWell";
            this.lblSaleWell.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblSaleWell.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSaleWell.ShowSuffix = false;
            this.lblSaleWell.Size = new System.Drawing.Size(125, 32);
            this.lblSaleWell.SuffixColor = System.Drawing.Color.Red;
            this.lblSaleWell.SuffixText = "";
            this.lblSaleWell.TabIndex = 42;
            this.lblSaleWell.Text = "            畅销货品";
            this.lblSaleWell.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleWell.Click += new System.EventHandler(this.lblSaleWell_Click);
            // 
            // lblSaleBad
            // 
            this.lblSaleBad.AutoSize = true;
            this.lblSaleBad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaleBad.Image = global::NetShop.Client.Properties.Resources.进销存_报表_滞销;
            this.lblSaleBad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleBad.Location = new System.Drawing.Point(217, 211);
            this.lblSaleBad.Name = "lblSaleBad";
            this.lblSaleBad.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblSaleBad.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSaleBad.ShowSuffix = false;
            this.lblSaleBad.Size = new System.Drawing.Size(125, 32);
            this.lblSaleBad.SuffixColor = System.Drawing.Color.Red;
            this.lblSaleBad.SuffixText = "";
            this.lblSaleBad.TabIndex = 41;
            this.lblSaleBad.Text = "            滞销货品";
            this.lblSaleBad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleBad.Click += new System.EventHandler(this.lblSaleBad_Click);
            // 
            // lblStockChanges
            // 
            this.lblStockChanges.AutoSize = true;
            this.lblStockChanges.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStockChanges.Image = global::NetShop.Client.Properties.Resources.进销存_报表_库存跟踪;
            this.lblStockChanges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStockChanges.Location = new System.Drawing.Point(217, 316);
            this.lblStockChanges.Name = "lblStockChanges";
            this.lblStockChanges.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblStockChanges.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStockChanges.ShowSuffix = false;
            this.lblStockChanges.Size = new System.Drawing.Size(149, 32);
            this.lblStockChanges.SuffixColor = System.Drawing.Color.Red;
            this.lblStockChanges.SuffixText = "";
            this.lblStockChanges.TabIndex = 40;
            this.lblStockChanges.Text = "            库存跟踪记录";
            this.lblStockChanges.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStockChanges.Click += new System.EventHandler(this.lblStockChanges_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Image = global::NetShop.Client.Properties.Resources.树_库存;
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Location = new System.Drawing.Point(9, 315);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(7);
            this.label4.Size = new System.Drawing.Size(147, 33);
            this.label4.TabIndex = 4;
            this.label4.Text = "    库存报表";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Image = global::NetShop.Client.Properties.Resources.树_报表;
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(9, 415);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(7);
            this.label3.Size = new System.Drawing.Size(151, 34);
            this.label3.TabIndex = 3;
            this.label3.Text = "    综合报表";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Image = global::NetShop.Client.Properties.Resources.树_销售;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(9, 210);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(7);
            this.label1.Size = new System.Drawing.Size(147, 33);
            this.label1.TabIndex = 1;
            this.label1.Text = "    销售报表";
            // 
            // lblReportSaleProfit
            // 
            this.lblReportSaleProfit.AutoSize = true;
            this.lblReportSaleProfit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReportSaleProfit.Image = global::NetShop.Client.Properties.Resources.进销存_报表_未销;
            this.lblReportSaleProfit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReportSaleProfit.Location = new System.Drawing.Point(545, 156);
            this.lblReportSaleProfit.Name = "lblReportSaleProfit";
            this.lblReportSaleProfit.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblReportSaleProfit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblReportSaleProfit.ShowSuffix = false;
            this.lblReportSaleProfit.Size = new System.Drawing.Size(125, 32);
            this.lblReportSaleProfit.SuffixColor = System.Drawing.Color.Red;
            this.lblReportSaleProfit.SuffixText = "";
            this.lblReportSaleProfit.TabIndex = 48;
            this.lblReportSaleProfit.Text = "            利润统计";
            this.lblReportSaleProfit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReportSaleProfit.Click += new System.EventHandler(this.lblReportSaleProfit_Click);
            // 
            // lblSaleByMonth
            // 
            this.lblSaleByMonth.AutoSize = true;
            this.lblSaleByMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaleByMonth.Image = global::NetShop.Client.Properties.Resources.进销存_报表_未销;
            this.lblSaleByMonth.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleByMonth.Location = new System.Drawing.Point(545, 206);
            this.lblSaleByMonth.Name = "lblSaleByMonth";
            this.lblSaleByMonth.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblSaleByMonth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSaleByMonth.ShowSuffix = false;
            this.lblSaleByMonth.Size = new System.Drawing.Size(149, 32);
            this.lblSaleByMonth.SuffixColor = System.Drawing.Color.Red;
            this.lblSaleByMonth.SuffixText = "";
            this.lblSaleByMonth.TabIndex = 49;
            this.lblSaleByMonth.Text = "            货品月销售量";
            this.lblSaleByMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaleByMonth.Click += new System.EventHandler(this.lblSaleByMonth_Click);
            // 
            // StockReportUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblSaleByMonth);
            this.Controls.Add(this.lblReportSaleProfit);
            this.Controls.Add(this.lblCustomerCycle);
            this.Controls.Add(this.lblCustomerActive);
            this.Controls.Add(this.lblStockCount);
            this.Controls.Add(this.lblSaleRanking);
            this.Controls.Add(this.lblNotItemSale);
            this.Controls.Add(this.lblSaleWell);
            this.Controls.Add(this.lblSaleBad);
            this.Controls.Add(this.lblStockChanges);
            this.Controls.Add(this.myPanel5);
            this.Controls.Add(this.myPanel4);
            this.Controls.Add(this.myPanel3);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "StockReportUCL";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(893, 576);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// 初始化
		/// </summary>
		public StockReportUCL()
		{
			//Windows.Forms 窗体设计器支持所必需的
			InitializeComponent();

			//单实例.
			stockLeftSpineUCL = StockLeftSpineUCL.GetSingleInstance();

		}
		
		#region 事件

		/// <summary>
		/// 货品销售排行统计
		/// </summary>
		private void lblSaleRanking_Click(object sender, System.EventArgs e)
		{
			// Same pattern as every handler below: set the report type, the report kind, the tab
			// title and the title image, then hand off.
			nodeInfoDTO = new NodeInfoDTO();
			nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.ReportType;
			nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.GoodsSaleRanking;
			nodeInfoDTO.ShopSortName = "货品销售排行统计";
			nodeInfoDTO.Image = global::NetShop.Client.Properties.Resources.标题_报表_排行;
			// Needs stockLeftSpineUCL to have been set in the constructor, or this call throws a
			// NullReferenceException.
			stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
		}

		/// <summary>
		/// 未售货品统计
		/// </summary>
		private void lblNotItemSale_Click(object sender, System.EventArgs e)
		{
			nodeInfoDTO = new NodeInfoDTO();
			nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.ReportType;
			nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.NotItemSale;
			nodeInfoDTO.ShopSortName = "未销售货品统计";
			nodeInfoDTO.Image = global::NetShop.Client.Properties.Resources.标题_报表_未销;
			stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
		}

		/// <summary>
		/// 畅销货品统计
		/// </summary>
		private void lblSaleWell_Click(object sender, System.EventArgs e)
		{
			nodeInfoDTO = new NodeInfoDTO();
			nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.ReportType;
			nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.SaleWellItem;
			nodeInfoDTO.ShopSortName = "畅销货品统计";
			nodeInfoDTO.Image = global::NetShop.Client.Properties.Resources.标题_报表_排行;
			stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
		}

		/// <summary>
		/// 滞销货品统计
		/// </summary>
		private void lblSaleBad_Click(object sender, System.EventArgs e)
		{
			nodeInfoDTO = new NodeInfoDTO();
			nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.ReportType;
			nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.SaleBadItem;
			nodeInfoDTO.ShopSortName = "滞销货品";
			nodeInfoDTO.Image = global::NetShop.Client.Properties.Resources.标题_报表_滞销;
			stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
		}

		/// <summary>
		/// 库存统计
		/// </summary>
		private void lblStockCount_Click(object sender, EventArgs e)
		{
			// Reached only if lblStockCount has been made visible, since the label starts hidden.
			nodeInfoDTO = new NodeInfoDTO();
			nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.ReportType;
			nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.GoodsStockCount;
			nodeInfoDTO.ShopSortName = "库存统计";
			nodeInfoDTO.Image = global::NetShop.Client.Properties.Resources.标题_报表_统计;
			stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
		}

		/// <summary>
		/// 库存跟踪记录
		/// </summary>
		private void lblStockChanges_Click(object sender, System.EventArgs e)
		{
			nodeInfoDTO = new NodeInfoDTO();
			nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.ReportType;
			nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.StockChangeInfo;
			nodeInfoDTO.ShopSortName = "库存跟踪记录";
			nodeInfoDTO.Image = global::NetShop.Client.Properties.Resources.标题_报表_跟踪;
			stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
		}

		

		#endregion

		/// <summary>
		/// Customer purchase-cycle report, requested with the CustomerCyclie kind.
		/// </summary>
		private void lblCustomerCycle_Click(object sender, EventArgs e)
		{
			// A new DTO per click means an object passed for an earlier tab is not changed by this
			// one.
			nodeInfoDTO = new NodeInfoDTO();
			nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.ReportType;
			nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.CustomerCyclie;
			nodeInfoDTO.ShopSortName = "顾客购买周期统计";
			nodeInfoDTO.Image = global::NetShop.Client.Properties.Resources.标题_报表_周期;
			stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
		}

		/// <summary>
		/// Customer purchase-activity report.
		/// </summary>
		private void lblCustomerActive_Click(object sender, EventArgs e)
		{
			nodeInfoDTO = new NodeInfoDTO();
			nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.ReportType;
			nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.CustomerActive;
			nodeInfoDTO.ShopSortName = "顾客购买活跃度统计";
			nodeInfoDTO.Image = global::NetShop.Client.Properties.Resources.标题_报表_活跃度;
			stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
		}

		/// <summary>
		/// Profit report, added to the right-hand column of the sales group.
		/// </summary>
		private void lblReportSaleProfit_Click(object sender, EventArgs e)
		{
			nodeInfoDTO = new NodeInfoDTO();
			nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.ReportType;
			nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.SaleProfit;
			nodeInfoDTO.ShopSortName = "利润统计";
			nodeInfoDTO.Image = global::NetShop.Client.Properties.Resources.标题_报表_活跃度;
			stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
		}

		/// <summary>
		/// Monthly goods-sales report; it uses the same ranking title image as the ranking and
		/// best-seller handlers.
		/// </summary>
		private void lblSaleByMonth_Click(object sender, EventArgs e)
		{
			nodeInfoDTO = new NodeInfoDTO();
			nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.ReportType;
			nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.SaleInfoByMonth;
			nodeInfoDTO.ShopSortName = "货品月销售统计";
			nodeInfoDTO.Image = global::NetShop.Client.Properties.Resources.标题_报表_排行;
			stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
		}

	}
}
