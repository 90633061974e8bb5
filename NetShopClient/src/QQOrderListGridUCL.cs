/*
 * Loads orders into a read-only grid and later updates chosen rows without a full reload.
 * BindingGrid runs the controller's "GetBindingGridForQQ" operation behind a wait form and passes
 * the first result table to BindGrid. BindGrid clears the grid and builds one row per DataRow,
 * turning flags into icons or print-status text and storing each source DataRow in the row's Tag.
 * RefreshSpecialRows joins order ids into a comma list and gets fresh data from the controller's
 * OnRefresh. AfterRefresh then matches the returned rows to grid rows by id and updates both the
 * cells and the Tag DataRow, so it relies on the Tag that BindGrid sets.
 */
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// Lists marketplace orders in a read-only grid. Rows are filled from a DataTable and can later
    /// be refreshed one by one by order id.
    /// </summary>
    public class QQOrderListGridUCL : UserControl
    {
        #region 组件设计器生成的代码
        /// <summary>
        /// Disposed together with the control in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public, so callers can reach the grid directly; the constructor adds its check box
        /// column.
        /// </summary>
        public NetShop.Controls.MyDataGridViewWithCheckBox dgvBillList;
        /// <summary>
        /// Shows either the pending-upload icon or a transparent 1x1 placeholder on each row.
        /// </summary>
        private DataGridViewImageColumn operateTypes;
        /// <summary>
        /// Hidden image column that holds the printed icon or the placeholder.
        /// </summary>
        private DataGridViewImageColumn isPrinted;
        /// <summary>
        /// Hidden. Along with shopCompanyId, billId, detailUrl and logisticstype, it stores row
        /// data in cells that are never shown.
        /// </summary>
        private DataGridViewTextBoxColumn shopId;
        private DataGridViewTextBoxColumn code;
        private DataGridViewTextBoxColumn state;
        /// <summary>
        /// Its text comes from the isPrinted flag, not from a flag of its own.
        /// </summary>
        private DataGridViewTextBoxColumn isLogisticsPrinted;
        private DataGridViewTextBoxColumn isDeliveryPrinted;
        private DataGridViewTextBoxColumn recvName;
        private DataGridViewTextBoxColumn deliveryPrintNo;
        private DataGridViewTextBoxColumn logisticsNo;
        private DataGridViewTextBoxColumn shopCompanyId;
        private DataGridViewTextBoxColumn shopCompany;
        private DataGridViewTextBoxColumn tradePayType;
        private DataGridViewTextBoxColumn product;
        private DataGridViewTextBoxColumn totalFee;
        /// <summary>
        /// Shows the trade, pay or delivery time depending on OnlineOrderType; BindGrid renames the
        /// header to match.
        /// </summary>
        private DataGridViewTextBoxColumn tradeTime;
        private DataGridViewTextBoxColumn billId;
        private DataGridViewTextBoxColumn detailUrl;
        private DataGridViewTextBoxColumn saleTag;
        private DataGridViewTextBoxColumn buyerTag;
        private DataGridViewTextBoxColumn logisticstype;

        private OrderListDTO orderlistDTO;
        /// <summary>
        /// Created once in the constructor and reused for the list load and for every refresh.
        /// BindingGrid overwrites its Exc settings on each call.
        /// </summary>
        private Client.Controller.OrderListController controller;
        private Client.Controller.SetColunmSortController setColunmSortController;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The first seven columns are frozen, so they stay in view while scrolling sideways, and
        /// every column is read-only. BindGrid and AfterRefresh look up cells by these Name values,
        /// so renaming a column breaks those lookups. Some columns set DataPropertyName, but rows
        /// are added by hand rather than through data binding.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.dgvBillList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.operateTypes = new DataGridViewImageColumn();
            this.isPrinted = new DataGridViewImageColumn();
            this.shopId = new DataGridViewTextBoxColumn();
            this.code = new DataGridViewTextBoxColumn();
            this.state = new DataGridViewTextBoxColumn();
            this.isLogisticsPrinted = new DataGridViewTextBoxColumn();
            this.isDeliveryPrinted = new DataGridViewTextBoxColumn();
            this.recvName = new DataGridViewTextBoxColumn();
            this.deliveryPrintNo = new DataGridViewTextBoxColumn();
            this.logisticsNo = new DataGridViewTextBoxColumn();
            this.shopCompanyId = new DataGridViewTextBoxColumn();
            this.shopCompany = new DataGridViewTextBoxColumn();
            this.tradePayType = new DataGridViewTextBoxColumn();
            this.product = new DataGridViewTextBoxColumn();
            this.totalFee = new DataGridViewTextBoxColumn();
            this.tradeTime = new DataGridViewTextBoxColumn();
            this.billId = new DataGridViewTextBoxColumn();
            this.detailUrl = new DataGridViewTextBoxColumn();
            this.saleTag = new DataGridViewTextBoxColumn();
            this.buyerTag = new DataGridViewTextBoxColumn();
            this.logisticstype = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBillList
            // 
            this.dgvBillList.AllowUserToAddRows = false;
            this.dgvBillList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = SystemColors.Info;
            this.dgvBillList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBillList.BackgroundColor = SystemColors.Window;
            this.dgvBillList.BorderStyle = BorderStyle.Fixed3D;
            this.dgvBillList.CheckBoxColumnVisible = false;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvBillList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBillList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBillList.Columns.AddRange(new DataGridViewColumn[] {
            this.operateTypes,
            this.isPrinted,
            this.shopId,
            this.code,
            this.state,
            this.isLogisticsPrinted,
            this.isDeliveryPrinted,
            this.recvName,
            this.deliveryPrintNo,
            this.logisticsNo,
            this.shopCompanyId,
            this.shopCompany,
            this.tradePayType,
            this.product,
            this.totalFee,
            this.tradeTime,
            this.billId,
            this.detailUrl,
            this.saleTag,
            this.buyerTag,
            this.logisticstype});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.Padding = new Padding(5, 0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvBillList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBillList.Dock = DockStyle.Fill;
            this.dgvBillList.Location = new Point(0, 0);
            this.dgvBillList.Name = "dgvBillList";
            this.dgvBillList.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgvBillList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBillList.RowHeadersWidth = 65;
            this.dgvBillList.RowTemplate.Height = 20; // under mono the cells' 宋体 (a fallback font) draws no text in 18-pixel rows
            this.dgvBillList.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvBillList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBillList.Size = new Size(803, 142);
            this.dgvBillList.TabIndex = 3;
            this.dgvBillList.TabStop = false;
            this.dgvBillList.SelectionChanged += new EventHandler(this.dgvBillList_SelectionChanged);
            // 
            // operateTypes
            // 
            this.operateTypes.Frozen = true;
            this.operateTypes.HeaderText = "";
            this.operateTypes.Name = "operateTypes";
            this.operateTypes.ReadOnly = true;
            this.operateTypes.Resizable = DataGridViewTriState.False;
            this.operateTypes.Width = 30;
            // 
            // isPrinted
            // 
            this.isPrinted.Frozen = true;
            this.isPrinted.HeaderText = "";
            this.isPrinted.Name = "isPrinted";
            this.isPrinted.ReadOnly = true;
            this.isPrinted.Visible = false;
            this.isPrinted.Width = 18;
            // 
            // shopId
            // 
            this.shopId.DataPropertyName = "shopId";
            this.shopId.Frozen = true;
            this.shopId.HeaderText = "网店ID（不可见）";
            this.shopId.Name = "shopId";
            this.shopId.ReadOnly = true;
            this.shopId.Visible = false;
            // 
            // code
            // 
            this.code.Frozen = true;
            this.code.HeaderText = "编号";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.Width = 144;
            // 
            // state
            // 
            this.state.DataPropertyName = "state";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.state.DefaultCellStyle = dataGridViewCellStyle5;
            this.state.Frozen = true;
            this.state.HeaderText = "交易状态";
            this.state.Name = "state";
            this.state.ReadOnly = true;
            this.state.Width = 85;
            // 
            // isLogisticsPrinted
            // 
            this.isLogisticsPrinted.Frozen = true;
            this.isLogisticsPrinted.HeaderText = "快递单";
            this.isLogisticsPrinted.Name = "isLogisticsPrinted";
            this.isLogisticsPrinted.ReadOnly = true;
            this.isLogisticsPrinted.Width = 55;
            // 
            // isDeliveryPrinted
            // 
            this.isDeliveryPrinted.Frozen = true;
            this.isDeliveryPrinted.HeaderText = "发货单";
            this.isDeliveryPrinted.Name = "isDeliveryPrinted";
            this.isDeliveryPrinted.ReadOnly = true;
            this.isDeliveryPrinted.Width = 55;
            // 
            // recvName
            // 
            this.recvName.DataPropertyName = "recvName";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.recvName.DefaultCellStyle = dataGridViewCellStyle6;
            this.recvName.HeaderText = "收货人姓名";
            this.recvName.Name = "recvName";
            this.recvName.ReadOnly = true;
            this.recvName.Width = 80;
            // 
            // deliveryPrintNo
            // 
            this.deliveryPrintNo.HeaderText = "打印编号";
            this.deliveryPrintNo.Name = "deliveryPrintNo";
            this.deliveryPrintNo.ReadOnly = true;
            // 
            // logisticsNo
            // 
            this.logisticsNo.HeaderText = "运单号";
            this.logisticsNo.Name = "logisticsNo";
            this.logisticsNo.ReadOnly = true;
            // 
            // shopCompanyId
            // 
            this.shopCompanyId.HeaderText = "shopCompanyId";
            this.shopCompanyId.Name = "shopCompanyId";
            this.shopCompanyId.ReadOnly = true;
            this.shopCompanyId.Visible = false;
            this.shopCompanyId.Width = 80;
            // 
            // shopCompany
            // 
            this.shopCompany.HeaderText = "快递公司";
            this.shopCompany.Name = "shopCompany";
            this.shopCompany.ReadOnly = true;
            this.shopCompany.Width = 80;
            // 
            // tradePayType
            // 
            this.tradePayType.HeaderText = "支付方式";
            this.tradePayType.Name = "tradePayType";
            this.tradePayType.ReadOnly = true;
            this.tradePayType.Width = 66;
            // 
            // product
            // 
            this.product.DataPropertyName = "productName";
            this.product.HeaderText = "订单商品";
            this.product.Name = "product";
            this.product.ReadOnly = true;
            this.product.Width = 255;
            // 
            // totalFee
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.totalFee.DefaultCellStyle = dataGridViewCellStyle7;
            this.totalFee.HeaderText = "实付金额(元)";
            this.totalFee.Name = "totalFee";
            this.totalFee.ReadOnly = true;
            this.totalFee.Width = 135;
            // 
            // tradeTime
            // 
            this.tradeTime.DataPropertyName = "tradeTime";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.tradeTime.DefaultCellStyle = dataGridViewCellStyle8;
            this.tradeTime.HeaderText = "下单时间";
            this.tradeTime.Name = "tradeTime";
            this.tradeTime.ReadOnly = true;
            this.tradeTime.Width = 120;
            // 
            // billId
            // 
            this.billId.HeaderText = "billId";
            this.billId.Name = "billId";
            this.billId.ReadOnly = true;
            this.billId.Visible = false;
            // 
            // detailUrl
            // 
            this.detailUrl.HeaderText = "地址";
            this.detailUrl.Name = "detailUrl";
            this.detailUrl.ReadOnly = true;
            this.detailUrl.Visible = false;
            // 
            // saleTag
            // 
            this.saleTag.HeaderText = "卖家留言";
            this.saleTag.Name = "saleTag";
            this.saleTag.ReadOnly = true;
            // 
            // buyerTag
            // 
            this.buyerTag.HeaderText = "买家留言";
            this.buyerTag.Name = "buyerTag";
            this.buyerTag.ReadOnly = true;
            // 
            // logisticstype
            // 
            this.logisticstype.HeaderText = "快递方式";
            this.logisticstype.Name = "logisticstype";
            this.logisticstype.ReadOnly = true;
            this.logisticstype.Visible = false;
            // 
            // QQOrderListGridUCL
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvBillList);
            this.Name = "QQOrderListGridUCL";
            this.Size = new Size(803, 142);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBillList)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 界面操作
        /// <summary>
        /// 订单明细
        /// </summary>
        Client.ObdeVio.Trade.UCL.QQOrderDetailUCL qqOrderDetailUCL = new Client.ObdeVio.Trade.UCL.QQOrderDetailUCL();

        /// <summary>
        /// BindingGrid and both RefreshSpecialRows overloads use the controller, so they depend on
        /// it being created here.
        /// </summary>
        public QQOrderListGridUCL()
        {
            // The check box column can only be added after InitializeComponent has created the
            // grid and its columns.
            InitializeComponent();
            //增加复选框列
            this.dgvBillList.AddCheckBoxColumn();

            controller = new Client.Controller.OrderListController();
        }
        #endregion
        #region 订单数据操作
        /// <summary>
        /// 绑定订单列表数据
        /// </summary>
        /// <param name="orderlistDTO"></param>
        public void BindingGrid(OrderListDTO orderlistDTO)
        {
            // These settings go on the controller before it is handed to the wait form in
            // BeginExc.
            controller.ExcCode = "GetBindingGridForQQ";
            controller.ExcText = "获取订单列表";
            controller.ExcName = "获取订单列表";
            controller.CurOpereateInfo = "正在获取订单列表，请稍候";
            controller.MaxProgress = 100;
            controller.AutoChangeProgerss = true;
            controller.TimerInterval = 100;
            // A new wait form on each call. The DTO is wrapped in a one-element array as the
            // operation's parameters.
            WaitExcFinishForm excForm = new WaitExcFinishForm();
            object[] param = new object[] { orderlistDTO };
            // The result is read from excForm.Tag only after BeginExc returns, so the run has
            // finished by then.
            excForm.BeginExc(controller, param);
            DataTable dt = new DataTable();
            // The as cast gives null if Tag holds anything other than an ExcResult.
            ExcResult result = excForm.Tag as ExcResult;
            // When no ExcResult comes back, the grid is not touched.
            if (result != null)
            {
                // The first result item is taken to be the order DataTable.
                dt = (result.ResultList[0] as DataTable);
                // The DTO is passed along so BindGrid can choose which time to show and how to
                // label the header.
                BindGrid(dt, orderlistDTO);
            }
        }

        /// <summary>
        /// Maps 0 to 4 to state names; any other value, negative ones included, gives the same
        /// result as 0.
        /// </summary>
        public string OrderStateConvert(int state)
        {
            switch (state)
            {
                case 0:
                    return "WaitPayMoney";
                case 1:
                    return "WaitSendGoods";
                case 2:
                    return "WaitReceiving";
                case 3:
                    return "Finished";
                case 4:
                    return "Canceled";
                default:
                    return "WaitPayMoney";
            }
        }

        /// <summary>
        /// Rebuilds the grid from table. For each row it reads operateTypes, isPrinted,
        /// isDeliveryPrinted, shopId, orderCode, productName, newPayment, one of
        /// tradeTime/payTime/deliveryTime, buyerNick, detailUrl, state, id, sellerMessage,
        /// buyerMessage, deliveryPrintNo, logisticsNo, payAcountType, logisticsCompanyId and
        /// logisticstype. A table missing any of these columns throws, and the catch block rethrows
        /// the exception to the caller.
        /// </summary>
        private void BindGrid(DataTable table, OrderListDTO orderlistDTO)
        {
            try
            {
                //网单对应方式
                if (orderlistDTO != null)
                {
                    // The header must name the same time that the per-row switch below reads:
                    // trade, pay or delivery time. A null DTO leaves the header as it was and
                    // shows tradeTime.
                    switch (orderlistDTO.OnlineOrderType)
                    {
                        case NetShop.OperateUtil.OnlineOrderTypeEnum.CreateOrAccept:
                            this.dgvBillList.Columns["tradeTime"].HeaderText = "下单时间";
                            break;
                        case NetShop.OperateUtil.OnlineOrderTypeEnum.Pay:
                            this.dgvBillList.Columns["tradeTime"].HeaderText = "付款时间";
                            break;
                        case NetShop.OperateUtil.OnlineOrderTypeEnum.Send:
                            this.dgvBillList.Columns["tradeTime"].HeaderText = "发货时间";
                            break;
                        // Any other OnlineOrderType falls back to the order-time header, which
                        // matches the default branch of the per-row switch.
                        default:
                            this.dgvBillList.Columns["tradeTime"].HeaderText = "下单时间";
                            break;
                    }
                }
                // Stays true while rows are being added and is set back to false once the fill
                // completes.
                isAutoSelect = true;

                // A null table still gets the header change above, but the existing rows are left
                // in place.
                if (table == null)
                    return;

                // Existing rows are removed and disposed before the new fill, so the grid ends up
                // holding only the orders in table.
                if (dgvBillList.Rows.Count > 0)
                {
                    DataGridViewRow item = null;
                    // i++ and i-- cancel out, so i stays 0 and each pass removes and disposes the
                    // current first row until the grid is empty.
                    for (int i = 0; i < dgvBillList.Rows.Count; i++, i--)
                    {
                        item = this.dgvBillList.Rows[i];
                        dgvBillList.Rows.Remove(item);
                        item.Dispose();
                    }
                    this.dgvBillList.Rows.Clear();
                }

                // Both images are loaded once per fill and shared by every row that shows them.
                Image img = global::NetShop.Client.Properties.Resources.起始页_上传未完成;
                Image bk = global::NetShop.Client.Properties.Resources.工作区_交易_打印;


                // A 1x1 transparent bitmap fills image cells that have nothing to show, because an
                // image column paints its default error image for a null value.
                Bitmap bitmap = new Bitmap(1, 1);//定义一个x＊y宁的位图
                bitmap.MakeTransparent();//创建透明图片

                // Rows are added to the grid in the same order as in table.
                foreach (DataRow dr in table.Rows)
                {
                    // Add() returns the new row's index; that index is used to fetch the row so
                    // its cells can be filled by column name.
                    int index = dgvBillList.Rows.Add();
                    DataGridViewRow gridrow = dgvBillList.Rows[index];
                    // Any non-empty operateTypes marks the order as waiting to upload, whatever
                    // its value.
                    if (dr["operateTypes"].ToString() != "")
                    {
                        gridrow.Cells["operateTypes"].Value = img;
                        gridrow.Cells["operateTypes"].ToolTipText = "待上传";
                    }
                    else {
                        gridrow.Cells["operateTypes"].Value = bitmap;
                    }
                    // "1" drives both the hidden print icon and the logistics-slip text column.
                    if (dr["isPrinted"].ToString() == "1")
                    {
                        // The image goes into the hidden isPrinted column, so only the text in
                        // isLogisticsPrinted is visible.
                        gridrow.Cells["isPrinted"].Value = bk;
                        gridrow.Cells["isPrinted"].ToolTipText = "已打印";
                        gridrow.Cells["isLogisticsPrinted"].Value = "已打印";
                    }
                    else
                    {
                        gridrow.Cells["isPrinted"].Value = bitmap;
                        gridrow.Cells["isLogisticsPrinted"].Value = "未打印";
                    }
                    if (dr["isDeliveryPrinted"].ToString()=="1")
                    {
                        gridrow.Cells["isDeliveryPrinted"].Value = "已打印";
                    }
                    else
                    {
                        gridrow.Cells["isDeliveryPrinted"].Value = "未打印";
                    }
                    // The cell names used here must match the Name values set in
                    // InitializeComponent.
                    gridrow.Cells["shopId"].Value = dr["shopId"].ToString();
                    // The code cell is filled from the orderCode column, not from a column named
                    // code.
                    gridrow.Cells["code"].Value = dr["orderCode"].ToString();
                    gridrow.Cells["product"].Value = dr["productName"].ToString();
                    // Two decimals as text, for example 12.5 becomes "12.50".
                    gridrow.Cells["totalFee"].Value = string.Format("{0:f2}", dr["newPayment"]);
                    //加载交易时间
                    if (orderlistDTO != null)
                    {
                        // This switch makes the same choice as the header switch above. For
                        // example, with Pay the header reads 付款时间 and each cell shows that row's
                        // payTime.
                        switch (orderlistDTO.OnlineOrderType)
                        {
                            case NetShop.OperateUtil.OnlineOrderTypeEnum.CreateOrAccept:
                                // A blank source time leaves the cell empty instead of converting
                                // it.
                                if (!string.IsNullOrEmpty(dr["tradeTime"].ToString()))
                                {
                                    // Shown in 24-hour form with seconds.
                                    gridrow.Cells["tradeTime"].Value = (DataConvert.ToDateTime(dr["tradeTime"])).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                break;
                            case NetShop.OperateUtil.OnlineOrderTypeEnum.Pay:
                                if (!string.IsNullOrEmpty(dr["payTime"].ToString()))
                                {
                                    gridrow.Cells["tradeTime"].Value = (DataConvert.ToDateTime(dr["payTime"])).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                break;
                            case NetShop.OperateUtil.OnlineOrderTypeEnum.Send:
                                if (!string.IsNullOrEmpty(dr["deliveryTime"].ToString()))
                                {
                                    gridrow.Cells["tradeTime"].Value = (DataConvert.ToDateTime(dr["deliveryTime"])).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                break;
                            default:
                                if (!string.IsNullOrEmpty(dr["tradeTime"].ToString()))
                                {
                                    gridrow.Cells["tradeTime"].Value = (DataConvert.ToDateTime(dr["tradeTime"])).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                break;
                        }
                    }
                    else if (!string.IsNullOrEmpty(dr["tradeTime"].ToString()))
                    {
                        // Without a DTO, the row shows tradeTime, as in the default case.
                        gridrow.Cells["tradeTime"].Value = (DataConvert.ToDateTime(dr["tradeTime"])).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    // The receiver-name column is filled from buyerNick.
                    gridrow.Cells["recvName"].Value = dr["buyerNick"].ToString();
                    gridrow.Cells["detailUrl"].Value = dr["detailUrl"].ToString();
                    // OrderStatusGetter turns the raw state into a key, and that key is looked up
                    // in OrderStateDictionary.Instance to get the cell text.
                    gridrow.Cells["state"].Value = OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(dr["state"])];
                    // billId holds the row's id, the same value AfterRefresh later matches through
                    // the Tag.
                    gridrow.Cells["billId"].Value = dr["id"].ToString();
                    //卖家留言
                    gridrow.Cells["saleTag"].Value = DataConvert.ToString(dr["sellerMessage"]);
                    //买家留言
                    gridrow.Cells["buyerTag"].Value = DataConvert.ToString(dr["buyerMessage"]);
                    //发货单打印编号
                    gridrow.Cells["deliveryPrintNo"].Value = DataConvert.ToString(dr["deliveryPrintNo"]);
                    //快递编号
                    gridrow.Cells["logisticsNo"].Value = DataConvert.ToString(dr["logisticsNo"]);


                    // Only "0" and "1" are mapped; any other payAcountType leaves the pay type
                    // cell empty.
                    if (dr["payAcountType"].ToString() == "0")
                    {
                        gridrow.Cells["tradePayType"].Value = "在线支付";
                    }
                    else if (dr["payAcountType"].ToString() == "1")
                    {
                        gridrow.Cells["tradePayType"].Value = "货到付款";
                    }

                    // The company id is stored first and then read back from the cell for the name
                    // lookup, so the two cells always agree. A new controller is created for each
                    // row's lookup.
                    gridrow.Cells["shopCompanyId"].Value = DataConvert.ToInt(dr["logisticsCompanyId"]);
                    gridrow.Cells["shopCompany"].Value = new Client.Controller.OrderListController().GetSysShipCompany(DataConvert.ToInt(gridrow.Cells["shopCompanyId"].Value));
                    if (DataConvert.ToString(gridrow.Cells["shopCompany"].Value) == "EMS")
                    {
                        new ObdeVio.Trade.UCL.QQOrderDetailUCL().cmbShipWay.SelectedIndex = 2;
                    }
                    // Hidden column; its value is copied as text so callers can read it from the
                    // cell.
                    gridrow.Cells["logisticstype"].Value = DataConvert.ToString(dr["logisticstype"]);
                    // The source DataRow is kept in Tag; AfterRefresh finds rows by Tag["id"] and
                    // writes refreshed values back into it, so every row added here must carry it.
                    gridrow.Tag = dr;
                }
                // Reset only when the loop finishes; an exception thrown inside the loop leaves
                // isAutoSelect set to true.
                isAutoSelect = false;
                this.dgvBillList.SortRowHeaderIndex();
                // No row is selected after loading.
                dgvBillList.ClearSelection();  //去除焦点选中第一行
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private NodeInfoDTO nodeInfo;

        /// <summary>
        /// Refreshes the given orders in place, taking each id from the DataRow's id column. These
        /// rows are usually the DataRows stored in grid row Tags.
        /// </summary>
        public void RefreshSpecialRows(List<DataRow> rows)
        {
            string ids = "";
            // Joins the ids with commas, for example rows with ids 3, 7 and 12 give "3,7,12". An
            // empty list passes "" to OnRefresh.
            for (int i = 0; i < rows.Count; i++)
            {
                if (i == 0)
                {
                    ids += rows[i]["id"].ToString();
                }
                else
                {
                    ids += "," + rows[i]["id"].ToString();
                }
            }
            DataTable dt = new DataTable();
            // OnRefresh fills dt through its ref parameter; the new DataTable above is only the
            // starting value.
            controller.OnRefresh(ids, ref dt);
            // Rows in dt whose id is not in the grid are skipped by AfterRefresh.
            AfterRefresh(dt);
        }

        /// <summary>
        /// Overload for callers that hold order ids instead of rows; from here on it follows the
        /// same path.
        /// </summary>
        public void RefreshSpecialRows(List<int> orderIds)
        {
            string ids = "";
            // Same joining as the DataRow overload, for example 5 and 9 give "5,9".
            for (int i = 0; i < orderIds.Count; i++)
            {
                if (i == 0)
                {
                    ids += orderIds[i].ToString();
                }
                else
                {
                    ids += "," + orderIds[i].ToString();
                }
            }
            // OnRefresh gets the same comma-joined form as in the DataRow overload, for example
            // "5,9".
            DataTable dt = new DataTable();
            controller.OnRefresh(ids, ref dt);
            AfterRefresh(dt);
        }

        /// <summary>
        /// 是否自动选中当前订单，如果是自动查询将不选中，如果是手动查询将选中
        /// </summary>
        public bool isAutoSelect;

        /// <summary>
        /// 与OnRefresh一起用
        /// </summary>
        /// <param name="dt"></param>
        public void AfterRefresh(DataTable dt)
        {
            // The same pair of images as in BindGrid, rebuilt here because AfterRefresh can be
            // called without a preceding fill in the same call.
            Image img = global::NetShop.Client.Properties.Resources.起始页_上传未完成;
            Bitmap bitmap = new Bitmap(1, 1);//定义一个x＊y宁的位图
            bitmap.MakeTransparent();//创建透明图片
            // Each row in dt must have id, operateTypes, totalFee, state, isPrinted,
            // isDeliveryPrinted, sellerMessage, buyerMessage, deliveryPrintNo, logisticsNo,
            // logisticsCompanyId and logisticsCompany.
            foreach (DataRow dr in dt.Rows)
            {
                // Each refreshed row is matched against every grid row by id, so cost grows as
                // refreshed rows times grid rows. Grid rows with no match in dt keep their old
                // values.
                foreach (DataGridViewRow gridrow in dgvBillList.Rows)
                {
                    // Every row added by BindGrid carries its DataRow in Tag.
                    DataRow tagDR = gridrow.Tag as DataRow;
                    // Ids are compared as strings, so an integer 5 and the text "5" count as a
                    // match.
                    if (tagDR["id"].ToString() == dr["id"].ToString())
                    {
                        if (dr["operateTypes"].ToString() != "")
                        {
                            gridrow.Cells["operateTypes"].Value = img;
                            gridrow.Cells["operateTypes"].ToolTipText = "待上传";
                        }
                        else
                        {
                            gridrow.Cells["operateTypes"].Value = bitmap;
                        }
                        //操作类型
                        tagDR["operateTypes"] = dr["operateTypes"];
                        //实付金额
                        if (!string.IsNullOrEmpty(dr["totalFee"].ToString()))
                        {
                            // BindGrid formats newPayment as text with two decimals, but this
                            // stores a rounded double from totalFee. So 12.5 shows as 12.5 here
                            // rather than 12.50.
                            gridrow.Cells["totalFee"].Value = Math.Round(Convert.ToDouble(dr["totalFee"]), 2);
                            tagDR["totalFee"] = Math.Round(Convert.ToDouble(dr["totalFee"]), 2);
                        }
                        else
                        {
                            // An empty fee clears the cell and stores DBNull in the Tag row.
                            gridrow.Cells["totalFee"].Value = null;
                            tagDR["totalFee"] = DBNull.Value;
                        }
                        //设置状态
                        gridrow.Cells["state"].Value = OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(dr["state"])];
                        // The Tag row keeps the raw state value, while the cell above holds the
                        // text looked up from the dictionary.
                        tagDR["state"] = dr["state"];

                        //设置是否打印
                        tagDR["isPrinted"] = dr["isPrinted"];
                        if (dr["isPrinted"].ToString() == "1")
                        {
                            // Only the text column follows isPrinted here; the isPrinted image set
                            // in BindGrid is left as it was.
                            gridrow.Cells["isLogisticsPrinted"].Value = "已打印";
                        }
                        else
                        {
                            gridrow.Cells["isLogisticsPrinted"].Value = "未打印";
                        }
                        if (dr["isDeliveryPrinted"].ToString() == "1")
                        {
                            gridrow.Cells["isDeliveryPrinted"].Value = "已打印";
                        }
                        else
                        {
                            gridrow.Cells["isDeliveryPrinted"].Value = "未打印";
                        }

                        //卖家备注
                        gridrow.Cells["saleTag"].Value = DataConvert.ToString(dr["sellerMessage"]);
                        tagDR["sellerMessage"] = dr["sellerMessage"];
                        //买家留言
                        gridrow.Cells["buyerTag"].Value = DataConvert.ToString(dr["buyerMessage"]);
                        tagDR["buyerMessage"] = dr["buyerMessage"];
                        //设置物流单号打印PrintNo
                        gridrow.Cells["deliveryPrintNo"].Value = DataConvert.ToString(dr["deliveryPrintNo"]);
                        tagDR["deliveryPrintNo"] = dr["deliveryPrintNo"];
                        //设置快递运单号
                        gridrow.Cells["logisticsNo"].Value = DataConvert.ToString(dr["logisticsNo"]);
                        tagDR["logisticsNo"] = dr["logisticsNo"];
                        //设置物流公司
                        gridrow.Cells["shopCompanyId"].Value = DataConvert.ToInt(dr["logisticsCompanyId"]);
                        tagDR["logisticsCompanyId"] = dr["logisticsCompanyId"];
                        // The company name comes straight from the refreshed logisticsCompany
                        // column, not from GetSysShipCompany as in BindGrid.
                        gridrow.Cells["shopCompany"].Value = DataConvert.ToString(dr["logisticsCompany"]);
                        tagDR["logisticsCompany"] = dr["logisticsCompany"];
                        // Assigns back the same DataRow, whose fields were already changed in
                        // place above.
                        gridrow.Tag = tagDR;
                        // Ids are taken to be unique in the grid, so only the first matching row
                        // is updated.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Attached to the grid's SelectionChanged event in InitializeComponent.
        /// </summary>
        private void dgvBillList_SelectionChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
