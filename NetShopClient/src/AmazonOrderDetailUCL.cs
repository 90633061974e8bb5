/*
 * Shows one order's details across three tabs and saves the seller's edits. BindOrder copies the
 * first row of the DataSet's "order" table into the controls and binds "order_product" to the
 * product grid. It also fills a shared DeliveryProductDTO with the receiver and sender address
 * data. The two address buttons replace or update that DTO through their dialogs, and
 * btnSave_Click reads it back into the save DTO. Product short names and invoice titles are saved
 * one cell at a time as each edit ends. SetTabShow decides which tabs exist and which inputs can
 * be edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using NetShop.Common;
using NetShopEngine;
using NetShop.Controls;
using Renrafen.CommonUtil;
using System.Data.SqlClient;
using NetShop.OperateUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OrderCommon;

namespace NetShop.Client
{
    public partial class AmazonOrderDetailUCL : BaseUC
    {
        /// <summary>
        /// Created in the constructor and used by BindOrder, the grid edit handlers and
        /// btnSave_Click for every lookup and save in this control.
        /// </summary>
        public OrderDetailController controller;
        NetShop.Client.OrderListUCL orderListUCL;
        /// <summary>
        /// Read from the order row in BindOrder. It is sent with each short-name save and passed to
        /// the sender-address dialog.
        /// </summary>
        int shopId;
        #region 属性
        /// <summary>
        /// Set only at the end of a BindOrder call that gets past the null and empty checks, so it
        /// holds the most recently shown order.
        /// </summary>
        System.Data.DataSet orderSet;

        #endregion
        int orderProductId;
        string detailUrl;
        /// <summary>
        /// Cast from the order row's "state" in BindOrder. If the cast throws, it keeps its
        /// previous value.
        /// </summary>
        int state;
        /// <summary>
        /// Written only through SetIsOrderDetailFrom.
        /// </summary>
        public bool isOrderDetailFrom;
        /// <summary>
        /// Shared address state: BindOrder fills it, the buyer-address dialog may replace it, the
        /// seller-address dialog changes its sender fields, and btnSave_Click copies it into the
        /// save DTO. The constructor creates it so those handlers have an object before any order
        /// is bound.
        /// </summary>
        DeliveryProductDTO deliveryPrdDTO;
        int deliveryAddressId;
        /// <summary>
        /// Filled in BindOrder from the shop entity of shopId. btnBuyerAddress_Click compares it
        /// with SysInfoEnum.Amazon, and it is passed as a string to the sender-address dialog.
        /// </summary>
        int sysid;
        /// <summary>
        /// The order's "id". btnSave_Click sends it as the save key, so a save before any BindOrder
        /// sends "0".
        /// </summary>
        int orderId;

        public AmazonOrderDetailUCL()
        {
            InitializeComponent();
            // With auto generation off, the grid shows only the designer columns and fills each
            // one through its DataPropertyName. For example, the short-name column reads
            // "shorttitle" and the SKU column reads "skuOuterCode".
            this.dgvOrderProduct.AutoGenerateColumns = false;
            controller = new OrderDetailController();
            deliveryPrdDTO = new DeliveryProductDTO();
            // The company list has to be bound before BindOrder runs, because BindOrder only
            // restores the saved company when cmbShipCompany.DataSource is non-null.
            AfterLoadTmp();
        }

        /// <summary>
        /// 加载时清除选中行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AmazonOrderDetailUCLL_Load(object sender, EventArgs e)
        {
            this.dgvOrderProduct.ClearSelection();
        }

        /// <summary>
        /// 设置是否为订单基本信息页面
        /// </summary>
        public void SetIsOrderDetailFrom(bool isRight)
        {
            isOrderDetailFrom = isRight;
        }
        /// <summary>
        /// 初始化选项卡
        /// </summary>
        public void AfterLoadTmp()
        {
            OrderBatchPostPrdController batchCtrl = new OrderBatchPostPrdController();

            // The returned table must have "name" and "id" columns, because the next lines use
            // them as display and value members.
            DataTable tbl = batchCtrl.GetShipCompany(5); //查询亚马逊所支持物流公司
            this.cmbShipCompany.DataSource = tbl;
            this.cmbShipCompany.DisplayMember = "name";
            this.cmbShipCompany.ValueMember = "id";
            // Starting with no selection means nothing is picked until BindOrder restores the
            // order's saved company.
            this.cmbShipCompany.SelectedIndex = -1;
        }

        /// <summary>
        /// 界面赋值
        /// </summary>
        /// <param name="orderSet"></param>
        public void BindOrder(System.Data.DataSet orderSet)
        {
            // A null set and an order table with no rows are handled the same way. The screen is
            // blanked and none of the fields change, including orderId and orderSet.
            if (orderSet == null)
            {
                ClearUCL();
                return;
            }
            if (orderSet.Tables["order"].Rows.Count == 0)
            {
                ClearUCL();
                return;
            }
            // Only the first row is read. Any further rows in the "order" table are ignored.
            DataRow drOrder = orderSet.Tables["order"].Rows[0];

            orderId = Renrafen.CommonUtil.DataConvert.ToInt(drOrder["id"]);
            this.txtOrderCode.Text = drOrder["OrderCode"].ToString();
            this.txtTradeTime.Text = drOrder["TradeTime"].ToString();
            this.txtState.Text = OrderStateDictionary.Instance.ContainsKey(OrderStatusGetter.GetOrderStatus(drOrder["state"])) ? OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(drOrder["state"])] : string.Empty; // the order row has no orderStateName: named from its state as OrderDetailUCL names it
            this.txtNickName.Text = drOrder["buyerNick"].ToString();
            this.txtEmail.Text = drOrder["buyerEmail"].ToString();
            this.txtTag.Text = Renrafen.CommonUtil.DataConvert.ToString(drOrder["buyerMemo"]);//购买备忘
            this.txtShippintType.Text = Renrafen.CommonUtil.DataConvert.ToString(drOrder["buyerIMAccount"]);
            // An empty shippingType leaves the text box as it was. "0" means self delivery, and
            // any other non-empty value selects the second label.
            if (!string.IsNullOrEmpty(drOrder["shippingType"].ToString()))
            {
                if (drOrder["shippingType"].ToString() == "0")
                {
                    this.txtShippingType.Text = "卖家自行配送";
                }
                else
                {
                    this.txtShippingType.Text = "卓越亚马逊配送";
                }
            }
            detailUrl = drOrder["detailUrl"].ToString();
            try
            {
                // The direct cast throws when "state" is DBNull or is stored as a type other than
                // int. The catch reports an incomplete download and continues filling the rest of
                // the screen.
                state = (int)drOrder["state"];
                //订单状态为已取消的不能使用运单跟踪
                if (state == 1 || state == -1)
                {
                    this.lnkShipTrack.Enabled = false;
                }
                else
                {
                    this.lnkShipTrack.Enabled = true;
                }
            }
            catch
            {
                MessageBox.Show("此订单下载不完全，请重新下载此订单。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            // The current fee is preferred over the original. Convert.ToString gives "" for
            // DBNull, so a null curTotalFee falls back to totalFee. Format f2 turns 12.5 into
            // "12.50". The freight and paid amount below use the same pattern.
            if (string.IsNullOrEmpty(Convert.ToString(drOrder["curTotalFee"])))
            {
                this.txtTotal.Text = string.Format("{0:f2}", drOrder["totalFee"]);
            }
            else
            {
                this.txtTotal.Text = string.Format("{0:f2}", drOrder["curTotalFee"]);
            }

            if (string.IsNullOrEmpty(Convert.ToString(drOrder["curPostFee"])))
            {
                this.txtShip.Text = string.Format("{0:f2}", drOrder["postFee"]);
            }
            else
            {
                this.txtShip.Text = string.Format("{0:f2}", drOrder["curPostFee"]);
            }

            if (string.IsNullOrEmpty(Convert.ToString(drOrder["curPayment"])))
            {
                this.txtActualPrice.Text = string.Format("{0:f2}", drOrder["payment"]);
            }
            else
            {
                this.txtActualPrice.Text = string.Format("{0:f2}", drOrder["curPayment"]);
            }
            try
            {

                // A failed cast here or a failed shop lookup shows the same message as the state
                // block. An order missing both values therefore shows the box twice.
                shopId = (int)drOrder["shopId"];
                sysid = controller.GetShopEntityByShopId(Renrafen.CommonUtil.DataConvert.ToInt(shopId)).GetInt("sysid");
            }
            catch
            {
                MessageBox.Show("此订单下载不完全，请重新下载此订单。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            this.txtBuyerCustom1.Text = drOrder["buyerCustom1"].ToString();//买家自定义_1
            this.txtBuyerCustom2.Text = drOrder["buyerCustom2"].ToString();//买家自定义_2
            this.txtBuyerCustom3.Text = drOrder["buyerCustom3"].ToString();//买家自定义_3
            this.txtTruePrice.Text = drOrder["realPostFee"].ToString();
            this.txtShipNum.Text = drOrder["logisticsNo"].ToString();
            this.txtShipUrl.Text = drOrder["deliveryCopy"].ToString(); //快递单复印件

            this.txtReceiver.Text = drOrder["receiverName"].ToString();
            this.txtAddress.Text = drOrder["receiverDistrict"].ToString() + " " + drOrder["receiverStreetAddress"].ToString();
            this.txtZipCode.Text = drOrder["receiverZip"].ToString();
            this.txtBuyPhone.Text = drOrder["receiverPhone"].ToString();
            this.txtLeaveWord.Text = drOrder["buyerMessage"].ToString();
            this.txtSellerMessage.Text = drOrder["sellerMessage"].ToString();
            //卖家发货物流公司
            if (Renrafen.CommonUtil.DataConvert.ToInt(drOrder["logisticstype"]) == 0)
            {
                this.cmbShipWay.SelectedIndex = 0;
            }
            else
            {
                this.cmbShipWay.SelectedIndex = 1;
            }

            if (cmbShipCompany.DataSource != null)
            {
                // A stored company id is matched against the combo's value member. Without an id,
                // the code tries to select the company by its stored name instead.
                if (!string.IsNullOrEmpty(Renrafen.CommonUtil.DataConvert.ToString(drOrder["logisticsCompanyId"])))
                {

                    FormUtil.SelectCobItem(cmbShipCompany, Renrafen.CommonUtil.DataConvert.ToString(drOrder["logisticsCompanyId"]));
                }
                else
                {
                    this.cmbShipCompany.SelectedItem = drOrder["logisticsCompany"];
                    this.cmbShipCompany.Text = drOrder["logisticsCompany"].ToString();
                }

                // This runs after the selection, so any clearing of txtOtherCompany by
                // cmbShipCompany_SelectedIndexChanged happens first. For a company whose display
                // text contains "其他", the stored free-text name is then shown in the box.
                if (Renrafen.CommonUtil.DataConvert.ToString(cmbShipCompany.Text).Contains("其他"))
                {
                    this.txtOtherCompany.Text = Renrafen.CommonUtil.DataConvert.ToString(drOrder["logisticsCompany"]);
                }
                else
                {
                    this.txtOtherCompany.Text = string.Empty;
                }
            }
            this.txtShipNum.Text = drOrder["logisticsNo"].ToString();
            //卖家实际发货时间
            if (!string.IsNullOrEmpty(drOrder["deliveryTime"].ToString()))
            {
                this.txtSendTime.Text = Renrafen.CommonUtil.DataConvert.ToDateTime(drOrder["deliveryTime"]).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                txtSendTime.Text = "";
            }

            //预计到货时间
            if (Renrafen.CommonUtil.DataConvert.ToInt(drOrder["deliveryDays"]) > 0)
            {
                // The stored day count is turned into the item's text: 7 becomes "7天", which is
                // one of the designer items.
                this.cmbArriveTime.SelectedItem = Renrafen.CommonUtil.DataConvert.ToString(drOrder["deliveryDays"]) + "天";
            }
            else
            {
                // With no positive deliveryDays, index 2 is selected, which is "3天" in the
                // designer's item list.
                this.cmbArriveTime.SelectedIndex = 2;//选择3天
            }
            //付款时间
            if (!string.IsNullOrEmpty(drOrder["payTime"].ToString()))
            {
                this.txtPayTime.Text = Renrafen.CommonUtil.DataConvert.ToDateTime(drOrder["payTime"]).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                txtPayTime.Text = "";
            }
            // The DTO keeps the raw receiver fields that btnSave_Click writes back, separate from
            // the formatted text shown on screen.
            deliveryPrdDTO.receiverDistrict = Renrafen.CommonUtil.DataConvert.ToString(drOrder["receiverDistrict"]); //详细地址
            deliveryPrdDTO.receiverDistrictID = Renrafen.CommonUtil.DataConvert.ToInt(drOrder["receiverDistrictID"]); //收件地区ID
            deliveryPrdDTO.receiverAddress = Renrafen.CommonUtil.DataConvert.ToString(drOrder["receiverStreetAddress"]);
            deliveryPrdDTO.receiverName = Renrafen.CommonUtil.DataConvert.ToString(drOrder["receiverName"]);
            deliveryPrdDTO.receiverPhone = Renrafen.CommonUtil.DataConvert.ToString(drOrder["receiverPhone"]);
            deliveryPrdDTO.receiverZip = Renrafen.CommonUtil.DataConvert.ToString(drOrder["receiverZip"]);
            deliveryPrdDTO.ShopID = Renrafen.CommonUtil.DataConvert.ToInt(shopId);
            deliveryPrdDTO.OrderID = Renrafen.CommonUtil.DataConvert.ToInt(drOrder["id"]);
            deliveryPrdDTO.receiverMobile = Renrafen.CommonUtil.DataConvert.ToString(drOrder["receiverMobile"]);


            //买家收货地址
            string receiverDistrict = null;
            // A positive district id is turned into district text by GetAddressInfo, which returns
            // it through the ref argument. Otherwise the stored district text is used as it is.
            if (Renrafen.CommonUtil.DataConvert.ToInt(drOrder["receiverDistrictID"]) > 0)
            {
                OrderBatchPostPrdController batchCtrl = new OrderBatchPostPrdController();
                batchCtrl.GetAddressInfo(deliveryPrdDTO.receiverDistrictID, ref receiverDistrict);  // 区域ID,
            }
            else
            {
                receiverDistrict = Renrafen.CommonUtil.DataConvert.ToString(drOrder["receiverDistrict"]);
            }
            // The display string joins district and street with a space, then zip, name and phone
            // with full-width commas.
            this.txtBuyerAddress.Text = receiverDistrict + " "
                + Renrafen.CommonUtil.DataConvert.ToString(drOrder["receiverStreetAddress"]) + "，"
                + Renrafen.CommonUtil.DataConvert.ToString(drOrder["receiverZip"]) + "，"
                + Renrafen.CommonUtil.DataConvert.ToString(drOrder["receiverName"]) + "，"
                + Renrafen.CommonUtil.DataConvert.ToString(drOrder["receiverPhone"]);
            this.txtBuyerAddress.Tag = Renrafen.CommonUtil.DataConvert.ToString(drOrder["receiverDistrictID"]);

            deliveryPrdDTO.deliveryAddressId = Renrafen.CommonUtil.DataConvert.ToInt(drOrder["deliveryAddressId"]);
            deliveryPrdDTO.deliveryAddress = Renrafen.CommonUtil.DataConvert.ToString(drOrder["deliveryAddress"]);

            this.txtConsignerAddress.Text = drOrder["deliveryAddress"].ToString(); //发货地址 str

            // The grid reads the product table by its column names. The selection is cleared so no
            // row starts out highlighted.
            this.dgvOrderProduct.DataSource = orderSet.Tables["order_product"];
            this.dgvOrderProduct.ClearSelection();
            this.orderSet = orderSet;
        }

        /// <summary>
        /// 清空界面
        /// </summary>
        public void ClearUCL()
        {
            // Resets the order, buyer and sender text boxes, returns to the first tab and unbinds
            // the grid. Fields such as orderId, shopId and deliveryPrdDTO, and the three
            // buyer-defined boxes, keep their values.
            this.txtTag.Text = string.Empty;
            this.txtShippingType.Text = null;
            this.txtOrderCode.Text = null;
            this.txtTradeTime.Text = null;
            this.txtState.Text = null;
            this.txtNickName.Text = null;
            this.txtEmail.Text = null;
            this.txtTotal.Text = null;
            this.txtShip.Text = null;
            this.txtActualPrice.Text = null;
            this.txtReceiver.Text = null;
            this.txtAddress.Text = null;
            this.txtZipCode.Text = null;
            this.txtBuyPhone.Text = null;
            this.txtLeaveWord.Text = null;
            this.txtShipNum.Text = null;
            this.txtSendTime.Text = null;
            this.txtPayTime.Text = null;
            this.txtSellerMessage.Text = null;
            this.txtConsignerAddress.Text = null;
            this.myTabControl1.SelectedIndex = 0;
            this.dgvOrderProduct.DataSource = null;
        }
        //保存订单基本信息
        public bool GetSaveMessage(ref OrderSaveMessageDTO dto)
        {
            // Fills the caller's DTO from the controls. The return value is false only when the
            // freight text does not parse as a decimal, and the method keeps filling the DTO after
            // that.
            bool ret = true;
            dto.buyerCustom1 = this.txtBuyerCustom1.Text.Trim();
            dto.buyerCustom2 = this.txtBuyerCustom2.Text.Trim();
            dto.buyerCustom3 = this.txtBuyerCustom3.Text.Trim();
            dto.logisticsNo = this.txtShipNum.Text.Trim();
            dto.tag = this.txtTag.Text.Trim();
            List<LoginsiticsBillProDTO> proDTOList = new List<LoginsiticsBillProDTO>();
            LoginsiticsBillProDTO proDTO;
            // One entry is built per grid row. Each entry carries the hidden id and bill_order_id
            // columns along with the two editable cells.
            foreach (DataGridViewRow dr in this.dgvOrderProduct.Rows)
            {
                proDTO = new LoginsiticsBillProDTO();
                proDTO.id = dr.Cells["id"].Value.ToString();
                proDTO.billId = dr.Cells["bill_order_id"].Value.ToString();
                proDTO.proShortName = dr.Cells["proShortName"].Value.ToString();
                proDTO.invoiceTitle = dr.Cells["invoiceTitle"].Value.ToString();
                proDTOList.Add(proDTO);
            }
            // With an empty grid, dto.orderPro is left as the caller supplied it.
            if (proDTOList.Count > 0)
            {
                dto.orderPro = proDTOList;
            }
            // An empty freight box leaves realPostFee unset. Non-empty text is parsed with
            // Convert.ToDecimal under the current culture.
            if (!string.IsNullOrEmpty(this.txtTruePrice.Text.Trim()))
            {
                decimal freight = 0;
                try
                {
                    freight = Convert.ToDecimal(this.txtTruePrice.Text.Trim());
                }
                catch
                {
                    ret = false;
                    this.txtTruePrice.Focus();
                    this.txtTruePrice.SelectAll();
                    MessageBox.Show("请正确填写实际运费", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                }
                dto.realPostFee = Convert.ToDecimal(String.Format("{0:2}", freight.ToString()));
            }
            // Returns the text of the hidden copy-path box, which may have been filled by the
            // browse button.
            dto.deliveryCopy = this.txtShipUrl.Text;//快递单复印件
            return ret;
        }

        /// <summary>
        /// 设置样式
        /// </summary>
        private void SetStyle()
        {
            DataGridViewCellStyle style = null;
            foreach (DataGridViewRow dr in dgvOrderProduct.Rows)
            {
                if (dr.Cells["statename"].Value.ToString() == "退款中")
                {
                    style = new DataGridViewCellStyle();
                    style.ForeColor = Color.Blue;
                    style.Font = new Font(this.Font, FontStyle.Underline);
                    dr.Cells["statename"].Style = style;
                }
            }
        }

        private void dgvOrderProduct_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row have a negative row index and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            DataGridView view = sender as DataGridView;
            // The column is found by its header text, so renaming the product-name header in the
            // designer would stop this link from opening.
            if (view.Columns[e.ColumnIndex].HeaderText == "商品名称")
            {
                System.Data.DataRowView drv = view.Rows[e.RowIndex].DataBoundItem as System.Data.DataRowView;
                // The ASIN comes from the bound DataRowView, which is the same source the
                // productOnlineKey column shows.
                string onlinkKey = drv["productOnlineKey"].ToString();

                // The configured value is a format string with {0} for the ASIN. When it is empty,
                // url stays empty and is still passed to the browser call.
                string orderProductUrl = NetShop.OperateUtil.SysConfig.GetSysConfig("Url", "Amazon", "OrderProductUrl");
                string url = string.Empty;
                if (!string.IsNullOrEmpty(orderProductUrl))
                {
                    url = string.Format(orderProductUrl, onlinkKey);
                }
                NetShop.Common.CommonMethod.OpenUrlUseDefaultBrowser(url);
            }
        }

        private void dgvOrderProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // The hidden row-header column reports a negative column index. Stopping here avoids
            // indexing Columns with it.
            if (e.ColumnIndex < 0)
            {
                return;
            }
            DataGridView view = sender as DataGridView;
            // Only the short-name and invoice-title columns, found by header text, are put into
            // edit mode. BeginEdit(true) selects all of the cell's contents.
            if (view.Columns[e.ColumnIndex].HeaderText == "商品简称(可输入,用于快递单打印)")
            {
                view.BeginEdit(true);
            }
            else if (view.Columns[e.ColumnIndex].HeaderText == "发票抬头")
            {
                view.BeginEdit(true);

            }
            else
            {
                // Any other column clicked becomes read-only. This keeps the order data in the
                // grid from being edited.
                view.Columns[e.ColumnIndex].ReadOnly = true;
            }
        }
        /// <summary>
        /// "快递单复印件"文本框后的浏览按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLook_Click(object sender, EventArgs e)
        {
            //允许图片的格式
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = @"所有图片|*.bmp;*.jpg;*.gif;*.png;*.jpeg|BMP图片(*.bmp)|*.bmp
                            |JPG图片(*.jpg)|*.jpg|GIF图片(*.gif)|*.gif|PNG图片(*.png)|*.png|JPEG图片(*.jpeg)|*.jpeg";
            // The dialog result is not checked. On cancel FileName is empty, so the path box is
            // cleared.
            fileDialog.ShowDialog();
            this.txtShipUrl.Text = fileDialog.FileName;
        }

        /// <summary>
        /// "运单跟踪"链接label操作
        /// 调用系统的浏览器访问并打开相应的页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkShipTrack_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The query string adds the logged-in user's sequence to the configured tool URL.
                // The string is built by concatenation, so the empty check below only ever sees a
                // non-empty value.
                string url = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "NetToolUrl", "Ems")
                  + "?loginSequence=" + LoginOnLine.CurLoginUser.Sequence;
                if (!string.IsNullOrEmpty(url))
                {
                    CommonMethod.OpenUrlUseDefaultBrowser(url);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog("打开查询物流信息页面失败：" + ex.Message);
                MessageBox.Show("打开查询物流信息页面失败!");
            }
        }

        /// <summary>
        /// 联系买家的链接label点击事件
        /// 调用内置的浏览器访问页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myLinkLabel1_Click(object sender, EventArgs e)
        {
            MainUCL frmMain = MainUCL.GetMainUCL();
            string url = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "FormBrowser", "ToBuyer");
            // The order code is appended with "&", so the configured URL must already contain a
            // query string. The page opens as a new tab in the main window's browser.
            url = url + "&orderID=" + this.txtOrderCode.Text.Trim();
            frmMain.CreateNewTabOfWebBrowser(url);
        }

        /// <summary>
        /// 订单商品界面单元格的编辑完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            DataGridView view = sender as DataGridView;
            // The column is chosen by header text, which must match the designer header exactly,
            // including its full-width parentheses.
            if (view.Columns[e.ColumnIndex].HeaderText == "商品简称(可输入,用于快递单打印)")//对订单商品简称保存
            {
                // The edited text is written into the cell value so the bound row holds the new
                // short name before it is read back below.
                view[e.ColumnIndex, e.RowIndex].Value = Renrafen.CommonUtil.DataConvert.ToString(view[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
                OrderItemShortNameDTO dto = new OrderItemShortNameDTO();
                // The short name is saved by product keys (ASIN, SKU, name) and shopId rather than
                // by the order-item row id.
                dto.ItemShortName = Renrafen.CommonUtil.DataConvert.ToString(view[e.ColumnIndex, e.RowIndex].Value);
                dto.OnlineKey = Renrafen.CommonUtil.DataConvert.ToString(view["productOnlineKey", e.RowIndex].Value);
                dto.Code = Renrafen.CommonUtil.DataConvert.ToString(view["proCode", e.RowIndex].Value);
                dto.ItemName = Renrafen.CommonUtil.DataConvert.ToString(view["productName", e.RowIndex].Value);
                dto.shopId = shopId; //保存在外层控件给的值
                try
                {
                    // An empty short name skips the save. The return inside try leaves the cell
                    // empty without reaching the controller.
                    if (string.IsNullOrEmpty(dto.ItemShortName))
                    {
                        return;
                    }
                    controller.SaveShortTitle(dto);
                }
                catch (Exception ex)
                {
                    ExceptionLog.WriteLog(ex.Message);
                    MessageBox.Show("保存订单商品简称失败");
                }
            }
            else if (view.Columns[e.ColumnIndex].HeaderText == "发票抬头")//对订单发票抬头进行保存
            {
                view[e.ColumnIndex, e.RowIndex].Value = Renrafen.CommonUtil.DataConvert.ToString(view[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
                LoginsiticsBillProDTO dto = new LoginsiticsBillProDTO();
                // The invoice title is saved with the item's id and bill_order_id from the hidden
                // columns. An empty id skips the save.
                dto.id = Renrafen.CommonUtil.DataConvert.ToString(view["id", e.RowIndex].Value);
                dto.billId = Renrafen.CommonUtil.DataConvert.ToString(view["bill_order_id", e.RowIndex].Value); //订单商品ID
                dto.proShortName = Renrafen.CommonUtil.DataConvert.ToString(view["proShortName", e.RowIndex].Value);
                dto.invoiceTitle = Renrafen.CommonUtil.DataConvert.ToString(view["invoiceTitle", e.RowIndex].Value);
                try
                {
                    if (string.IsNullOrEmpty(dto.id))
                    {
                        return;
                    }
                    controller.saveInvoiceTitle(dto);
                }
                catch (Exception ex)
                {
                    ExceptionLog.WriteLog(ex.Message);
                    MessageBox.Show("保存订单发票抬头失败");
                }
            }
            else
            {
                // Ending an edit in any other column marks that column read-only, the same as
                // CellClick does.
                view.Columns[e.ColumnIndex].ReadOnly = true;
            }
        }

        /// <summary>
        /// 保存按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {

            OrderSaveMessageDTO dto = new OrderSaveMessageDTO();
            dto.buyerCustom1 = this.txtBuyerCustom1.Text.Trim();
            dto.buyerCustom2 = this.txtBuyerCustom2.Text.Trim();
            dto.buyerCustom3 = this.txtBuyerCustom3.Text.Trim();
            dto.deliveryCopy = this.txtShipUrl.Text.Trim();
            // The day count is the text before the last "天". For example, "15天" gives LastIndexOf
            // 2, Substring(0, 2) is "15", and the result is 15.
            dto.deliveryDays = Renrafen.CommonUtil.DataConvert.ToInt(cmbArriveTime.SelectedItem.ToString().Substring(0, cmbArriveTime.SelectedItem.ToString().LastIndexOf("天")));
            // Index 0 is "自己联系物流" and is saved as 0. Every other index is saved as 1.
            dto.logisticsType = cmbShipWay.SelectedIndex == 0 ? 0 : 1;
            dto.tag = this.txtTag.Text.Trim();
            dto.sellerMsg = this.txtSellerMessage.Text.Trim();
            // The receiver and sender values come from the shared DTO, so edits made in either
            // address dialog are saved here instead of the text on screen.
            if (deliveryPrdDTO != null)
            {
                dto.receiverName = deliveryPrdDTO.receiverName;
                dto.receiverDistrict = deliveryPrdDTO.receiverDistrict;
                dto.receiverDistrictID = deliveryPrdDTO.receiverDistrictID;
                dto.receiverMobile = deliveryPrdDTO.receiverMobile;
                dto.receiverPhone = deliveryPrdDTO.receiverPhone;
                dto.receiverStreetAddress = deliveryPrdDTO.receiverAddress;
                dto.receiverZip = deliveryPrdDTO.receiverZip;
                dto.deliveryAddress = deliveryPrdDTO.deliveryAddress;
                dto.deliveryAddressId = deliveryPrdDTO.deliveryAddressId;

            }
            if (!string.IsNullOrEmpty(this.txtTruePrice.Text.Trim()))
            {
                decimal freight = 0;
                try
                {
                    freight = Convert.ToDecimal(this.txtTruePrice.Text.Trim());
                }
                catch
                {
                    this.txtTruePrice.Focus();
                    this.txtTruePrice.SelectAll();
                    MessageBox.Show("请正确填写实际运费", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Unparseable freight stops the save before anything is sent, leaving the
                    // focus on the freight box with its text selected.
                    return;
                }
                dto.realPostFee = Convert.ToDecimal(String.Format("{0:2}", freight.ToString()));
            }
            dto.logisticsNo = this.txtShipNum.Text.Trim();
            // When a company is picked, its id comes from the "id" value member. The name comes
            // from txtOtherCompany when the display text contains "其他", otherwise from the combo
            // text.
            if (this.cmbShipCompany.SelectedIndex > -1)
            {
                dto.logisticsCompanyId = Renrafen.CommonUtil.DataConvert.ToInt(this.cmbShipCompany.SelectedValue);
                if (Renrafen.CommonUtil.DataConvert.ToString(cmbShipCompany.Text).Contains("其他"))
                {
                    dto.logisticsCompany = this.txtOtherCompany.Text;
                }
                else
                {
                    dto.logisticsCompany = this.cmbShipCompany.Text;
                }
            }
            else
            {
                // No selection saves no company name and id 0.
                dto.logisticsCompany = null;
                dto.logisticsCompanyId = 0;
            }
            dto.id = orderId.ToString();
            // Success and failure both end in a message box. On failure the exception text is
            // logged first.
            try
            {
                controller.SaveMessage(dto);
                MessageBox.Show("保存成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex.Message);
                MessageBox.Show("保存失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        private void btnBuyerAddress_Click(object sender, EventArgs e)
        {
            // The dialog gets the current shared DTO. On OK its Tag is expected to hold the edited
            // DeliveryProductDTO.
            EditReciverInfoFrom buyerView = new EditReciverInfoFrom(deliveryPrdDTO);
            if (buyerView.ShowDialog() == DialogResult.OK)
            {
                // The shared DTO is replaced by the dialog's result. This is what btnSave_Click
                // later reads.
                deliveryPrdDTO = buyerView.Tag as DeliveryProductDTO;
                if (deliveryPrdDTO == null)
                {
                    return;
                }
                string address = null;

                OrderBatchPostPrdController batchCtrl = new OrderBatchPostPrdController();
                batchCtrl.GetAddressInfo(deliveryPrdDTO.receiverDistrictID, ref address);
                // For an Amazon shop, the stored district text is shown. For other systems, the
                // district text from GetAddressInfo is shown and the mobile number is added.
                if (sysid == (int)SysInfoEnum.Amazon)
                {
                    this.txtBuyerAddress.Text = deliveryPrdDTO.receiverDistrict + " " + deliveryPrdDTO.receiverAddress + "，" + deliveryPrdDTO.receiverZip + "，" + deliveryPrdDTO.receiverName + "，" + deliveryPrdDTO.receiverPhone;
                    this.txtBuyerAddress.Tag = deliveryPrdDTO.receiverDistrictID;
                }
                else
                {
                    this.txtBuyerAddress.Text = address + " " + deliveryPrdDTO.receiverAddress + "，" + deliveryPrdDTO.receiverZip + "，" + deliveryPrdDTO.receiverName + "，" + deliveryPrdDTO.receiverMobile + "，" + deliveryPrdDTO.receiverPhone;
                    this.txtBuyerAddress.Tag = deliveryPrdDTO.receiverDistrictID;
                }
            }
            buyerView.Close();

        }

        private void btnSellerAddress_Click(object sender, EventArgs e)
        {
            // Without a shared DTO there is no sender address id to edit, so the dialog is not
            // opened.
            if (deliveryPrdDTO == null)
            {
                return;
            }
            // The dialog opens on the current sender address id for this shop and system. sysid is
            // passed as a string.
            EditDeliveryAddressFrom sellerView = new EditDeliveryAddressFrom(deliveryPrdDTO.deliveryAddressId, shopId, Renrafen.CommonUtil.DataConvert.ToString(sysid));
            // Both the OK and non-OK paths read the dialog's Tag as a DeliveryAddressDTO. The
            // difference is that a null Tag after a non-OK close clears the sender text.
            if (sellerView.ShowDialog() == DialogResult.OK)
            {
                DeliveryAddressDTO dto = new DeliveryAddressDTO();
                dto = sellerView.Tag as DeliveryAddressDTO;
                if (dto != null)
                {
                    this.txtConsignerAddress.Text = dto.Address + " " + dto.StreetAddress + "，" + dto.Zip + "，" + dto.DeliveryName + "，" + dto.Telephone + "，" + dto.Mobile;
                    this.txtConsignerAddress.Tag = Convert.ToInt32(dto.ID);
                    // The new id and formatted text are written into the shared DTO so
                    // btnSave_Click saves the chosen sender address.
                    deliveryPrdDTO.deliveryAddressId = dto.ID;
                    deliveryPrdDTO.deliveryAddress = this.txtConsignerAddress.Text;
                }
            }
            else
            {
                DeliveryAddressDTO dto = new DeliveryAddressDTO();
                dto = sellerView.Tag as DeliveryAddressDTO;
                if (dto == null)
                {
                    this.txtConsignerAddress.Text = null;
                }
                else
                {
                    this.txtConsignerAddress.Text = dto.Address + " " + dto.StreetAddress + "，" + dto.Zip + "，" + dto.DeliveryName + "，" + dto.Telephone + "，" + dto.Mobile;
                    this.txtConsignerAddress.Tag = Convert.ToInt32(dto.ID);
                    deliveryPrdDTO.deliveryAddressId = dto.ID;
                    deliveryPrdDTO.deliveryAddress = this.txtConsignerAddress.Text;
                }
            }
            sellerView.Close();

        }

        private void cmbShipWay_SelectedValueChanged(object sender, EventArgs e)
        {
            // Index -1 happens when the selection is cleared. It is skipped so only a real choice
            // is acted on.
            if (cmbShipWay.SelectedIndex == -1)
            {
                return;
            }
            if (this.cmbShipWay.SelectedIndex == 1)
            {
                // Index 1 is "无需物流". Choosing it clears the company selection, and btnSave_Click
                // then saves no company and id 0.
                this.cmbShipCompany.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 选择物流公司事件
        /// 更改文本框是否可进行输入操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShipCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a company whose display text contains "其他" makes the free-text box editable.
            // Any other choice locks and empties it.
            if (Renrafen.CommonUtil.DataConvert.ToString(cmbShipCompany.Text).Contains("其他"))
            {
                this.txtOtherCompany.ReadOnly = false;
            }
            else
            {
                this.txtOtherCompany.ReadOnly = true;
                this.txtOtherCompany.Text = string.Empty;
            }
        }
        /// <summary>
        /// 根据订单状态是否对订单信息设置只读或是允许编辑
        /// </summary>
        /// <param name="state">订单状态 0隐藏买家购买信息和发货信息；1可编辑；其他状态只读</param>
        public void SetTabShow(int state)
        {
            // State 0 removes the buyer and shipping tabs. Each removal is checked first, so
            // repeated calls do nothing more.
            if (state == 0) //以发货
            {
                if (myTabControl1.Contains(tabPage2))
                {
                    this.myTabControl1.TabPages.Remove(tabPage2);
                }
                if (myTabControl1.Contains(tabPage3))
                {
                    this.myTabControl1.TabPages.Remove(tabPage3);
                }
            }
            else
            {
                // The tabs are inserted back at indexes 1 and 2, in that order, so the buyer tab
                // always comes before the shipping tab after the basic tab.
                if (!myTabControl1.Contains(tabPage2))
                {
                    this.myTabControl1.TabPages.Insert(1, tabPage2);
                }
                if (!myTabControl1.Contains(tabPage3))
                {
                    this.myTabControl1.TabPages.Insert(2, tabPage3);
                }
                // State 1 enables every shipping input except the send time, which stays read-only
                // in both branches. Any other non-zero state disables or locks them all.
                if (state == 1)//未发货
                {
                    this.cmbShipWay.Enabled = true;
                    this.cmbShipCompany.Enabled = true;
                    this.cmbArriveTime.Enabled = true;
                    this.txtSendTime.ReadOnly = true;
                    this.txtTruePrice.ReadOnly = false;
                    this.txtShipNum.ReadOnly = false;
                    this.txtSellerMessage.ReadOnly = false;
                    this.txtTag.ReadOnly = false;
                    this.txtBuyerCustom1.ReadOnly = false;
                    this.txtBuyerCustom2.ReadOnly = false;
                    this.txtBuyerCustom3.ReadOnly = false;
                    this.lnkShipTrack.Enabled = true;
                    this.btnBuyerAddress.Enabled = true;
                    this.btnSellerAddress.Enabled = true;
                    this.btnSave.Enabled = true;
                    this.txtOtherCompany.ReadOnly = false;
                }
                else //已经发货，只能查阅，不再允许编辑的状态
                {
                    this.cmbShipWay.Enabled = false;
                    this.cmbShipCompany.Enabled = false;
                    this.cmbArriveTime.Enabled = false;
                    this.txtSendTime.ReadOnly = true;
                    this.txtTruePrice.ReadOnly = true;
                    this.txtShipNum.ReadOnly = true;
                    this.txtBuyerAddress.ReadOnly = true;
                    this.txtConsignerAddress.ReadOnly = true;
                    this.txtSellerMessage.ReadOnly = true;
                    this.txtTag.ReadOnly = true;
                    this.txtBuyerCustom1.ReadOnly = true;
                    this.txtBuyerCustom2.ReadOnly = true;
                    this.txtBuyerCustom3.ReadOnly = true;
                    this.lnkShipTrack.Enabled = false;
                    this.btnBuyerAddress.Enabled = false;
                    this.btnSellerAddress.Enabled = false;
                    this.btnSave.Enabled = false;
                    this.txtOtherCompany.ReadOnly = true;
                }
            }
        }
    }
}
