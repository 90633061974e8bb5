/*
 * Shows a dialog of checkboxes that choose which order fields go into an Excel export, and keeps
 * those choices as per-user settings. On construction each box takes its checked state from a
 * setting under the NetShopClient / SetExportOrders section, and a key falls back to true when no
 * value is stored. The select-all, clear-all and invert links change only the boxes on the tab
 * page and save nothing. Pressing OK writes every box back under the same keys as lowercase
 * "true"/"false" inside one database transaction, and reports DialogResult.OK only after the
 * commit; Cancel reports DialogResult.Cancel and writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NetShop.Client.Controller;
using NetShop.Controls;


namespace NetShop.OrderCommon
{
    /// <summary>
    /// 导出选项设置界面
    /// </summary>
    public partial class ExportExcelSetForm : Form
    {
        /// <summary>
        /// Created in the constructor and shared by ChangeControlsEnabled, which loads the
        /// settings, and btnOK_Click, which saves them. Every call passes the section NetShopClient
        /// and the group SetExportOrders.
        /// </summary>
        private OrderListController orderListController;        //订单管理控制器
        /// <summary>
        /// Replaced by the constructor argument, but only after ChangeControlsEnabled has run, so
        /// any code added to that method would still see the default 1.
        /// </summary>
        private int sysId = 1;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ExportExcelSetForm(int sysId)
        {
            // Must run first because it creates every checkbox that ChangeControlsEnabled writes
            // to. It also leaves all of them checked as the designer default.
            InitializeComponent();
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
            // The controller must exist before ChangeControlsEnabled runs, because that method
            // reads every setting through it.
            orderListController=new OrderListController();
            // Overrides the designer's all-checked state with the stored choices.
            ChangeControlsEnabled();
            this.sysId = sysId;
        }

        /// <summary>
        /// 根据用户配置修改控件状态
        /// </summary>
        private void ChangeControlsEnabled()
        {
            //订单项
            chkOrderCode.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "orderCode", "true"));
            // Each line reads one key, and the fourth argument "true" is the fallback used when
            // nothing is stored, so a first-time user sees every box checked. The string result
            // goes through DataConvert.ToBoolean, and each key name must match the one written in
            // btnOK_Click.
            chkProductName.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "productName", "true"));
            chkState.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "state", "true "));
            chkTradeTime.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "tradeTime", "true"));
            chkBuyerNick.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "buyerNick", "true"));
            chkBuyerPhone.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "buyerPhone", "true"));
            chkBuyerEmail.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "buyerEmail", "true"));
            chkBuyerMessage.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "buyerMessage", "true"));
            chkPostFee.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "postFee", "true"));
            chkNums.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "nums", "true"));
            chkPrice.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "price", "true"));
            chkTotalPrice.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "totalPrice", "true"));
            chkSkuOuterCode.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "skuOuterCode", "true"));
            chkTradeCode.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "tradeCode", "true"));
            chkReceiverName.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "receiverName", "true"));
            // The key is "Address" with a capital A, unlike its neighbours. btnOK_Click writes the
            // same spelling, and renaming one side without the other would lose the saved choice.
            chkAddress.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "Address", "true"));
            chkReceiverZip.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "receiverZip", "true"));
            chkLogisticsCompany.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "logisticsCompany", "true"));
            chkLogisticsNo.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "logisticsNo", "true"));
            chkReceiverTel.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "receiverTel", "true"));
            chkSellerMessage.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "sellerMessage", "true"));

            // Reads need not follow the write order in btnOK_Click because each key is
            // independent. For example, adjustFee is read second here but written after
            // ivcInformation there.
            chkShippingType.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "shippingType", "true"));
            chkAdjustFee.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "adjustFee", "true"));
            chkIvcRequirement.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "ivcRequirement", "true"));
            chkIvcCategory.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "ivcCategory", "true"));
            chkIvcTitle.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "ivcTitle", "true"));
            chkIvcInformation.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "ivcInformation", "true"));
            chkRerDistrict.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "rerDistrict", "true"));            
            bool bReceiver_District_ID = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "rerDistrictID", "true"));
            chkShipingService.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "shipingService", "true"));
            chkPrdSellProperty.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "prdSellProperty", "true"));
            chkItemShortName.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "itemShortName", "true"));
            chkPayment.Checked = Renrafen.CommonUtil.DataConvert.ToBoolean(orderListController.GetUserConfig("NetShopClient", "SetExportOrders", "payment", "true"));        
        }

        /// <summary>
        /// 反选
        /// </summary>
        private void btnReverAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MyCheckBox chk = null;
            // Walks only tabPage1.Controls, which holds every checkbox plus the three link labels.
            // The type test skips the links, and a box whose Enabled is false keeps its current
            // state.
            foreach (Control objControl in tabPage1.Controls)
            {
                if (objControl is MyCheckBox)
                {
                    chk = objControl as MyCheckBox;
                    if (chk.Enabled)
                    {
                        // Toggles each box on its own: if A is checked and B unchecked, the result
                        // is A unchecked and B checked. Nothing is stored until OK is pressed.
                        chk.Checked = !chk.Checked;
                    }
                }
            }

        }

        /// <summary>
        /// 全取消
        /// </summary>
        private void btnAntiSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MyCheckBox chk =null;
            // Same walk as btnReverAll_LinkClicked, but every enabled box is set to false instead
            // of being toggled.
            foreach (Control objControl in tabPage1.Controls )
            {
                if (objControl  is MyCheckBox)
                {
                    chk = objControl as MyCheckBox;
                    if (chk.Enabled)
                    {
                        chk.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void btnSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MyCheckBox chk = null;
            // Mirror of btnAntiSelect_LinkClicked that sets every enabled box to true; the choice
            // is stored only when OK is pressed.
            foreach (Control objControl in tabPage1.Controls)
            {
                if (objControl is MyCheckBox)
                {
                    chk = objControl as MyCheckBox;
                    if (chk.Enabled)
                    {
                        chk.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting Cancel lets the caller of ShowDialog tell this close apart from a successful
            // save. No settings are written on this path.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // One helper object carries the transaction, which is why DB is passed to every
            // SetUserConfig call below.
            DataUtil.IDbHelper DB = DataUtil.DbHelperFactory.GetDbHelper();
            try
            {
                // The transaction begins before the first write so that DB.Commit applies all the
                // writes below together.
                DB.BeginTransaction();
                //订单项
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "orderCode", chkOrderCode.Checked.ToString().ToLower());
                // bool.ToString() yields "True" or "False", and ToLower turns them into "true" or
                // "false", the same form as the defaults passed in ChangeControlsEnabled.
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "productName", chkProductName.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "state", chkState.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "tradeTime", chkTradeTime.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "buyerNick", chkBuyerNick.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "buyerPhone", chkBuyerPhone.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "buyerEmail", chkBuyerEmail.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "buyerMessage", chkBuyerMessage.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "postFee", chkPostFee.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "nums", chkNums.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "price", chkPrice.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "totalPrice", chkTotalPrice.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "skuOuterCode", chkSkuOuterCode.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "tradeCode", chkTradeCode.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "receiverName", chkReceiverName.Checked.ToString().ToLower());
                // Saved under "Address" to match the key read in ChangeControlsEnabled.
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "Address", chkAddress.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "receiverZip", chkReceiverZip.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "logisticsCompany", chkLogisticsCompany.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "logisticsNo", chkLogisticsNo.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "receiverTel", chkReceiverTel.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "sellerMessage", chkSellerMessage.Checked.ToString().ToLower());

                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "shippingType", chkShippingType.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "ivcRequirement", chkIvcRequirement.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "ivcCategory", chkIvcCategory.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "ivcTitle", chkIvcTitle.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "ivcInformation", chkIvcInformation.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "adjustFee", chkAdjustFee.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "rerDistrict", chkRerDistrict.Checked.ToString().ToLower());
                // rerDistrictID takes its value from chkRerDistrict, the same box used for
                // rerDistrict, so this method always saves the two keys with equal values.
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "rerDistrictID", chkRerDistrict.Checked.ToString().ToLower());


                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "shipingService", chkShipingService.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "prdSellProperty", chkPrdSellProperty.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "itemShortName", chkItemShortName.Checked.ToString().ToLower());
                orderListController.SetUserConfig(DB, "NetShopClient", "SetExportOrders", "payment", chkPayment.Checked.ToString().ToLower());

                // Commit comes after the last write. If any SetUserConfig call throws, control
                // jumps to the catch block and this line is never reached.
                DB.Commit();
                // Set only after a successful commit. For a form shown with ShowDialog, assigning
                // OK also closes it and returns OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception err)
            {

                // Shows the failure text followed by the exception message. DialogResult stays
                // unset, so the form remains open and the user can press OK again or cancel.
                MessageBox.Show("保存失败"+err.Message);
            }


        }
    }
}
