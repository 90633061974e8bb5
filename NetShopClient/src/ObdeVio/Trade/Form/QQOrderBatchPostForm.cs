/*
 * Shows a batch-shipping grid for a set of orders of one shop and turns each row into one or more
 * delivery records when the user presses Send. The constructor loads the shop's name and sysId,
 * fills the grid through BindGrid, and picks a sender address through GetDeliveryAddress; each of
 * these steps needs the controller created just before it. Cell click, end-edit and mouse-click
 * handlers keep three cells of a row in step: the logistics type combo, the company combo, and the
 * free-text other company cell. btnSendGoods_Click checks every row, builds OrderSaveMessageDTO
 * objects, saves them through the controller and starts the upload tasks before closing with
 * DialogResult.OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.OrderCommon;

namespace NetShop.Client.ObdeVio.Trade.Form
{
    /// <summary>
    /// Modal dialog for shipping several orders at once. The column names set in
    /// InitializeComponent are used as string keys in every handler, so renaming a column means
    /// changing those lookups too.
    /// </summary>
    public class QQOrderBatchPostForm : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private MyDataGridViewWithCheckBox dgvOrderList;
        private MyButton btnClose;
        private MyButton btnSendGoods;
        private MyLabel txtInfo;
        private DataGridViewTextBoxColumn buyerNick;
        private DataGridViewTextBoxColumn orderCode;
        private DataGridViewTextBoxColumn logisticstype;
        private DataGridViewTextBoxColumn orderId;
        private DataGridViewTextBoxColumn orderPrd;
        private DataGridViewTextBoxColumn payAcountTypeName;
        private DataGridViewTextBoxColumn payAcountType;
        private DataGridViewComboBoxColumn logisticsTypeName;
        private DataGridViewTextBoxColumn postFee;
        private DataGridViewComboBoxColumn logistics;
        private DataGridViewTextBoxColumn otherCompany;
        private DataGridViewTextBoxColumn logisticsNo;
        private DataGridViewTextBoxColumn realPostFee;
        private DataGridViewLinkColumn delete;

        /// <summary>
        /// Gives shop data, order rows, company lists, address text and the final save; the
        /// constructor creates it before any other member uses it.
        /// </summary>
        OrderBatchPostPrdController controller;
        /// <summary>
        /// Only used to read the shop's sender addresses in GetDeliveryAddress.
        /// </summary>
        private DeleverBillPrintController deleverController;
        /// <summary>
        /// Order ids passed in by the caller; BindGrid hands the whole list to the controller to
        /// get the rows shown.
        /// </summary>
        ArrayList orderIds;
        /// <summary>
        /// Shop whose orders are shown; it is used to read the shop entity and the sender
        /// addresses.
        /// </summary>
        int shopId;
        /// <summary>
        /// Id of the chosen sender address. GetDeliveryAddress sets it and btnChoose_Click can
        /// replace it; it is copied into every DTO on send.
        /// </summary>
        int deliveryAddressId;
        /// <summary>
        /// Detail text for deliveryAddressId, fetched with GetDetailAddressInfo whenever the id
        /// changes, so the two fields stay in step.
        /// </summary>
        string deliveryAddress;
        /// <summary>
        /// Read from the shop entity and passed to SaveDelivery; it stays null if the entity is not
        /// found.
        /// </summary>
        string shopName;
        int sysId;//平台id

        /// <summary>
        /// hasAmazonPeiSong and hasDelivery are counts of orders the caller left out; each positive
        /// count adds a line to the hint label below the grid. If orderIds is null the method
        /// returns before the shop is read and the grid is bound, so the dialog opens empty with no
        /// sender address.
        /// </summary>
        public QQOrderBatchPostForm(ArrayList orderIds, int shopId, int hasAmazonPeiSong, int hasDelivery)
        {
            InitializeComponent();
            this.Icon = OperateUtil.LoginOnLine.GetIcon();

            if (hasAmazonPeiSong > 0)
            {
                this.txtInfo.Text += "您有" + hasAmazonPeiSong + "个订单的配送方式为<卓越亚马逊配送>，暂不支持发货功能";
            }
            if (hasDelivery > 0)
            {
                this.txtInfo.Text += Environment.NewLine + "您有" + hasDelivery + "个订单不支持货到付款订单发货，请在“在线处理”中进行发货";
            }             
            // The designer makes the grid read-only; this turns it back on so chosen cells can be
            // edited, and each column keeps its own ReadOnly flag.
            this.dgvOrderList.ReadOnly = false;
            this.dgvOrderList.ShowEditingIcon = false;
            controller = new OrderBatchPostPrdController();
            deleverController = new DeleverBillPrintController();
            if (orderIds == null) return;
            this.orderIds = orderIds;
            this.shopId = shopId;
            DataUtil.Entity shopEntity = controller.GetShopEntityByShopId(this.shopId);
            if (shopEntity != null)
            {
                this.shopName = shopEntity.GetString("name");
                this.sysId = shopEntity.GetInt("sysId");
            }

            // Shows the other company column, which row binding later unlocks only for rows whose
            // company is an "other" entry.
            this.dgvOrderList.Columns["otherCompany"].Visible = true;

            // BindGrid runs before GetDeliveryAddress; the two don't depend on each other, but
            // both need controller and shopId set above.
            BindGrid();
            GetDeliveryAddress();
        }

        /// <summary>
        /// Disposes the designer container only for an explicit dispose, then lets the base form
        /// free the rest.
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
        /// Designer-style layout: it builds the grid with fourteen columns, three of them hidden
        /// (logisticstype, orderId, payAcountType), plus the Send and Close buttons and the hint
        /// label. Every column starts read-only; the grid's CellClick handler decides at run time
        /// which cells may be edited.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dgvOrderList = new MyDataGridViewWithCheckBox();
            this.buyerNick = new DataGridViewTextBoxColumn();
            this.orderCode = new DataGridViewTextBoxColumn();
            this.logisticstype = new DataGridViewTextBoxColumn();
            this.orderId = new DataGridViewTextBoxColumn();
            this.orderPrd = new DataGridViewTextBoxColumn();
            this.payAcountTypeName = new DataGridViewTextBoxColumn();
            this.payAcountType = new DataGridViewTextBoxColumn();
            this.logisticsTypeName = new DataGridViewComboBoxColumn();
            this.postFee = new DataGridViewTextBoxColumn();
            this.logistics = new DataGridViewComboBoxColumn();
            this.otherCompany = new DataGridViewTextBoxColumn();
            this.logisticsNo = new DataGridViewTextBoxColumn();
            this.realPostFee = new DataGridViewTextBoxColumn();
            this.delete = new DataGridViewLinkColumn();
            this.btnClose = new MyButton();
            this.btnSendGoods = new MyButton();
            this.txtInfo = new MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvOrderList
            // 
            this.dgvOrderList.AllowUserToAddRows = false;
            this.dgvOrderList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = SystemColors.Info;
            this.dgvOrderList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOrderList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvOrderList.BackgroundColor = SystemColors.Window;
            this.dgvOrderList.BorderStyle = BorderStyle.Fixed3D;
            this.dgvOrderList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvOrderList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOrderList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrderList.Columns.AddRange(new DataGridViewColumn[] {
                this.buyerNick,
                this.orderCode,
                this.logisticstype,
                this.orderId,
                this.orderPrd,
                this.payAcountTypeName,
                this.payAcountType,
                this.logisticsTypeName,
                this.postFee,
                this.logistics,
                this.otherCompany,
                this.logisticsNo,
                this.realPostFee,
                this.delete});
            this.dgvOrderList.Location = new Point(10, 11);
            this.dgvOrderList.MultiSelect = false;
            this.dgvOrderList.Name = "dgvOrderList";
            this.dgvOrderList.ReadOnly = true;
            this.dgvOrderList.RowHeadersWidth = 65;
            this.dgvOrderList.RowTemplate.Height = 18;
            this.dgvOrderList.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvOrderList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderList.Size = new Size(682, 325);
            this.dgvOrderList.TabIndex = 26;
            this.dgvOrderList.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dgvOrderList_CellMouseClick);
            this.dgvOrderList.CellEndEdit += new DataGridViewCellEventHandler(this.dgvOrderList_CellEndEdit);
            this.dgvOrderList.CellClick += new DataGridViewCellEventHandler(this.dgvOrderList_CellClick);
            // 
            // buyerNick
            // 
            this.buyerNick.HeaderText = "买家昵称";
            this.buyerNick.MinimumWidth = 80;
            this.buyerNick.Name = "buyerNick";
            this.buyerNick.ReadOnly = true;
            this.buyerNick.Width = 80;
            // 
            // orderCode
            // 
            this.orderCode.HeaderText = "订单编号";
            this.orderCode.Name = "orderCode";
            this.orderCode.ReadOnly = true;
            // 
            // logisticstype
            // 
            this.logisticstype.HeaderText = "logisticstype";
            this.logisticstype.Name = "logisticstype";
            this.logisticstype.ReadOnly = true;
            this.logisticstype.Visible = false;
            // 
            // orderId
            // 
            this.orderId.HeaderText = "orderId";
            this.orderId.Name = "orderId";
            this.orderId.ReadOnly = true;
            this.orderId.Visible = false;
            // 
            // orderPrd
            // 
            this.orderPrd.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.orderPrd.HeaderText = "商品名称";
            this.orderPrd.MinimumWidth = 80;
            this.orderPrd.Name = "orderPrd";
            this.orderPrd.ReadOnly = true;
            // 
            // payAcountTypeName
            // 
            this.payAcountTypeName.HeaderText = "支付方式";
            this.payAcountTypeName.Name = "payAcountTypeName";
            this.payAcountTypeName.ReadOnly = true;
            // 
            // payAcountType
            // 
            this.payAcountType.HeaderText = "payAcountType";
            this.payAcountType.Name = "payAcountType";
            this.payAcountType.ReadOnly = true;
            this.payAcountType.Visible = false;
            // 
            // logisticsTypeName
            // 
            this.logisticsTypeName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.logisticsTypeName.HeaderText = "物流类型";
            this.logisticsTypeName.Name = "logisticsTypeName";
            this.logisticsTypeName.ReadOnly = true;
            // 
            // postFee
            // 
            this.postFee.HeaderText = "运费";
            this.postFee.Name = "postFee";
            this.postFee.ReadOnly = true;
            this.postFee.Width = 70;
            // 
            // logistics
            // 
            this.logistics.HeaderText = "物流公司";
            this.logistics.Name = "logistics";
            this.logistics.ReadOnly = true;
            // 
            // otherCompany
            // 
            this.otherCompany.HeaderText = "其他物流公司";
            this.otherCompany.Name = "otherCompany";
            this.otherCompany.ReadOnly = true;
            // 
            // logisticsNo
            // 
            this.logisticsNo.HeaderText = "运单号";
            this.logisticsNo.MaxInputLength = 225;
            this.logisticsNo.Name = "logisticsNo";
            this.logisticsNo.ReadOnly = true;
            // 
            // realPostFee
            // 
            this.realPostFee.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.realPostFee.HeaderText = "实际运费";
            this.realPostFee.MinimumWidth = 70;
            this.realPostFee.Name = "realPostFee";
            this.realPostFee.ReadOnly = true;
            // 
            // delete
            // 
            this.delete.HeaderText = "移除";
            this.delete.MinimumWidth = 50;
            this.delete.Name = "delete";
            this.delete.ReadOnly = true;
            this.delete.Width = 50;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.Location = new Point(615, 342);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 29;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSendGoods
            // 
            this.btnSendGoods.Anchor = AnchorStyles.Bottom;
            this.btnSendGoods.Location = new Point(525, 342);
            this.btnSendGoods.Name = "btnSendGoods";
            this.btnSendGoods.Size = new Size(75, 23);
            this.btnSendGoods.TabIndex = 27;
            this.btnSendGoods.Text = "发货";
            this.btnSendGoods.UseVisualStyleBackColor = true;
            this.btnSendGoods.Click += new EventHandler(this.btnSendGoods_Click);
            // 
            // txtInfo
            // 
            this.txtInfo.Anchor = AnchorStyles.Bottom;
            this.txtInfo.AutoSize = true;
            this.txtInfo.ForeColor = Color.Blue;
            this.txtInfo.Location = new Point(8, 347);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ShowSuffix = false;
            this.txtInfo.Size = new Size(293, 12);
            this.txtInfo.SuffixColor = Color.Red;
            this.txtInfo.SuffixText = "";
            this.txtInfo.TabIndex = 30;
            this.txtInfo.Text = "提示：物流类型，物流公司，运单号，实际运费可修改";
            this.txtInfo.Click += new EventHandler(this.txtInfo_Click);
            // 
            // QQOrderBatchPostForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(702, 373);
            this.Controls.Add(this.dgvOrderList);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSendGoods);
            this.Controls.Add(this.txtInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QQOrderBatchPostForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "发货";
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Rebuilds every grid row from the order rows the controller returns for orderIds; with
        /// null or no rows the grid stays empty. For each row it fills the text cells, gives the
        /// logistics type combo three fixed choices, binds the company combo, selects the stored
        /// company, maps the pay type to a label and keeps the source DataRow in the row's Tag.
        /// </summary>
        private void BindGrid()
        {
            this.dgvOrderList.Rows.Clear();
            List<DataRow> dataRows = controller.GetOrderBillsByids(orderIds);
            if (dataRows == null || dataRows.Count <= 0) return;
            int n;
            DataGridViewRow dgvRow;
            DataGridViewComboBoxCell cellCompany;
            DataGridViewComboBoxCell deliveryCell;
            DataTable dt;

            foreach (DataRow dr in dataRows)
            {
                n = this.dgvOrderList.Rows.Add();
                dgvRow = this.dgvOrderList.Rows[n];
                dgvRow.Cells["orderId"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["ids"]);
                dgvRow.Cells["orderCode"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["orderCode"]);
                dgvRow.Cells["buyerNick"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["buyerNick"]);
                dgvRow.Cells["orderPrd"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["productName"]);
                dgvRow.Cells["postFee"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(dr["postFee"]);
                cellCompany = dgvRow.Cells["logistics"] as DataGridViewComboBoxCell;
                deliveryCell = dgvRow.Cells["logisticsTypeName"] as DataGridViewComboBoxCell;
                // A fresh company table is fetched for each row, so each combo cell gets its own
                // table with the blank id 0 entry first.
                dt = AfterLoadTmp();
                // The logistics type choices are 1 third-party courier, 2 self-built logistics and
                // 3 EMS. Since ValueMember is "value", the cell's Value is the number, and
                // btnSendGoods_Click reads it as logisticsType.
                DataTable dtdelivery = new DataTable();
                dtdelivery.Columns.Add("name");
                dtdelivery.Columns.Add("value");
                DataRow dr1 = dtdelivery.NewRow();
                dr1["name"] = "第三方快递";
                dr1["value"] = 1;
                dtdelivery.Rows.Add(dr1);
                DataRow dr2 = dtdelivery.NewRow();
                dr2["name"] = "自建物流";
                dr2["value"] = 2;
                dtdelivery.Rows.Add(dr2); 
                DataRow dr3 = dtdelivery.NewRow();
                dr3["name"] = "EMS发货";
                dr3["value"] = 3;
                dtdelivery.Rows.Add(dr3);
                deliveryCell.DataSource = dtdelivery;
                deliveryCell.DisplayMember = "name";
                deliveryCell.ValueMember = "value";
                // Every row starts as type 1, and DataConvert.ToInt("1") gives 1, so the first
                // branch below is the one taken here. The other branches show the same rule that
                // dgvOrderList_CellMouseClick applies when the type changes.
                deliveryCell.Value = "1";
                    if (Renrafen.CommonUtil.DataConvert.ToInt(deliveryCell.Value) == 1)
                    {
                        cellCompany.ReadOnly = false;
                        cellCompany.DataSource = dt;
                        cellCompany.DisplayMember = "name";
                        cellCompany.ValueMember = "id";
                    }
                    else if (Renrafen.CommonUtil.DataConvert.ToInt(deliveryCell.Value) == 2)
                    {
                        cellCompany.ReadOnly = false;
                        cellCompany.DataSource = LoadOtherLogisticsCompany();
                        cellCompany.DisplayMember = "name";
                        cellCompany.ValueMember = "id";
                    }
                    else if (Renrafen.CommonUtil.DataConvert.ToInt(deliveryCell.Value) == 3)
                    {
                        cellCompany.ReadOnly = true;
                    }
                    else if (Renrafen.CommonUtil.DataConvert.ToInt(deliveryCell.Value) == 4)
                    {
                        cellCompany.ReadOnly = true;
                    }
                    else if (Renrafen.CommonUtil.DataConvert.ToInt(deliveryCell.Value) == 0)
                    {
                        cellCompany.ReadOnly = true;
                    }
                    else
                    {
                        cellCompany.ReadOnly = false;
                        cellCompany.DataSource = dt;
                    }
                dgvRow.Cells["otherCompany"].ReadOnly = true;
                // Picks the company to preselect from the stored order values. With
                // logisticsCompanyId 0 and logisticsCompany "其他物流A", the loop skips ordinary
                // names, stops at the list entry whose name contains 其他 or 其它, puts "其他物流A" into
                // the other company cell and unlocks that cell. With a positive id, only an item
                // whose id matches is taken.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var key = ((DataRowView)cellCompany.Items[i])[cellCompany.DisplayMember].ToString();
                    var value = Renrafen.CommonUtil.DataConvert.ToInt(((DataRowView)cellCompany.Items[i])[cellCompany.ValueMember]);

                    // When no id is stored, it falls back to the stored name. An empty name leaves
                    // the combo on no choice, and the loop never reaches the id check below.
                    if (Renrafen.CommonUtil.DataConvert.ToInt(dr["logisticsCompanyId"]) <= 0)
                    {
                        if (string.IsNullOrEmpty(Renrafen.CommonUtil.DataConvert.ToString(dr["logisticsCompany"]))) continue;

                        // An "other" list entry is chosen only if the stored name also contains 其他
                        // or 其它. Otherwise the entry is skipped, and only an exact name match can
                        // select an item.
                        if (key.Contains("其他") || key.Contains("其它"))
                        {
                            if (!Renrafen.CommonUtil.DataConvert.ToString(dr["logisticsCompany"]).Contains("其他") && !Renrafen.CommonUtil.DataConvert.ToString(dr["logisticsCompany"]).Contains("其它")) continue;

                            dgvRow.Cells["otherCompany"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["logisticsCompany"]);
                            cellCompany.Value = value;
                            dgvRow.Cells["otherCompany"].ReadOnly = false;
                            break;
                        }
                        if (key != Renrafen.CommonUtil.DataConvert.ToString(dr["logisticsCompany"])) continue;

                        cellCompany.Value = value;
                        break;
                    }

                    if (value == Renrafen.CommonUtil.DataConvert.ToInt(dr["logisticsCompanyId"]))
                    {
                        if (key.Contains("其他") || key.Contains("其它"))
                        {
                            dgvRow.Cells["otherCompany"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["logisticsCompany"]);
                            dgvRow.Cells["otherCompany"].ReadOnly = false;
                        }
                        cellCompany.Value = value;
                        break;
                    }
                }
                

                dgvRow.Cells["logisticsNo"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["logisticsNo"]);
                // The DataRow field is read as "realpostFee". The hidden logisticstype and
                // payAcountType cells keep the raw numbers beside the visible labels.
                dgvRow.Cells["realPostFee"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(dr["realpostFee"]);
                dgvRow.Cells["logisticstype"].Value = Renrafen.CommonUtil.DataConvert.ToInt(dr["logisticstype"]);
                dgvRow.Cells["payAcountType"].Value = Renrafen.CommonUtil.DataConvert.ToInt(dr["payAcountType"]);
                string payTypeText = string.Empty;
                // Pay type 0 shows as online payment and 1 as cash on delivery; any other value
                // leaves the label empty.
                switch (Renrafen.CommonUtil.DataConvert.ToInt(dr["payAcountType"]))
                {
                    case 0:
                        payTypeText = "在线支付";
                        break;
                    case 1:
                        payTypeText = "货到付款";
                        break;
                    default:
                        payTypeText = "";
                        break;
                }
                dgvRow.Cells["payAcountTypename"].Value = payTypeText;
                dgvRow.Cells["delete"].Value = "移除";
                // The source row is kept in Tag, but sending reads only cell values.
                dgvRow.Tag = dr;
            }
           this.dgvOrderList.SortRowHeaderIndex();
            this.dgvOrderList.ClearSelection();
        }
        /// <summary>
        /// Looks up a row of sys_sysShipCompany whose value equals name and whose sysId is 8, and
        /// returns its id, or 0 if no row is found.
        /// </summary>
        private int GetLogisticsCompanyid(string name)
        {
            DataUtil.Entity en = new DataUtil.Entity("sys_sysShipCompany");
            DataUtil.Entity enampany = en.GetFirstByWhere("value = {0} and sysId = 8", name);
            return enampany != null ? enampany.GetInt("id") : 0;
        }
        /// <summary>
        /// Loads the company list from GetQQShipCompany and puts a blank row with id 0 at index 0.
        /// That row lets a combo show no choice, and since 0 is never a real id, btnSendGoods_Click
        /// treats a value of 0 or less as no company chosen.
        /// </summary>
        public DataTable AfterLoadTmp()
        {
            OrderBatchPostPrdController controller = new OrderBatchPostPrdController();
            DataTable dt = controller.GetQQShipCompany();
            DataRow newTempDataRecrod = dt.NewRow();
            newTempDataRecrod["id"] = 0;
            newTempDataRecrod["name"] = string.Empty;
            dt.Rows.InsertAt(newTempDataRecrod, 0);

            return dt;
        }
        /// <summary>
        /// Same as AfterLoadTmp but uses the self-created logistics list; it is bound when the
        /// logistics type is 2.
        /// </summary>
        public DataTable LoadOtherLogisticsCompany()
        {
            OrderBatchPostPrdController controller = new OrderBatchPostPrdController();
            DataTable dt = controller.GetSelfCreateLogistics();
            DataRow newTempDataRecrod = dt.NewRow();
            newTempDataRecrod["id"] = 0;
            newTempDataRecrod["name"] = string.Empty;
            dt.Rows.InsertAt(newTempDataRecrod, 0);

            return dt;
        }

        /// <summary>
        /// The controller fills dtAddress and ex through ref parameters. An empty first argument
        /// and the shop id select the shop's addresses, and the result goes straight to
        /// AfterGetDeliveryAddress.
        /// </summary>
        private void GetDeliveryAddress()
        {
            DataTable dtAddress = new DataTable();
            Exception ex = null;
            deleverController.OnGetDeliveryAddress(string.Empty, DataConvert.ToString(shopId), ref dtAddress, ref ex);   

            AfterGetDeliveryAddress(dtAddress, ex);
        }

        /// <summary>
        /// Picks the sender address from the table. A row flagged isDefault wins; if several are
        /// flagged, the last one read wins. If no row was flagged, all three checked values are
        /// still empty, so the first row is used instead. Only deliveryAddressId and
        /// deliveryAddress are kept on the form. An error shows a message box and leaves both
        /// fields as they were.
        /// </summary>
        public void AfterGetDeliveryAddress(DataTable dtAddress, Exception ex)
        {
            string deliveryName = string.Empty;
            string streetAddress = string.Empty;
            string zip = string.Empty;
            string telephone = string.Empty;
            string mobile = string.Empty;
            string address = string.Empty;

            if (ex == null)
            {
                if (dtAddress != null && dtAddress.Rows.Count > 0)
                {
                    foreach (DataRow row in dtAddress.Rows)
                    {
                        if (DataConvert.ToBoolean(row["isDefault"]))
                        {
                            deliveryName = row["deliveryName"].ToString();
                            streetAddress = row["streetAddress"].ToString();
                            zip = row["zip"].ToString();
                            telephone = row["telephone"].ToString();
                            mobile = row["mobile"].ToString();
                            address = row["p"].ToString() + "  " + row["c"].ToString() + "  " + row["d"].ToString();
                            deliveryAddressId = DataConvert.ToInt(row["id"]);
                            string detailAddress = controller.GetDetailAddressInfo(DataConvert.ToInt(row["id"]));
                            this.deliveryAddress = detailAddress;
                        }
                    }

                    // This fallback runs only when no default row set any of name, street or
                    // region text. The IsNullOrEmpty checks inside are then all true, so every
                    // value comes from row 0.
                    if (string.IsNullOrEmpty(deliveryName) && string.IsNullOrEmpty(streetAddress) && string.IsNullOrEmpty(address))
                    {
                        DataRow row = dtAddress.Rows[0];
                        deliveryAddressId = DataConvert.ToInt(row["id"]);
                        string detailAddress = controller.GetDetailAddressInfo(DataConvert.ToInt(row["id"]));
                        this.deliveryAddress = detailAddress;

                        if (string.IsNullOrEmpty(deliveryName))
                        {
                            deliveryName = row["deliveryName"].ToString();
                        }
                        if (string.IsNullOrEmpty(streetAddress))
                        {
                            streetAddress = row["streetAddress"].ToString();
                        }
                        if (string.IsNullOrEmpty(zip))
                        {
                            zip = row["zip"].ToString();
                        }
                        if (string.IsNullOrEmpty(telephone))
                        {
                            telephone = row["telephone"].ToString();
                        }
                        if (string.IsNullOrEmpty(mobile))
                        {
                            mobile = row["mobile"].ToString();
                        }
                        if (string.IsNullOrEmpty(address))
                        {
                            address = row["p"].ToString() + "  " + row["c"].ToString() + "  " + row["d"].ToString();
                        }                        
                    }
                }
            }
            else
            {
                MessageBox.Show("获取发货地址出错！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Opens the address editor at the current address. Whatever the dialog result, a
        /// DeliveryAddressDTO left in its Tag replaces the address id and reloads the detail text;
        /// a null Tag changes nothing.
        /// </summary>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            EditDeliveryAddressFrom dlg = new EditDeliveryAddressFrom(DataConvert.ToInt(deliveryAddressId),DataConvert.ToInt(shopId),DataConvert.ToString(sysId));

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                DeliveryAddressDTO dto = dlg.Tag as DeliveryAddressDTO;
                dlg.Close();
                if (dto == null) return;
                this.deliveryAddressId = dto.ID;
                string detailAddress = controller.GetDetailAddressInfo(DataConvert.ToInt(dto.ID));
                this.deliveryAddress = detailAddress;
            }
            else
            {
                DeliveryAddressDTO dto = dlg.Tag as DeliveryAddressDTO;
                dlg.Close();
                if (dto == null) return;
                this.deliveryAddressId = dto.ID;
                string detailAddress = controller.GetDetailAddressInfo(DataConvert.ToInt(dto.ID));
                this.deliveryAddress = detailAddress;
            }
        }
       
        /// <summary>
        /// Checks and saves every grid row. A row fails when its type is 1 or 2 and no company id
        /// above 0 is chosen, or when its type is not 4 and it has no waybill number. Failed rows
        /// turn pink and are listed by their first order code, and then nothing is saved. When all
        /// rows pass, one DTO is built per order id in a row's comma-separated orderId cell, and
        /// the list goes to SaveDelivery.
        /// </summary>
        private void btnSendGoods_Click(object sender, EventArgs e)
        {
            // Moving focus to the button ends any open cell edit first, so CellEndEdit writes the
            // last typed value before the rows are read.
            btnSendGoods.Focus();
            bool saveSign = true;
            string errorMsg = string.Empty;
            List<OrderSaveMessageDTO> orderSaveMsglist = new List<OrderSaveMessageDTO>();
            foreach (DataGridViewRow row in dgvOrderList.Rows)
            {
                string[] orderCodes = DataConvert.ToString(row.Cells["orderCode"].Value).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                string[] orderIds = DataConvert.ToString(row.Cells["orderId"].Value).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                bool saveBool = true;
                if (DataConvert.ToInt(row.Cells["logisticsTypeName"].Value) == 1 || DataConvert.ToInt(row.Cells["logisticsTypeName"].Value) == 2)
                {
                    if (string.IsNullOrEmpty(DataConvert.ToString(row.Cells["logistics"].Value)) || DataConvert.ToInt(row.Cells["logistics"].Value) <= 0)
                    {
                        saveBool = false;
                    }
                }
                if (DataConvert.ToInt(row.Cells["logisticsTypeName"].Value) != 4)
                {
                    if (string.IsNullOrEmpty(DataConvert.ToString(row.Cells["logisticsNo"].Value)))
                    {
                        saveBool = false;
                    }
                }
                if (saveBool)
                {
                    //保存多个订单
                    for (int i = 0; i < orderIds.Length; i++)
                    {
                        string rowOrderId = orderIds[i];
                        OrderSaveMessageDTO dto = new OrderSaveMessageDTO();
                        dto.logisticsCompanyId = DataConvert.ToInt(row.Cells["logistics"].Value);
                        dto.logisticsType = DataConvert.ToInt(row.Cells["logisticsTypeName"].Value);
                        // Looks up the chosen company's display name in the table bound to that
                        // row's company combo, matching on id. A row on type 3 or 4, which may
                        // have no bound table, takes this path too.
                        string sName = DataConvert.ToString(((DataTable)((DataGridViewComboBoxCell)row.Cells["logistics"]).DataSource).Select("id=" + dto.logisticsCompanyId)[0]["name"]);
                        // The typed other company text is used only while the chosen combo entry
                        // is itself an "other" entry; in every other case the list name is sent.
                        if (!string.IsNullOrEmpty(DataConvert.ToString(row.Cells["otherCompany"].Value)))
                        {
                            if (DataConvert.ToString(row.Cells["logistics"].FormattedValue).Contains("其他") || DataConvert.ToString(row.Cells["logistics"].FormattedValue).Contains("其它"))
                            {
                                dto.logisticsCompany = DataConvert.ToString(row.Cells["otherCompany"].Value);
                            }
                            else
                            {
                                dto.logisticsCompany = sName;
                            }
                        }
                        else
                        {
                            dto.logisticsCompany = sName;
                        }
                        dto.deliveryAddress = this.deliveryAddress;
                        dto.deliveryAddressId = this.deliveryAddressId;
                        dto.logisticsNo = DataConvert.ToString(row.Cells["logisticsNo"].Value);
                        dto.id = rowOrderId;
                        if (i == 0)
                        {
                            dto.realPostFee = DataConvert.ToDecimal(row.Cells["realPostFee"].Value);
                        }
                        else
                        {
                            dto.realPostFee = 0;
                        }
                        orderSaveMsglist.Add(dto);
                    }
                }
                else
                {
                    if (orderCodes.Length > 0)
                    {
                        errorMsg += "订单" + orderCodes[0] + "请选择物流公司或者运单号；" + Environment.NewLine;
                    }
                    else
                    {
                        errorMsg += "请选择物流公司或者运单号；" + Environment.NewLine;
                    }
                    saveSign = false;
                    row.DefaultCellStyle.BackColor = Color.Pink;
                }
            }
            #region 上传多线程前面处理
            if (saveSign == false)
            {
                MessageBox.Show(errorMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                Dictionary<int, UploadStateEnum> dicUploadState = new Dictionary<int, UploadStateEnum>();
                // SaveDelivery fills dicUploadState through an out parameter. A null result
                // returns here and keeps the dialog open.
                var waitUploadDatas = controller.SaveDelivery(orderSaveMsglist, this.shopName, this.sysId, out dicUploadState);
                if (waitUploadDatas == null) return;
                #region 上传多线程
                // The "begin" task runs with the state map, and the "save" task then creates one
                // upload task per waiting item; MaxProgress is set to that count. Each runs
                // through its own WaitExcFinishForm before the dialog closes.
                if (dicUploadState != null)
                {
                    UploadTaskListController uploadTaskListController = new UploadTaskListController();
                    uploadTaskListController.ExcCode = "begin";
                    uploadTaskListController.ExcText = "开始上传任务";
                    uploadTaskListController.ExcName = "开始上传任务";
                    uploadTaskListController.CurOpereateInfo = "正在开始上传任务，请稍候";
                    WaitExcFinishForm uploadTaskForm = new WaitExcFinishForm();
                    object[] args = { dicUploadState };
                    uploadTaskForm.BeginExc(uploadTaskListController, args);
                }
                //创建上传任务
                UploadTaskController uploadTaskController = new UploadTaskController();
                uploadTaskController.ExcCode = "save";
                uploadTaskController.ExcText = "创建上传任务";
                uploadTaskController.ExcName = "创建上传任务";
                uploadTaskController.CurOpereateInfo = "正在创建上传任务，请稍候";
                uploadTaskController.MaxProgress = waitUploadDatas.Count;
                WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
                object[] args1 = { waitUploadDatas };
                waitExcFinishForm.BeginExc(uploadTaskController, args1);
                #endregion

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            #endregion
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A click starts editing only in the five user-editable columns. The other company cell
        /// starts editing only while its row has it unlocked. A click in any other column marks
        /// that whole column read-only.
        /// </summary>
        private void dgvOrderList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex < 0) return;
            var view = sender as DataGridView;
            if (view.Columns[e.ColumnIndex].Name == "logistics" || view.Columns[e.ColumnIndex].Name == "logisticsNo" || view.Columns[e.ColumnIndex].Name == "realPostFee" || view.Columns[e.ColumnIndex].Name == "otherCompany" || view.Columns[e.ColumnIndex].Name == "logisticsTypeName")
            {
                if (view.Columns[e.ColumnIndex].Name == "otherCompany")
                {
                    if (view.Rows[e.RowIndex].Cells["otherCompany"].ReadOnly == false)
                    {
                        view.BeginEdit(true);
                    }
                }
                else
                {
                    view.BeginEdit(true);
                }
            }
            else
            {
                view.Columns[e.ColumnIndex].ReadOnly = true;
            }

            // The remove link drops only the grid row; the order stays in orderIds. Row headers
            // are renumbered and the selection cleared, as after BindGrid.
            if (view.Columns[e.ColumnIndex].Name == "delete")
            {
                this.dgvOrderList.Rows.Remove(view.Rows[e.RowIndex]);
                this.dgvOrderList.SortRowHeaderIndex();
                this.dgvOrderList.ClearSelection();
            }
        }
        /// <summary>
        /// Writes edited values back into the cells. For the company combo, choosing an entry that
        /// contains 其他 or 其它 unlocks the other company cell; choosing anything else locks it and
        /// clears its text. Waybill and real freight are stored as the typed string, and
        /// btnSendGoods_Click converts them with DataConvert.
        /// </summary>
        private void dgvOrderList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex < 0) return;
            var view = sender as DataGridView;
            if (view.Columns[e.ColumnIndex].Name == "logistics" || view.Columns[e.ColumnIndex].Name == "logisticsNo" || view.Columns[e.ColumnIndex].Name == "realPostFee" || view.Columns[e.ColumnIndex].Name == "logisticsTypeName")
            {
                if (view.Columns[e.ColumnIndex].Name == "logistics")
                {
                    var cell = view[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                    view[e.ColumnIndex, e.RowIndex].Value = cell.Value;
                    if (DataConvert.ToString(cell.FormattedValue).Contains("其他") || DataConvert.ToString(cell.FormattedValue).Contains("其它"))
                    {
                        view.Rows[e.RowIndex].Cells["otherCompany"].ReadOnly = false;

                    }
                    else
                    {
                        view.Rows[e.RowIndex].Cells["otherCompany"].ReadOnly = true;
                        view.Rows[e.RowIndex].Cells["otherCompany"].Value = string.Empty;
                    }
                }
                else if (view.Columns[e.ColumnIndex].Name == "logisticsTypeName")
                {
                    var cell = view[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                    view[e.ColumnIndex, e.RowIndex].Value = cell.Value;
                }
                else
                {
                    view[e.ColumnIndex, e.RowIndex].Value = DataConvert.ToString(view[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
                }
            }
            else
            {
                view.Columns[e.ColumnIndex].ReadOnly = true;
            }
        }

        private void txtInfo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Works on the selected row, not on the clicked cell. It first re-syncs the other company
        /// lock with the current company. A click on the logistics type column resets the company
        /// to 0. The company list is then rebound to match the type: 1 loads the QQ company list, 2
        /// loads the self-created list, and 0, 3 and 4 lock the company cell. A reset company fails
        /// the check in btnSendGoods_Click for types 1 and 2 until a new one is chosen.
        /// </summary>
        private void dgvOrderList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.dgvOrderList.SelectedRows.Count > 0)
            {
                DataGridViewRow rows = this.dgvOrderList.SelectedRows[0];
                var logisticsCompany = rows.Cells["logistics"] as DataGridViewComboBoxCell;
                if (DataConvert.ToString(logisticsCompany.FormattedValue).Contains("其他") || DataConvert.ToString(logisticsCompany.FormattedValue).Contains("其它"))
                {
                    rows.Cells["otherCompany"].ReadOnly = false;

                }
                else
                {
                    rows.Cells["otherCompany"].Value = string.Empty;
                    rows.Cells["otherCompany"].ReadOnly = true;
                }
                var deliveryName = rows.Cells["logisticsTypeName"] as DataGridViewComboBoxCell;
                var view = sender as DataGridView;
                if (e.ColumnIndex >= 0 && view.Columns[e.ColumnIndex].Name == "logisticsTypeName")
                {
                    logisticsCompany.Value = 0;
                }
                // Rebinding gives the cell a new table each time, with the blank id 0 entry first.
                if (DataConvert.ToInt(deliveryName.Value) == 1)
                {
                    rows.Cells["logistics"].ReadOnly = false;
                    logisticsCompany.DataSource = AfterLoadTmp();
                    logisticsCompany.DisplayMember = "name";
                    logisticsCompany.ValueMember = "id";
                }
                else if (DataConvert.ToInt(deliveryName.Value) == 2)
                {
                    rows.Cells["logistics"].ReadOnly = false;
                    logisticsCompany.DataSource = LoadOtherLogisticsCompany();
                    logisticsCompany.DisplayMember = "name";
                    logisticsCompany.ValueMember = "id";
                }
                else if (DataConvert.ToInt(deliveryName.Value) == 3)
                {
                    rows.Cells["logistics"].ReadOnly = true;
                }
                else if (DataConvert.ToInt(deliveryName.Value) == 4)
                {
                    rows.Cells["logistics"].ReadOnly = true;
                }
                else if (DataConvert.ToInt(deliveryName.Value) == 0)
                {
                    rows.Cells["logistics"].ReadOnly =true;
                }
                else
                {
                    logisticsCompany.ReadOnly = false;
                    logisticsCompany.DataSource = AfterLoadTmp();
                }
            }
        }
    }
}
