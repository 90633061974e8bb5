/*
 * Displays one order with its product lines and collects the seller's edits for saving. BindOrder
 * fills read-only boxes and the editable shipping, note and custom boxes from the first row of the
 * "order" table, keeps that row in drOrder and binds "order_product" to the grid. GetSaveMessage
 * later reads that same row together with the editable boxes, so it only succeeds after a
 * BindOrder that found an order. InitializeComponent builds the layout through AddField, which
 * pairs a caption label with a text box in a six-column table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// 订单详情：显示一个订单(BindOrder 的 "order"、"order_product" 表)，可修改发货信息、
    /// 便签和买家自定义项，GetSaveMessage 取出要保存的内容
    /// </summary>
    public class OrderDetailUCL : UserControl
    {
        /// <summary>
        /// 绑定的订单行；未绑定时为 null
        /// </summary>
        private DataRow drOrder;

        /// <summary>
        /// Holds every caption label and text box; BindOrder walks its children to clear them.
        /// </summary>
        private TableLayoutPanel tlpFields;
        private DataGridView dgvOrderProduct;
        private MyTextBox txtOrderCode;
        private MyTextBox txtTradeTime;
        private MyTextBox txtState;
        private MyTextBox txtBuyerNick;
        private MyTextBox txtPayment;
        private MyTextBox txtPostFee;
        private MyTextBox txtReceiver;
        private MyTextBox txtAddress;
        private MyTextBox txtPhone;
        private MyTextBox txtBuyerMessage;
        private MyTextBox txtShipCompany;
        private MyTextBox txtShipNum;
        private MyTextBox txtTruePrice;
        private MyTextBox txtDeliveryDays;
        private MyTextBox txtTag;
        private MyTextBox txtSellerMessage;
        private MyTextBox txtBuyerCustom1;
        private MyTextBox txtBuyerCustom2;
        private MyTextBox txtBuyerCustom3;

        public OrderDetailUCL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绑定订单；null 或没有订单行时清空
        /// </summary>
        public void BindOrder(DataSet orderSet)
        {
            if (orderSet == null || orderSet.Tables["order"] == null || orderSet.Tables["order"].Rows.Count == 0)
            {
                this.drOrder = null;
                // Only children of type TextBox are blanked, so the caption labels keep their
                // text.
                foreach (Control ctl in this.tlpFields.Controls)
                {
                    if (ctl is TextBox)
                    {
                        ctl.Text = string.Empty;
                    }
                }
                this.dgvOrderProduct.DataSource = null;
                return;
            }
            // Only the first order row is shown and kept; any further rows are ignored.
            DataRow dr = orderSet.Tables["order"].Rows[0];
            this.drOrder = dr;
            txtOrderCode.Text = DataConvert.ToString(dr["orderCode"]);
            txtTradeTime.Text = DataConvert.ToString(dr["tradeTime"]);
            // A status that OrderStateDictionary has no entry for leaves the box empty instead of
            // throwing.
            txtState.Text = OrderStateDictionary.Instance.ContainsKey(OrderStatusGetter.GetOrderStatus(dr["state"]))
                ? OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(dr["state"])] : string.Empty;
            txtBuyerNick.Text = DataConvert.ToString(dr["buyerNick"]);
            // The f2 format gives two decimals, e.g. a payment of 12.5 shows as "12.50".
            txtPayment.Text = string.Format("{0:f2}", dr["payment"]);
            txtPostFee.Text = string.Format("{0:f2}", dr["postFee"]);
            txtReceiver.Text = DataConvert.ToString(dr["receiverName"]);
            // Unlike the phone line below, the address is not trimmed, so an empty district leaves
            // a leading space.
            txtAddress.Text = DataConvert.ToString(dr["receiverDistrict"]) + " " + DataConvert.ToString(dr["receiverStreetAddress"]);
            // Trim drops the joining space when one number is empty, e.g. an empty phone and
            // mobile "123" give "123" rather than " 123".
            txtPhone.Text = (DataConvert.ToString(dr["receiverPhone"]) + " " + DataConvert.ToString(dr["receiverMobile"])).Trim();
            txtBuyerMessage.Text = DataConvert.ToString(dr["buyerMessage"]);
            txtShipCompany.Text = DataConvert.ToString(dr["logisticsCompany"]);
            txtShipNum.Text = DataConvert.ToString(dr["logisticsNo"]);
            txtTruePrice.Text = DataConvert.ToString(dr["realPostFee"]);
            txtDeliveryDays.Text = DataConvert.ToString(dr["deliveryDays"]);
            txtTag.Text = DataConvert.ToString(dr["buyerMemo"]);
            txtSellerMessage.Text = DataConvert.ToString(dr["sellerMessage"]);
            txtBuyerCustom1.Text = DataConvert.ToString(dr["buyerCustom1"]);
            txtBuyerCustom2.Text = DataConvert.ToString(dr["buyerCustom2"]);
            txtBuyerCustom3.Text = DataConvert.ToString(dr["buyerCustom3"]);
            // With AutoGenerateColumns off, only the five columns defined in InitializeComponent
            // show, matched by DataPropertyName; a missing "order_product" table binds null and
            // empties the grid.
            this.dgvOrderProduct.DataSource = orderSet.Tables["order_product"];
        }

        /// <summary>
        /// 取出要保存的订单信息；没有绑定订单或运费、天数不是数字时返回 false
        /// </summary>
        public bool GetSaveMessage(ref OrderSaveMessageDTO dto)
        {
            if (this.drOrder == null)
            {
                MessageBox.Show("请选择订单！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            decimal realPostFee = 0;
            // An empty box is allowed and saves 0; "12.5" parses to 12.5, while "abc" focuses and
            // selects the box and stops the save.
            if (txtTruePrice.Text.Trim() != string.Empty && !decimal.TryParse(txtTruePrice.Text.Trim(), out realPostFee))
            {
                txtTruePrice.Focus();
                txtTruePrice.SelectAll();
                MessageBox.Show("请正确填写实际运费", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            int deliveryDays = 0;
            // Same rule as the freight: empty saves 0, and a non-integer such as "2.5" fails
            // int.TryParse and stops the save.
            if (txtDeliveryDays.Text.Trim() != string.Empty && !int.TryParse(txtDeliveryDays.Text.Trim(), out deliveryDays))
            {
                txtDeliveryDays.Focus();
                txtDeliveryDays.SelectAll();
                MessageBox.Show("请正确填写预计到达天数", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Keys and ids come from the bound row, not the boxes, so they always refer to the
            // order passed to BindOrder.
            DataRow dr = this.drOrder;
            dto.id = DataConvert.ToString(dr["id"]);
            dto.orderCode = DataConvert.ToString(dr["orderCode"]);
            dto.realPostFee = realPostFee;
            dto.deliveryDays = deliveryDays;
            dto.logisticsCompany = txtShipCompany.Text.Trim();
            // logisticsCompanyId is read from the row while the company name comes from the
            // editable box, so an edited name is sent with the row's original id.
            dto.logisticsCompanyId = DataConvert.ToInt(dr["logisticsCompanyId"]);
            dto.logisticsNo = txtShipNum.Text.Trim();
            dto.logisticsType = DataConvert.ToInt(dr["logisticsType"]);
            dto.tag = txtTag.Text.Trim();
            dto.sellerMsg = txtSellerMessage.Text.Trim();
            dto.buyerCustom1 = txtBuyerCustom1.Text.Trim();
            dto.buyerCustom2 = txtBuyerCustom2.Text.Trim();
            dto.buyerCustom3 = txtBuyerCustom3.Text.Trim();
            dto.deliveryCopy = DataConvert.ToString(dr["deliveryCopy"]);
            // 收货信息在这里不修改，原样保存
            dto.receiverName = DataConvert.ToString(dr["receiverName"]);
            dto.receiverDistrict = DataConvert.ToString(dr["receiverDistrict"]);
            dto.receiverDistrictID = DataConvert.ToInt(dr["receiverDistrictID"]);
            dto.receiverStreetAddress = DataConvert.ToString(dr["receiverStreetAddress"]);
            dto.receiverZip = DataConvert.ToString(dr["receiverZip"]);
            dto.receiverPhone = DataConvert.ToString(dr["receiverPhone"]);
            dto.receiverMobile = DataConvert.ToString(dr["receiverMobile"]);
            dto.deliveryAddress = DataConvert.ToString(dr["deliveryAddress"]);
            dto.deliveryAddressId = DataConvert.ToInt(dr["deliveryAddressId"]);
            return true;
        }

        /// <summary>
        /// Places a caption and its text box in adjacent cells: the label goes in column col*2 and
        /// the box in col*2+1. For example, col 2, row 4 puts them in columns 4 and 5 of row 4.
        /// Returns the box so the caller can keep it in a field.
        /// </summary>
        private MyTextBox AddField(string caption, int col, int row, bool readOnly)
        {
            MyLabel lbl = new MyLabel();
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Right;
            lbl.Text = caption;
            MyTextBox txt = new MyTextBox();
            txt.ReadOnly = readOnly;
            txt.Dock = DockStyle.Fill;
            this.tlpFields.Controls.Add(lbl, col * 2, row);
            this.tlpFields.Controls.Add(txt, col * 2 + 1, row);
            return txt;
        }

        /// <summary>
        /// Builds three label/box column pairs over seven rows; each pair has a fixed 80-pixel
        /// caption and a percentage-width box. It then adds a read-only grid with five fixed
        /// columns. The grid is added to Controls before tlpFields because WinForms docks the later
        /// child first. That way tlpFields takes its Top strip and the grid fills the remaining
        /// space.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpFields = new TableLayoutPanel();
            this.dgvOrderProduct = new DataGridView();
            this.SuspendLayout();
            // 
            // tlpFields
            // 
            this.tlpFields.ColumnCount = 6;
            for (int i = 0; i < 3; i++)
            {
                this.tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
                this.tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            }
            this.tlpFields.RowCount = 7;
            this.tlpFields.Dock = DockStyle.Top;
            this.tlpFields.Height = 196;
            this.txtOrderCode = AddField("订单编号", 0, 0, true);
            this.txtTradeTime = AddField("下单时间", 1, 0, true);
            this.txtState = AddField("订单状态", 2, 0, true);
            this.txtBuyerNick = AddField("买家昵称", 0, 1, true);
            this.txtPayment = AddField("实收款", 1, 1, true);
            this.txtPostFee = AddField("运费", 2, 1, true);
            this.txtReceiver = AddField("收货人", 0, 2, true);
            this.txtAddress = AddField("收货地址", 1, 2, true);
            this.txtPhone = AddField("联系电话", 2, 2, true);
            this.txtBuyerMessage = AddField("买家留言", 0, 3, true);
            this.txtShipCompany = AddField("快递公司", 1, 3, false);
            this.txtShipNum = AddField("快递单号", 2, 3, false);
            this.txtTruePrice = AddField("实际运费", 0, 4, false);
            this.txtDeliveryDays = AddField("到达天数", 1, 4, false);
            this.txtTag = AddField("便签", 2, 4, false);
            this.txtSellerMessage = AddField("发货留言", 0, 5, false);
            this.txtBuyerCustom1 = AddField("买家自定义1", 1, 5, false);
            this.txtBuyerCustom2 = AddField("买家自定义2", 2, 5, false);
            this.txtBuyerCustom3 = AddField("买家自定义3", 0, 6, false);
            // 
            // dgvOrderProduct
            // 
            this.dgvOrderProduct.AllowUserToAddRows = false;
            this.dgvOrderProduct.AllowUserToDeleteRows = false;
            this.dgvOrderProduct.ReadOnly = true;
            this.dgvOrderProduct.RowHeadersVisible = false;
            this.dgvOrderProduct.AutoGenerateColumns = false;
            this.dgvOrderProduct.Dock = DockStyle.Fill;
            this.dgvOrderProduct.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            string[,] columns = { { "productName", "商品名称" }, { "productSellProperty", "属性" }, { "price", "单价" }, { "nums", "数量" }, { "totalPrice", "金额" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = columns[i, 0];
                col.DataPropertyName = columns[i, 0];
                col.HeaderText = columns[i, 1];
                this.dgvOrderProduct.Columns.Add(col);
            }
            // 
            // OrderDetailUCL
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvOrderProduct);
            this.Controls.Add(this.tlpFields);
            this.Name = "OrderDetailUCL";
            this.Size = new Size(760, 300);
            this.ResumeLayout(false);
        }
    }
}
