namespace NetShop.Client
{
    partial class AmazonOrderListUCL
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsBatchBillEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuPostPrd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuRemark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExportEexcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPrintBatchPost = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsReverseSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsClearSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tscDel = new System.Windows.Forms.ToolStripMenuItem();
            this.newDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mySplitContainer1 = new NetShop.Controls.MySplitContainer();
            this.pnlGrid = new NetShop.Controls.MyPanel();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.tbSearch = new NetShop.Controls.MyButton();
            this.cobCondition = new NetShop.Controls.MyComboBox();
            this.cobState = new NetShop.Controls.MyComboBox();
            this.cobOrderRemarkFlag = new NetShop.Controls.MyComboBox();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.cobTimeSelect = new NetShop.Controls.MyComboBox();
            this.cobTimeRange = new NetShop.Controls.MyComboBox();
            this.myComboBox1 = new NetShop.Controls.MyComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsDownloadOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsRemark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDeliveryProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbBatchEdit = new NetShop.OrderCommon.MyBatchBillEditToolStripDropDownButton();
            this.tsPostSend = new System.Windows.Forms.ToolStripButton();
            this.tsPrintPost = new System.Windows.Forms.ToolStripButton();
            this.tsPrintlogisc = new System.Windows.Forms.ToolStripButton();
            this.tsInvoice = new System.Windows.Forms.ToolStripButton();
            this.tsExcel = new System.Windows.Forms.ToolStripButton();
            this.tsCreateLogistNo = new System.Windows.Forms.ToolStripButton();
            this.tsbShortName = new System.Windows.Forms.ToolStripButton();
            this.tsmail = new System.Windows.Forms.ToolStripButton();
            this.tsbSetting = new System.Windows.Forms.ToolStripButton();
            this.txtConditionIn = new NetShop.Controls.MyTextBox();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.orderDetailUCL1 = new NetShop.Client.AmazonOrderDetailUCL();
            this.btnOnlineOpe = new NetShop.Controls.MyButton();
            this.btnSave = new NetShop.Controls.MyButton();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.btnDeliveryProduct = new NetShop.Controls.MyButton();
            this.btnRemark = new NetShop.Controls.MyButton();
            this.ContextMenuDisplay = new NetShop.Controls.MyContextMenuStrip();
            this.contextMenuOrder.SuspendLayout();
            this.mySplitContainer1.Panel1.SuspendLayout();
            this.mySplitContainer1.Panel2.SuspendLayout();
            this.mySplitContainer1.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuOrder
            // 
            this.contextMenuOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBatchBillEdit,
            this.tsMenuPostPrd,
            this.tsMenuRemark,
            this.tsmExportEexcel,
            this.toolStripSeparator1,
            this.toolStripMenuItem7,
            this.tsPrintBatchPost,
            this.toolStripSeparator2,
            this.tsSelectAll,
            this.tsReverseSelect,
            this.tsClearSelect,
            this.toolStripSeparator3,
            this.tscDel,
            this.newDownMenuItem});
            this.contextMenuOrder.Name = "contextMenuOrder";
            this.contextMenuOrder.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuOrder.Size = new System.Drawing.Size(137, 264);
            // 
            // tsBatchBillEdit
            // 
            this.tsBatchBillEdit.Name = "tsBatchBillEdit";
            this.tsBatchBillEdit.Size = new System.Drawing.Size(136, 22);
            this.tsBatchBillEdit.Text = "批量操作";
            // 
            // tsMenuPostPrd
            // 
            this.tsMenuPostPrd.Name = "tsMenuPostPrd";
            this.tsMenuPostPrd.Size = new System.Drawing.Size(136, 22);
            this.tsMenuPostPrd.Text = "发货";
            this.tsMenuPostPrd.Click += new System.EventHandler(this.tsDeliveryProduct_Click);
            // 
            // tsMenuRemark
            // 
            this.tsMenuRemark.Name = "tsMenuRemark";
            this.tsMenuRemark.Size = new System.Drawing.Size(136, 22);
            this.tsMenuRemark.Text = "备注";
            this.tsMenuRemark.Click += new System.EventHandler(this.tsRemark_Click);
            // 
            // tsmExportEexcel
            // 
            this.tsmExportEexcel.Name = "tsmExportEexcel";
            this.tsmExportEexcel.Size = new System.Drawing.Size(136, 22);
            this.tsmExportEexcel.Text = "导出Excel";
            this.tsmExportEexcel.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem7.Text = "打印快递单";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.tsPrintlogisc_Click);
            // 
            // tsPrintBatchPost
            // 
            this.tsPrintBatchPost.Name = "tsPrintBatchPost";
            this.tsPrintBatchPost.Size = new System.Drawing.Size(136, 22);
            this.tsPrintBatchPost.Text = "打印发货单";
            this.tsPrintBatchPost.Click += new System.EventHandler(this.tsPrintPost_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            // 
            // tsSelectAll
            // 
            this.tsSelectAll.Name = "tsSelectAll";
            this.tsSelectAll.Size = new System.Drawing.Size(136, 22);
            this.tsSelectAll.Text = "全选";
            this.tsSelectAll.Click += new System.EventHandler(this.tsSelectAll_Click);
            // 
            // tsReverseSelect
            // 
            this.tsReverseSelect.Name = "tsReverseSelect";
            this.tsReverseSelect.Size = new System.Drawing.Size(136, 22);
            this.tsReverseSelect.Text = "反选";
            this.tsReverseSelect.Click += new System.EventHandler(this.tsReverseSelect_Click);
            // 
            // tsClearSelect
            // 
            this.tsClearSelect.Name = "tsClearSelect";
            this.tsClearSelect.Size = new System.Drawing.Size(136, 22);
            this.tsClearSelect.Text = "全不选";
            this.tsClearSelect.Click += new System.EventHandler(this.tsClearSelect_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(133, 6);
            // 
            // tscDel
            // 
            this.tscDel.Name = "tscDel";
            this.tscDel.Size = new System.Drawing.Size(136, 22);
            this.tscDel.Text = "删除";
            this.tscDel.Click += new System.EventHandler(this.tscDel_Click);
            // 
            // newDownMenuItem
            // 
            this.newDownMenuItem.Name = "newDownMenuItem";
            this.newDownMenuItem.Size = new System.Drawing.Size(136, 22);
            this.newDownMenuItem.Text = "重新下载";
            this.newDownMenuItem.Visible = false;
            this.newDownMenuItem.Click += new System.EventHandler(this.newDownMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem10.Text = "高级查询";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem1.Text = "高级查询";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem2.Text = "高级查询";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem3.Text = "高级查询";
            // 
            // mySplitContainer1
            // 
            this.mySplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mySplitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mySplitContainer1.Location = new System.Drawing.Point(3, 3);
            this.mySplitContainer1.Name = "mySplitContainer1";
            this.mySplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mySplitContainer1.Panel1
            // 
            this.mySplitContainer1.Panel1.Controls.Add(this.pnlGrid);
            this.mySplitContainer1.Panel1.Controls.Add(this.myPanel1);
            // 
            // mySplitContainer1.Panel2
            // 
            this.mySplitContainer1.Panel2.AutoScroll = true;
            this.mySplitContainer1.Panel2.Controls.Add(this.orderDetailUCL1);
            this.mySplitContainer1.Panel2.Controls.Add(this.myPanel2);
            this.mySplitContainer1.Size = new System.Drawing.Size(919, 576);
            this.mySplitContainer1.SplitterDistance = 223;
            this.mySplitContainer1.TabIndex = 0;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 57);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(917, 164);
            this.pnlGrid.TabIndex = 2;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.tbSearch);
            this.myPanel1.Controls.Add(this.cobCondition);
            this.myPanel1.Controls.Add(this.cobState);
            this.myPanel1.Controls.Add(this.cobOrderRemarkFlag);
            this.myPanel1.Controls.Add(this.myLabel5);
            this.myPanel1.Controls.Add(this.cobTimeSelect);
            this.myPanel1.Controls.Add(this.cobTimeRange);
            this.myPanel1.Controls.Add(this.myComboBox1);
            this.myPanel1.Controls.Add(this.toolStrip1);
            this.myPanel1.Controls.Add(this.txtConditionIn);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(917, 57);
            this.myPanel1.TabIndex = 0;
            // 
            // tbSearch
            // 
            this.tbSearch.Image = global::NetShop.Client.Properties.Resources.工作区_查找;
            this.tbSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbSearch.Location = new System.Drawing.Point(661, 29);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(58, 23);
            this.tbSearch.TabIndex = 34;
            this.tbSearch.Text = "查询";
            this.tbSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbSearch.UseVisualStyleBackColor = true;
            this.tbSearch.Click += new System.EventHandler(this.tbSearch_Click);
            // 
            // cobCondition
            // 
            this.cobCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobCondition.FormattingEnabled = true;
            this.cobCondition.Location = new System.Drawing.Point(216, 31);
            this.cobCondition.Name = "cobCondition";
            this.cobCondition.Size = new System.Drawing.Size(95, 20);
            this.cobCondition.TabIndex = 33;
            // 
            // cobState
            // 
            this.cobState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobState.FormattingEnabled = true;
            this.cobState.Location = new System.Drawing.Point(815, 31);
            this.cobState.Name = "cobState";
            this.cobState.Size = new System.Drawing.Size(99, 20);
            this.cobState.TabIndex = 32;
            this.cobState.Visible = false;
            // 
            // cobOrderRemarkFlag
            // 
            this.cobOrderRemarkFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobOrderRemarkFlag.FormattingEnabled = true;
            this.cobOrderRemarkFlag.Location = new System.Drawing.Point(575, 31);
            this.cobOrderRemarkFlag.Name = "cobOrderRemarkFlag";
            this.cobOrderRemarkFlag.Size = new System.Drawing.Size(82, 20);
            this.cobOrderRemarkFlag.TabIndex = 25;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(520, 34);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(53, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 24;
            this.myLabel5.Text = "备注颜色";
            // 
            // cobTimeSelect
            // 
            this.cobTimeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTimeSelect.FormattingEnabled = true;
            this.cobTimeSelect.Location = new System.Drawing.Point(99, 31);
            this.cobTimeSelect.Name = "cobTimeSelect";
            this.cobTimeSelect.Size = new System.Drawing.Size(110, 20);
            this.cobTimeSelect.TabIndex = 23;
            this.cobTimeSelect.SelectedIndexChanged += new System.EventHandler(this.cobTimeSelect_SelectedIndexChanged);
            // 
            // cobTimeRange
            // 
            this.cobTimeRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTimeRange.FormattingEnabled = true;
            this.cobTimeRange.Location = new System.Drawing.Point(11, 31);
            this.cobTimeRange.Name = "cobTimeRange";
            this.cobTimeRange.Size = new System.Drawing.Size(85, 20);
            this.cobTimeRange.TabIndex = 22;
            this.cobTimeRange.SelectedIndexChanged += new System.EventHandler(this.cobTimeRange_SelectedIndexChanged);
            // 
            // myComboBox1
            // 
            this.myComboBox1.FormattingEnabled = true;
            this.myComboBox1.Location = new System.Drawing.Point(-19, -19);
            this.myComboBox1.Name = "myComboBox1";
            this.myComboBox1.Size = new System.Drawing.Size(121, 20);
            this.myComboBox1.TabIndex = 19;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsDownloadOrder,
            this.toolStripSplitButton1,
            this.tsbBatchEdit,
            this.tsPostSend,
            this.tsPrintPost,
            this.tsPrintlogisc,
            this.tsInvoice,
            this.tsExcel,
            this.tsCreateLogistNo,
            this.tsbShortName,
            this.tsmail,
            this.tsbSetting});
            this.toolStrip1.Location = new System.Drawing.Point(5, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStrip1.Size = new System.Drawing.Size(1033, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsDownloadOrder
            // 
            this.tsDownloadOrder.Image = global::NetShop.Client.Properties.Resources.树_下载;
            this.tsDownloadOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsDownloadOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDownloadOrder.Name = "tsDownloadOrder";
            this.tsDownloadOrder.Size = new System.Drawing.Size(52, 22);
            this.tsDownloadOrder.Text = "下载";
            this.tsDownloadOrder.ToolTipText = "下载和更新订单";
            this.tsDownloadOrder.Click += new System.EventHandler(this.tsDownloadOrder_Click);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRemark,
            this.tsDeliveryProduct,
            this.tsmExport});
            this.toolStripSplitButton1.Image = global::NetShop.Client.Properties.Resources.工作区_处理;
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(61, 22);
            this.toolStripSplitButton1.Text = "处理";
            this.toolStripSplitButton1.ToolTipText = "处理";
            this.toolStripSplitButton1.Visible = false;
            // 
            // tsRemark
            // 
            this.tsRemark.Name = "tsRemark";
            this.tsRemark.Size = new System.Drawing.Size(152, 22);
            this.tsRemark.Text = "备注";
            this.tsRemark.Click += new System.EventHandler(this.tsRemark_Click);
            // 
            // tsDeliveryProduct
            // 
            this.tsDeliveryProduct.Name = "tsDeliveryProduct";
            this.tsDeliveryProduct.Size = new System.Drawing.Size(152, 22);
            this.tsDeliveryProduct.Text = "发货";
            this.tsDeliveryProduct.Click += new System.EventHandler(this.tsDeliveryProduct_Click);
            // 
            // tsmExport
            // 
            this.tsmExport.Name = "tsmExport";
            this.tsmExport.Size = new System.Drawing.Size(152, 22);
            this.tsmExport.Text = "导出Excel";
            this.tsmExport.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // tsbBatchEdit
            // 
            this.tsbBatchEdit.BatchBillEdit = null;
            this.tsbBatchEdit.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.tsbBatchEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchEdit.Name = "tsbBathEdit";
            this.tsbBatchEdit.Size = new System.Drawing.Size(85, 22);
            this.tsbBatchEdit.Text = "批量修改";
            // 
            // tsPostSend
            // 
            this.tsPostSend.Image = global::NetShop.Client.Properties.Resources.标题_销售;
            this.tsPostSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPostSend.Name = "tsPostSend";
            this.tsPostSend.Size = new System.Drawing.Size(76, 22);
            this.tsPostSend.Text = "批量发货";
            this.tsPostSend.ToolTipText = "发货";
            this.tsPostSend.Click += new System.EventHandler(this.tsDeliveryProduct_Click);
            // 
            // tsPrintPost
            // 
            this.tsPrintPost.Image = global::NetShop.Client.Properties.Resources.工作区_交易_打印发货单;
            this.tsPrintPost.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPrintPost.Name = "tsPrintPost";
            this.tsPrintPost.Size = new System.Drawing.Size(88, 22);
            this.tsPrintPost.Text = "打印发货单";
            this.tsPrintPost.ToolTipText = "打印发货单";
            this.tsPrintPost.Click += new System.EventHandler(this.tsPrintPost_Click);
            // 
            // tsPrintlogisc
            // 
            this.tsPrintlogisc.Image = global::NetShop.Client.Properties.Resources.工作区_交易_打印;
            this.tsPrintlogisc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPrintlogisc.Name = "tsPrintlogisc";
            this.tsPrintlogisc.Size = new System.Drawing.Size(88, 22);
            this.tsPrintlogisc.Text = "打印快递单";
            this.tsPrintlogisc.ToolTipText = "打印快递单";
            this.tsPrintlogisc.Click += new System.EventHandler(this.tsPrintlogisc_Click);
            // 
            // tsInvoice
            // 
            this.tsInvoice.Image = global::NetShop.Client.Properties.Resources.标题_销售;
            this.tsInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsInvoice.Name = "tsInvoice";
            this.tsInvoice.Size = new System.Drawing.Size(76, 22);
            this.tsInvoice.Text = "确认发票";
            this.tsInvoice.ToolTipText = "确认发票";
            this.tsInvoice.Click += new System.EventHandler(this.tsInvoice_Click);
            // 
            // tsExcel
            // 
            this.tsExcel.Image = global::NetShop.Client.Properties.Resources.树_商品_已提交;
            this.tsExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsExcel.Name = "tsExcel";
            this.tsExcel.Size = new System.Drawing.Size(81, 22);
            this.tsExcel.Text = "导出Excel";
            this.tsExcel.ToolTipText = "打印快递单";
            this.tsExcel.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // tsCreateLogistNo
            // 
            this.tsCreateLogistNo.Image = global::NetShop.Client.Properties.Resources.u166;
            this.tsCreateLogistNo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCreateLogistNo.Name = "tsCreateLogistNo";
            this.tsCreateLogistNo.Size = new System.Drawing.Size(88, 22);
            this.tsCreateLogistNo.Text = "生成运单号";
            this.tsCreateLogistNo.Visible = false;
            this.tsCreateLogistNo.Click += new System.EventHandler(this.tsCreateLogistNo_Click);
            // 
            // tsbShortName
            // 
            this.tsbShortName.Image = global::NetShop.Client.Properties.Resources.u166;
            this.tsbShortName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShortName.Name = "tsbShortName";
            this.tsbShortName.Size = new System.Drawing.Size(100, 22);
            this.tsbShortName.Text = "管理商品简称";
            this.tsbShortName.Click += new System.EventHandler(this.tsbShortName_Click);
            // 
            // tsmail
            // 
            this.tsmail.Image = global::NetShop.Client.Properties.Resources.email1;
            this.tsmail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmail.Name = "tsmail";
            this.tsmail.Size = new System.Drawing.Size(100, 22);
            this.tsmail.Text = "批量发送邮件";
            this.tsmail.Click += new System.EventHandler(this.tsmail_Click);
            // 
            // tsbSetting
            // 
            this.tsbSetting.Image = global::NetShop.Client.Properties.Resources.工作区_排序;
            this.tsbSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetting.Name = "tsbSetting";
            this.tsbSetting.Size = new System.Drawing.Size(52, 22);
            this.tsbSetting.Text = "排序";
            this.tsbSetting.ToolTipText = "排序设置";
            this.tsbSetting.Click += new System.EventHandler(this.tsbSetting_Click);
            // 
            // txtConditionIn
            // 
            this.txtConditionIn.Location = new System.Drawing.Point(315, 31);
            this.txtConditionIn.Name = "txtConditionIn";
            this.txtConditionIn.ShowWaterMark = false;
            this.txtConditionIn.Size = new System.Drawing.Size(199, 21);
            this.txtConditionIn.TabIndex = 16;
            this.txtConditionIn.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtConditionIn.WaterMarkText = "";
            this.txtConditionIn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTradeCode_KeyDown);
            this.txtConditionIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtConditionIn_MouseUp);
            // 
            // orderDetailUCL1
            // 
            this.orderDetailUCL1.AutoScroll = true;
            this.orderDetailUCL1.AutoSize = true;
            this.orderDetailUCL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderDetailUCL1.Location = new System.Drawing.Point(0, 0);
            this.orderDetailUCL1.Name = "orderDetailUCL1";
            this.orderDetailUCL1.Padding = new System.Windows.Forms.Padding(4);
            this.orderDetailUCL1.Size = new System.Drawing.Size(917, 347);
            this.orderDetailUCL1.TabIndex = 0;
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.btnOnlineOpe);
            this.myPanel2.Controls.Add(this.btnSave);
            this.myPanel2.Controls.Add(this.myLabel1);
            this.myPanel2.Controls.Add(this.btnDeliveryProduct);
            this.myPanel2.Controls.Add(this.btnRemark);
            this.myPanel2.Location = new System.Drawing.Point(0, 299);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(917, 34);
            this.myPanel2.TabIndex = 1;
            this.myPanel2.Visible = false;
            // 
            // btnOnlineOpe
            // 
            this.btnOnlineOpe.Location = new System.Drawing.Point(171, 4);
            this.btnOnlineOpe.Name = "btnOnlineOpe";
            this.btnOnlineOpe.Size = new System.Drawing.Size(75, 23);
            this.btnOnlineOpe.TabIndex = 6;
            this.btnOnlineOpe.Text = "在线处理";
            this.btnOnlineOpe.UseVisualStyleBackColor = true;
            this.btnOnlineOpe.Click += new System.EventHandler(this.btnOnlineOpe_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(722, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Blue;
            this.myLabel1.Location = new System.Drawing.Point(375, 11);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(341, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 4;
            this.myLabel1.Text = "在线处理可以进行投诉，修改价格，关闭交易，处理退款等操作";
            // 
            // btnDeliveryProduct
            // 
            this.btnDeliveryProduct.Location = new System.Drawing.Point(88, 4);
            this.btnDeliveryProduct.Name = "btnDeliveryProduct";
            this.btnDeliveryProduct.Size = new System.Drawing.Size(75, 23);
            this.btnDeliveryProduct.TabIndex = 3;
            this.btnDeliveryProduct.Text = "发货";
            this.btnDeliveryProduct.UseVisualStyleBackColor = true;
            this.btnDeliveryProduct.Click += new System.EventHandler(this.btnDeliveryProduct_Click);
            // 
            // btnRemark
            // 
            this.btnRemark.Location = new System.Drawing.Point(7, 4);
            this.btnRemark.Name = "btnRemark";
            this.btnRemark.Size = new System.Drawing.Size(75, 23);
            this.btnRemark.TabIndex = 0;
            this.btnRemark.Text = "备注";
            this.btnRemark.UseVisualStyleBackColor = true;
            this.btnRemark.Click += new System.EventHandler(this.btnRemark_Click);
            // 
            // ContextMenuDisplay
            // 
            this.ContextMenuDisplay.Name = "ContextMenuDisplay";
            this.ContextMenuDisplay.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ContextMenuDisplay.Size = new System.Drawing.Size(61, 4);
            // 
            // AmazonOrderListUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.mySplitContainer1);
            this.Name = "AmazonOrderListUCL";
            this.Size = new System.Drawing.Size(926, 592);
            this.Load += new System.EventHandler(this.OrderListUCL_Load);
            this.SizeChanged += new System.EventHandler(this.OrderListUCL_SizeChanged);
            this.contextMenuOrder.ResumeLayout(false);
            this.mySplitContainer1.Panel1.ResumeLayout(false);
            this.mySplitContainer1.Panel2.ResumeLayout(false);
            this.mySplitContainer1.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MySplitContainer mySplitContainer1;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyButton btnDeliveryProduct;
        private NetShop.Controls.MyButton btnRemark;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyButton btnSave;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem tsDeliveryProduct;
        private System.Windows.Forms.ToolStripMenuItem tsRemark;
        private System.Windows.Forms.ToolStripButton tsPrintlogisc;
        private System.Windows.Forms.ToolStripButton tsPrintPost;
        private System.Windows.Forms.ToolStripButton tsbSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private NetShop.Controls.MyTextBox txtConditionIn;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private NetShop.Client.AmazonOrderDetailUCL orderDetailUCL1;
        private NetShop.Controls.MyContextMenuStrip ContextMenuDisplay;
        private System.Windows.Forms.ContextMenuStrip contextMenuOrder;
        private System.Windows.Forms.ToolStripMenuItem newDownMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenuPostPrd;
        private System.Windows.Forms.ToolStripMenuItem tsMenuRemark;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem tsPrintBatchPost;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsReverseSelect;
        private System.Windows.Forms.ToolStripMenuItem tsClearSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsDownloadOrder;
        private NetShop.Controls.MyButton btnOnlineOpe;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgBillList;
        private System.Windows.Forms.ToolStripMenuItem tsBatchBillEdit;
        private NetShop.OrderCommon.MyBatchBillEditToolStripDropDownButton tsbBatchEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmExport;
        private System.Windows.Forms.ToolStripMenuItem tsmExportEexcel;
        private System.Windows.Forms.ToolStripMenuItem tscDel;
        private System.Windows.Forms.ToolStripButton tsCreateLogistNo;
        private NetShop.Controls.MyPanel pnlGrid;
        private System.Windows.Forms.ToolStripButton tsbShortName;
        private System.Windows.Forms.ToolStripButton tsPostSend;
        private System.Windows.Forms.ToolStripButton tsExcel;
        private System.Windows.Forms.ToolStripButton tsInvoice;
        private System.Windows.Forms.ToolStripButton tsmail;
        private NetShop.Controls.MyComboBox myComboBox1;
        private NetShop.Controls.MyComboBox cobTimeSelect;
        private NetShop.Controls.MyComboBox cobTimeRange;
        private NetShop.Controls.MyComboBox cobOrderRemarkFlag;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyComboBox cobState;
        private NetShop.Controls.MyComboBox cobCondition;
        private NetShop.Controls.MyButton tbSearch;
    }
}
