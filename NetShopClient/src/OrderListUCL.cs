/*
 * Lists a shop's online orders in a grid, shows the highlighted order's details in a lower pane,
 * and starts single and batch actions on them: remarks, delivery, appraisal, printing, export,
 * re-download, delete and import. A tree node arrives through BindingGridByTradeDTO, which maps
 * its order type onto an OrderListDTO and passes it to BindingGrid. BindingGrid runs the
 * controller under a wait form, and BindGrid turns the returned table into rows whose Tag holds
 * the source DataRow. orderlistDTO keeps the last query so that a sort change can rerun it, and
 * colunmSortSQl carries the ORDER BY text that ColumnSort builds from strSort.
 * dgBillList_SelectionChanged sets currentRow, which the single-order buttons and
 * ChangeButtonState read. After most dialogs return, RefreshSpecialRows re-fetches only the
 * affected ids, and AfterRefresh patches both the cells and the Tag rows in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.Common;
using NetShop.OrderCommon;

namespace NetShop.Client
{
    /// <summary>
    /// 订单列表
    /// </summary>
    public class OrderListUCL : BaseUC, ITabUCL, NetShop.OrderCommon.IBatchBillEdit, IOrderList
    {
        /// <summary>
        /// Container created first in InitializeComponent. contextMenuOrder is built on it, so
        /// Dispose(true) releases that menu through this field. ContextMenuDisplay is created
        /// without it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private NetShop.Controls.MySplitContainer mySplitContainer1;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyButton btnDeliveryProduct;
        private NetShop.Controls.MyButton btnAppraise;
        private NetShop.Controls.MyButton btnOnlineOpe;
        private NetShop.Controls.MyButton btnRemark;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyButton btnSave;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem tsDeliveryProduct;
        private System.Windows.Forms.ToolStripMenuItem tsAppraise;
        private System.Windows.Forms.ToolStripMenuItem tsRemark;
        private System.Windows.Forms.ToolStripButton tsPrintlogisc;
        private System.Windows.Forms.ToolStripButton tsPrintPost;
        private System.Windows.Forms.ToolStripButton tsbSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        /// <summary>
        /// Date-range filter. Its values are day counts held as strings, supplied by BindTradeTime.
        /// </summary>
        private NetShop.Controls.MyComboBox cobTradeTime;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel2;
        /// <summary>
        /// Order-code filter. Its Tag holds the bool toggle that txtTradeCode_MouseUp flips, and
        /// pressing Enter in it runs Search.
        /// </summary>
        private NetShop.Controls.MyTextBox txtTradeCode;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        /// <summary>
        /// Lower pane for the highlighted order. dgBillList_SelectionChanged binds it to the
        /// DataSet from detailController. BindingGridByTradeDTO and an empty selection bind it to
        /// null, and btnSave_Click reads edited values back from it.
        /// </summary>
        private OrderDetailUCL orderDetailUCL1;
        /// <summary>
        /// Column-visibility menu. AfterOnLoad fills it with one item per saved column, and
        /// dgBillList_CellMouseDown attaches it to the grid only for a right-click on a column
        /// header.
        /// </summary>
        private NetShop.Controls.MyContextMenuStrip ContextMenuDisplay;
        /// <summary>
        /// Order actions menu and the grid's default context menu. Header and row-header clicks
        /// replace or remove it, and the next right-click inside the grid puts it back through
        /// dgBillList_MouseDown.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuOrder;
        private System.Windows.Forms.ToolStripMenuItem newDownMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsDel;
        private System.Windows.Forms.ToolStripMenuItem tsMenuPostPrd;
        private System.Windows.Forms.ToolStripMenuItem tsMenuAppraise;
        private System.Windows.Forms.ToolStripMenuItem tsMenuRemark;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem tsPrintBatchPost;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsReverseSelect;
        private System.Windows.Forms.ToolStripMenuItem tsClearSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Order grid. Each row's Tag holds its source DataRow from BindGrid. The check-box column
        /// added in the constructor drives batch remark, delivery, export and printing. Highlighted
        /// rows drive appraisal, re-download, delete, batch edit and, through currentRow, the
        /// single-order buttons.
        /// </summary>
        private NetShop.Controls.MyDataGridViewWithCheckBox dgBillList;
        private NetShop.Controls.MyToolStrip myToolStrip1;
        /// <summary>
        /// Search split button. Its button part runs Search, and its drop-down item opens the
        /// advanced query.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton tsddbSelect;
        private System.Windows.Forms.ToolStripMenuItem tsQuerySearch;
        /// <summary>
        /// Opens the download-task dialog for this control's shop and the order content type.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsDownloadOrder;
        /// <summary>
        /// Context-menu entry whose drop-down the constructor replaces with tsbBathEdit's menu.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsBatchBillEdit;
        /// <summary>
        /// Batch-edit drop-down. The constructor gives it this control as its IBatchBillEdit and
        /// subscribes tssbBatch_batchEditFinish to its finish event.
        /// </summary>
        private MyBatchBillEditToolStripDropDownButton tsbBathEdit;
        private System.Windows.Forms.ToolStripMenuItem tsbExport;
        private System.Windows.Forms.ToolStripMenuItem tsmExport;
        private System.Windows.Forms.ToolStripButton tsPrintLogisticsAndDelivery;
        private System.Windows.Forms.ToolStripMenuItem tsmPrintLogisticsAndDelivery;
        /// <summary>
        /// Image column that shows either the upload-pending icon or a blank bitmap, depending on
        /// the row's operateTypes field.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn operateTypes;
        /// <summary>
        /// Hidden image column for the printed icon. The visible printed text goes into
        /// isLogisticsPrinted.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn isPrinted;
        /// <summary>
        /// Remark-flag icon column. A plain left-click on it opens the single-order remark dialog.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn remarkFlag;
        /// <summary>
        /// Hidden copy of the row's shop id. newDownMenuItem_Click reads it when it builds download
        /// tasks.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn shopId;
        /// <summary>
        /// Link column that shows 在线处理 on every row. A plain left-click on it opens the order's
        /// online handling page.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn handle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ordercode;
        private System.Windows.Forms.DataGridViewTextBoxColumn isLogisticsPrinted;
        private System.Windows.Forms.DataGridViewTextBoxColumn isDeliveryPrinted;
        private System.Windows.Forms.DataGridViewTextBoxColumn buyerNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn state;
        private System.Windows.Forms.DataGridViewTextBoxColumn product;
        private System.Windows.Forms.DataGridViewTextBoxColumn newPayment;
        private System.Windows.Forms.DataGridViewTextBoxColumn tradeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn payAcountType;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingType;
        /// <summary>
        /// Hidden order detail URL. It is read when the handle column is clicked and by
        /// btnOnlineOpe_Click.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn detailUrl;
        /// <summary>
        /// Hidden order id column. Batch-edit finish, GetSelectedBillIds and tsDel_Click read ids
        /// from this cell rather than from the Tag DataRow.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn billId;
        /// <summary>
        /// Context-menu item for CSV order import. InitializeComponent places it in
        /// contextMenuOrder after the export item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmiImportOrders;

        /// <summary>
        /// Together with fileName, this keys the saved column visibility and sort settings for this
        /// grid.
        /// </summary>
        private string controlName = "dgBillList";
        /// <summary>
        /// Second half of the layout key. It is passed with controlName to GetGridViewColumns,
        /// setColunmSortController.OnLoad and SetColunmSortForm, so changing either string changes
        /// the key that all three calls receive.
        /// </summary>
        private string fileName = "OrderListUCL.cs";
        /// <summary>
        /// This is overwritten from the node in BindingGridByTradeDTO.
        /// </summary>
        private SysInfoEnum sysInfo = SysInfoEnum.淘宝;

        /// <summary>
        /// 订单列表DTO类实体
        /// </summary>
        private NetShop.Client.DTO.OrderListDTO orderlistDTO;
        /// <summary>
        /// 订单列表操作类实体
        /// </summary>
        private NetShop.Client.Controller.OrderListController controller ;

        /// <summary>
        /// 列设置操作类实体
        /// </summary>
        private NetShop.Client.Controller.SetColunmSortController setColunmSortController;

        /// <summary>
        /// 当前节点
        /// </summary>
        private DTO.NodeInfoDTO nodeInfo;

        /// <summary>
        /// 是否自动选择
        /// </summary>
        private bool isAutoSelect;

        /// <summary>
        /// 当前设置的列的视图的ID
        /// </summary>
        private int gridViewId = 0;

        /// <summary>
        /// 网店ID
        /// </summary>
        private int sysShopId = -1;

        /// <summary>
        /// 订单列表的DataTable
        /// </summary>
        private System.Data.DataTable dtOrder;

        /// <summary>
        /// 是否单击CheckBox
        /// </summary>
        private bool isClickChk = false;

        /// <summary>
        /// 排序集合
        /// </summary>
        private string[] strSort = null;

        /// <summary>
        /// 排序SQL
        /// </summary>
        private string colunmSortSQl = null;

        /// <summary>
        /// 是否是反选
        /// </summary>
        private bool isReverseSelect = false;

        /// <summary>
        /// 当前页面数据变更，需要更新显示的行
        /// </summary>
        private List<System.Data.DataRow> specialRows;

        /// <summary>
        /// 当前操作行
        /// </summary>
        private System.Data.DataRow currentRow = null;

        /// <summary>
        /// 当前操作行的序号
        /// </summary>
        private int currentIndex = -1;

        /// <summary>
        /// 订单编号
        /// </summary>
        private string billcode;

        /// <summary>
        /// 单据列表审核信息
        /// </summary>
        private int ID;

        /// <summary>
        /// 单据详情订单变化的Controller
        /// </summary>
        private NetShop.Client.Controller.OrderDetailController detailController;

        /// <summary>
        /// 订单编号
        /// </summary>
        private string orderCode;


        /// <summary>
        /// Disposes components, which owns contextMenuOrder, and then hands off to the base class's
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设置控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsBatchBillEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuPostPrd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuAppraise = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuRemark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPrintBatchPost = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPrintLogisticsAndDelivery = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsReverseSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsClearSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsDel = new System.Windows.Forms.ToolStripMenuItem();
            this.newDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mySplitContainer1 = new NetShop.Controls.MySplitContainer();
            this.dgBillList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.operateTypes = new System.Windows.Forms.DataGridViewImageColumn();
            this.isPrinted = new System.Windows.Forms.DataGridViewImageColumn();
            this.remarkFlag = new System.Windows.Forms.DataGridViewImageColumn();
            this.shopId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.handle = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ordercode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payAcountType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isLogisticsPrinted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isDeliveryPrinted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newPayment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buyerNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsDownloadOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsRemark = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDeliveryProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAppraise = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbBathEdit = new MyBatchBillEditToolStripDropDownButton();
            this.tsPrintlogisc = new System.Windows.Forms.ToolStripButton();
            this.tsPrintPost = new System.Windows.Forms.ToolStripButton();
            this.tsPrintLogisticsAndDelivery = new System.Windows.Forms.ToolStripButton();
            this.tsbSetting = new System.Windows.Forms.ToolStripButton();
            this.myToolStrip1 = new MyToolStrip();
            this.tsddbSelect = new System.Windows.Forms.ToolStripSplitButton();
            this.tsQuerySearch = new System.Windows.Forms.ToolStripMenuItem();
            this.txtTradeCode = new NetShop.Controls.MyTextBox();
            this.cobTradeTime = new NetShop.Controls.MyComboBox();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.orderDetailUCL1 = new OrderDetailUCL();
            this.btnSave = new NetShop.Controls.MyButton();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.btnDeliveryProduct = new NetShop.Controls.MyButton();
            this.btnAppraise = new NetShop.Controls.MyButton();
            this.btnOnlineOpe = new NetShop.Controls.MyButton();
            this.btnRemark = new NetShop.Controls.MyButton();
            this.ContextMenuDisplay = new NetShop.Controls.MyContextMenuStrip();
            this.tsmiImportOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuOrder.SuspendLayout();
            this.mySplitContainer1.Panel1.SuspendLayout();
            this.mySplitContainer1.Panel2.SuspendLayout();
            this.mySplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBillList)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.myToolStrip1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuOrder
            // 
            this.contextMenuOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBatchBillEdit,
            this.tsMenuPostPrd,
            this.tsMenuAppraise,
            this.tsMenuRemark,
            this.tsbExport,
            this.tsmiImportOrders,
            this.toolStripSeparator1,
            this.toolStripMenuItem7,
            this.tsPrintBatchPost,
            this.tsmPrintLogisticsAndDelivery,
            this.toolStripSeparator2,
            this.tsSelectAll,
            this.tsReverseSelect,
            this.tsClearSelect,
            this.toolStripSeparator3,
            this.tsDel,
            this.newDownMenuItem});
            this.contextMenuOrder.Name = "contextMenuOrder";
            this.contextMenuOrder.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuOrder.Size = new System.Drawing.Size(153, 352);
            // 
            // tsBatchBillEdit
            // 
            this.tsBatchBillEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBatchBillEdit.Name = "tsBatchBillEdit";
            this.tsBatchBillEdit.Size = new System.Drawing.Size(152, 22);
            this.tsBatchBillEdit.Text = "批量操作";
            // 
            // tsMenuPostPrd
            // 
            this.tsMenuPostPrd.Name = "tsMenuPostPrd";
            this.tsMenuPostPrd.Size = new System.Drawing.Size(152, 22);
            this.tsMenuPostPrd.Text = "发货";
            this.tsMenuPostPrd.Click += new System.EventHandler(this.tsDeliveryProduct_Click);
            // 
            // tsMenuAppraise
            // 
            this.tsMenuAppraise.Name = "tsMenuAppraise";
            this.tsMenuAppraise.Size = new System.Drawing.Size(152, 22);
            this.tsMenuAppraise.Text = "评价";
            this.tsMenuAppraise.Click += new System.EventHandler(this.tsAppraise_Click);
            // 
            // tsMenuRemark
            // 
            this.tsMenuRemark.Name = "tsMenuRemark";
            this.tsMenuRemark.Size = new System.Drawing.Size(152, 22);
            this.tsMenuRemark.Text = "备注";
            this.tsMenuRemark.Click += new System.EventHandler(this.tsRemark_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(152, 22);
            this.tsbExport.Text = "导出Excel";
            this.tsbExport.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem7.Text = "打印快递单";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.tsPrintlogisc_Click);
            // 
            // tsPrintBatchPost
            // 
            this.tsPrintBatchPost.Name = "tsPrintBatchPost";
            this.tsPrintBatchPost.Size = new System.Drawing.Size(152, 22);
            this.tsPrintBatchPost.Text = "打印发货单";
            this.tsPrintBatchPost.Click += new System.EventHandler(this.tsPrintPost_Click);
            // 
            // tsmPrintLogisticsAndDelivery
            // 
            this.tsmPrintLogisticsAndDelivery.Name = "tsmPrintLogisticsAndDelivery";
            this.tsmPrintLogisticsAndDelivery.Size = new System.Drawing.Size(152, 22);
            this.tsmPrintLogisticsAndDelivery.Text = "套打";
            this.tsmPrintLogisticsAndDelivery.Click += new System.EventHandler(this.tsmPrintLogisticsAndDelivery_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // tsSelectAll
            // 
            this.tsSelectAll.Name = "tsSelectAll";
            this.tsSelectAll.Size = new System.Drawing.Size(152, 22);
            this.tsSelectAll.Text = "全选";
            this.tsSelectAll.Click += new System.EventHandler(this.tsSelectAll_Click);
            // 
            // tsReverseSelect
            // 
            this.tsReverseSelect.Name = "tsReverseSelect";
            this.tsReverseSelect.Size = new System.Drawing.Size(152, 22);
            this.tsReverseSelect.Text = "反选";
            this.tsReverseSelect.Click += new System.EventHandler(this.tsReverseSelect_Click);
            // 
            // tsClearSelect
            // 
            this.tsClearSelect.Name = "tsClearSelect";
            this.tsClearSelect.Size = new System.Drawing.Size(152, 22);
            this.tsClearSelect.Text = "全不选";
            this.tsClearSelect.Click += new System.EventHandler(this.tsClearSelect_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // tsDel
            // 
            this.tsDel.Name = "tsDel";
            this.tsDel.Size = new System.Drawing.Size(152, 22);
            this.tsDel.Text = "删除";
            this.tsDel.Click += new System.EventHandler(this.tsDel_Click);
            // 
            // newDownMenuItem
            // 
            this.newDownMenuItem.Name = "newDownMenuItem";
            this.newDownMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newDownMenuItem.Text = "重新下载";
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
            this.mySplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.mySplitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mySplitContainer1.Location = new System.Drawing.Point(3, 3);
            this.mySplitContainer1.Name = "mySplitContainer1";
            this.mySplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mySplitContainer1.Panel1
            // 
            this.mySplitContainer1.Panel1.Controls.Add(this.dgBillList);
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
            // dgBillList
            // 
            this.dgBillList.AllowUserToAddRows = false;
            this.dgBillList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgBillList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgBillList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgBillList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgBillList.CheckBoxColumnVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgBillList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgBillList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgBillList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.operateTypes,
            this.isPrinted,
            this.remarkFlag,
            this.shopId,
            this.handle,
            this.ordercode,
            this.payAcountType,
            this.state,
            this.isLogisticsPrinted,
            this.isDeliveryPrinted,
            this.product,
            this.newPayment,
            this.buyerNick,
            this.tradeTime,
            this.shippingType,
            this.detailUrl,
            this.billId});
            this.dgBillList.ContextMenuStrip = this.contextMenuOrder;
            this.dgBillList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgBillList.Location = new System.Drawing.Point(0, 30);
            this.dgBillList.Name = "dgBillList";
            this.dgBillList.ReadOnly = true;
            this.dgBillList.RowHeadersWidth = 65;
            this.dgBillList.RowTemplate.Height = 18;
            this.dgBillList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBillList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgBillList.Size = new System.Drawing.Size(917, 191);
            this.dgBillList.TabIndex = 0;
            this.dgBillList.TabStop = false;
            this.dgBillList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgBillList_MouseDown);
            this.dgBillList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgBillList_CellMouseDown);
            // 
            // operateTypes
            // 
            this.operateTypes.Frozen = true;
            this.operateTypes.HeaderText = "";
            this.operateTypes.Name = "operateTypes";
            this.operateTypes.ReadOnly = true;
            this.operateTypes.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.operateTypes.Width = 30;
            // 
            // isPrinted
            // 
            this.isPrinted.Frozen = true;
            this.isPrinted.HeaderText = "";
            this.isPrinted.Name = "isPrinted";
            this.isPrinted.ReadOnly = true;
            this.isPrinted.Visible = false;
            this.isPrinted.Width = 30;
            // 
            // remarkFlag
            // 
            this.remarkFlag.DataPropertyName = "orderRemarkFlag";
            this.remarkFlag.Frozen = true;
            this.remarkFlag.HeaderText = "备注";
            this.remarkFlag.Name = "remarkFlag";
            this.remarkFlag.ReadOnly = true;
            this.remarkFlag.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.remarkFlag.Width = 40;
            // 
            // shopId
            // 
            this.shopId.DataPropertyName = "shopId";
            this.shopId.HeaderText = "网店ID（不可见）";
            this.shopId.Name = "shopId";
            this.shopId.ReadOnly = true;
            this.shopId.Visible = false;
            // 
            // handle
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.handle.DefaultCellStyle = dataGridViewCellStyle3;
            this.handle.Frozen = true;
            this.handle.HeaderText = "处理";
            this.handle.Name = "handle";
            this.handle.ReadOnly = true;
            this.handle.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.handle.Width = 80;
            // 
            // ordercode
            // 
            this.ordercode.DataPropertyName = "ordercode";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ordercode.DefaultCellStyle = dataGridViewCellStyle4;
            this.ordercode.HeaderText = "订单编号";
            this.ordercode.Name = "ordercode";
            this.ordercode.ReadOnly = true;
            // 
            // payAcountType
            // 
            this.payAcountType.HeaderText = "支付方式";
            this.payAcountType.Name = "payAcountType";
            this.payAcountType.ReadOnly = true;
            this.payAcountType.Width = 80;
            // 
            // state
            // 
            this.state.DataPropertyName = "state";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.state.DefaultCellStyle = dataGridViewCellStyle5;
            this.state.HeaderText = "交易状态";
            this.state.Name = "state";
            this.state.ReadOnly = true;
            this.state.Width = 80;
            // 
            // isLogisticsPrinted
            // 
            this.isLogisticsPrinted.HeaderText = "快递单";
            this.isLogisticsPrinted.Name = "isLogisticsPrinted";
            this.isLogisticsPrinted.ReadOnly = true;
            this.isLogisticsPrinted.Width = 50;
            // 
            // isDeliveryPrinted
            // 
            this.isDeliveryPrinted.HeaderText = "发货单";
            this.isDeliveryPrinted.Name = "isDeliveryPrinted";
            this.isDeliveryPrinted.ReadOnly = true;
            this.isDeliveryPrinted.Width = 50;
            // 
            // product
            // 
            this.product.DataPropertyName = "productName";
            this.product.HeaderText = "订单商品";
            this.product.Name = "product";
            this.product.ReadOnly = true;
            this.product.Width = 384;
            // 
            // newPayment
            // 
            this.newPayment.DataPropertyName = "payment";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.newPayment.DefaultCellStyle = dataGridViewCellStyle6;
            this.newPayment.HeaderText = "实付金额(元)";
            this.newPayment.Name = "newPayment";
            this.newPayment.ReadOnly = true;
            this.newPayment.Width = 120;
            // 
            // buyerNick
            // 
            this.buyerNick.DataPropertyName = "buyerNick";
            this.buyerNick.DefaultCellStyle = dataGridViewCellStyle4;
            this.buyerNick.HeaderText = "买家昵称";
            this.buyerNick.Name = "buyerNick";
            this.buyerNick.ReadOnly = true;
            this.buyerNick.Width = 80;
            // 
            // tradeTime
            // 
            this.tradeTime.DataPropertyName = "tradeTime";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tradeTime.DefaultCellStyle = dataGridViewCellStyle7;
            this.tradeTime.HeaderText = "下单时间";
            this.tradeTime.Name = "tradeTime";
            this.tradeTime.ReadOnly = true;
            this.tradeTime.Width = 120;
            // 
            // shippingType
            // 
            this.shippingType.HeaderText = "运输方式";
            this.shippingType.Name = "shippingType";
            this.shippingType.ReadOnly = true;
            // 
            // detailUrl
            // 
            this.detailUrl.HeaderText = "地址";
            this.detailUrl.Name = "detailUrl";
            this.detailUrl.ReadOnly = true;
            this.detailUrl.Visible = false;
            // 
            // billId
            // 
            this.billId.HeaderText = "billId";
            this.billId.Name = "billId";
            this.billId.ReadOnly = true;
            this.billId.Visible = false;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.toolStrip1);
            this.myPanel1.Controls.Add(this.myToolStrip1);
            this.myPanel1.Controls.Add(this.txtTradeCode);
            this.myPanel1.Controls.Add(this.cobTradeTime);
            this.myPanel1.Controls.Add(this.myLabel3);
            this.myPanel1.Controls.Add(this.myLabel2);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(917, 30);
            this.myPanel1.TabIndex = 0;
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
            this.tsbBathEdit,
            this.tsPrintlogisc,
            this.tsPrintPost,
            this.tsPrintLogisticsAndDelivery,
            this.tsbSetting});
            this.toolStrip1.Location = new System.Drawing.Point(5, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStrip1.Size = new System.Drawing.Size(433, 25);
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
            this.tsDownloadOrder.Click += new System.EventHandler(this.tsDownloadOrder_Click);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRemark,
            this.tsDeliveryProduct,
            this.tsAppraise,
            this.tsmExport});
            this.toolStripSplitButton1.Image = global::NetShop.Client.Properties.Resources.工作区_处理;
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(61, 22);
            this.toolStripSplitButton1.Text = "处理";
            this.toolStripSplitButton1.ToolTipText = "处理";
            // 
            // tsRemark
            // 
            this.tsRemark.Name = "tsRemark";
            this.tsRemark.Size = new System.Drawing.Size(129, 22);
            this.tsRemark.Text = "备注";
            this.tsRemark.Click += new System.EventHandler(this.tsRemark_Click);
            // 
            // tsDeliveryProduct
            // 
            this.tsDeliveryProduct.Name = "tsDeliveryProduct";
            this.tsDeliveryProduct.Size = new System.Drawing.Size(129, 22);
            this.tsDeliveryProduct.Text = "发货";
            this.tsDeliveryProduct.Click += new System.EventHandler(this.tsDeliveryProduct_Click);
            // 
            // tsAppraise
            // 
            this.tsAppraise.Name = "tsAppraise";
            this.tsAppraise.Size = new System.Drawing.Size(129, 22);
            this.tsAppraise.Text = "评价";
            this.tsAppraise.Click += new System.EventHandler(this.tsAppraise_Click);
            // 
            // tsmExport
            // 
            this.tsmExport.Name = "tsmExport";
            this.tsmExport.Size = new System.Drawing.Size(129, 22);
            this.tsmExport.Text = "导出Excel";
            this.tsmExport.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // tsbBathEdit
            // 
            this.tsbBathEdit.BatchBillEdit = null;
            this.tsbBathEdit.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            this.tsbBathEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBathEdit.Name = "tsbBathEdit";
            this.tsbBathEdit.Size = new System.Drawing.Size(85, 22);
            this.tsbBathEdit.Text = "批量编辑";
            // 
            // tsPrintlogisc
            // 
            this.tsPrintlogisc.Image = global::NetShop.Client.Properties.Resources.工作区_交易_打印;
            this.tsPrintlogisc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPrintlogisc.Name = "tsPrintlogisc";
            this.tsPrintlogisc.Size = new System.Drawing.Size(64, 22);
            this.tsPrintlogisc.Text = "快递单";
            this.tsPrintlogisc.ToolTipText = "打印快递单";
            this.tsPrintlogisc.Click += new System.EventHandler(this.tsPrintlogisc_Click);
            // 
            // tsPrintPost
            // 
            this.tsPrintPost.Image = global::NetShop.Client.Properties.Resources.工作区_交易_打印发货单;
            this.tsPrintPost.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPrintPost.Name = "tsPrintPost";
            this.tsPrintPost.Size = new System.Drawing.Size(64, 22);
            this.tsPrintPost.Text = "发货单";
            this.tsPrintPost.ToolTipText = "打印发货单";
            this.tsPrintPost.Click += new System.EventHandler(this.tsPrintPost_Click);
            // 
            // tsPrintLogisticsAndDelivery
            // 
            this.tsPrintLogisticsAndDelivery.Image = global::NetShop.Client.Properties.Resources.工作区_交易_打印;
            this.tsPrintLogisticsAndDelivery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPrintLogisticsAndDelivery.Name = "tsPrintLogisticsAndDelivery";
            this.tsPrintLogisticsAndDelivery.Size = new System.Drawing.Size(52, 22);
            this.tsPrintLogisticsAndDelivery.Text = "套打";
            this.tsPrintLogisticsAndDelivery.ToolTipText = "打印快递单和发货单";
            this.tsPrintLogisticsAndDelivery.Click += new System.EventHandler(this.tsPrintLogisticsAndDelivery_Click);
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
            // myToolStrip1
            // 
            this.myToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.myToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbSelect});
            this.myToolStrip1.Location = new System.Drawing.Point(755, 3);
            this.myToolStrip1.Name = "myToolStrip1";
            this.myToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.myToolStrip1.Size = new System.Drawing.Size(67, 25);
            this.myToolStrip1.TabIndex = 18;
            this.myToolStrip1.Text = "myToolStrip1";
            // 
            // tsddbSelect
            // 
            this.tsddbSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsQuerySearch});
            this.tsddbSelect.Image = global::NetShop.Client.Properties.Resources.工作区_查找;
            this.tsddbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbSelect.Name = "tsddbSelect";
            this.tsddbSelect.Size = new System.Drawing.Size(64, 22);
            this.tsddbSelect.Text = "查询";
            this.tsddbSelect.ButtonClick += new System.EventHandler(this.tsbSearch_ButtonClick);
            // 
            // tsQuerySearch
            // 
            this.tsQuerySearch.Name = "tsQuerySearch";
            this.tsQuerySearch.Size = new System.Drawing.Size(124, 22);
            this.tsQuerySearch.Text = "高级查询";
            this.tsQuerySearch.Click += new System.EventHandler(this.tsmQuerySearch_Click);
            // 
            // txtTradeCode
            // 
            this.txtTradeCode.Location = new System.Drawing.Point(630, 6);
            this.txtTradeCode.Name = "txtTradeCode";
            this.txtTradeCode.ShowWaterMark = false;
            this.txtTradeCode.Size = new System.Drawing.Size(122, 21);
            this.txtTradeCode.TabIndex = 16;
            this.txtTradeCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTradeCode.WaterMarkText = "";
            this.txtTradeCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTradeCode_KeyDown);
            this.txtTradeCode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtTradeCode_MouseUp);
            // 
            // cobTradeTime
            // 
            this.cobTradeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTradeTime.FormattingEnabled = true;
            this.cobTradeTime.Location = new System.Drawing.Point(456, 6);
            this.cobTradeTime.Name = "cobTradeTime";
            this.cobTradeTime.Size = new System.Drawing.Size(109, 20);
            this.cobTradeTime.TabIndex = 15;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(571, 9);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 14;
            this.myLabel3.Text = "订单编号";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(421, 9);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(29, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 13;
            this.myLabel2.Text = "下单";
            // 
            // orderDetailUCL1
            // 
            this.orderDetailUCL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderDetailUCL1.Name = "orderDetailUCL1";
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.btnSave);
            this.myPanel2.Controls.Add(this.myLabel1);
            this.myPanel2.Controls.Add(this.btnDeliveryProduct);
            this.myPanel2.Controls.Add(this.btnAppraise);
            this.myPanel2.Controls.Add(this.btnOnlineOpe);
            this.myPanel2.Controls.Add(this.btnRemark);
            this.myPanel2.Location = new System.Drawing.Point(0, 313);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(917, 34);
            this.myPanel2.TabIndex = 1;
            this.myPanel2.Visible = false;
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
            // btnAppraise
            // 
            this.btnAppraise.Location = new System.Drawing.Point(169, 4);
            this.btnAppraise.Name = "btnAppraise";
            this.btnAppraise.Size = new System.Drawing.Size(75, 23);
            this.btnAppraise.TabIndex = 2;
            this.btnAppraise.Text = "评价";
            this.btnAppraise.UseVisualStyleBackColor = true;
            this.btnAppraise.Click += new System.EventHandler(this.btnAppraise_Click);
            // 
            // btnOnlineOpe
            // 
            this.btnOnlineOpe.Location = new System.Drawing.Point(250, 4);
            this.btnOnlineOpe.Name = "btnOnlineOpe";
            this.btnOnlineOpe.Size = new System.Drawing.Size(75, 23);
            this.btnOnlineOpe.TabIndex = 1;
            this.btnOnlineOpe.Text = "在线处理";
            this.btnOnlineOpe.UseVisualStyleBackColor = true;
            this.btnOnlineOpe.Click += new System.EventHandler(this.btnOnlineOpe_Click);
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
            // tsmiImportOrders
            // 
            this.tsmiImportOrders.Name = "tsmiImportOrders";
            this.tsmiImportOrders.Size = new System.Drawing.Size(152, 22);
            this.tsmiImportOrders.Text = "导入订单";
            this.tsmiImportOrders.Click += new System.EventHandler(this.tsmiImportOrders_Click);
            // 
            // OrderListUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.mySplitContainer1);
            this.Name = "OrderListUCL";
            this.Size = new System.Drawing.Size(926, 592);
            this.Load += new System.EventHandler(this.OrderListUCL_Load);
            this.SizeChanged += new System.EventHandler(this.OrderListUCL_SizeChanged);
            this.contextMenuOrder.ResumeLayout(false);
            this.mySplitContainer1.Panel1.ResumeLayout(false);
            this.mySplitContainer1.Panel2.ResumeLayout(false);
            this.mySplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgBillList)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.myToolStrip1.ResumeLayout(false);
            this.myToolStrip1.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 获取系统ID
        /// </summary>
        /// <returns></returns>
        public SysInfoEnum GetSysId()
        {
            // This always returns 淘宝, whatever value sysInfo holds.
            return SysInfoEnum.淘宝;
        }

        /// <summary>
        /// 订单编号
        /// 订单创建页面跳转
        /// </summary>
        public string OrderCode
        {
            // Returns the code last assigned through the setter, not the current text-box
            // contents. Typing in txtTradeCode does not change it.
            get { return orderCode; }
            set
            {
                // Setting an order code replaces the list with a search for that code over all
                // dates ("0"). If exactly one order comes back, it is highlighted.
                orderCode = value;
                // The text box and the combo are set before searching because Search builds its
                // filter from these controls, not from orderCode.
                txtTradeCode.Text = value;
                cobTradeTime.SelectedValue = "0";
                // Search reads nodeInfo.OrderType, so BindingGridByTradeDTO must have run before
                // this setter is used.
                tsbSearch_ButtonClick(null, null);
                // Checked right after the search returns. BindGrid has cleared the selection, so
                // without this step even a single match would stay unhighlighted.
                if (dgBillList.Rows.Count == 1)
                {
                    dgBillList.Rows[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Load handler. It runs after the constructor, so the controls, controllers and trade-time
        /// list already exist.
        /// </summary>
        private void OrderListUCL_Load(object sender, EventArgs e)
        {
            // Selection is cleared before the handler is attached, so the initial clear does not
            // bind details for a row.
            dgBillList.ClearSelection();
            dgBillList.SelectionChanged +=
                new EventHandler(dgBillList_SelectionChanged);
            // The column layout and saved sort are read here rather than in the constructor. A
            // sort found here only fills colunmSortSQl, and the next node binding or RefreshTab
            // carries it into a query.
            AfterOnLoad();
            // With no highlighted row yet, this disables the detail pane and every action button.
            SetControlsEnabled();
        }

        /// <summary>
        /// 窗体构造方法
        /// </summary>
        public OrderListUCL()
        {
            // Must run first, because every following line uses controls that it creates.
            InitializeComponent();
            // This adds the "checkBox" column that the batch remark, delivery, export and print
            // handlers read.
            dgBillList.AddCheckBoxColumn();
            // txtTradeCode_MouseUp casts Tag to bool, so it must hold a bool before the first
            // click.
            txtTradeCode.Tag = true;
            // Separate controllers handle list queries, the detail pane and sort settings. All
            // three live for the lifetime of the control.
            controller = new NetShop.Client.Controller.OrderListController();
            detailController = new NetShop.Client.Controller.OrderDetailController();
            setColunmSortController = new SetColunmSortController();
            // The batch-edit drop-down gets this control as its IBatchBillEdit source. Its finish
            // event updates the print-state cells of the edited rows.
            tsbBathEdit.BatchBillEdit = this;
            tsbBathEdit.batchEditFinish += new NetShop.OrderCommon.BatchBillEditFinishEventHandler(tssbBatch_batchEditFinish);
            // The context menu's batch item reuses the toolbar drop-down's menu, so both places
            // show the same entries.
            tsBatchBillEdit.DropDown = tsbBathEdit.cmsBatchEdit;
            // The combo is filled in the constructor so that TradeTimeDays has a value before the
            // first query.
            BindTradeTime();
        }

        /// <summary>
        /// 在加载之后进行操作
        /// </summary>
        private void AfterOnLoad()
        {
            // controlName and fileName key the saved column layout. gridViewId comes back through
            // ref and is later passed to SetColunmSortForm.
            dtOrder = controller.GetGridViewColumns(this.controlName, this.fileName, ref gridViewId);

            // One menu item per saved column row. Each row must carry the columnHeaderText,
            // columnName, mustShow and visible fields.
            foreach (DataRow dr in dtOrder.Rows)
            {
                ToolStripMenuItem tsItemOrder = new ToolStripMenuItem();
                tsItemOrder.Text = dr["columnHeaderText"].ToString();
                // The item's Name is the saved column name that OnSaveGridColumns uses. Its Text
                // is the header used to match grid columns.
                tsItemOrder.Name = dr["columnName"].ToString();
                if (DataConvert.ToBoolean(dr["mustShow"]))
                {
                    // Columns marked mustShow get a disabled item, so their visibility cannot be
                    // toggled from the menu.
                    tsItemOrder.Enabled = false;
                }
                foreach (DataGridViewColumn dgvColumn in this.dgBillList.Columns)
                {
                    // Grid columns are matched by header text, not by column name. A saved header
                    // that differs from the designer text is skipped.
                    if (tsItemOrder.Text == dgvColumn.HeaderText)
                        dgvColumn.Visible = DataConvert.ToBoolean(dr["visible"]);
                }
                // All the items share one handler, which finds its column by the item's Text.
                tsItemOrder.Click += new EventHandler(tsItemOrder_Click);
                this.ContextMenuDisplay.Items.Add(tsItemOrder);
            }
            DataTable dataTable;
            DataTable viewDataTable;
            // OnLoad returns two tables, and only viewDataTable, the saved sort order, is used
            // here.
            setColunmSortController.OnLoad(this.controlName, this.fileName, out dataTable, out viewDataTable);
            // The saved sort is applied only on the first load. Once strSort is set, later changes
            // come from tsbSetting_Click.
            if (strSort == null)
            {
                if (viewDataTable != null)
                {
                    // One entry per saved sort row. For example, a row with fieldShowName 下单时间,
                    // sortType 1 and fieldName tradeTime at index 0 becomes "下单时间,1,0,tradeTime".
                    string[] strArraySort = new string[viewDataTable.Rows.Count];
                    for (int i = 0; i < viewDataTable.Rows.Count; i++)
                    {
                        // The loop index records each field's position in the saved order.
                        // ColumnSort emits fields in that same order.
                        strArraySort[i] = viewDataTable.Rows[i]["fieldShowName"].ToString() + "," + viewDataTable.Rows[i]["sortType"].ToString() + "," + i.ToString() + "," + viewDataTable.Rows[i]["fieldName"].ToString();
                    }
                    strSort = strArraySort;
                    // Builds colunmSortSQl from strSort. colunmSortSQl is still null on this first
                    // pass, so nothing is appended to an older sort.
                    ColumnSort();
                }
            }
        }

        /// <summary>
        /// 设置当前列表是否显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsItemOrder_Click(object sender, EventArgs e)
        {
            // This handler is attached only to the items built in AfterOnLoad, so sender is always
            // one of those menu items.
            ToolStripMenuItem tsItem = sender as ToolStripMenuItem;
            // Checked is not set when the items are built. dgBillList_CellMouseDown sets it from
            // dtOrder before the menu shows, so this toggle starts from the saved state.
            tsItem.Checked = !tsItem.Checked;
            // Every dtOrder row with matching header text is updated, so duplicate headers would
            // all follow the same toggle.
            foreach (DataRow dr in dtOrder.Rows)
            {
                if (dr["columnHeaderText"].ToString() == tsItem.Text)
                {
                    // Updating dtOrder keeps the check marks correct the next time the header menu
                    // opens.
                    dr["visible"] = DataConvert.ToBoolean(tsItem.Checked);
                }
            }
            // Grid columns are matched by header text again, by the same rule AfterOnLoad uses.
            foreach (DataGridViewColumn dgvColumn in this.dgBillList.Columns)
            {
                if (tsItem.Text == dgvColumn.HeaderText)
                    dgvColumn.Visible = tsItem.Checked;
            }
                // Persists by column name (the item's Name), while the grid match above uses
                // header text. Each toggle is saved at once, with no separate save step.
                controller.OnSaveGridColumns(tsItem.Name, tsItem.Checked);
        }

        /// <summary>
        /// 初始化页面数据
        /// </summary>
        /// <param name="nodeInfoDTO"></param>
        public void Initialize(DTO.NodeInfoDTO nodeInfoDTO)
        {
        }

        /// <summary>
        /// 绑定订单列表
        /// </summary>
        /// <param name="nodeInfoDTO"></param>
        public void BindingGridByTradeDTO(DTO.NodeInfoDTO nodeInfoDTO)
        {
            // sysInfo comes from the node. GetSysId ignores it, but the SysInfo property, the
            // batch appraisal dialog, the delivery form and the 有赞 checks use it.
            sysInfo = nodeInfoDTO.SysInfo;
            // The detail pane is cleared first, so the previous order's details do not stay
            // visible after the node changes.
            orderDetailUCL1.BindOrder(null);
            // nodeInfo and sysShopId are kept for later use. Search, RefreshTab, the remark
            // handlers and the print dialogs read them after this call, so those paths need a node
            // to have been bound first.
            this.nodeInfo = nodeInfoDTO;
            this.sysShopId = nodeInfo.ShopId;
            // tradeDTO only holds the mapped OnlineOrderType, which is copied onto orderlistDTO
            // below.
            DTO.TradeDTO tradeDTO = new DTO.TradeDTO();
            // A new DTO replaces the previous query, so criteria from an advanced query are
            // dropped when the node changes.
            orderlistDTO = new OrderListDTO { };
            // 有赞 nodes hide both appraisal menu items. All other platforms show them.
            if (sysInfo == SysInfoEnum.有赞)
            {
                tsAppraise.Visible = false;
                tsMenuAppraise.Visible = false;
            }
            else
            {
                tsAppraise.Visible = true;
                tsMenuAppraise.Visible = true;
            }
            // Maps the tree node's order type to the online order status filter. Node types not
            // listed fall back to 不限, the same value that 全部 gets.
            switch (nodeInfo.OrderType)
            {
                case NodeOrderTypeEnum.全部:
                    tradeDTO.OnlineOrderType = OnlineOrderTypeEnum.不限;
                    break;
                case NodeOrderTypeEnum.已完成:
                    tradeDTO.OnlineOrderType = OnlineOrderTypeEnum.交易成功;
                    break;
                case NodeOrderTypeEnum.已关闭:
                    tradeDTO.OnlineOrderType = OnlineOrderTypeEnum.已关闭;
                    break;
                case NodeOrderTypeEnum.退款中:
                    tradeDTO.OnlineOrderType = OnlineOrderTypeEnum.退款中;
                    break;
                case NodeOrderTypeEnum.退款中_未处理:
                    // The refund sub-filter is set only for this node type. A refund type not
                    // listed below leaves InRefundmentOpt at the DTO's default.
                    switch (nodeInfoDTO.InRefundmentType)
                    {
                        case NodeInRefundmentTypeEnum.全部:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.不限;
                            break;
                        case NodeInRefundmentTypeEnum.买家要求退款:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.买家要求退款;
                            break;
                        case NodeInRefundmentTypeEnum.卖家要求返款:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.卖家要求返款;
                            break;
                    }
                    tradeDTO.OnlineOrderType = OnlineOrderTypeEnum.退款中未处理;
                    break;
                case NodeOrderTypeEnum.等待评价:
                    tradeDTO.OnlineOrderType = OnlineOrderTypeEnum.等待评价;
                    break;
                case NodeOrderTypeEnum.待发货:
                    tradeDTO.OnlineOrderType = OnlineOrderTypeEnum.已付款未发货;
                    break;
                case NodeOrderTypeEnum.待付款:
                    tradeDTO.OnlineOrderType = OnlineOrderTypeEnum.未付款;
                    break;
                case NodeOrderTypeEnum.AlreadySentGoods:
                    tradeDTO.OnlineOrderType = OnlineOrderTypeEnum.WaitBuyerConfirm;
                    break;
                default:
                    tradeDTO.OnlineOrderType = OnlineOrderTypeEnum.不限;
                    break;
            }
            // OrderType is fixed to OnlineOrder here, so the if below always copies the online
            // order type and OrderQueryDTO stays unset.
            orderlistDTO.OrderType = OrderTypeEnum.OnlineOrder;
            orderlistDTO.ShopId = nodeInfo.ShopId;
            // The selected value is a day count, and "0" stands for all time.
            orderlistDTO.TradeTimeDays = DataConvert.ToInt(FormUtil.GetCobSelectedItemValue(cobTradeTime));
            // Unlike RefreshTab, this applies the current order-code text, so a code typed before
            // switching nodes narrows the new node's list.
            orderlistDTO.OrderCode = txtTradeCode.Text.Trim();
            // An active column sort carries over when the node changes.
            if (colunmSortSQl != null)
            {
                orderlistDTO.ColunmSortSQl = colunmSortSQl;
            }
            if (orderlistDTO.OrderType != OrderTypeEnum.OrderQuery)
            {
                orderlistDTO.OnlineOrderType = tradeDTO.OnlineOrderType;
            }
            else
            {
                orderlistDTO.OrderQueryDTO = tradeDTO.OrderQueryDTO;
            }
            BindingGrid(orderlistDTO);
        }

        /// <summary>
        /// 绑定订单列表的Grid 
        /// </summary>
        /// <param name="orderlistDTO"></param>
        public void BindingGrid(OrderListDTO orderlistDTO)
        {
            controller.ExcCode = "GetBindingGrid";
            controller.ExcText = "获取订单列表";
            controller.ExcName = "获取订单列表";
            controller.CurOpereateInfo = "正在获取订单列表，请稍候";
            controller.MaxProgress = 100;
            controller.AutoChangeProgerss = true;
            controller.TimerInterval = 100;

            // A new wait form is created for each query. Tag is read straight after BeginExc, so
            // the result must already be in place when BeginExc returns.
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            object[] args = new object[] { orderlistDTO };
            // The controller's settings above control the wait form's caption and progress. The
            // result comes back in the form's Tag.
            waitExcFinishForm.BeginExc(controller, args);
            System.Data.DataTable table = new System.Data.DataTable();
            OperateUtil.ExcResult excResult = waitExcFinishForm.Tag as OperateUtil.ExcResult;

            // If there is no result, the grid keeps its current rows.
            if (excResult != null)
            {
                // The first result entry must be the order table. Any other type becomes null
                // through the as cast, and BindGrid then returns without changing the rows.
                table = excResult.ResultList[0] as System.Data.DataTable;
                BindGrid(table);
            }
        }

        /// <summary>
        /// 绑定Grid数据
        /// </summary>
        /// <param name="table"></param>
        private void BindGrid(System.Data.DataTable table)
        {
            try
            {
                // This flag makes dgBillList_SelectionChanged ignore the selection events raised
                // while rows are rebuilt. That keeps detail binding and button updates from
                // running once per added row.
                this.isAutoSelect = true;
                // Checked before the old rows are removed, so a null table leaves the previous
                // list on screen.
                if (table == null)
                {
                    return;
                }

                // The old rows are removed one at a time and disposed before new ones are added,
                // so rows from the previous query never mix with the new table.
                if (dgBillList.Rows.Count > 0)
                {
                    DataGridViewRow dgvr = null;
                    // The step expression "i--, i++" leaves i at 0, so each pass removes whatever
                    // row is first until the grid is empty. Each removed row is disposed, and
                    // Rows.Clear then runs on an already empty collection.
                    for (int i = 0; i < dgBillList.Rows.Count; i--, i++)
                    {
                        dgvr = dgBillList.Rows[i];
                        this.dgBillList.Rows.Remove(dgvr);
                        dgvr.Dispose();
                    }
                    dgBillList.Rows.Clear();
                }

                // Both icons are fetched once per bind and shared by every row that needs them.
                Image imgMark = NetShop.Client.Properties.Resources.起始页_上传未完成;
                Image imgMarks = NetShop.Client.Properties.Resources.工作区_交易_打印;
                // One shared 1x1 transparent bitmap fills image cells that have no icon. A null
                // value would make the image column draw its default error image instead.
                System.Drawing.Bitmap bmp = new Bitmap(1, 1);
                bmp.MakeTransparent();

                foreach (DataRow information in table.Rows)
                {
                    // Rows are added empty and then filled by column name, so this loop does not
                    // depend on the grid's column order.
                    int rowIndex = dgBillList.Rows.Add();
                    DataGridViewRow row = dgBillList.Rows[rowIndex];

                    //判断是否已上传
                    if (information["operateTypes"].ToString() != "")
                    {
                        // Any non-empty operateTypes, whatever codes it holds, shows the
                        // pending-upload icon.
                        row.Cells["operateTypes"].Value = imgMark;
                        row.Cells["operateTypes"].ToolTipText = "待上传";
                    }
                    else
                    {
                        row.Cells["operateTypes"].Value = bmp;
                    }
                    //判断订单是否被打印
                    if (information["isPrinted"].ToString() == "1")
                    {
                        // isPrinted drives both the hidden icon column and the visible 快递单 text.
                        // Only the string "1" counts as printed.
                        row.Cells["isPrinted"].Value = imgMarks;
                        row.Cells["isPrinted"].ToolTipText = "已打印";
                        row.Cells["isLogisticsPrinted"].Value = "已打印";
                    }
                    else
                    {
                        row.Cells["isPrinted"].Value = bmp;
                        row.Cells["isLogisticsPrinted"].Value = "未打印";
                    }
                    //订单备注flag
                    string str = string.Format("备注_{0}", DataConvert.ToInt(information["orderRemarkFlag"]));
                    // The icon is looked up by name. For example, flag 3 gives the resource
                    // "备注_3". ResourceManager.GetObject returns null for a name that has no
                    // resource.
                    row.Cells["remarkFlag"].Value = (Bitmap)Properties.Resources.ResourceManager.GetObject(str);
                    row.Cells["remarkFlag"].ToolTipText = information["orderRemark"].ToString();
                    //临时保存ShopID
                    row.Cells["shopId"].Value = information["shopId"].ToString();

                    // The DataRow field is orderCode while the grid column is ordercode. DataTable
                    // column lookup ignores case when only one column matches, so both spellings
                    // used in this class reach the same field.
                    row.Cells["ordercode"].Value = information["orderCode"].ToString();
                    row.Cells["product"].Value = information["productName"].ToString();
                    // Stored here as a decimal, while AfterRefresh writes a double rounded to two
                    // places.
                    row.Cells["newPayment"].Value = DataConvert.ToDecimal(information["newPayment"]);
                    // An empty trade time leaves the cell blank instead of being converted.
                    // Otherwise the value is shown to the second.
                    if (!string.IsNullOrEmpty(information["tradeTime"].ToString()))
                    {
                        row.Cells["tradeTime"].Value = DataConvert.ToDateTime(information["tradeTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    row.Cells["buyerNick"].Value = information["buyerNick"].ToString();
                    row.Cells["detailUrl"].Value = information["detailUrl"].ToString();
                    //交易状态
                    row.Cells["state"].Value = OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(information["state"])];
                    //处理
                    row.Cells["handle"].Value = "在线处理";
                    // billId is copied from the id field as text. The batch-edit, bill-id and
                    // delete paths read it back from this cell.
                    row.Cells["billId"].Value = information["id"].ToString();

                    // Only the string "1" marks a delivery note as printed. Any other value,
                    // including an empty one, shows 未打印.
                    if (information["isDeliveryPrinted"].ToString() == "1")
                    {
                        row.Cells["isDeliveryPrinted"].Value = "已打印";
                    }
                    else
                    {
                        row.Cells["isDeliveryPrinted"].Value = "未打印";
                    }

                    //运输方式
                    if (information["shippingType"].ToString() == "0")
                    {
                        // Shipping codes 0 to 4 map to fixed captions. Any other code leaves the
                        // cell empty.
                        row.Cells["shippingType"].Value = "无需物流";
                    }
                    else if (information["shippingType"].ToString() == "1")
                    {
                        row.Cells["shippingType"].Value = "卖家包邮";
                    }
                    else if (information["shippingType"].ToString() == "2")
                    {
                        row.Cells["shippingType"].Value = "平邮";
                    }
                    else if (information["shippingType"].ToString() == "3")
                    {
                        row.Cells["shippingType"].Value = "快递";
                    }
                    else if (information["shippingType"].ToString() == "4")
                    {
                        row.Cells["shippingType"].Value = "EMS";
                    }
                    //付款方式
                    if (information["payAcountType"].ToString() == "0")
                    {
                        // Payment codes 0 to 3 map to fixed captions, tested in the order 0, 2, 1,
                        // 3. Any other code leaves the cell empty.
                        row.Cells["payAcountType"].Value = "支付宝";
                    }
                    else if (information["payAcountType"].ToString() == "2")
                    {
                        row.Cells["payAcountType"].Value = "百付宝";
                    }
                    else if (information["payAcountType"].ToString() == "1")
                    {
                        row.Cells["payAcountType"].Value = "财付通";
                    }
                    else if (information["payAcountType"].ToString() == "3")
                    {
                        row.Cells["payAcountType"].Value = "货到付款";
                    }
                    // Every grid row keeps its source DataRow in Tag. The batch handlers, the
                    // selection handler and AfterRefresh all read and update orders through this
                    // reference.
                    row.Tag = information;
                }
                // Reset before the ClearSelection below, so this flag no longer suppresses
                // selection events from that call.
                this.isAutoSelect = false;
                dgBillList.SortRowHeaderIndex();
                dgBillList.ClearSelection();
                // With no highlighted row after the clear, this disables the detail pane and the
                // action buttons.
                SetControlsEnabled();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 绑定交易时间
        /// </summary>
        private void BindTradeTime()
        {
            // Bean pairs a display name with a value. DisplayMember and ValueMember below point at
            // those two properties.
            IList<Bean> lstTradeTime = new List<Bean>();
            // Values are day counts stored as strings. Other code sets SelectedValue to the string
            // "0", so that entry must stay the string "0".
            lstTradeTime.Add(new Bean("所有时间", "0"));
            lstTradeTime.Add(new Bean("最近一天内", "1"));
            lstTradeTime.Add(new Bean("最近三天内", "3"));
            lstTradeTime.Add(new Bean("最近一周内", "7"));
            lstTradeTime.Add(new Bean("最近半个月内", "15"));
            lstTradeTime.Add(new Bean("最近一个月内", "30"));
            lstTradeTime.Add(new Bean("最近三个月内", "90"));
            // DataSource is set before the member names. Then "0" is selected, so a fresh control
            // starts at 所有时间.
            cobTradeTime.DataSource = lstTradeTime;
            cobTradeTime.DisplayMember = "Name";
            cobTradeTime.ValueMember = "Value";
            cobTradeTime.SelectedValue = "0";
        }

        /// <summary>
        /// 批量导出订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmExport_Click(object sender, EventArgs e)
        {
            // Stays false until a ticked row is found, so the export dialog opens only when at
            // least one row is ticked.
            bool isChecked = false;
            List<System.Data.DataRow> lstRow = new List<System.Data.DataRow>();
            for (int i = 0; i < dgBillList.Rows.Count; i++)
            {
                // Batch actions act on ticked check boxes, not on highlighted rows.
                if (Convert.ToBoolean(dgBillList.Rows[i].Cells["checkBox"].Value))
                {
                    isChecked = true;
                    // The Tag DataRow is handed to the export form, so it receives the row data
                    // from BindGrid or AfterRefresh rather than the cell text.
                    System.Data.DataRow dr = dgBillList.Rows[i].Tag as System.Data.DataRow;
                    lstRow.Add(dr);
                }
            }
            if (!isChecked)
            {
                MessageBox.Show("请勾选要批量导出的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ExportExcelForm exportExcelForm = new ExportExcelForm(lstRow);
            // Only an OK result shows the success message. A cancelled export shows nothing.
            if (exportExcelForm.ShowDialog() == DialogResult.OK)
            {
                exportExcelForm.Close();
                MessageBox.Show("导出成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 批量备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsRemark_Click(object sender, EventArgs e)
        {
            bool isChecked = false;
            List<System.Data.DataRow> rowList = new List<System.Data.DataRow>();
            // Uses the same ticked-row scan as export. Rows are passed in grid order.
            for (int i = 0; i < dgBillList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgBillList.Rows[i].Cells["checkBox"].Value))
                {
                    isChecked = true;
                    System.Data.DataRow row = dgBillList.Rows[i].Tag as System.Data.DataRow;
                    rowList.Add(row);
                }
            }
            if (!isChecked)
            {
                MessageBox.Show("请勾选要批量备注的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The platform is read from nodeInfo here, so BindingGridByTradeDTO must have set it
            // first.
            OrderBatchRemarkForm orderBatchRemarkForm = new OrderBatchRemarkForm((int)nodeInfo.SysInfo);
            // Tmall and Taobao remarks are uploaded and 多多进宝 and 有赞 remarks are not. Other
            // platforms keep the form's default.
            if (nodeInfo.SysInfo == SysInfoEnum.天猫 || nodeInfo.SysInfo == SysInfoEnum.淘宝)
            {
                orderBatchRemarkForm.isUpload = true;
            }
            else if (nodeInfo.SysInfo == SysInfoEnum.多多进宝 || nodeInfo.SysInfo == SysInfoEnum.有赞)
            {
                orderBatchRemarkForm.isUpload = false;
            }

            // Rows are bound before ShowDialog, so the form opens already listing the ticked
            // orders.
            orderBatchRemarkForm.BindGrid(rowList);
            if (orderBatchRemarkForm.ShowDialog() == DialogResult.OK)
            {
                orderBatchRemarkForm.Close();
                // Re-fetches only these orders by id and patches their cells. The rest of the grid
                // is not re-queried.
                RefreshSpecialRows(rowList);
            }
        }

        /// <summary>
        /// 批量发货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDeliveryProduct_Click(object sender, EventArgs e)
        {
            // Holds order codes, not ids. Only codes of qualifying rows are added.
            ArrayList billIdList = new ArrayList();
            bool isDeliveryProduct = false;
            // specialRows is the shared field and is replaced here. The other single-order
            // handlers also reassign it before they refresh.
            specialRows = new List<System.Data.DataRow>();
            bool isChecked = false;
            for (int i = 0; i < dgBillList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgBillList.Rows[i].Cells["checkBox"].Value))
                {
                    isChecked = true;
                    System.Data.DataRow row = dgBillList.Rows[i].Tag as System.Data.DataRow;
                    // Only paid, unshipped orders are collected. Other ticked rows are skipped
                    // without a message, and the error appears only when none qualify.
                    if (OrderStatusGetter.GetOrderStatus(row["state"]) == OrderStatusEnum.已付款未发货)
                    {
                        isDeliveryProduct = true;
                        billIdList.Add(row["ordercode"].ToString());
                        specialRows.Add(row);

                    }
                }
            }

            if (!isChecked)
            {
                MessageBox.Show("请勾选要批量发货的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Reached only when rows are ticked but none is paid and unshipped. For example,
            // ticking one closed order and one paid, unshipped order sends only the second.
            if (!isDeliveryProduct)
            {
                MessageBox.Show("请确保所选的订单都为待发货状态", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The form receives order codes, not ids.
            OrderBatchPostForm orderBatchPostForm = new OrderBatchPostForm(billIdList, sysShopId, 0);
            if (orderBatchPostForm.ShowDialog() == DialogResult.OK)
            {
                orderBatchPostForm.Close();
                // Only the orders that were sent to the delivery form are refreshed.
                RefreshSpecialRows(specialRows);
            }
        }

        /// <summary>
        /// 批量评价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsAppraise_Click(object sender, EventArgs e)
        {
            bool isChecked = false;
            List<System.Data.DataRow> rowList = new List<System.Data.DataRow>();
            List<System.Data.DataRow> lstNunevaluate = new List<System.Data.DataRow>();
            bool isEvaluate = false;
            // Appraisal works from highlighted rows, not from the check-box column. isChecked
            // therefore means at least one row is highlighted.
            for (int i = 0; i < dgBillList.SelectedRows.Count; i++)
            {
                // Overwritten below by the controller's answer for this row.
                bool canAppraise = true;
                isChecked = true;
                System.Data.DataRow row = dgBillList.SelectedRows[i].Tag as System.Data.DataRow;
                //判断订单是否为己完成且appraiseState字段是否为未评价
                canAppraise = controller.CanAppraise(row["id"].ToString());
                // The controller is asked about every highlighted row before the state test. Only
                // a row that is 交易成功, allowed by the controller and in one of the two unrated
                // states goes to the dialog.
                if (DataConvert.ToInt(row["state"]) == (int)OrderStatusEnum.交易成功)
                {
                    if (canAppraise)
                    {
                        if (DataConvert.ToInt(row["appraiseState"]) == (int)OrderAppraiseStateEnum.卖家未评价 ||
                            DataConvert.ToInt(row["appraiseState"]) == (int)OrderAppraiseStateEnum.买家未评价)
                        {
                            isEvaluate = true;
                            rowList.Add(row);
                        }
                        else
                        {
                            lstNunevaluate.Add(row);
                            continue;
                        }
                    }
                    else
                    {
                        lstNunevaluate.Add(row);
                        continue;
                    }
                }
                else
                {
                    lstNunevaluate.Add(row);
                    continue;
                }

               
            }

          
            // isChecked is set on the first loop pass, so this message appears only when no row is
            // highlighted.
            if (!isChecked)
            {
                MessageBox.Show("请勾选要批量评价的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Reached when rows are highlighted but none passes all three tests.
            if (!isEvaluate)
            {
                MessageBox.Show("请确保所选订单至少包含一个需评价的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Uses sysInfo, while batch remark reads nodeInfo.SysInfo. Both are set in
            // BindingGridByTradeDTO.
            OrderBatchAppraiseForm orderBatchAppraiseForm = new OrderBatchAppraiseForm((int)sysInfo);
            orderBatchAppraiseForm.BindGrid(rowList);
            if (orderBatchAppraiseForm.ShowDialog() == DialogResult.OK)
            {
                orderBatchAppraiseForm.Close();
                RefreshSpecialRows(rowList);
            }
        }

        /// <summary>
        /// 订单批量打印快递单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPrintlogisc_Click(object sender, EventArgs e)
        {
            //是否已打印
            bool isPrinted = false;
            bool isDeliveryPrinted;
            // Only the order ids are used here. The printed flags are not checked before printing
            // courier slips.
            List<int> orderIds = GetSelectedOrderIds(out isPrinted, out isDeliveryPrinted);
            // An empty list means no row is ticked.
            if (orderIds.Count == 0)
            {
                MessageBox.Show("请勾选要打印的发货单的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // SysInfo and ShopId come from the last bound node. The dialog receives order ids, not
            // order codes.
            OrdersLogisticsPrintForm2 printForm = new OrdersLogisticsPrintForm2((int)SysInfo, ShopId, orderIds);
            if (printForm.ShowDialog() == DialogResult.OK)
            {
                // Rows are refreshed only when the print dialog returns OK.
                RefreshSpecialRows(orderIds);
            }
        }

        /// <summary>
        /// 下载订单
        /// </summary>
        private void tsDownloadOrder_Click(object sender, EventArgs e)
        {
            // The dialog is preselected to order content for this control's shop. The grid is not
            // reloaded when it closes.
            DownloadTaskForm dTaskForm = new DownloadTaskForm();
            dTaskForm.SelectDownloadShopAndType((int)ContentTypeEnum.订单, sysShopId);
            dTaskForm.ShowDialog();
        }

        /// <summary>
        /// 打印发货单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPrintPost_Click(object sender, EventArgs e)
        {
            // Stays false unless the user answers Yes, which regenerates every print number.
            bool resetSaleCheckCode = false;
            bool isDeliveryPrint = false;
            //是否已打印
            bool isLogisticsPrint = false;
            // The second out value is GetSelectedOrderIds' delivery-printed flag. The prompt
            // therefore appears when any ticked order already has a delivery note printed.
            List<int> orderIds = GetSelectedOrderIds(out isDeliveryPrint, out isLogisticsPrint);
            if (isLogisticsPrint)
            {
                if (DialogResult.Yes == MessageBox.Show("是否清空当前的打印编号，重新生成打印编号？" + Environment.NewLine + "是：全部重新生成；否：仅生成未生成过的订单",
                    "已有订单存在打印编号", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                {
                    // Yes regenerates the print numbers for every order. No generates numbers only
                    // for orders that do not have one yet.
                    resetSaleCheckCode = true;
                }
            }

            // Checked after the prompt. The prompt needs a ticked, already printed row, so it
            // cannot appear when the list is empty.
            if (orderIds.Count == 0)
            {
                MessageBox.Show("请勾选要打印的发货单的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // resetSaleCheckCode tells the print form whether to regenerate all numbers or only
            // the missing ones.
            DeliveryPrintForm2 form = new DeliveryPrintForm2((int)SysInfo, ShopId, orderIds, resetSaleCheckCode);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The refresh brings back the new printed flags, which AfterRefresh writes into
                // both the cells and the Tag rows.
                RefreshSpecialRows(orderIds);
            }
        }

        /// <summary>
        /// 点设置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSetting_Click(object sender, EventArgs e)
        {
            // gridViewId comes from the GetGridViewColumns call in AfterOnLoad.
            SetColunmSortForm controlForm = new SetColunmSortForm(controlName, fileName, gridViewId);
            if (controlForm.ShowDialog() == DialogResult.OK)
            {
                if (controlForm.Tag != null)
                {
                    // The form's Tag holds the new entries in the same "name,type,position,field"
                    // format. A null Tag removes all sorting.
                    strSort = (string[])controlForm.Tag;
                }
                else
                {
                    strSort = null;
                }
                // Closed only after Tag has been read, since the new sort comes from Tag.
                controlForm.Close();
                // This is cleared before ColumnSort because ColumnSort appends to any text already
                // there. Without the reset, the new sort would be tacked onto the old one.
                colunmSortSQl = null;
                ColumnSort();
                // orderlistDTO holds whatever query last filled the grid, so the new sort reruns
                // that same query. It must already exist, which means some binding has to have
                // happened before this dialog is used.
                orderlistDTO.ColunmSortSQl = colunmSortSQl;
                BindingGrid(orderlistDTO);
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        private void ColumnSort()
        {
            // A null strSort clears colunmSortSQl. An empty array leaves it as the caller set it.
            if (strSort != null)
            {
                if (strSort.Length > 0)
                {
                    // For example, {"下单时间,-1,0,tradeTime", "订单编号,0,1,ordercode"} skips the first
                    // entry, so colunmSortSQl is still null at the second entry and becomes
                    // "ordercode ASC" with no leading comma.
                    for (int i = 0; i < strSort.Length; i++)
                    {
                        // Each entry has the form "fieldShowName,sortType,position,fieldName", as
                        // built in AfterOnLoad. Index 1 is the sort type and index 3 is the field
                        // name. A comma inside a display name shifts these indexes, and a sortType
                        // that is not numeric makes int.Parse throw.
                        string[] strSortSQl = strSort[i].ToString().Split(',');
                        // The method appends to colunmSortSQl rather than rebuilding it, so
                        // callers set it to null first. For example, {"下单时间,1,0,tradeTime",
                        // "订单编号,0,1,ordercode"} gives "tradeTime DESC,ordercode ASC".
                        if (colunmSortSQl == null)
                        {
                            // A negative sortType leaves the field out of the ORDER BY text. Zero
                            // means ascending and any positive value means descending.
                            if (int.Parse(strSortSQl[1].ToString()) >= 0)
                            {

                                if (int.Parse(strSortSQl[1].ToString()) == 0)
                                {

                                    // The first included field starts the string with no
                                    // separator.
                                    colunmSortSQl = strSortSQl[3].ToString() + " " + "ASC";

                                }
                                else
                                {

                                    colunmSortSQl = strSortSQl[3].ToString() + " " + "DESC";
                                }
                            }
                        }
                        else
                        {
                            if (int.Parse(strSortSQl[1].ToString()) >= 0)
                            {

                                if (int.Parse(strSortSQl[1].ToString()) == 0)
                                {

                                    // Later fields are joined with a comma and no space.
                                    colunmSortSQl = colunmSortSQl + "," + strSortSQl[3].ToString() + " " + "ASC";

                                }
                                else
                                {

                                    colunmSortSQl = colunmSortSQl + "," + strSortSQl[3].ToString() + " " + "DESC";
                                }
                            }
                        }

                    }
                }
            }
            else
            {
                colunmSortSQl = null;
            }
        }

        /// <summary>
        /// 高级查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmQuerySearch_Click(object sender, EventArgs e)
        {
            // The query form returns its criteria in Tag. A null Tag, or one of another type,
            // becomes a null OrderQueryDTO.
            OrderQueryForm orderQueryForm = new OrderQueryForm();
            if (orderQueryForm.ShowDialog() == DialogResult.OK)
            {
                OrderQueryDTO orderQueryDTO = orderQueryForm.Tag as OrderQueryDTO;
                orderQueryForm.Close();
                // Advanced query starts a fresh DTO, so the order-code, date-range and column-sort
                // filters are not carried over.
                orderlistDTO = new OrderListDTO();
                // The query is scoped to this control's shop. The node's order-type filter is not
                // applied.
                orderlistDTO.ShopId = sysShopId;
                orderlistDTO.OrderType = OrderTypeEnum.OrderQuery;
                orderlistDTO.OrderQueryDTO = orderQueryDTO;
                // orderlistDTO now holds the advanced query, so a later sort change in
                // tsbSetting_Click reruns it. Search, RefreshTab and node changes replace it.
                BindingGrid(orderlistDTO);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSearch_ButtonClick(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        private void Search()
        {
            // Each search rebuilds the filter from the current node, text box and date combo.
            // Column sort is not copied in.
            orderlistDTO = new OrderListDTO { };
            // Trimmed, so surrounding spaces in the box do not become part of the code filter.
            orderlistDTO.OrderCode = txtTradeCode.Text.Trim();
            orderlistDTO.TradeTimeDays = DataConvert.ToInt(cobTradeTime.SelectedValue);
            orderlistDTO.ShopId = sysShopId;
            orderlistDTO.OrderType = OrderTypeEnum.OnlineOrder;
            // nodeInfo must have been set by BindingGridByTradeDTO. Before that, this dereference
            // throws.
            switch (nodeInfo.OrderType)
            {
                case NodeOrderTypeEnum.全部:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.不限;
                    break;
                case NodeOrderTypeEnum.已完成:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.交易成功;
                    break;
                case NodeOrderTypeEnum.已关闭:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.已关闭;
                    break;
                case NodeOrderTypeEnum.退款中:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.退款中;
                    break;
                case NodeOrderTypeEnum.退款中_未处理:
                    // Same mapping as in BindingGridByTradeDTO and RefreshTab. A change to one of
                    // the three copies has to be made in the other two.
                    switch (nodeInfo.InRefundmentType)
                    {
                        case NodeInRefundmentTypeEnum.全部:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.不限;
                            break;
                        case NodeInRefundmentTypeEnum.买家要求退款:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.买家要求退款;
                            break;
                        case NodeInRefundmentTypeEnum.卖家要求返款:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.卖家要求返款;
                            break;
                    }
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.退款中未处理;
                    break;
                case NodeOrderTypeEnum.等待评价:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.等待评价;
                    break;
                case NodeOrderTypeEnum.待发货:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.已付款未发货;
                    break;
                case NodeOrderTypeEnum.待付款:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.未付款;
                    break;
                case NodeOrderTypeEnum.AlreadySentGoods:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.WaitBuyerConfirm;
                    break;
                default:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.不限;
                    break;
            }
            // Goes through BindingGrid, so the wait form appears during every search.
            BindingGrid(orderlistDTO);
            // Focus leaves the order-code box once the search completes.
            myToolStrip1.Focus();
        }

        /// <summary>
        /// 清空条件
        /// </summary>
        public void ClearCondition()
        {
            // Only resets the filter controls. The grid keeps its rows until the next search or
            // refresh.
            this.txtTradeCode.Text = "";
            this.cobTradeTime.SelectedValue = "0";
        }

        /// <summary>
        /// 绑定右击功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgBillList_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right-clicks restore the menu. Left-clicks leave whichever menu is attached.
            if (e.Button == MouseButtons.Right)
            {
                // Any right-click inside the grid restores the order menu.
                this.dgBillList.ContextMenuStrip = contextMenuOrder;
            }
        }

        /// <summary>
        /// 右键显示或屏蔽列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgBillList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the row-header area remove the context menu, so no menu opens there.
            if (e.ColumnIndex < 0)
            {
                // ColumnIndex -1 is the row header or the top-left corner cell, for any mouse
                // button.
                this.dgBillList.ContextMenuStrip = null;
                return;
            }
            // RowIndex -1 is the column header row. A left-click there changes nothing.
            if (e.RowIndex < 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Right-clicking the column header swaps in the column-visibility menu. Its
                    // check marks are synced from dtOrder first.
                    this.dgBillList.ContextMenuStrip = ContextMenuDisplay;
                    // For each saved column, only the first menu item with the same text is
                    // updated.
                    foreach (DataRow dr in dtOrder.Rows)
                    {
                        foreach (ToolStripMenuItem tsItemOrder2 in this.ContextMenuDisplay.Items)
                        {
                            if (tsItemOrder2.Text == dr["columnHeaderText"].ToString())
                            {
                                tsItemOrder2.Checked = DataConvert.ToBoolean(dr["visible"]);
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Clicks with Shift or Control held are left to multi-selection and do not
                    // open dialogs.
                    if ((Control.ModifierKeys != Keys.Shift)
                        && (Control.ModifierKeys != Keys.Control))
                    {
                        // The DataRow from Tag supplies the id and the URL for the dialogs below.
                        DataGridViewRow row = this.dgBillList.Rows[e.RowIndex];//获取当前被选中的行
                        System.Data.DataRow dr = row.Tag as System.Data.DataRow;

                        // Unlike btnRemark_Click, this path leaves isUpload at the form's default.
                        if (dgBillList.Columns[e.ColumnIndex].Name == "remarkFlag")
                        {
                            // dr["id"] must hold a boxed int for this cast, as in the selection
                            // handler.
                            OrderRemarkForm orderRemarkForm = new OrderRemarkForm((int)dr["id"],
                                dr["detailUrl"].ToString());

                            // After OK, only this row is re-fetched. A cancelled dialog refreshes
                            // nothing.
                            if (orderRemarkForm.ShowDialog() == DialogResult.OK)
                            {
                                orderRemarkForm.Close();
                                specialRows = new List<System.Data.DataRow>();
                                specialRows.Add(dr);
                                RefreshSpecialRows(specialRows);
                                return;
                            }
                        }
                        else if (dgBillList.Columns[e.ColumnIndex].Name == "handle")
                        {
                            // For 有赞 the order page opens in the built-in browser. Other platforms
                            // go through AfterCheckOrderDetail.
                            if (sysInfo == SysInfoEnum.有赞)
                            {
                                string url = null;
                                // BindGrid writes this cell as a string for every row, so an empty
                                // URL is passed on as it is. The controller lookup runs only when
                                // the cell has no value at all.
                                if (dgBillList.Rows[e.RowIndex].Cells["detailUrl"].Value != null)
                                {
                                    url = dgBillList.Rows[e.RowIndex].Cells["detailUrl"].Value.ToString();
                                }
                                else
                                {
                                    // OnCheckOrderDetail fills url from the DataRow through the
                                    // ref parameter.
                                    controller.OnCheckOrderDetail(dr, ref url);
                                }
                               
                                // The shop id passed here is this control's sysShopId, not the
                                // row's shopId.
                                CommonMethod.OpenUrlUseRenrafenBrowser(url, "订单", sysShopId);
                                return;
                            }
                            else
                            {
                                if (dgBillList.Rows[e.RowIndex].Cells["detailUrl"].Value != null)
                                {
                                    // AfterCheckOrderDetail uses the row's own shopId.
                                    AfterCheckOrderDetail(dgBillList.Rows[e.RowIndex].Cells["detailUrl"].Value.ToString(), dr);
                                    return;
                                }
                                else
                                {
                                    string url = null;
                                    controller.OnCheckOrderDetail(dr, ref url);
                                    AfterCheckOrderDetail(url, dr);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 重新下载菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void newDownMenuItem_Click(object sender, EventArgs e)
        {
            // One download task is built per highlighted row. They are collected first and
            // submitted only after confirmation.
            IList<NetShop.Client.DTO.DownloadTaskDTO> lstTaskDTO = new List<DTO.DownloadTaskDTO>(); ;
            string orderCode = null;
            try
            {
                // Works on highlighted rows, not on ticked check boxes.
                if (dgBillList.SelectedRows.Count > 0)
                {
                    for (int i = 0; i < dgBillList.SelectedRows.Count; i++)
                    {
                        NetShop.Client.DTO.DownloadTaskDTO taskDTO = new NetShop.Client.DTO.DownloadTaskDTO();
                        taskDTO.DownloadType = ContentTypeEnum.订单;
                        NetShop.Client.DTO.DownLoadOrderDTO orderDTO = new DTO.DownLoadOrderDTO();
                        // DataGridView column lookup by name ignores case, so "shopid" and
                        // "orderCode" find the shopId and ordercode columns.
                        taskDTO.DownloadShopID = Convert.ToInt32(dgBillList.SelectedRows[i].Cells["shopid"].Value);
                        taskDTO.DownloadName = "订单编号：" + dgBillList.SelectedRows[i].Cells["orderCode"].Value.ToString();
                        // The shop entity supplies the platform id. When no entity is found,
                        // DownloadShopSysID keeps the DTO's default.
                        DataUtil.Entity etyShop = controller.GetShopEntityByShopId(Convert.ToInt32(dgBillList.SelectedRows[i].Cells["shopid"].Value));
                        if (etyShop != null)
                        {
                            taskDTO.DownloadShopSysID = etyShop.GetInt("sysId");
                        }
                        // The shop name comes from the Tag DataRow's shopName field. A row without
                        // a Tag leaves it unset.
                        if (dgBillList.SelectedRows[i].Tag != null)
                        {
                            System.Data.DataRow dr = dgBillList.SelectedRows[i].Tag as System.Data.DataRow;
                            taskDTO.DownloadShopName = dr["shopName"].ToString();
                        }

                        orderDTO.OrderCode = dgBillList.SelectedRows[i].Cells["orderCode"].Value.ToString();
                        taskDTO.DownloadOrderDTO = orderDTO;
                        lstTaskDTO.Add(taskDTO);
                        // Codes are joined in highlight order for the confirmation text only. For
                        // example, codes A and then B give "A,B".
                        if (!string.IsNullOrEmpty(orderCode))
                        {
                            orderCode = orderCode + "," + dgBillList.SelectedRows[i].Cells["orderCode"].Value.ToString();
                        }
                        else
                        {
                            orderCode = dgBillList.SelectedRows[i].Cells["orderCode"].Value.ToString();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请选择要重新下载的订单！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Cancel is the default button, so pressing Enter does not start the download. The
                // prompt lists every selected order code, joined by commas.
                if (DialogResult.OK != MessageBox.Show("订单编号为:  " + orderCode + Environment.NewLine + "您确定要重新下载订单?", "重新下载提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {

                    return;
                }

            }
            catch
            {
                // Any exception while the tasks are built, such as ToString on a null cell value,
                // ends here with a generic message, and no download starts.
                MessageBox.Show("重新下载订单失败！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // This runs outside the try block, so an error raised by the download itself is not
            // caught here.
            this.controller.newDownload(lstTaskDTO);
        }

        /// <summary>
        /// 全部选择菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSelectAll_Click(object sender, EventArgs e)
        {
            dgBillList.SelectAll();
        }

        /// <summary>
        /// 反选菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsReverseSelect_Click(object sender, EventArgs e)
        {
            dgBillList.ReverseSelect();
        }

        /// <summary>
        /// 清理选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsClearSelect_Click(object sender, EventArgs e)
        {
            // Clears both the ticked check boxes and the highlighted rows.
            dgBillList.ClearSelect();
            dgBillList.ClearSelection();
        }

        /// <summary>
        /// 在线处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOnlineOpe_Click(object sender, EventArgs e)
        {
            // Online handling runs only when exactly one row is highlighted.
            if (dgBillList.SelectedRows.Count == 1)
            {
                // Reads the cells, not the Tag DataRow. The URL cell is the one BindGrid fills
                // from detailUrl.
                string url = dgBillList.SelectedRows[0].Cells["detailUrl"].Value.ToString();
                string tradeCode = dgBillList.SelectedRows[0].Cells["ordercode"].Value.ToString();

                // The order code is passed under the key ORDERCODE to the opened flow.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("ORDERCODE", tradeCode);
                // Uses this control's sysShopId, while AfterCheckOrderDetail passes the row's own
                // shopId.
                CommonMethod.OpenFlowUseRenrafenBrowser(sysShopId, ContentTypeEnum.订单, 3, url, "订单" + tradeCode, dic);
            }
        }

        // 在线处理,备注点击后的方法调用
        public void AfterCheckOrderDetail(string url, System.Data.DataRow currRow)
        {
            // Called from the handle-column click with a URL taken either from the cell or from
            // OnCheckOrderDetail.
            string tradeCode = currRow["orderCode"].ToString();
            // shopId must hold a boxed int in the DataRow for this cast.
            int shopId = (int)currRow["shopId"];
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("ORDERCODE", tradeCode);
            CommonMethod.OpenFlowUseRenrafenBrowser(shopId, ContentTypeEnum.订单, 3, url, "订单" + tradeCode, dic);
        }

        /// <summary>
        /// 发货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeliveryProduct_Click(object sender, EventArgs e)
        {
            //如果选择了记录，但是记录中没有内容，就没有触发dg的SelectionChanged事件，故currentRow为空
            if (currentRow != null)
            {
                // Holds a single order code. It is sent to OrderBatchPostPrdForm together with the
                // platform id as a string, rather than with the shop id.
                ArrayList billIdList = new ArrayList();
                billIdList.Add(currentRow["orderCode"].ToString());
                OrderBatchPostPrdForm orderBatchPostForm = new OrderBatchPostPrdForm(billIdList, ((int)this.sysInfo).ToString(), 0);
                if (orderBatchPostForm.ShowDialog() == DialogResult.OK)
                {
                    orderBatchPostForm.Close();
                    specialRows = new List<System.Data.DataRow>();
                    specialRows.Add(currentRow);
                    RefreshSpecialRows(specialRows);
                }
                else
                {
                    // The row is re-fetched even when the dialog is cancelled, so the two branches
                    // differ only in closing the form.
                    specialRows = new List<System.Data.DataRow>();
                    specialRows.Add(currentRow);
                    RefreshSpecialRows(specialRows);
                }
            }
            else
            {
                MessageBox.Show("请选择订单！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 更新指定的信息
        /// </summary>
        /// <param name="rows"></param>
        public void RefreshSpecialRows(List<System.Data.DataRow> rows)
        {
            //刷新Grid数据 
            string billIds = "";
            // The ids are joined with commas, so rows with ids 12, 15 and 20 give "12,15,20". An
            // empty list gives "".
            for (int i = 0; i < rows.Count; i++)
            {
                if (i == 0)
                {
                    billIds += rows[i]["id"].ToString();
                }
                else
                {
                    billIds = billIds + "," + rows[i]["id"].ToString();
                }
            }
            System.Data.DataTable dt = new System.Data.DataTable();
            // OnRefresh fills dt through ref with fresh rows for those ids. AfterRefresh then
            // matches them back to grid rows by id.
            controller.OnRefresh(billIds, ref dt);
            AfterRefresh(dt);
        }

        /// <summary>
        /// Same as the DataRow overload, but it takes ids directly, as the print handlers collect
        /// them from GetSelectedOrderIds.
        /// </summary>
        private void RefreshSpecialRows(List<int> orderIds)
        {
            //刷新Grid数据 
            string billIds = "";
            for (int i = 0; i < orderIds.Count; i++)
            {
                if (i == 0)
                {
                    billIds += orderIds[i].ToString();
                }
                else
                {
                    billIds = billIds + "," + orderIds[i].ToString();
                }
            }
            System.Data.DataTable dt = new System.Data.DataTable();
            controller.OnRefresh(billIds, ref dt);
            AfterRefresh(dt);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="dt"></param>
        public void AfterRefresh(System.Data.DataTable dt)
        {

            // Each returned row is compared with every grid row, so the cost grows with both
            // counts.
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                foreach (DataGridViewRow dgvr in dgBillList.Rows)
                {
                    // Every grid row's Tag must be a DataRow here, because drow is used without a
                    // null check.
                    System.Data.DataRow drow = dgvr.Tag as System.Data.DataRow;
                    // Rows are matched by id, and the first match ends the inner loop. Ids
                    // returned that are not in the grid are ignored.
                    if (drow["id"].ToString() == dr["id"].ToString())
                    {
                        //判断是否已上传
                        if (dr["operateTypes"].ToString() != "")
                        {
                            dgvr.Cells["operateTypes"].Value = NetShop.Client.Properties.Resources.起始页_上传未完成;
                            dgvr.Cells["operateTypes"].ToolTipText = "待上传";
                        }
                        else
                        {
                            // Each refreshed row gets its own blank bitmap, unlike the single
                            // bitmap BindGrid shares.
                            System.Drawing.Bitmap bmp = new Bitmap(1, 1);
                            bmp.MakeTransparent();
                            dgvr.Cells["operateTypes"].Value = bmp;
                        }
                        // Fresh values are written back into the Tag DataRow as well as the cells.
                        // Later checks such as state and isPrinted in GetSelectedOrderIds read the
                        // DataRow, not the cell text.
                        drow["operateTypes"] = dr["operateTypes"];

                        // Same name lookup as in BindGrid. For example, flag 2 loads 备注_2.
                        string str = string.Format("备注_{0}", DataConvert.ToInt(dr["orderRemarkFlag"]));
                        drow["orderRemarkFlag"] = dr["orderRemarkFlag"];
                        dgvr.Cells["remarkFlag"].Value = (Bitmap)Properties.Resources.ResourceManager.GetObject(str);
                        dgvr.Cells["remarkFlag"].ToolTipText = dr["orderRemark"].ToString();
                        drow["orderRemark"] = dr["orderRemark"].ToString();

                        // The amount is rounded to two decimals, so 12.346 shows as 12.35.
                        dgvr.Cells["newPayment"].Value = Math.Round(Convert.ToDouble(dr["newPayment"]), 2);
                        drow["newPayment"] = Math.Round(Convert.ToDouble(dr["newPayment"]), 2);
                        // The state text comes from the same dictionary BindGrid uses. The raw
                        // state goes back into the Tag row for later status checks such as batch
                        // delivery.
                        dgvr.Cells["state"].Value = OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(dr["state"])];
                        drow["state"] = dr["state"];

                        // Written into the Tag row so that GetSelectedOrderIds sees the new
                        // logistics-printed flag on its next call.
                        drow["isPrinted"] = dr["isPrinted"];

                        if (dr["isPrinted"].ToString() == "1")
                        {
                            dgvr.Cells["isPrinted"].Value = NetShop.Client.Properties.Resources.工作区_交易_打印;
                            dgvr.Cells["isPrinted"].ToolTipText = "已打印";
                            dgvr.Cells["isLogisticsPrinted"].Value = "已打印";
                        }
                        else
                        {
                            dgvr.Cells["isLogisticsPrinted"].Value = "未打印";
                        }
                        // Only the cell text changes for the delivery note, because there is no
                        // icon column for it.
                        if (dr["isDeliveryPrinted"].ToString() == "1")
                        {
                            dgvr.Cells["isDeliveryPrinted"].Value = "已打印";
                        }
                        else
                        {
                            dgvr.Cells["isDeliveryPrinted"].Value = "未打印";
                        }
                        dgvr.Tag = drow;
                        break;
                    }
                }
            }
            // Button states are recomputed because a refreshed row may now have a different state
            // or pending operations.
            ChangeButtonState();
        }

        /// <summary>
        /// 更改按钮状态
        /// </summary>
        private void ChangeButtonState()
        {
            // Single-row buttons need exactly one highlighted row. Otherwise they are disabled and
            // their captions reset.
            if (dgBillList.SelectedRows.Count == 1)
            {
                // Default values that the controller overwrites through ref.
                int sysId = 0;
                DateTime billDate = DateTime.Now;
                // This relies on currentRow being the single highlighted row, which
                // dgBillList_SelectionChanged sets. The controller returns the order's date and
                // platform id through the ref parameters.
                controller.OnChangeButtonState(this.currentRow["shopid"], this.currentRow["id"], ref billDate, ref sysId);
                // AfterChangeButtonState then sets the enabled states and captions from
                // currentRow.
                AfterChangeButtonState(sysId, billDate);
            }
            else
            {
                // Covers zero highlighted rows as well as several.
                btnRemark.Enabled = btnDeliveryProduct.Enabled = btnAppraise.Enabled = btnOnlineOpe.Enabled = false;
                btnRemark.Text = "备注";
                btnDeliveryProduct.Text = "发货";
                btnAppraise.Text = "评价";
            }
        }

        /// <summary>
        /// Reads state, appraiseState and operateTypes from currentRow. The date is used only in
        /// the 交易成功 case.
        /// </summary>
        public void AfterChangeButtonState(int sysId, DateTime dt)
        {
            // States not listed here leave the four buttons exactly as SetControlsEnabled or the
            // previous call left them.
            switch (OrderStatusGetter.GetOrderStatus(currentRow["state"]))
            {
                // Closed orders disable all four buttons.
                case OrderStatusEnum.已关闭:
                    btnRemark.Enabled = false;
                    btnDeliveryProduct.Enabled = false;
                    btnAppraise.Enabled = false;
                    btnOnlineOpe.Enabled = false;
                    break;
                case OrderStatusEnum.退款中:
                    btnRemark.Enabled = true;
                    btnDeliveryProduct.Enabled = false;
                    btnAppraise.Enabled = false;
                    btnOnlineOpe.Enabled = true;
                    break;
                // Delivery is enabled only for 已付款未发货, and appraisal can be enabled only in the
                // 交易成功 case below.
                case OrderStatusEnum.已付款未发货:
                    btnRemark.Enabled = true;
                    btnDeliveryProduct.Enabled = true;
                    btnAppraise.Enabled = false;
                    btnOnlineOpe.Enabled = true;
                    break;
                case OrderStatusEnum.未付款:
                    btnRemark.Enabled = true;
                    btnDeliveryProduct.Enabled = false;
                    btnAppraise.Enabled = false;
                    btnOnlineOpe.Enabled = true;
                    break;
                case OrderStatusEnum.交易成功:
                    btnRemark.Enabled = true;
                    btnDeliveryProduct.Enabled = false;
                    //判断当前时间是否已超过确认收货时间的30天
                    btnOnlineOpe.Enabled = true;
                    // Appraisal needs an unrated state and today's date no later than billDate
                    // plus 30 days. A billDate 10 days ago enables the button and one 31 days ago
                    // disables it. The time of day is ignored.
                    if ((OrderAppraiseStateGetter.GetOrderAppraiseState(currentRow["appraiseState"]) == OrderAppraiseStateEnum.卖家未评价 ||
                        OrderAppraiseStateGetter.GetOrderAppraiseState(currentRow["appraiseState"]) == OrderAppraiseStateEnum.买家未评价) &&
                        DateTime.Now.Date <= dt.Date.AddDays(30))
                    {
                        btnAppraise.Enabled = true;
                    }
                    else
                    {
                        btnAppraise.Enabled = false;
                    }
                    break;
                case OrderStatusEnum.部分退款:
                    btnRemark.Enabled = true;
                    btnDeliveryProduct.Enabled = false;
                    btnAppraise.Enabled = false;
                    btnOnlineOpe.Enabled = true;
                    break;
            }
            // operateTypes is a "|"-separated list of pending operation codes. A code that matches
            // memo, consign or rate-buyer adds "(修改)" to that button's caption.
            string[] operateTypes = currentRow["operateTypes"].ToString().Split('|');
            bool isRemark = false;
            bool isConsign = false;
            bool isRatebuyer = false;
            foreach (string str in operateTypes)
            {
                // The three codes are looked up by name on every pass of the loop.
                if (str == DataOpeTypeGetter.GetDataOpeTypeByCode("order_memosetting").Value.ToString())
                {
                    isRemark = true;
                }
                if (str == DataOpeTypeGetter.GetDataOpeTypeByCode("order_consign").Value.ToString())
                {
                    isConsign = true;
                }
                if (str == DataOpeTypeGetter.GetDataOpeTypeByCode("order_ratebuyer").Value.ToString())
                {
                    isRatebuyer = true;
                }
            }
            // The captions are always rewritten, so a row with no pending change removes the (修改)
            // suffix left by an earlier row.
            if (isRemark)
            {
                btnRemark.Text = "备注(修改)";
            }
            else
            {
                btnRemark.Text = "备注";
            }
            if (isConsign)
            {
                btnDeliveryProduct.Text = "发货(修改)";
            }
            else
            {
                btnDeliveryProduct.Text = "发货";
            }
            if (isRatebuyer)
            {
                btnAppraise.Text = "评价(修改)";
            }
            else
            {
                btnAppraise.Text = "评价";
            }
        }

        /// <summary>
        /// 选择发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgBillList_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes raised by the grid itself, or during BindGrid, are ignored. In
            // those cases currentRow and the detail pane keep their previous values.
            if (dgBillList.NotCauseSelectionChanged || this.isAutoSelect)
            {
                return;
            }
            // Runs before the checks below, so an empty selection still disables the buttons and
            // the detail pane.
            SetControlsEnabled();
            int SelectCount = dgBillList.SelectedRows.Count;
            if (SelectCount > 0)
            {
                // Only the first highlighted row drives currentRow, the detail pane and the button
                // states. A Tag that is not a DataRow leaves all of them unchanged.
                DataRow row = dgBillList.SelectedRows[0].Tag as DataRow;
                if (row == null)
                {
                    return;
                }
                this.currentRow = row;
                this.currentIndex = dgBillList.SelectedRows[0].Index;
                this.billcode = currentRow["ordercode"].ToString();
                // The cast needs the id column to hold a boxed int. Any other type throws here.
                this.ID = (int)currentRow["id"];

                //绑定订单详情
                System.Data.DataSet dtsDetail = new System.Data.DataSet();
                // Details are loaded by id for each selection, returned through an out DataSet and
                // handed to the pane.
                detailController.BindDetail(currentRow["id"].ToString(), out dtsDetail);
                orderDetailUCL1.BindOrder(dtsDetail);
                //根据选择的行 更改按钮状态
                ChangeButtonState();
            }
            else
            {
                // currentRow is not cleared here. SetControlsEnabled above disables the buttons
                // instead.
                orderDetailUCL1.BindOrder(null);
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemark_Click(object sender, EventArgs e)
        {
            //如果选择了记录，但是记录中没有内容，就没有触发dg的SelectionChanged事件，故currentRow为空
            if (currentRow != null)
            {
                // The id cast needs an int column, the same as in the selection handler.
                int id = (int)currentRow["id"];
                // The URL is passed to the remark form together with the id.
                string url = currentRow["detailUrl"].ToString();
                OrderRemarkForm orderRemarkForm = new OrderRemarkForm(id, url);

                // Same upload rule as the batch remark: Tmall and Taobao upload, while 多多进宝 and 有赞
                // do not.
                if (nodeInfo.SysInfo == SysInfoEnum.天猫 || nodeInfo.SysInfo == SysInfoEnum.淘宝)
                {
                    orderRemarkForm.isUpload = true;
                }
                else if (nodeInfo.SysInfo == SysInfoEnum.多多进宝 || nodeInfo.SysInfo == SysInfoEnum.有赞)
                {
                    orderRemarkForm.isUpload = false;
                }

                // Only an OK result re-fetches the row.
                if (orderRemarkForm.ShowDialog() == DialogResult.OK)
                {
                    orderRemarkForm.Close();
                    specialRows = new List<System.Data.DataRow>();
                    specialRows.Add(currentRow);
                    RefreshSpecialRows(specialRows);
                    return;
                }
            }
            else
            {
                MessageBox.Show("请选择订单！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 保存信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string id = null;
            // With no current row, id stays null. Nothing is saved unless the detail pane reports
            // valid input.
            if (currentRow != null)
            {
                id = currentRow["id"].ToString();
            }
            OrderSaveMessageDTO orderSaveMessageDTO = new OrderSaveMessageDTO();
            // GetSaveMessage fills the DTO through ref and reports whether it is ready. A false
            // result saves nothing and shows no message here.
            if (orderDetailUCL1.GetSaveMessage(ref orderSaveMessageDTO))
            {
                // The id is set after the pane fills the DTO, so this value overrides anything the
                // pane wrote to that field.
                orderSaveMessageDTO.id = id;
                detailController.SaveMessage(orderSaveMessageDTO);
                MessageBox.Show("保存成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 评价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAppraise_Click(object sender, EventArgs e)
        {
            //如果选择了记录，但是记录中没有内容，就没有触发dg的SelectionChanged事件，故currentRow为空
            if (currentRow != null)
            {
                // Both casts need int columns. The order code, the detail URL and the buyerNick
                // value are passed to the appraisal form as they are.
                int appraiseId = (int)currentRow["id"];
                int shopId = (int)currentRow["shopId"];
                string result = currentRow["detailUrl"].ToString();
                string tradeCode = currentRow["orderCode"].ToString();
                string sellerNick = currentRow["buyerNick"].ToString();
                AppraiseForm appraiseForm = new AppraiseForm(appraiseId, shopId, tradeCode, sellerNick,result);
                // Only an OK result re-fetches the row.
                if (appraiseForm.ShowDialog() == DialogResult.OK)
                {
                    appraiseForm.Close();
                    specialRows = new List<System.Data.DataRow>();
                    specialRows.Add(currentRow);
                    RefreshSpecialRows(specialRows);
                    return;
                }
            }
            else
            {
                MessageBox.Show("请选择订单！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// 刷新订单列表的Tab页
        /// </summary>
        public void RefreshTab()
        {
            // Refreshing keeps the node filter, the date range and the column sort. The order-code
            // text is not applied.
            orderlistDTO = new OrderListDTO { };
            orderlistDTO.TradeTimeDays = DataConvert.ToInt(cobTradeTime.SelectedValue);
            orderlistDTO.ShopId = sysShopId;
            orderlistDTO.OrderType = OrderTypeEnum.OnlineOrder;
            // Same node mapping as Search, so nodeInfo must already be set.
            switch (nodeInfo.OrderType)
            {
                case NodeOrderTypeEnum.全部:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.不限;
                    break;
                case NodeOrderTypeEnum.已完成:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.交易成功;
                    break;
                case NodeOrderTypeEnum.已关闭:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.已关闭;
                    break;
                case NodeOrderTypeEnum.退款中:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.退款中;
                    break;
                case NodeOrderTypeEnum.退款中_未处理:
                    switch (nodeInfo.InRefundmentType)
                    {
                        case NodeInRefundmentTypeEnum.全部:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.不限;
                            break;
                        case NodeInRefundmentTypeEnum.买家要求退款:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.买家要求退款;
                            break;
                        case NodeInRefundmentTypeEnum.卖家要求返款:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.卖家要求返款;
                            break;
                    }
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.退款中未处理;
                    break;
                case NodeOrderTypeEnum.等待评价:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.等待评价;
                    break;
                case NodeOrderTypeEnum.待发货:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.已付款未发货;
                    break;
                case NodeOrderTypeEnum.待付款:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.未付款;
                    break;
                case NodeOrderTypeEnum.AlreadySentGoods:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.WaitBuyerConfirm;
                    break;
                default:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.不限;
                    break;
            }
            // Copied as it is, so with no active sort the DTO carries null.
            orderlistDTO.ColunmSortSQl = colunmSortSQl;
            BindingGrid(orderlistDTO);

        }


        /// <summary>
        /// 绑定回车Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the toolbar button. Other keys pass through.
            if (e.KeyCode == Keys.Enter)
            {
                Search();
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        private void SetControlsEnabled()
        {
            // With no highlighted row, every action button and the detail pane are disabled. With
            // a selection, delivery and appraisal are left to ChangeButtonState.
            if (dgBillList.SelectedRows.Count > 0)
            {
                // btnSave follows the same rule, so saving needs a highlighted row.
                orderDetailUCL1.Enabled = true;
                btnRemark.Enabled = true;
                btnOnlineOpe.Enabled = true;
                btnSave.Enabled = true;
            }
            else
            {
                orderDetailUCL1.Enabled = false;
                btnRemark.Enabled = false;
                btnOnlineOpe.Enabled = false;
                btnSave.Enabled = false;
                btnDeliveryProduct.Enabled = false;
                btnAppraise.Enabled = false;
            }
        }

        private void OrderListUCL_SizeChanged(object sender, EventArgs e)
        {
            // This keeps about 360 px for the lower pane. A height of 592 puts the splitter at
            // 232. At 360 px or less, the splitter is left where it is.
            if (this.Height > 360)
            {
                // Runs on every resize, so a splitter the user dragged is reset whenever the
                // control's height changes above 360.
                this.mySplitContainer1.SplitterDistance = this.Height - 360;
            }
        }

        /// <summary>
        /// txtTradeCode鼠标释放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTradeCode_MouseUp(object sender, MouseEventArgs e)
        {
            // With empty text the toggle is skipped, so Tag keeps its value.
            if (!string.IsNullOrEmpty(txtTradeCode.Text))
            {
                //鼠标第一次点击,而且txtTradeCode获得了焦点,全选文本
                if (((bool)txtTradeCode.Tag) && txtTradeCode.Focused)
                {
                    // The first click into the box selects all text and sets Tag to false. The
                    // next click clears the selection and sets it back to true, so clicks
                    // alternate between the two.
                    txtTradeCode.SelectAll();
                    txtTradeCode.Tag = false;
                }
                else
                {
                    txtTradeCode.SelectionLength = 0;
                    txtTradeCode.Tag = true;
                }
            }
        }

        void tssbBatch_batchEditFinish( OperateUtil.BatchBillEditTypeEnum batchEditType, IList<DataUtil.EntityCustom> lstNewBillInfo)
        {
            // Maps each highlighted row's billId to its grid row, so returned ids can be matched
            // without rescanning the grid.
            Dictionary<int, DataGridViewRow> dicDataRow = new Dictionary<int, DataGridViewRow> { };
            int billId = 0;
            DataGridViewRow row = null;
            foreach (DataGridViewRow dgvr in dgBillList.SelectedRows)
            {
                billId = DataConvert.ToInt(dgvr.Cells["billId"].Value);
                dicDataRow.Add(billId, dgvr);
            }

            foreach (EntityCustom  et in lstNewBillInfo)
            {
                // Each returned entity must carry an int id field.
                billId = et.GetInt("id");
                // Every id returned by the batch edit must belong to a highlighted row, or this
                // lookup throws. Two highlighted rows with the same billId would already make the
                // Add above throw.
                row = dicDataRow[billId];
                // Only the four print-mark edit types change cell text. Any other type only
                // recolours the row.
                switch (batchEditType)
                { 
                    case BatchBillEditTypeEnum.标记快递单未打印:
                       row.Cells["isLogisticsPrinted"].Value = "未打印";
                        break;
                    case BatchBillEditTypeEnum.标记快递单已打印:
                        row.Cells["isLogisticsPrinted"].Value = "已打印";
                        break;
                    case BatchBillEditTypeEnum.标记发货单未打印:
                        row.Cells["isDeliveryPrinted"].Value = "未打印";
                        break;
                    case BatchBillEditTypeEnum.标记发货单已打印:
                        row.Cells["isDeliveryPrinted"].Value = "已打印";
                        break;
                }
                // Blue text marks the rows changed by the batch edit. It stays until BindGrid
                // rebuilds the rows.
                row.DefaultCellStyle.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Collects the ids of highlighted rows into the out list. With no highlighted row, it
        /// shows a message and returns false with an empty list.
        /// </summary>
        public bool GetSelectedBillIds(out List<int> lstBillIds)
        {
            lstBillIds = new List<int>();
            int billId = 0;
            foreach (DataGridViewRow dgvr in dgBillList.SelectedRows)
            {
                // Ids come from the hidden billId column of the highlighted rows. A value that
                // cannot be converted becomes whatever DataConvert.ToInt returns.
                billId = DataConvert.ToInt(dgvr.Cells["billId"].Value);
                lstBillIds.Add(billId);
            }
            if (lstBillIds.Count == 0)
            {
                MessageBox.Show("请先勾选订单!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Returns the node's platform, unlike GetSysId. The print dialogs cast it to int.
        /// </summary>
        public NetShopEngine.SysInfoEnum SysInfo
        {
            get { return sysInfo; }
        }

        /// <summary>
        /// The shop id of the last bound node, or -1 before any node has been bound.
        /// </summary>
        public int ShopId
        {
            get
            {
                return sysShopId;
            }
        }


        /// <summary>
        /// Prints both documents for the ticked rows. The printed flags are ignored, and the grid
        /// is not refreshed after the dialog.
        /// </summary>
        private void tsPrintLogisticsAndDelivery_Click(object sender, EventArgs e)
        {
            //是否已打印
            bool isPrinted = false;
            bool isDeliveryPrinted;
            List<int> orderIds = GetSelectedOrderIds(out isPrinted, out isDeliveryPrinted);
            if (orderIds.Count == 0)
            {
                MessageBox.Show("请勾选要打印的发货单的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DeliveryAndLogisticsPrintForm form = new DeliveryAndLogisticsPrintForm((int)SysInfo, ShopId, orderIds);
            form.ShowDialog();
        }

        /// <summary>
        /// Context-menu counterpart of tsPrintLogisticsAndDelivery_Click, with the same steps.
        /// </summary>
        private void tsmPrintLogisticsAndDelivery_Click(object sender, EventArgs e)
        {
            //是否已打印
            bool isPrinted = false;
            bool isDeliveryPrinted;
            List<int> orderIds = GetSelectedOrderIds(out isPrinted, out isDeliveryPrinted);
            if (orderIds.Count == 0)
            {
                MessageBox.Show("请勾选要打印的发货单的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DeliveryAndLogisticsPrintForm form = new DeliveryAndLogisticsPrintForm((int)SysInfo, ShopId, orderIds);
            form.ShowDialog();
        }

        private List<int> GetSelectedOrderIds(out bool logistictPinted, out bool deliveryPrinted)
        {
            // Both flags start false, so with no ticked row the caller gets an empty list and two
            // false flags.
            logistictPinted = false;
            deliveryPrinted = false;
            List<int> orderIds = new List<int>();
            for (int i = 0; i < dgBillList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgBillList.Rows[i].Cells["checkBox"].Value))
                {
                    DataRow row = dgBillList.Rows[i].Tag as DataRow;
                    // Ids come from the Tag DataRow, unlike GetSelectedBillIds, which reads the
                    // billId cell of highlighted rows.
                    int id = DataConvert.ToInt(row["id"]);
                    // Each flag becomes true if any ticked row has that kind of document already
                    // printed.
                    if (DataConvert.ToBoolean(row["isPrinted"]))
                    {
                        logistictPinted = true;
                    }
                    if (DataConvert.ToBoolean(row["isDeliveryPrinted"]))
                    {
                        deliveryPrinted = true;
                    }
                    orderIds.Add(id);
                }
            }
            return orderIds;
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDel_Click(object sender, EventArgs e)
        {
            // Deletes the highlighted rows, not the ticked ones.
            if (DialogResult.OK == MessageBox.Show("你确定要删除吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                string orderId = string.Empty;
                // A null billId cell would throw on ToString. BindGrid fills this cell for every
                // row.
                foreach (DataGridViewRow dgvr in dgBillList.SelectedRows)
                {
                    // Ids are joined with a trailing comma, so "5,9," is trimmed to "5,9" below.
                    orderId = orderId + dgvr.Cells["billId"].Value.ToString() + ",";

                }
                // An empty string means no row was highlighted, so the controller is not called.
                if (!string.IsNullOrEmpty(orderId))
                {
                    controller.DelOrders(orderId.Trim(new char[] { ',' }));
                }
            }

            // The list is re-queried after the prompt closes, whichever button was pressed.
            Search();
        }

        /// <summary>
        /// 导入订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiImportOrders_Click(object sender, EventArgs e)
        {
            // Opened with this control as its owner. SuccessCount is read after the dialog closes.
            ImportCsvForm importCsvForm = new ImportCsvForm();
            importCsvForm.ShowDialog(this);
            int count = importCsvForm.SuccessCount;
            if (count > 0)
            {
                // Shows a tip under the key "upload" that points to uploading products.
                BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
            }
            // Shop and product lists are refreshed even when nothing was imported. The upload hint
            // appears only after at least one success.
            importCsvForm.RefreshShopIndexAndProductList();
        }
    }
}
