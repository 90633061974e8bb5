/*
 * Shows one order from a DataSet on three tabs and lets the user edit its logistics, notes, custom
 * fields, addresses and item short names, saving them through the controllers. BindOrder fills the
 * fields from the first row of the "order" table, stores the order id, shop id and system id,
 * refills a DeliveryProductDTO, and then binds the "order_product" rows to the grid. That DTO is
 * the shared state between the screens: the two address buttons update or replace it, and
 * btnSave_Click copies it into the save DTO, so BindOrder has to run before either button is used.
 * The ship-way combo decides which company list the company combo shows and which logistics fields
 * can be edited.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShopEngine;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Common;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OrderCommon;

namespace NetShop.Client.ObdeVio.Trade.UCL
{
    public partial class QQOrderDetailUCL : BaseUC
    {
        /// <summary>
        /// Used to look up the shop entity, save item short names and save the order message. It is
        /// public, so a caller can replace it after construction.
        /// </summary>
        public OrderDetailController controller = null;  
        /// <summary>
        /// Assigned as the last step of BindOrder, so an early return leaves the previously bound
        /// set here.
        /// </summary>
        private System.Data.DataSet orderSet;
        /// <summary>
        /// Id of the bound order. btnSave_Click sends it as a string, and it is 0 until an order
        /// has been bound.
        /// </summary>
        private int orderId = 0;

        /// <summary>
        /// Read from the order row's detailUrl column on each bind.
        /// </summary>
        private string detailUrl;
        /// <summary>
        /// Order state read by BindOrder. A value of 1 or -1 disables the tracking link.
        /// </summary>
        private int state;
        /// <summary>
        /// 是否是查看订单的调用过来，设置此属性为了区分是否是订单信息界面调用，不是的话有些地方要判断
        /// </summary>
        public bool isOrderDetailFrom = false;   

        /// <summary>
        /// Holds receiverPhone. It is combined with buyerTel into txtBuyPhone.
        /// </summary>
        private string buyerPhone;
        /// <summary>
        /// Holds receiverMobile, the second half of the combined phone text.
        /// </summary>
        private string buyerTel;

        /// <summary>
        /// Read from the order row. It goes to IMContext, the delivery DTO, short-name saves and
        /// the seller-address dialog.
        /// </summary>
        private int shopId;

        /// <summary>
        /// Receiver and sender address state for the bound order. It is created here, refilled by
        /// BindOrder, replaced by the buyer-address dialog and copied into the save DTO.
        /// </summary>
        private DeliveryProductDTO deliveryPrdDTO;
        private int deliveryAddressId;
        /// <summary>
        /// System id of the order's shop. It selects the buyer-address text format and is passed as
        /// a string to the seller-address dialog.
        /// </summary>
        private int sysid;

        /// <summary>
        /// The controls must exist before the grid flag and the company list can be set, so
        /// InitializeComponent comes first.
        /// </summary>
        public QQOrderDetailUCL()
        {
            InitializeComponent();
            // Without this, binding a DataTable would add one column per DataColumn beside the
            // designer columns, which bind through their DataPropertyName.
            this.dgvOrderProduct.AutoGenerateColumns = false;  

            // A controller is created for every instance.
            controller = new OrderDetailController(); 
            deliveryPrdDTO = new DeliveryProductDTO();
            // Fills the company combo once so it has a list before any order is bound.
            AfterLoadTmp();
 
        }
        /// <summary>
        /// IM 必须有一个IM上下文对象
        /// </summary>
        public class IMContext
        {
            /// <summary>
            /// Account text that replaces the "{u}" placeholder in the configured URL.
            /// </summary>
            private string im;
            /// <summary>
            /// Read from the shop row but not used by the shown members.
            /// </summary>
            private int sysId;

            /// <summary>
            /// Looks up the sys_shop row by key to read its sysId and keeps the account as given.
            /// </summary>
            public IMContext(int shopid, string imAccount)
            {
                Entity shopSys = new DataUtil.Entity("sys_shop").FindByKey(shopid);
                sysId = shopSys.GetInt("sysId");
                im = imAccount;
            }
            /// <summary>
            /// 获取IM图标
            /// </summary>
            /// <returns></returns>
            public Bitmap GetBitmap()
            {
                // Returns the same resource image whatever the account.
                return NetShop.Client.Properties.Resources.qq;
            }
            /// <summary>
            /// 打开IM
            /// </summary>
            public void StartIM()
            {
                // Any failure while reading the config or opening the browser is logged and then
                // reported in a message box instead of being thrown.
                try
                {
                    string Im_Url = null;
                    // The URL template comes from the Login section of the application config. A
                    // null template means nothing is opened.
                    Im_Url = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Login", "QQUrl");                    
                    if (Im_Url == null) return;

                    // Every "{u}" is replaced, so a template containing "{u}" with account "123"
                    // opens that URL with "123" in its place.
                    Im_Url = Im_Url.Replace("{u}", im);
                    NetShop.Common.CommonMethod.OpenUrlUseDefaultBrowser(Im_Url);
                }
                catch (Exception e)
                {
                    ExceptionLog.WriteLog(e);
                    string msg = "启动QQ失败，请确认您已经安装了QQ程序。" ;
                    MessageBox.Show(msg, "甩手掌柜提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 装入时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OrderDetailUCL_Load(object sender, EventArgs e)
        {
            // Binding selects the first row by default, so the selection is cleared when the
            // control loads.
            dgvOrderProduct.ClearSelection();
        }
        /// <summary>
        /// Setter for the public isOrderDetailFrom flag.
        /// </summary>
        public void SetIsOrderDetailFrom(bool isRight)
        {
            this.isOrderDetailFrom = isRight;
        }
       

        /// <summary>
        /// 加载
        /// </summary>
        public void AfterLoadTmp()
        {
            // Rebinds the company combo to the default company table, with "name" shown and "id"
            // as the value. It is called from the constructor, from BindOrder and when ship way 0
            // is chosen.
            OrderBatchPostPrdController postPrdcontroller = new OrderBatchPostPrdController(); 
            DataTable dt =postPrdcontroller.GetQQShipCompany();

            this.cmbShipCompany.DataSource =dt;
            this.cmbShipCompany.DisplayMember = "name";
            this.cmbShipCompany.ValueMember = "id";
            // Binding a table selects its first row, so the index is reset to leave no company
            // chosen.
            this.cmbShipCompany.SelectedIndex = -1;
        }

        /// <summary>
        /// 绑定订单详细信息
        /// </summary>
        /// <param name="orderSet"></param>
        public void BindOrder(System.Data.DataSet orderSet)
        {
            // Clears first so that no field from the previous order survives an early return or a
            // missing column value.
            this.ClearUCL();

            if (orderSet == null)
            {
                this.ClearUCL();
                return;
            }

            // The "order" table must exist in the set, and only its first row is used.
            if (orderSet.Tables["order"].Rows.Count == 0)
            {
                this.ClearUCL();
                return;
            }
            DataRow order = orderSet.Tables["order"].Rows[0];

            // shippingType "0" puts the first ship way in place with the company disabled and the
            // number read-only. The logisticstype block below sets the ship way again.
            if (Renrafen.CommonUtil.DataConvert.ToString(order["shippingType"]) == "0")
            {
                this.cmbShipWay.SelectedIndex = 0;
                cmbShipCompany.SelectedIndex = -1;

                this.cmbShipCompany.Enabled = false;
                this.txtOtherCompanyName.Enabled = false;
                this.txtOtherCompanyName.Text = string.Empty;
                this.txtShipNum.Text = "";
                this.txtShipNum.ReadOnly = true;
            }

            OrderListController _contorller = new OrderListController();

            // The company name is resolved from logisticsCompanyId. "EMS" picks the third ship
            // way, which the later logisticstype block can override.
            string ShipCompany =_contorller.GetSysShipCompany(Renrafen.CommonUtil.DataConvert.ToInt(order["logisticsCompanyId"]));

            if (ShipCompany == "EMS")
            {
                this.cmbShipWay.SelectedIndex = 2;
            }

            // This id is what btnSave_Click saves against.
            orderId = Renrafen.CommonUtil.DataConvert.ToInt(order["id"]);
            this.txtOrderCode.Text = order["OrderCode"].ToString();
            if (!string.IsNullOrEmpty(order["TradeTime"].ToString()))
                this.txtTradeTime.Text = DataConvert.ToDateTime(order["TradeTime"]).ToString("yyyy-MM-dd HH:mm:ss");
            this.txtState.Text = NetShop.OperateUtil.OrderStateDictionary.Instance.ContainsKey(NetShop.OperateUtil.OrderStatusGetter.GetOrderStatus(order["state"])) ? NetShop.OperateUtil.OrderStateDictionary.Instance[NetShop.OperateUtil.OrderStatusGetter.GetOrderStatus(order["state"])] : string.Empty; // the order row has no orderStateName: named from its state as OrderDetailUCL names it
            this.txtName.Text = order["buyerName"].ToString();
            this.txtMobile.Text = order["buyerPhone"].ToString();             
             
            //订单链接
            this.detailUrl = DataConvert.ToString(order["detailUrl"]);
            
            // (int) on an object unboxes, so a DBNull or non-int state throws. The catch then
            // shows the incomplete-download message and leaves the link's enabled state unchanged.
            try
            {
                this.state = (int)order["state"];
                if (this.state == 1 || this.state == -1)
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
                MessageBox.Show("此订单下载不完全，请重新下载此订单。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // A non-empty cur* value takes precedence over the original amount. For example, a
            // DBNull curPayment converts to "", so payment 12.5 is shown as "12.50".
            if (string.IsNullOrEmpty(Convert.ToString(order["curPayment"])))
                this.txtTotal.Text = string.Format("{0:f2}", order["payment"]);
            else
                this.txtTotal.Text = string.Format("{0:f2}", order["curPayment"]);

            if (string.IsNullOrEmpty(Convert.ToString(order["curPostFee"])))
                this.txtShip.Text = string.Format("{0:f2}", order["postFee"]);
            else
                this.txtShip.Text = string.Format("{0:f2}", order["curPostFee"]);

            if (string.IsNullOrEmpty(Convert.ToString(order["curTotalFee"])))
                this.txtActualPrice.Text = string.Format("{0:f2}", order["totalFee"]);
            else
                this.txtActualPrice.Text = string.Format("{0:f2}", order["curTotalFee"]);

            // The same unboxing rule applies to shopId. The sysid comes from the shop entity.
            try
            {
                shopId = (int)order["shopId"];
                sysid = controller.GetShopEntityByShopId(DataConvert.ToInt(shopId)).GetInt("sysid");
                // Reloads the company list and clears its selection, which is why the company is
                // selected only further down.
                AfterLoadTmp();
            }
            catch
            {
                MessageBox.Show("此订单下载不完全，请重新下载此订单。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            string iMAccount = order["buyerIMAccount"].ToString();
            IMContext imo = new IMContext(shopId, iMAccount);
            this.txtTag.Text = DataConvert.ToString(order["buyerMemo"]);
            this.txtBuyerCustom1.Text = DataConvert.ToString(order["buyerCustom1"]);
            this.txtBuyerCustom2.Text = DataConvert.ToString(order["buyerCustom2"]);
            this.txtBuyerCustom3.Text = DataConvert.ToString(order["buyerCustom3"]);
            this.txtTruePrice.Text = string.Format("{0:f2}", order["realPostFee"]);
            this.txtShipNum.Text = DataConvert.ToString(order["logisticsNo"]);

            //收货信息
            this.txtReceiver.Text = DataConvert.ToString(order["receiverName"]);
            this.txtAddress.Text = DataConvert.ToString(order["buyerAddress"]);
            this.txtZipCode.Text = DataConvert.ToString(order["receiverZip"]);

            buyerPhone = DataConvert.ToString(order["receiverPhone"]);
            buyerTel = DataConvert.ToString(order["receiverMobile"]);


            // With both numbers the text is "phone,mobile", with only one it is that number, and
            // with neither it is empty.
            if (!string.IsNullOrEmpty(buyerPhone) && !string.IsNullOrEmpty(buyerTel))
                this.txtBuyPhone.Text = buyerPhone + "," + buyerTel;
            else
                if (!string.IsNullOrEmpty(buyerPhone) && string.IsNullOrEmpty(buyerTel))
                    this.txtBuyPhone.Text = buyerPhone;
                else
                    if (string.IsNullOrEmpty(buyerPhone) && !string.IsNullOrEmpty(buyerTel))
                        this.txtBuyPhone.Text = buyerTel;
                    else
                        this.txtBuyPhone.Text = "";


            // The same buyer message is shown on the basic tab and on the buyer tab.
            this.txtLeaveWord1.Text = order["buyerMessage"].ToString();
            this.txtLeaveWord.Text = order["buyerMessage"].ToString();

            if (!string.IsNullOrEmpty(order["TradeTime"].ToString()))
                this.txttradeTime2.Text = DataConvert.ToDateTime(order["TradeTime"]).ToString("yyyy-MM-dd HH:mm:ss");
            // An empty payTime leaves the field cleared. The literal sentinel text is compared as
            // a string and shown as blank, and any other value is reformatted.
            if (!string.IsNullOrEmpty(order["payTime"].ToString()))
            {
                if (order["payTime"].ToString().Equals("1970-01-01 -8:00:00"))
                {
                    this.txtPayTime.Text = "";
                }
                else
                {
                    this.txtPayTime.Text = DataConvert.ToDateTime(order["payTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            // receiptTime follows the same empty, sentinel and format rules as payTime.
            if (!string.IsNullOrEmpty(order["receiptTime"].ToString()))
            {
                if (order["receiptTime"].ToString().Equals("1970-01-01 -8:00:00"))
                {
                    this.txtConfirmDate.Text = "";
                }
                else
                {
                    this.txtConfirmDate.Text = DataConvert.ToDateTime(order["receiptTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
             
            // logisticstype values 1 to 4 map to combo indexes 0 to 3, and any other value maps to
            // 0. Each index change runs cmbShipWay_SelectedValueChanged.
            if (DataConvert.ToInt(order["logisticstype"]) == 1)
            {
                this.cmbShipWay.SelectedIndex = 0;
            }
            else if (DataConvert.ToInt(order["logisticstype"]) == 2)
            {
                // Setting an index that is already selected raises no change event, so the handler
                // is called directly to load the self-built company list.
                if (this.cmbShipWay.SelectedIndex == 1)
                    this.cmbShipWay_SelectedValueChanged(this.cmbShipWay, EventArgs.Empty);
                else
                    this.cmbShipWay.SelectedIndex = 1;
            }
            else if (DataConvert.ToInt(order["logisticstype"]) == 3)
            {
                this.cmbShipWay.SelectedIndex = 2;
            }
            else if (DataConvert.ToInt(order["logisticstype"]) == 4)
            {
                this.cmbShipWay.SelectedIndex = 3;
            }
            else
            {
                this.cmbShipWay.SelectedIndex = 0;
            }            

            // The company is chosen only when a list is bound. A positive id selects by
            // SelectedValue; otherwise the stored name is put in SelectedText. The free-text box
            // always gets the stored name.
            if (cmbShipCompany.DataSource != null)
            {
                if (DataConvert.ToInt(order["logisticsCompanyId"]) > 0)
                    this.cmbShipCompany.SelectedValue = DataConvert.ToString(order["logisticsCompanyId"]);
                else
                    this.cmbShipCompany.SelectedText = DataConvert.ToString(order["logisticsCompany"]);

                this.txtOtherCompanyName.Text = DataConvert.ToString(order["logisticsCompany"]);
            }
            this.txtShipNum.Text = order["logisticsNo"].ToString();            
             
            // An empty deliveryTime leaves the field cleared. The sentinel text shows the
            // not-yet-shipped wording, and any other value is reformatted.
            if (!string.IsNullOrEmpty(order["deliveryTime"].ToString()))
                if (order["deliveryTime"].ToString().Equals("1970-01-01 -8:00:00"))
                {
                    this.txtSendTime.Text = "尚未发货";
                }
                else
                {
                    this.txtSendTime.Text = DataConvert.ToDateTime(order["deliveryTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
            // A positive day count selects the matching item, so 5 selects "5天". Otherwise the
            // third item, "3天", is selected, the same default that ClearUCL uses.
            if (DataConvert.ToInt(order["deliveryDays"]) > 0)
                this.cmbArriveTime.SelectedItem = DataConvert.ToString(order["deliveryDays"]) + "天";
            else
                this.cmbArriveTime.SelectedIndex = 2;

            this.txtSellerMessage.Text = order["sellerMessage"].ToString();

            // Refilled from this order so the address dialogs and the save use this order's
            // receiver data.
            if (deliveryPrdDTO == null)
                deliveryPrdDTO = new DeliveryProductDTO();
            deliveryPrdDTO.receiverDistrict = DataConvert.ToString( order["receiverDistrict"]);
            deliveryPrdDTO.receiverDistrictID = DataConvert.ToInt(order["receiverDistrictID"]);
            deliveryPrdDTO.receiverAddress = DataConvert.ToString(order["receiverStreetAddress"]);
            deliveryPrdDTO.receiverName = DataConvert.ToString(order["receiverName"]);
            deliveryPrdDTO.receiverPhone = DataConvert.ToString(order["receiverPhone"]);
            deliveryPrdDTO.receiverZip = DataConvert.ToString(order["receiverZip"]);
            deliveryPrdDTO.ShopID = DataConvert.ToInt( shopId);
            deliveryPrdDTO.OrderID = DataConvert.ToInt(order["id"]);
            deliveryPrdDTO.receiverMobile =  DataConvert.ToString(order["receiverMobile"]);

            //是否获取 省份加地级 地址
            string district = null;
            if (DataConvert.ToInt(order["receiverDistrictID"]) > 0)
            {
                OrderBatchPostPrdController orderBatchPostPrdController = new OrderBatchPostPrdController();
                orderBatchPostPrdController.GetAddressInfo(deliveryPrdDTO.receiverDistrictID, ref district);
            }
            else
                district = DataConvert.ToString(order["receiverDistrict"]);

            // Joins address, zip, name, phone and mobile with full-width commas.
            this.txtBuyerAddress.Text = DataConvert.ToString(order["buyerAddress"]) + "，" + DataConvert.ToString(order["receiverZip"]) + "，" + DataConvert.ToString(order["receiverName"]) + "，" + DataConvert.ToString(order["receiverPhone"]) + "，" + DataConvert.ToString(order["receiverMobile"]);
            // The district id is kept as a string in Tag. btnBuyerAddress_Click reads it back with
            // DataConvert.ToInt.
            this.txtBuyerAddress.Tag = DataConvert.ToString(order["receiverDistrictID"]);

            //发货信息
            this.deliveryPrdDTO.deliveryAddressId = DataConvert.ToInt(order["deliveryAddressId"]);//发货地址编码

            // The sender address id and text are stored in the DTO for the seller-address dialog
            // and for the save.
            this.deliveryPrdDTO.deliveryAddress = DataConvert.ToString(order["deliveryAddress"]);
            this.txtConsignerAddress.Text = order["deliveryAddress"].ToString();

            // The product rows are bound before orderSet is stored.
            this.BindOrderProduct(orderSet.Tables["order_product"]);
           
            this.orderSet = orderSet;
        }

        /// <summary>
        /// 绑定订单商品详细信息
        /// </summary>
        /// <param name="table"></param>
        public void BindOrderProduct(DataTable table)
        {
            // Edits the rows in place before binding. adjustFee is normalised to a decimal, and
            // totalPrice = price × nums − adjustFee; for example, 25.00 × 3 − 5.00 = 70.00, shown
            // with the "C2" format.
            foreach (DataRow dr in table.Rows)
            {
                if (string.IsNullOrEmpty(DataConvert.ToString(dr["productSellProperty"])))
                {
                    dr["productSellProperty"] = DataConvert.ToString(dr["productSellProperty"]);
                }
                dr["adjustFee"] = DataConvert.ToDecimal(dr["adjustFee"]);
                dr["totalPrice"] = (DataConvert.ToDecimal(dr["price"]) * DataConvert.ToInt(dr["nums"])) - DataConvert.ToDecimal(dr["adjustFee"]);
            }

            // Setting DataSource to null first forces a rebind even when the same table instance
            // is passed again. The selection is then cleared.
            dgvOrderProduct.DataSource = null;
            dgvOrderProduct.DataSource = table;
            dgvOrderProduct.ClearSelection();
        }

        /// <summary>
        /// 清除界面内容
        /// </summary>
        public void ClearUCL()
        {            
            // Resets the display fields, the company selection, the arrival time (to the third
            // item) and the grid. The custom fields, the actual freight, the ship way and
            // deliveryPrdDTO keep their values.
            this.txtOrderCode.Text = null;
            this.txtTradeTime.Text = null;
            this.txtState.Text = null;
            this.txtName.Text = null;
            this.txtMobile.Text = null;
            this.txtTotal.Text = null;
            this.txtShip.Text = null;
            this.txtActualPrice.Text = null;
            this.txtTag.Text = null;
            this.txtReceiver.Text = null;
            this.txtAddress.Text = null;
            this.txtZipCode.Text = null;
            this.txtBuyPhone.Text = null;
            this.txtLeaveWord.Text = null;
            this.txtLeaveWord1.Text = null;
            this.txttradeTime2.Text = null;
            this.txtPayTime.Text = null;
            this.txtConfirmDate.Text = null;

            this.cmbShipCompany.SelectedIndex = -1;
            this.txtOtherCompanyName.Text = string.Empty;
            this.txtShipNum.Text = null;
            this.txtSendTime.Text = null;
            this.cmbArriveTime.SelectedIndex = 2;
            this.txtSellerMessage.Text = null;
            this.txtBuyerAddress.Text = null;
            this.txtConsignerAddress.Text = null;

            this.dgvOrderProduct.DataSource = null;
        }
        /// <summary>
        /// 获取修改物流、备注、自定义内容
        /// </summary>
        /// <param name="dto"></param>
        public bool GetSaveMessage(ref  OrderSaveMessageDTO dto)
        {
            // Copies the trimmed custom fields, the logistics number and the tag into the caller's
            // DTO. An empty actual freight leaves realPostFee as it was. A freight that fails to
            // parse focuses and selects the box, shows a message and makes the method return
            // false.
            bool isValid = true;
            dto.buyerCustom1 = this.txtBuyerCustom1.Text.Trim();
            dto.buyerCustom2 = this.txtBuyerCustom2.Text.Trim();
            dto.buyerCustom3 = this.txtBuyerCustom3.Text.Trim();
            dto.logisticsNo = this.txtShipNum.Text.Trim();
            dto.tag = this.txtTag.Text.Trim();
            if (!string.IsNullOrEmpty(this.txtTruePrice.Text.Trim()))
            {
                decimal tempreallpostfee = 0;
                try
                {
                    tempreallpostfee = Convert.ToDecimal(this.txtTruePrice.Text.Trim());
                }
                catch
                {
                    isValid = false;

                    this.txtTruePrice.Focus();
                    this.txtTruePrice.SelectAll();
                    MessageBox.Show("请正确填写实际运费", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                dto.realPostFee = Convert.ToDecimal(string.Format("{0:f2}", tempreallpostfee.ToString()));
            }
            return isValid;
        }
        /// <summary>
        /// Each row whose status cell text equals the literal gets a new blue, underlined style on
        /// that cell.
        /// </summary>
        private void SetStyle()
        {
            DataGridViewCellStyle cellstyle;
            foreach (DataGridViewRow dr in this.dgvOrderProduct.Rows)
            {
                if (dr.Cells["statename"].Value.ToString() == "退款中")
                {
                    cellstyle = new DataGridViewCellStyle();
                    cellstyle.ForeColor = Color.Blue;
                    cellstyle.Font = new Font(this.Font, FontStyle.Underline);
                    dr.Cells["statename"].Style = cellstyle;
                }
            }
        }

        private void dgvOrderProduct_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// 点击单元格时启用编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means a header click and a negative column index means the row
            // header, so both are ignored.
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex < 0)
                return;

            DataGridView dgv = sender as DataGridView;
            // The editable column is found by its header text, so changing the designer HeaderText
            // would stop this match. BeginEdit(true) selects all of the cell text.
            if (dgv.Columns[e.ColumnIndex].HeaderText == "商品简称(可输入,用于快递单打印)")
            {
                dgv.BeginEdit(true);
            }
            else
            {
                // Every other column is made read-only when it is clicked.
                dgv.Columns[e.ColumnIndex].ReadOnly = true;
            }
        }

        /// <summary>
        /// Works only for a Label whose Tag holds an IMContext. Any other Tag returns without
        /// action.
        /// </summary>
        private void lblIM_Click(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            IMContext context = lbl.Tag as IMContext;
            if (context == null)
                return;
            context.StartIM();
        }


        /// <summary>
        /// 编辑完单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Header and row-header indexes are ignored here, as in CellClick.
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex < 0)
                return;
            DataGridView dgv = sender as DataGridView;

            if (dgv.Columns[e.ColumnIndex].HeaderText == "商品简称(可输入,用于快递单打印)")
            {
                // The edited text is written back as a string so the bound row keeps the new short
                // name.
                dgv[e.ColumnIndex, e.RowIndex].Value = DataConvert.ToString(dgv[e.ColumnIndex, e.RowIndex].EditedFormattedValue);

                // The short name is sent with the row's online key, outer code and product name
                // from the hidden columns, plus the shop id. If the save fails, the error is
                // logged and reported, and the grid keeps the edited value.
                OrderItemShortNameDTO itemname = new OrderItemShortNameDTO();
                itemname.ItemShortName =DataConvert.ToString( dgv[e.ColumnIndex, e.RowIndex].Value);
                itemname.OnlineKey = DataConvert.ToString(dgv["productOnlineKey1", e.RowIndex].Value);
                itemname.Code =DataConvert.ToString(dgv["code", e.RowIndex].Value);
                itemname.ItemName = DataConvert.ToString(dgv["productName", e.RowIndex].Value);
                itemname.shopId = this.shopId;
                try
                {
                    controller.SaveShortTitle(itemname);
                }
                catch(Exception ex)
                {
                    ExceptionLog.WriteLog(ex.Message);
                    MessageBox.Show("保存订单商品简称失败");
                }
            }
            else
            {
                dgv.Columns[e.ColumnIndex].ReadOnly = true;
            }
        }

        //保存单据
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Builds its own save DTO from the controls rather than calling GetSaveMessage.
            OrderSaveMessageDTO _saveOrderDto = new OrderSaveMessageDTO();
            _saveOrderDto.buyerCustom1 = this.txtBuyerCustom1.Text.Trim();
            _saveOrderDto.buyerCustom2 = this.txtBuyerCustom2.Text.Trim();
            _saveOrderDto.buyerCustom3 = this.txtBuyerCustom3.Text.Trim();

            // The day count is the text before the last "天". For example, "15天" gives LastIndexOf
            // 2, Substring(0, 2) gives "15", and the result is 15.
            _saveOrderDto.deliveryDays = DataConvert.ToInt(this.cmbArriveTime.SelectedItem.ToString().Substring(0, this.cmbArriveTime.SelectedItem.ToString().LastIndexOf("天")));
            // This is the inverse of BindOrder's mapping: combo index 0 to 3 becomes type 1 to 4,
            // and any other index becomes 1.
            if (this.cmbShipWay.SelectedIndex == 0)
            {
                _saveOrderDto.logisticsType = 1;
            }
            else if (this.cmbShipWay.SelectedIndex == 1)
            {
                _saveOrderDto.logisticsType = 2;
            }
            else if (this.cmbShipWay.SelectedIndex == 2)
            {
                _saveOrderDto.logisticsType = 3;
            }
            else if (this.cmbShipWay.SelectedIndex ==3)
            {
                _saveOrderDto.logisticsType = 4;
            }
            else
            {
                _saveOrderDto.logisticsType = 1;
            }           

            _saveOrderDto.tag = this.txtTag.Text.Trim();
            _saveOrderDto.sellerMsg = this.txtSellerMessage.Text.Trim();

            // The receiver and sender address fields come from the DTO that BindOrder and the
            // address dialogs maintain.
            if (deliveryPrdDTO != null)
            {
                _saveOrderDto.receiverName = deliveryPrdDTO.receiverName;
                _saveOrderDto.receiverDistrict = deliveryPrdDTO.receiverDistrict;
                _saveOrderDto.receiverDistrictID = deliveryPrdDTO.receiverDistrictID;
                _saveOrderDto.receiverMobile = deliveryPrdDTO.receiverMobile;
                _saveOrderDto.receiverPhone = deliveryPrdDTO.receiverPhone;
                _saveOrderDto.receiverStreetAddress = deliveryPrdDTO.receiverAddress;
                _saveOrderDto.receiverZip = deliveryPrdDTO.receiverZip;
                _saveOrderDto.deliveryAddress = deliveryPrdDTO.deliveryAddress;
                _saveOrderDto.deliveryAddressId = deliveryPrdDTO.deliveryAddressId;
            }

            // An actual freight that does not parse aborts the whole save before anything is
            // written.
            if (!string.IsNullOrEmpty(this.txtTruePrice.Text.Trim()))
            {
                decimal tempreallpostfee = 0;
                try
                {
                    tempreallpostfee = Convert.ToDecimal(this.txtTruePrice.Text.Trim());
                }
                catch
                {
                    this.txtTruePrice.Focus();
                    this.txtTruePrice.SelectAll();
                    MessageBox.Show("请正确填写实际运费", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                _saveOrderDto.realPostFee = Convert.ToDecimal(string.Format("{0:2}", tempreallpostfee.ToString()));
            }

            _saveOrderDto.logisticsNo = this.txtShipNum.Text.Trim();

            // With a company chosen, the name comes from the combo text, or from the free-text box
            // when the "other" entry made it visible, and the id comes from SelectedValue. With no
            // company, the name is null and the id is 0.
            if (this.cmbShipCompany.SelectedIndex > -1)
            {
                _saveOrderDto.logisticsCompany = this.cmbShipCompany.Text;
                if (this.txtOtherCompanyName.Visible)
                {
                    _saveOrderDto.logisticsCompany = this.txtOtherCompanyName.Text;

                }
                _saveOrderDto.logisticsCompanyId = DataConvert.ToInt(this.cmbShipCompany.SelectedValue);
            }
            else
            {
                _saveOrderDto.logisticsCompany = null;

                _saveOrderDto.logisticsCompanyId = 0;
            }

            // Holds "0" if no order was ever bound.
            _saveOrderDto.id = DataConvert.ToString( this.orderId);
             
            try
            {
                // Success and failure are each reported in a message box, and a failure's message
                // is logged.
                controller.SaveMessage(_saveOrderDto);
                MessageBox.Show("保存成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(Exception ex)
            {
                ExceptionLog.WriteLog(ex.Message);
                MessageBox.Show("保存失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 修改买家地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBuyerAddress_Click(object sender, EventArgs e)
        {
            // The dialog receives the current address text, the district id from Tag and the
            // current DTO.
            EditReciverInfoFrom frmEdit = new EditReciverInfoFrom(this.txtBuyerAddress.Text, Renrafen.CommonUtil.DataConvert.ToInt(this.txtBuyerAddress.Tag), deliveryPrdDTO);

            if (frmEdit.ShowDialog() == DialogResult.OK)
            {
                // On OK, the dialog's Tag replaces the DTO. A null Tag returns straight away.
                deliveryPrdDTO = frmEdit.Tag as DeliveryProductDTO;
                if (deliveryPrdDTO == null)
                {
                    return;
                }
                string district = null;
                OrderBatchPostPrdController orderBatchPostPrdController = new OrderBatchPostPrdController();
                // The district name is looked up from the district id returned by the dialog.
                orderBatchPostPrdController.GetAddressInfo(deliveryPrdDTO.receiverDistrictID, ref district);

                // For this system value, the text uses receiverDistrict and the phone only, and
                // Tag is left unchanged. Otherwise the looked-up district, the mobile and the
                // phone are used, Tag is updated and the district name is stored in the DTO.
                if (sysid == (int)SysInfoEnum.Amazon)
                {
                    this.txtBuyerAddress.Text = deliveryPrdDTO.receiverDistrict + " " + deliveryPrdDTO.receiverAddress + "，" + deliveryPrdDTO.receiverZip + "，" + deliveryPrdDTO.receiverName + "，" + deliveryPrdDTO.receiverPhone;
                }
                else
                {
                    this.txtBuyerAddress.Text =  district + " " + deliveryPrdDTO.receiverAddress + "，" + deliveryPrdDTO.receiverZip + "，" + deliveryPrdDTO.receiverName  +  "，" + deliveryPrdDTO.receiverMobile+ "，" + deliveryPrdDTO.receiverPhone;
                    this.txtBuyerAddress.Tag = deliveryPrdDTO.receiverDistrictID;
                    deliveryPrdDTO.receiverDistrict = district;
                }
            }
            frmEdit.Close();
        }

        /// <summary>
        /// 卖家发货地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSellerAddress_Click(object sender, EventArgs e)
        {
            // Needs the delivery DTO, because the dialog starts from its address id.
            if (deliveryPrdDTO == null) return;
            EditDeliveryAddressFrom frmEdit = new EditDeliveryAddressFrom(deliveryPrdDTO.deliveryAddressId, this.shopId,Convert.ToString( this.sysid));
            if (frmEdit.ShowDialog() == DialogResult.OK)
            {
                DeliveryAddressDTO deliveryDTO = new DeliveryAddressDTO();
                deliveryDTO = frmEdit.Tag as DeliveryAddressDTO;
                // On OK, a returned address is formatted into the text box, and its id and text
                // update the DTO that btnSave_Click sends.
                if (deliveryDTO != null)
                {
                    this.txtConsignerAddress.Text = deliveryDTO.Address + " " + deliveryDTO.StreetAddress + "，" + deliveryDTO.Zip + "，" + deliveryDTO.DeliveryName + "，" + deliveryDTO.Telephone + "，" + deliveryDTO.Mobile;
                    this.txtConsignerAddress.Tag = Convert.ToInt32(deliveryDTO.ID);

                    deliveryPrdDTO.deliveryAddressId = deliveryDTO.ID;
                    deliveryPrdDTO.deliveryAddress = this.txtConsignerAddress.Text;
                }
            }
            else
            {
                DeliveryAddressDTO deliveryDTO = new DeliveryAddressDTO();
                deliveryDTO = frmEdit.Tag as DeliveryAddressDTO;
                // On any other result, the dialog's Tag is still read. A null Tag clears the text
                // but leaves the DTO's previous address, and a non-null Tag is applied as on OK.
                if (deliveryDTO == null)
                {
                    this.txtConsignerAddress.Text = null;//默认地址不存在
                }
                else
                {
                    this.txtConsignerAddress.Text = deliveryDTO.Address + " " + deliveryDTO.StreetAddress + "，" + deliveryDTO.Zip + "，" + deliveryDTO.DeliveryName + "，" + deliveryDTO.Telephone + "，" + deliveryDTO.Mobile;
                    this.txtConsignerAddress.Tag = Convert.ToInt32(deliveryDTO.ID);

                    deliveryPrdDTO.deliveryAddressId = deliveryDTO.ID;
                    deliveryPrdDTO.deliveryAddress = this.txtConsignerAddress.Text;
                }
            }
            frmEdit.Close();
        }

        private void lnkShipTrack_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The configured query page gets the current login sequence appended. An exception
                // here, such as a missing config entry or no current user, is logged and reported.
                string url = AppConfig.GetConfig("AppConfig", "NetToolUrl", "Ems") + "?loginSequence=" + OperateUtil.LoginOnLine.CurLoginUser.Sequence;
                if (!string.IsNullOrEmpty(url))
                {
                    NetShop.Common.CommonMethod.OpenUrlUseDefaultBrowser(url);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog("打开查询物流信息页面失败：" + ex.Message);
                MessageBox.Show("打开查询物流信息页面失败!");
            }
        }
        private void cmbShipWay_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no ship way selected, nothing is changed.
            if (this.cmbShipWay.SelectedIndex == -1) return;
            if (this.cmbShipWay.SelectedIndex == 0)
            {
                // Index 0 reloads the default company list. The company, free-text and number
                // fields are enabled only while the ship-way combo itself is enabled.
                AfterLoadTmp();

                if (this.cmbShipWay.Enabled)
                {
                    this.cmbShipCompany.Enabled = true;
                    this.txtOtherCompanyName.Enabled = true;

                    this.txtShipNum.Enabled = true;
                    this.txtShipNum.ReadOnly = false;
                }
            }
            if (this.cmbShipWay.SelectedIndex == 1)
            {
                // Index 1 binds the self-built company list. The DisplayMember and ValueMember set
                // by AfterLoadTmp stay in place, and Enabled is not changed, so a combo disabled
                // by index 2 stays disabled.
                this.cmbShipCompany.DataSource = new OrderBatchPostPrdController().GetSelfCreateLogistics();
                this.cmbShipCompany.SelectedIndex = -1;
                this.txtOtherCompanyName.Text = string.Empty;

                this.txtShipNum.ReadOnly = false;
            }
            if (this.cmbShipWay.SelectedIndex == 2)
            {
                // Index 2 clears and disables the company choice but keeps the logistics number
                // editable.
                this.cmbShipCompany.SelectedIndex = -1;
                this.cmbShipCompany.Enabled = false;
                this.txtOtherCompanyName.Enabled = false;

                this.txtOtherCompanyName.Text = string.Empty;

                this.txtShipNum.ReadOnly = false;
            }
            if (this.cmbShipWay.SelectedIndex == 3)
            {
                // Index 3 also empties the logistics number and makes it read-only.
                this.cmbShipCompany.SelectedIndex = -1;
                this.cmbShipCompany.Enabled = false;
                this.txtOtherCompanyName.Text = string.Empty;
                this.txtOtherCompanyName.Enabled = false;
                this.txtShipNum.Text = "";
                this.txtShipNum.ReadOnly = true;
            }
        }

        private void cmbShipCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A company whose text contains either spelling of "other" shrinks the combo to 73 and
            // shows the free-text box beside it. Any other company widens the combo to 150 and
            // hides the box: 92 + 150 = 242, the same right edge as the box at 171 + 71.
            // btnSave_Click reads the box's visibility to choose the saved name.
            if (this.cmbShipCompany.Text.Contains("其他") || this.cmbShipCompany.Text.Contains("其它"))
            {
                this.cmbShipCompany.Width = 73;
                this.txtOtherCompanyName.Visible = true;

                
            }
            else
            {
                this.cmbShipCompany.Width = 150;
                this.txtOtherCompanyName.Visible = false;
            }
        }
    }
}
